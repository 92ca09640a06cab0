/*
 * Client side of the remoting link: it registers an IPC client channel, then calls the server
 * object at the URI built by IpcBase through a proxy from Activator.GetObject. Every public call
 * and the background alive probe follow one pattern: up to RETRY_TIMES attempts, each gated by
 * PreCallIpcMethod and closed by PostCallIpcMethod in a finally, with a RETRY_INTERVAL pause after
 * a failed call, and the outcome passed to ActionResult. That shared connected flag decides
 * whether later calls must first take the cross-process mutex. Start runs from IpcBase's
 * constructor, and Stop ends the alive thread, removes the channel and closes the mutex.
 */
using System;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting;
using System.Threading;

namespace Wireless_Settings.WSET_Info
{
    public class IpcClient : IpcBase
    {
        /// <summary>
        /// Pause between alive probes in milliseconds: AliveProc waits this long on aliveEvent, so
        /// a running client probes the server about every 10 seconds plus the time each probe
        /// takes.
        /// </summary>
        private const int ALIVE_INTERVAL = 10000;

        private IpcClientChannel cliChannel = null;
        /// <summary>
        /// Stop signal for the alive thread. Field initializers run before IpcBase's constructor
        /// calls Start, so this event already exists when StartAlive resets it.
        /// </summary>
        private ManualResetEvent aliveEvent = new ManualResetEvent(false);

        public IpcClient()
            : base(typeof(RpcServerObject))
        {
        }

        protected override void Start()
        {
            LogOut.Enter();
            try
            {
                try
                {
                    System.Collections.IDictionary cliProperty = new System.Collections.Hashtable();
                    cliProperty["name"] = null;
                    // The client's own port name, e.g. WSETIpcClient for the default group,
                    // separate from the server port name computed in IpcBase.
                    cliProperty["portName"] = ipcGroupName + typeof(IpcClient).UnderlyingSystemType.Name;
                    // A null sink provider leaves the channel with its default client sink chain.
                    cliChannel = new IpcClientChannel(cliProperty, null);
                    LogOut.Info("Regist Client Channel");
                    LogOut.Info("portName = {0}", cliProperty["portName"]);

                    // The false argument registers the channel without requiring channel security.
                    ChannelServices.RegisterChannel(cliChannel, false);
                    // Started last, so alive probes begin only once the channel is registered.
                    StartAlive();
                }
                catch (Exception ex)
                {
                    // Stop checks cliChannel for null, so it undoes only what Start got done
                    // before the exception is rethrown to the constructor's caller.
                    Stop();
                    LogOut.Error("Exception : {0}", ex.Message);
                    throw ex;
                }
            }
            finally
            {
                LogOut.Leave();
            }
        }

        protected override void Stop()
        {
            LogOut.Enter();
            try
            {
                try
                {
                    // StopAlive only signals the event and returns without waiting for the thread
                    // to finish.
                    StopAlive();

                    if (cliChannel != null)
                    {
                        LogOut.Info("Unregist Client Channel");
                        ChannelServices.UnregisterChannel(cliChannel);
                        cliChannel = null;
                    }

                    // The mutex handle, opened lazily by GetIpcMutex, is closed last.
                    CloseIpcMutex();
                }
                catch (Exception ex)
                {
                    // Errors while stopping are logged and swallowed, so Dispose and the cleanup
                    // path in Start do not throw from here.
                    LogOut.Warning("Exception : {0}", ex.Message);
                }
            }
            finally
            {
                LogOut.Leave();
            }
        }

