/*
 * Static logging wrapper over one TraceSource: each method checks the source's switch level, reads
 * the calling method from the stack and writes one line of timestamp, class.method and text. Every
 * method is marked Conditional on TRACE, so builds without that symbol drop the calls, arguments
 * included. Each method swallows its own exceptions, so logging never throws into the caller.
 */
using System;
using System.Diagnostics;


namespace Wireless_Settings.WSET_Info
{
    /// <summary>
    /// ログ出力クラス
    /// </summary>
    public static class LogOut
    {

        /// <summary>
        /// ロガー情報
        /// </summary>
        private static TraceSource dbg = new TraceSource("OBRIVIALog");

        /// <summary>
        /// Errorログ出力.
        /// </summary>
        /// <param name="msg">ログメッセージ</param>
        [Conditional("TRACE")]
        public static void Error(string msg, params object[] args)
        {
            try
            {
                // Checking the switch first skips the stack walk and the formatting when
                // configuration filters out Error events.
                if (dbg.Switch.ShouldTrace(TraceEventType.Error))
                {
                    // Frame 1 is the method that called Error, so the log names the caller and not
                    // LogOut itself.
                    StackFrame frame = new StackFrame(1, true);
                    // FFF prints milliseconds without trailing zeros. The caller's message is
                    // formatted last, so a format string that doesn't match args throws
                    // FormatException, which the catch below discards.
                    dbg.TraceEvent(TraceEventType.Error, 0,
                        "[{0}]\t{1}.{2}\t{3}",
                        DateTime.Now.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss.FFF"),
                        frame.GetMethod().ReflectedType.Name,
                        frame.GetMethod().Name,
                        String.Format(msg, args));
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Warningログ出力.
        /// </summary>
        /// <param name="msg">ログメッセージ</param>
        [Conditional("TRACE")]
        public static void Warning(string msg, params object[] args)
        {
            try
            {
                // Same line layout as Error, gated on the Warning level.
                if (dbg.Switch.ShouldTrace(TraceEventType.Warning))
                {
                    StackFrame frame = new StackFrame(1, true);
                    dbg.TraceEvent(TraceEventType.Warning, 0,
                        "[{0}]\t{1}.{2}\t{3}",
                        DateTime.Now.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss.FFF"),
                        frame.GetMethod().ReflectedType.Name,
                        frame.GetMethod().Name,
                        String.Format(msg, args));
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Infoログ出力.
        /// </summary>
        /// <param name="msg">ログメッセージ</param>
        [Conditional("TRACE")]
        public static void Info(string msg, params object[] args)
        {
            try
            {
                if (dbg.Switch.ShouldTrace(TraceEventType.Information))
                {
                    StackFrame frame = new StackFrame(1, true);
                    dbg.TraceEvent(TraceEventType.Information, 0,
                        "[{0}]\t{1}.{2}\t{3}",
                        DateTime.Now.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss.FFF"),
                        frame.GetMethod().ReflectedType.Name,
                        frame.GetMethod().Name,
                        String.Format(msg, args));
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Debugログ出力.
        /// </summary>
        /// <param name="msg">ログメッセージ</param>
        [Conditional("TRACE")]
        public static void Trace(string msg, params object[] args)
        {
            try
            {
                // Trace maps to Verbose, the same level Enter and Leave use, so enabling it also
                // turns on entry and exit lines.
                if (dbg.Switch.ShouldTrace(TraceEventType.Verbose))
                {
                    StackFrame frame = new StackFrame(1, true);
                    dbg.TraceEvent(TraceEventType.Verbose, 0,
                        "[{0}]\t{1}.{2}\t{3}",
                        DateTime.Now.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss.FFF"),
                        frame.GetMethod().ReflectedType.Name,
                        frame.GetMethod().Name,
                        String.Format(msg, args));
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 開始ログ出力
        /// </summary>
        [Conditional("TRACE")]
        public static void Enter()
        {
            try
            {
                if (dbg.Switch.ShouldTrace(TraceEventType.Verbose))
                {
                    StackFrame frame = new StackFrame(1, true);
                    // Enter and Leave write the fixed marker in or out in place of a message,
                    // giving paired lines around each logged method body.
                    dbg.TraceEvent(TraceEventType.Verbose, 0,
                        "[{0}]\t{1}.{2}\tin",
                        DateTime.Now.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss.FFF"),
                        frame.GetMethod().ReflectedType.Name,
                        frame.GetMethod().Name
                        );
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 終了ログ出力
        /// </summary>
        [Conditional("TRACE")]
        public static void Leave()
        {
            try
            {
                if (dbg.Switch.ShouldTrace(TraceEventType.Verbose))
                {
                    StackFrame frame = new StackFrame(1, true);
                    dbg.TraceEvent(TraceEventType.Verbose, 0,
                        "[{0}]\t{1}.{2}\tout",
                        DateTime.Now.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss.FFF"),
                        frame.GetMethod().ReflectedType.Name,
                        frame.GetMethod().Name
                        );
                }
            }
            catch (Exception) { }
        }
    }
}
