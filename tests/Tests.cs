// Tests for the jobs in ../shared/jobs.md, run under Xvfb from bin/ (see README). Each test drives
// the program's own classes; the service and registry are the stand-ins in stubs/.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Wireless_Settings.WSET_Info;

/// <summary>
/// Runs each job against the dialog executable, reaching its private types and members by
/// reflection; every job starts from the same registry values and leaves no service process or open
/// form behind.
/// </summary>
static class Tests
{
    /// <summary>
    /// The path is relative, so the tests must run from the folder holding the executable.
    /// </summary>
    static readonly Assembly App = Assembly.LoadFrom("Wireless_Settings_DIALOG2.exe");
    /// <summary>
    /// Loads the same string resources the dialogs show, so checks compare against the exact text
    /// that was displayed.
    /// </summary>
    static readonly ResourceManager Res = new ResourceManager("Wireless_Settings_DIALOG2.Properties.Resources", App);
    /// <summary>
    /// Lets reflection reach private and static members as well as public ones.
    /// </summary>
    static readonly BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    /// <summary>
    /// The running service process, or null once StopService has killed it.
    /// </summary>
    static Process service;
    /// <summary>
    /// One "caption|text" entry per message box answered, cleared before each job.
    /// </summary>
    static readonly List<string> Messages = new List<string>();
    /// <summary>
    /// Type names of the program's dialogs that the timer closed, in the order it met them.
    /// </summary>
    static readonly List<string> Opened = new List<string>();
    /// <summary>
    /// While false, the timer leaves the program's forms open so a job can inspect their controls.
    /// </summary>
    static bool closeDialogs;