        #region IPC呼び出し
        public bool WlanSetInfo(WlanInfoItem info)
        {
            LogOut.Enter();

            bool ret = false;
            bool success = false;
            // Up to 3 attempts; with RETRY_INTERVAL at 1000 ms, a server that never answers costs
            // about 3 seconds of sleeps plus the time each failed call takes.
            for (int cnt = 0; cnt < RETRY_TIMES; cnt++)
            {
                try
                {
                    try
                    {
                        // This fails while disconnected when the named mutex cannot be opened or
                        // stays held past the 100 ms wait in PreCallIpcMethod; continue moves
                        // straight to the next attempt, and the finally below still runs.
                        if (!PreCallIpcMethod())
                            continue;

                        // GetObject only builds a transparent proxy for the URI; nothing is sent
                        // until the method call, so a stopped server shows up as an exception from
                        // the next line.
                        RpcServerObject proxy = (RpcServerObject)Activator.GetObject(typeof(RpcServerObject), ipcReferenceURI);
                        // info is serialized and copied to the server. A false result from the
                        // server's handler still counts as a successful round trip.
                        ret = proxy.WlanSetInfo(info);
                        success = true;
                        break;
                    }
                    catch (Exception)
                    {
                        // Server停止中のため復帰リトライ
                        LogOut.Info("Not Connect IPC");
                    }
                }
                finally
                {
                    // Runs on every exit from the attempt, including continue and break, and
                    // releases the mutex only if this thread took it, as recorded in the
                    // thread-static getMutex flag.
                    PostCallIpcMethod();
                }
                // Reached only when the call threw, because both the break and the continue above
                // skip it.
                Thread.Sleep(RETRY_INTERVAL);
            }
            // One connection update per call: ActionResult raises ConnectionEvent only when the
            // result differs from the current state, and while connected, later calls skip the
            // mutex.
            ActionResult(success);

            LogOut.Leave();

            return ret;
        }

        public bool WlanGetInfo(ref WlanInfoItem info)
        {
            LogOut.Enter();

            bool ret = false;
            bool success = false;
            for (int cnt = 0; cnt < RETRY_TIMES; cnt++)
            {
                try
                {
                    try
                    {
                        // 排他要求
                        if (!PreCallIpcMethod())
                        {
                            // Unlike WlanSetInfo, a refused mutex here waits RETRY_INTERVAL before
                            // the next attempt.
                            Thread.Sleep(RETRY_INTERVAL);
                            continue;
                        }

                        RpcServerObject proxy = (RpcServerObject)Activator.GetObject(typeof(RpcServerObject), ipcReferenceURI);
                        // The ref parameter makes remoting send the struct back, so after a
                        // successful call info holds the server's values, and after a call that
                        // throws it keeps what the caller passed.
                        ret = proxy.WlanGetInfo(ref info);
                        success = true;
                        break;
                    }
                    catch (Exception)
                    {
                        // Server停止中のため復帰リトライ
                        LogOut.Info("Not Connect IPC");
                    }
                }
                finally
                {
                    PostCallIpcMethod();
                }
                Thread.Sleep(RETRY_INTERVAL);
            }
            ActionResult(success);

            LogOut.Leave();

            return ret;
        }

        public int WlanGetDeviceState()
        {
            LogOut.Enter();

            // -1 is returned when every attempt fails, the same value the server returns when its
            // handler throws or is missing.
            int result = -1;
            bool success = false;
            for (int cnt = 0; cnt < RETRY_TIMES; cnt++)
            {
                try
                {
                    try
                    {
                        // 排他要求
                        if (!PreCallIpcMethod())
                        {
                            Thread.Sleep(RETRY_INTERVAL);
                            continue;
                        }

                        RpcServerObject proxy = (RpcServerObject)Activator.GetObject(typeof(RpcServerObject), ipcReferenceURI);
                        result = proxy.WlanGetDeviceState();
                        success = true;
                        break;
                    }
                    catch (Exception)
                    {
                        // Server停止中のため復帰リトライ
                        LogOut.Info("Not Connect IPC");
                    }
                }
                finally
                {
                    PostCallIpcMethod();
                }
                Thread.Sleep(RETRY_INTERVAL);
            }
            ActionResult(success);

            LogOut.Leave();

            return result;
        }

        public bool WlanUpdateFreqinfo()
        {
            LogOut.Enter();

            bool ret = false;
            bool success = false;
            for (int cnt = 0; cnt < RETRY_TIMES; cnt++)
            {
                try
                {
                    try
                    {
                        // 排他要求
                        if (!PreCallIpcMethod())
                        {
                            Thread.Sleep(RETRY_INTERVAL);
                            continue;
                        }

                        RpcServerObject proxy = (RpcServerObject)Activator.GetObject(typeof(RpcServerObject), ipcReferenceURI);
                        ret = proxy.WlanUpdateFreqinfo();
                        success = true;
                        break;
                    }
                    catch (Exception)
                    {
                        // Server停止中のため復帰リトライ
                        LogOut.Info("Not Connect IPC");
                    }
                }
                finally
                {
                    PostCallIpcMethod();
                }
                Thread.Sleep(RETRY_INTERVAL);
            }
            ActionResult(success);

            LogOut.Leave();

            return ret;
        }

        public bool WlanSetTaskTrayIcon(bool show)
        {
            LogOut.Enter();

            bool ret = false;
            bool success = false;
            for (int cnt = 0; cnt < RETRY_TIMES; cnt++)
            {
                try
                {
                    try
                    {
                        if (!PreCallIpcMethod())
                            continue;

                        RpcServerObject proxy = (RpcServerObject)Activator.GetObject(typeof(RpcServerObject), ipcReferenceURI);
                        ret = proxy.WlanSetTaskTrayIcon(show);
                        success = true;
                        break;
                    }
                    catch (Exception)
                    {
                        // Server停止中のため復帰リトライ
                        LogOut.Info("Not Connect IPC");
                    }
                }
                finally
                {
                    PostCallIpcMethod();
                }
                Thread.Sleep(RETRY_INTERVAL);
            }
            ActionResult(success);

            LogOut.Leave();

            return ret;
        }

        public void DebugRun()
        {
            LogOut.Enter();

            bool success = false;
            for (int cnt = 0; cnt < RETRY_TIMES; cnt++)
            {
                try
                {
                    try
                    {
                        if (!PreCallIpcMethod())
                            continue;

                        RpcServerObject proxy = (RpcServerObject)Activator.GetObject(typeof(RpcServerObject), ipcReferenceURI);
                        // Nothing is returned, so success only means the server accepted the call,
                        // which it runs asynchronously.
                        proxy.DebugRun();
                        success = true;
                        break;
                    }
                    catch (Exception)
                    {
                        // Server停止中のため復帰リトライ
                        LogOut.Info("Not Connect IPC");
                    }
                }
                finally
                {
                    PostCallIpcMethod();
                }
                Thread.Sleep(RETRY_INTERVAL);
            }
            ActionResult(success);

            LogOut.Leave();
        }
        #endregion

        #region Alive制御
        protected void StartAlive()
        {
            LogOut.Enter();

            // Clears a Set left by an earlier StopAlive, so the new thread does not exit at once.
            aliveEvent.Reset();
            try
            {
                // A new thread per call whose handle is not kept; it ends when aliveEvent is set
                // or when AliveProc catches an exception.
                Thread th = new Thread(new ThreadStart(AliveProc));
                th.Start();
            }
            catch (Exception ex)
            {
                LogOut.Error("start failure... : {0}", ex);
            }

            LogOut.Leave();
        }

        protected void StopAlive()
        {
            LogOut.Enter();
            aliveEvent.Set();

            LogOut.Leave();
        }

        /// <summary>
        /// Probes the server through the Alive method every remote object inherits, with the same
        /// retry and mutex gating as the public calls. Its only effect is the ActionResult update,
        /// which lets ConnectionEvent report a server going away or coming back while the client is
        /// idle.
        /// </summary>
        private void Alive()
        {
            bool success = false;
            for (int cnt = 0; cnt < RETRY_TIMES; cnt++)
            {
                try
                {
                    try
                    {
                        if (!PreCallIpcMethod())
                            continue;

                        // Typed as RpcObjectBase because only Alive is needed; the URI still names
                        // the RpcServerObject instance.
                        RpcObjectBase proxy = (RpcObjectBase)Activator.GetObject(typeof(RpcObjectBase), ipcReferenceURI);
                        proxy.Alive();
                        success = true;
                        break;
                    }
                    catch (Exception)
                    {
                        // Server停止中のため復帰リトライ
                        LogOut.Info("Not Connect IPC");
                    }
                }
                finally
                {
                    PostCallIpcMethod();
                }

                Thread.Sleep(RETRY_INTERVAL);
            }
            ActionResult(success);
        }

        private void AliveProc()
        {
            try
            {
                LogOut.Enter();
                // WaitOne returns false after ALIVE_INTERVAL passes with no signal, which triggers
                // a probe, and true once StopAlive sets the event, which ends the loop.
                while (!aliveEvent.WaitOne(ALIVE_INTERVAL, false))
                {
                    Alive();
                }
                LogOut.Info("Alive Stop Event Recv");
            }
            catch (Exception)
            { /* Unhandled SystemException対策 */ }
            finally
            {
                LogOut.Leave();
            }
        }
        #endregion
    }
}