    static int Main()
    {
        // Answers every message box (recording "caption|text") and, when asked, closes the
        // dialogs that Program.Main opens after recording their type.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        // A Windows Forms timer ticks only while this thread pumps messages, such as inside a
        // modal box's or dialog's loop or Application.DoEvents, which is when the forms it handles
        // are open.
        timer.Interval = 100;
        timer.Tick += delegate
        {
            // Copies the open forms first, because closing one changes Application.OpenForms while
            // it is being enumerated.
            foreach (Form f in new List<Form>(OpenForms()))
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    // The form's Text is only the caption, so the message text comes from its
                    // private field.
                    Messages.Add(f.Text + "|" + f.GetType().GetField("msgbox_text", Any).GetValue(f));
                    // Setting DialogResult on a modal form ends its ShowDialog, so the code that
                    // showed the box carries on as if OK was pressed.
                    f.DialogResult = DialogResult.OK;
                }
                else if (closeDialogs && f.GetType().Assembly == App)
                {
                    // Only forms from the dialog executable are recorded and closed; message boxes
                    // are handled by the branch above.
                    Opened.Add(f.GetType().Name);
                    f.Close();
                }
            }
        };
        timer.Start();

        int passed = 0, failed = 0;
        // GetMethods returns no fixed order, so no job may depend on another; the reset below
        // gives each the same start.
        foreach (MethodInfo test in typeof(Tests).GetMethods(BindingFlags.NonPublic | BindingFlags.Static))
        {
            // Skips Main and the helpers, which are non-public static methods too.
            if (!test.Name.StartsWith("Job"))
                continue;
            // Registry values 1, 1, 1 give the normal path: a known OS version, a band-switching
            // device and the tray icon shown.
            Messages.Clear(); Opened.Clear(); closeDialogs = false;
            Seed("OSVersion", 1); Seed("WirelessDevType", 1); Seed("TaskIcon", 1);
            try
            {
                // Invoke wraps a failed Check in TargetInvocationException, so the report below
                // prints the inner message.
                test.Invoke(null, null);
                passed++;
                Console.WriteLine("PASS " + test.Name);
            }
            catch (Exception e)
            {
                failed++;
                Console.WriteLine("FAIL " + test.Name + ": " + (e.InnerException ?? e).Message);
            }
            finally
            {
                // Runs even when a job fails, so the next job starts with no service and no
                // leftover dialog.
                StopService();
                foreach (Form f in new List<Form>(OpenForms()))
                    f.Dispose();
            }
        }
        Console.WriteLine("{0} passed, {1} failed", passed, failed);
        // The exit code is 0 only when no job failed.
        return failed == 0 ? 0 : 1;
    }

    // ---- helpers ----

    static IEnumerable<Form> OpenForms()
    {
        // Application.OpenForms is untyped; this yields each entry as a Form so it can fill a
        // List<Form>.
        foreach (Form f in Application.OpenForms)
            yield return f;
    }

    /// <summary>
    /// Appends every recorded message to the failure, showing which boxes appeared instead of the
    /// one expected.
    /// </summary>
    static void Check(bool condition, string what)
    {
        if (!condition)
            throw new Exception(what + " (messages: " + string.Join(" / ", Messages.ToArray()) + ")");
    }

    static string Msg(string name)
    {
        return Res.GetString(name);
    }

    /// <summary>
    /// Compares only the text after the separator, so the caption does not matter.
    /// </summary>
    static bool Shown(string name)
    {
        foreach (string m in Messages)
            if (m.EndsWith("|" + Msg(name)))
                return true;
        return false;
    }

    /// <summary>
    /// Writes a DWORD under HKLM, creating the key if it is absent.
    /// </summary>
    static void Seed(string name, int value)
    {
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CALTETIX\NECWSET"))
            key.SetValue(name, value, RegistryValueKind.DWord);
    }

    static void StartService(int band)
    {
        // Only the band is passed, so the service's device state stays at its default of 1;
        // standard output is redirected so jobs can read what it prints.
        service = Process.Start(new ProcessStartInfo("mono", "WSET_Info_Service.exe " + band) { UseShellExecute = false, RedirectStandardOutput = true });
        // Blocks until the first line, which the service prints only after building its IPC server
        // and wiring its handlers.
        service.StandardOutput.ReadLine();
    }

    static void StopService()
    {
        if (service == null)
            return;
        service.Kill();
        // Waits for the exit so the process is gone before the next job starts another.
        service.WaitForExit();
        service = null;
    }

    /// <summary>
    /// Accepts a Type for a static method or an object for an instance one; because args is passed
    /// on as the same array, ref and out results land in it, which Job09 reads.
    /// </summary>
    static object Call(object target, string method, params object[] args)
    {
        Type type = target as Type ?? target.GetType();
        // GetMethod looks up by name only, so the method name must be unique in its type.
        return type.GetMethod(method, Any).Invoke(target is Type ? null : target, args);
    }

    static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, Any).GetValue(target);
    }

    static Type AppType(string name)
    {
        // An unknown name yields null, and the first use of it then throws.
        return App.GetType("Wireless_Settings_DIALOG2." + name);
    }

    static Form Open(string dialog)
    {
        // Uses the public parameterless constructor; an exception thrown in it arrives wrapped in
        // TargetInvocationException, which Job07 catches.
        Form form = (Form)Activator.CreateInstance(AppType(dialog));
        form.Show();
        // Lets queued window messages run before the job reads the form's controls.
        Application.DoEvents();
        return form;
    }

    static RET_DEV_FREQ_TYPE ServiceBand()
    {
        return ServiceInfo().Band;
    }

    static WlanInfoItem ServiceInfo()
    {
        WlanInfoItem item = new WlanInfoItem();
        // Invoke copies the second parameter's result back into args[1], so the value is read from
        // there and not from item.
        object[] args = new object[] { 0, item };
        // Fails here rather than return an unfilled item when the read does not report 0.
        Check((int)AppType("WirelessLanInfo").GetMethod("GetWLanFreqInfo").Invoke(null, args) == 0, "band read");
        return (WlanInfoItem)args[1];
    }

    static void RunMain()
    {
        // Runs the program's entry point on this thread; any box or dialog it shows is answered or
        // closed by the timer.
        Call(AppType("Program"), "Main");
        // Releases the single-instance mutex so the next RunMain in this process is not taken for
        // a second instance.
        CloseMainMutex();
    }

    static void CloseMainMutex()
    {
        Mutex mutex = (Mutex)AppType("Program").GetField("_mutex", Any).GetValue(null);
        if (mutex != null)
        {
            // ReleaseMutex throws ApplicationException when this thread does not own the mutex;
            // that case is ignored and the handle is still closed.
            try { mutex.ReleaseMutex(); } catch (ApplicationException) { }
            mutex.Close();
            // Clearing the field makes a second call do nothing.
            AppType("Program").GetField("_mutex", Any).SetValue(null, null);
        }
    }

    static void RunThread(ThreadStart body)
    {
        // Mutex ownership is per thread, so a new thread acts as another owner; one that ends
        // while holding a mutex leaves it abandoned.
        Thread thread = new Thread(body);
        thread.Start();
        thread.Join();
    }

    // ---- jobs ----

    static void Job01_StartWithoutServiceShowsRebootMessage()
    {
        // No service runs, so the read fails and exactly one box is expected, captioned with the
        // assembly title.
        RunMain();
        Check(Messages.Count == 1 && Messages[0] == "ワイヤレスLANの設定|" + Msg("String_err_Get_Reboot"), "reboot message");
    }

    static void Job02_SecondInstanceExits()
    {
        StartService(0);
        closeDialogs = true;
        // Holding the named mutex while Main runs makes it act as a second instance, which must
        // open no dialog and show no box.
        using (Mutex first = new Mutex(true, "NECWSET_DIALOG"))
        {
            Call(AppType("Program"), "Main");
            first.ReleaseMutex();
        }
        CloseMainMutex();
        Check(Opened.Count == 0 && Messages.Count == 0, "no second dialog");
    }

    static void Job03_OSVersionSelectsDialog()
    {
        StartService(0);
        closeDialogs = true;
        // OSVersion 0 opens the XP dialog, 3 the Vista/Win7 dialog, and 4 only the OS version
        // message, as the checks below expect.
        Seed("OSVersion", 0); RunMain();
        Seed("OSVersion", 3); RunMain();
        Seed("OSVersion", 4); RunMain();
        Check(string.Join(",", Opened.ToArray()) == "SettingDialog_NB_XP,SettingDialog_NB_Vista_Win7", "dialogs " + string.Join(",", Opened.ToArray()));
        Check(Shown("String_err_OSVersion"), "OS version message");
    }

    static void Job04_ShowsCurrentBand()
    {
        StartService(0);
        // Band 0 checks only outerior, band 1 only interior, and -2 neither; each dialog stays
        // open until the job's cleanup disposes it.
        Form xp = Open("SettingDialog_NB_XP");
        Check(Get<RadioButton>(xp, "rdoBtn_outerior").Checked && !Get<RadioButton>(xp, "rdoBtn_interior").Checked, "2.4GHz shown");
        StopService(); StartService(1);
        Form vista = Open("SettingDialog_NB_Vista_Win7");
        Check(Get<RadioButton>(vista, "rdoBtn_interior").Checked && !Get<RadioButton>(vista, "rdoBtn_outerior").Checked, "5+2.4GHz shown");
        StopService(); StartService(-2);
        Form hidden = Open("SettingDialog_NB_XP");
        Check(!Get<RadioButton>(hidden, "rdoBtn_interior").Checked && !Get<RadioButton>(hidden, "rdoBtn_outerior").Checked, "no band shown");
    }

    static void Job05_OkWritesOtherBand()
    {
        StartService(1);
        // Sets the tray icon choice first so the checks below can see whether writing a band keeps
        // it.
        Call(AppType("WirelessLanInfo"), "SetTaskTrayIconShowOrNot", true);
        Form xp = Open("SettingDialog_NB_XP");
        Get<RadioButton>(xp, "rdoBtn_outerior").Checked = true;
        // OK closes the dialog after writing; the service started at 1, so reading 2.4GHz back
        // proves the write.
        Get<Button>(xp, "button_ok").PerformClick();
        WlanInfoItem written = ServiceInfo();
        Check(xp.IsDisposed && written.Band == RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24, "2.4GHz written");
        Check(written.IconView, "tray icon choice kept in the record written");
        Form vista = Open("SettingDialog_NB_Vista_Win7");
        Check(Get<RadioButton>(vista, "rdoBtn_outerior").Checked, "new band read back");
        Get<RadioButton>(vista, "rdoBtn_interior").Checked = true;
        // Calls the private Apply handler directly; it must write 5+2.4GHz, keep the dialog open
        // and show no box.
        Call(vista, "button_apply_Click", null, EventArgs.Empty);
        written = ServiceInfo();
        Check(!vista.IsDisposed && written.Band == RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO && Messages.Count == 0, "Apply writes and stays open");
        Check(written.IconView, "tray icon choice kept by the Vista/Win7 dialog");
    }

    static void Job06_NoBandChosen()
    {
        // Band -1 leaves neither radio button checked, so OK must refuse with the mode-lack
        // message.
        StartService(-1);
        Form vista = Open("SettingDialog_NB_Vista_Win7");
        Get<Button>(vista, "button_ok").PerformClick();
        Check(Shown("String_err_WlanModeLack") && !vista.IsDisposed, "mode lack message, dialog stays");
    }

    static void Job07_ErrorMessages()
    {
        StartService(0);
        Seed("WirelessDevType", -1);
        try { Open("SettingDialog_NB_XP"); } catch (TargetInvocationException) { }
        Check(Shown("String_err_NoSupport"), "no support");
        Seed("WirelessDevType", 2);
        try { Open("SettingDialog_NB_Vista_Win7"); } catch (TargetInvocationException) { }
        Check(Shown("String_err_GetInfoFail"), "get info fail");

        Seed("WirelessDevType", 1);
        Form xp = Open("SettingDialog_NB_XP");
        Get<RadioButton>(xp, "rdoBtn_interior").Checked = true;
        // The device type changes after the dialog opened, so the failure can only come from what
        // OK reads when writing.
        Seed("WirelessDevType", 2);
        Get<Button>(xp, "button_ok").PerformClick();
        Check(Shown("String_err_SetDevFail"), "set dev fail");

        Seed("WirelessDevType", 1);
        Form vista = Open("SettingDialog_NB_Vista_Win7");
        Get<RadioButton>(vista, "rdoBtn_interior").Checked = true;
        // Stopping the service after the dialog opened makes the write fail with the reboot
        // message, and a new dialog then fails to read.
        StopService();
        Get<Button>(vista, "button_ok").PerformClick();
        Check(Shown("String_err_Set_Reboot"), "set reboot");
        try { Open("SettingDialog_NB_Vista_Win7"); } catch (TargetInvocationException) { }
        Check(Shown("String_err_Get_Reboot"), "get reboot");
    }

    static void Job09_TaskTrayIcon()
    {
        StartService(0);
        Type info = AppType("WirelessLanInfo");
        Seed("TaskIcon", 0);
        // The array starts at true, so a false afterwards proves the out value was written from
        // TaskIcon 0.
        object[] args = new object[] { true };
        Call(info, "IsShowTaskTrayIcon", args);
        Check((bool)args[0] == false, "TaskIcon 0 read");
        Check((int)Call(info, "SetTaskTrayIconShowOrNot", true) == 0, "sent over IPC");
        // StartService already consumed the first line, so the next one must be the line printed
        // for this call.
        Check(service.StandardOutput.ReadLine() == "WlanSetTaskTrayIcon show=True", "service got the choice");
    }

    static void Job10_CancelWritesNothing()
    {
        StartService(1);
        Form xp = Open("SettingDialog_NB_XP");
        Get<RadioButton>(xp, "rdoBtn_outerior").Checked = true;
        Get<Button>(xp, "button_cancel").PerformClick();
        // The service started at 5+2.4GHz; Cancel must close without writing the 2.4GHz choice.
        Check(xp.IsDisposed && ServiceBand() == RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO, "closed, band unchanged");
    }

    static void Job11_HelpKeepsDialogOpen()
    {
        StartService(0);
        Form xp = Open("SettingDialog_NB_XP");
        Get<Button>(xp, "button_help").PerformClick();
        // Mono has no CHM viewer here: its own message names the file that Help.ShowHelp was given.
        Check(!xp.IsDisposed && Messages.Count == 1 && Messages[0].Contains("NECWSET.chm"), "help file asked for, dialog open");
    }

    static void Job12_WindowMessageCloses()
    {
        StartService(0);
        Form vista = Open("SettingDialog_NB_Vista_Win7");
        // WM_USER+100 is not one of the dialog's messages and must be ignored; WM_USER+101 is the
        // close message.
        Message other = Message.Create(vista.Handle, 0x0400 + 100, IntPtr.Zero, IntPtr.Zero);
        Call(vista, "WndProc", other);
        Check(!vista.IsDisposed, "other message ignored");
        Message close = Message.Create(vista.Handle, 0x0400 + 101, IntPtr.Zero, IntPtr.Zero);
        Call(vista, "WndProc", close);
        Check(vista.IsDisposed, "closed by WM_USER+101");
    }

    static void Job13_IpcClientCallsService()
    {
        StartService(0);
        IpcClient client = new IpcClient();
        WlanInfoItem item = new WlanInfoItem();
        Check(client.WlanSetInfo(new WlanInfoItem(RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO, false)), "set");
        Check(client.WlanGetInfo(ref item) && item.Band == RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO, "get");
        Check(client.WlanGetDeviceState() == 1 && client.WlanUpdateFreqinfo() && client.WlanSetTaskTrayIcon(false), "state, update, icon");
        client.DebugRun();
        Check(client.IsConnected, "connected");
        StopService();
        // With the service gone, a call returns false and the client reports itself disconnected.
        Check(!client.WlanGetInfo(ref item) && !client.IsConnected, "call fails without service");
        // While disconnected, calls take the IPC mutex: a thread that fails to get it must not
        // cancel the owner's release, and a mutex left by an ended thread is taken once.
        bool owner = (bool)Call(client, "PreCallIpcMethod"), other = true, after = false, abandoned, released = false;
        // This thread owns the mutex, so the other thread fails to get it, and its release must
        // leave this thread's ownership intact.
        RunThread(delegate { other = (bool)Call(client, "PreCallIpcMethod"); Call(client, "PostCallIpcMethod"); });
        Call(client, "PostCallIpcMethod");
        RunThread(delegate { after = (bool)Call(client, "PreCallIpcMethod"); Call(client, "PostCallIpcMethod"); });
        // This thread ends without releasing, leaving the mutex abandoned; the next acquire must
        // still succeed and later release it.
        RunThread(delegate { Call(client, "PreCallIpcMethod"); });
        abandoned = (bool)Call(client, "PreCallIpcMethod");
        Call(client, "PostCallIpcMethod");
        RunThread(delegate { released = (bool)Call(client, "PreCallIpcMethod"); Call(client, "PostCallIpcMethod"); });
        client.Dispose();
        Check(owner && !other && after, "released by its owner only");
        Check(abandoned && released, "abandoned mutex taken once and released");
        object[] args = new object[] { 0, item };
        // With no service, the program's own read returns SERVICE_NOT_RUNNING.
        Check((int)AppType("WirelessLanInfo").GetMethod("GetWLanFreqInfo").Invoke(null, args) == (int)RET_INTERFACE.SERVICE_NOT_RUNNING, "SERVICE_NOT_RUNNING");
    }

    static void Job14_RpcServerObjectRaisesEvents()
    {
        RpcServerObject rpc = new RpcServerObject();
        WlanInfoItem item = new WlanInfoItem();
        // With no handler attached, a set returns false and the device state is -1.
        Check(!rpc.WlanSetInfo(item) && rpc.WlanGetDeviceState() == -1, "no handler: false and -1");
        RET_DEV_FREQ_TYPE got = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_HIDE;
        rpc.WlanSetInfoEvent += delegate(WlanInfoItem i) { got = i.Band; return true; };
        rpc.WlanGetDeviceStateEvent += delegate { throw new InvalidOperationException(); };
        rpc.WlanGetInfoEvent += delegate(ref WlanInfoItem i) { i.Band = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO; return true; };
        Check(rpc.WlanSetInfo(new WlanInfoItem(RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24, true)) && got == RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24, "set event");
        Check(rpc.WlanGetInfo(ref item) && item.Band == RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO, "get event fills the item");
        // A handler that throws yields -1 instead of passing the exception on.
        Check(rpc.WlanGetDeviceState() == -1, "throwing handler gives -1");
    }

    static void Job15_LogOutWritesTrace()
    {
        // Reaches the private trace source so a listener can capture its output.
        TraceSource source = (TraceSource)typeof(LogOut).GetField("dbg", Any).GetValue(null);
        System.IO.StringWriter text = new System.IO.StringWriter();
        TextWriterTraceListener listener = new TextWriterTraceListener(text);
        source.Listeners.Add(listener);
        // Information lets Info through but not the verbose line from Enter.
        source.Switch.Level = SourceLevels.Information;
        LogOut.Info("band {0}", 1);
        LogOut.Enter();
        // Turns tracing off and detaches the listener so later jobs write nothing into it.
        source.Switch.Level = SourceLevels.Off;
        source.Listeners.Remove(listener);
        listener.Flush();
        // Each line is expected to start with the calling method's full name, then a tab and the
        // formatted text.
        Check(text.ToString().Contains("Tests.Job15_LogOutWritesTrace\tband 1") && !text.ToString().Contains("\tin"), "info line written, verbose line not");
    }
}
