/*
 * Starts the wireless LAN settings dialog, but only when the info service is running and no other
 * instance already holds the named mutex. If the service is down, it shows an error and exits. If
 * another instance owns the mutex, it brings that instance's window to the front and exits.
 * Otherwise it reads the OS version code from the registry and runs the matching dialog form.
 */
using System;
using System.Windows.Forms;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Threading;

using System.Runtime.InteropServices;
using System.Diagnostics;
using Wireless_Settings_DIALOG2.Properties;

namespace Wireless_Settings_DIALOG2
{
    static class Program
    {
        private static Mutex _mutex;

        [STAThread]
        static void Main()
        {
            if (WirelessLanInfo.WirelessServiceCheck() == false)
            {
                MessageBox.Show(Resources.String_err_Get_Reboot, "ワイヤレスLANの設定");
                return;
            }
 
            bool createdNew;

            // The constructor asks for initial ownership, and createdNew reports whether this
            // process created the mutex. The static field keeps the mutex referenced for as long
            // as the process runs.
            _mutex = new Mutex(true, "NECWSET_DIALOG", out createdNew);

            if (createdNew == false)
            {
                // A second launch shows no window of its own. It only activates the first
                // instance's window and then ends.
                BringWindowToTop();
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

			try
			{
                int ost = WirelessLanInfo.GetOSVersion;

                // GetOSVersion returns 0 when the registry value cannot be read, so an unreadable
                // value falls back to the XP form. Codes 1 to 3 share one form, and any other
                // code, for example 7, only shows the error message.
                switch (ost)
                {
                    case 0:
                        Application.Run(new SettingDialog_NB_XP());
                        break;
                    case 1:
                    case 2:
                    case 3:
                        Application.Run(new SettingDialog_NB_Vista_Win7());
                        break;
                    default:
                        MessageBox.Show(Resources.String_err_OSVersion, "ワイヤレスLANの設定");
                        break;
                }
            }
			catch (Exception ex)
            {
                // Any exception from the dialog ends the program without a message; it is logged.
                Wireless_Settings.WSET_Info.LogOut.Error("Exception : {0}", ex);
                Application.Exit();
			}
        }

        private static void BringWindowToTop()
        {
            try
            {
                Process thisProc = Process.GetCurrentProcess();
                Process[] procs = Process.GetProcessesByName(thisProc.ProcessName);
                Process mainProc = null;

                foreach (Process proc in procs)
                {
                    // Both the process name and the full path of the main module must match, so a
                    // same-named process started from another executable is not chosen. Reading
                    // MainModule can throw, and the empty catch below then ends the whole search
                    // without activating anything.
                    if (proc.Id != thisProc.Id &&
                        proc.MainModule.FileName == thisProc.MainModule.FileName)
                    {
                        mainProc = proc;
                        break;
                    }
                }

                if (mainProc != null)
                {
                    // MainWindowHandle is zero when the other process has no main window, and the
                    // call's result is ignored.
                    Win32.SetForegroundWindow(mainProc.MainWindowHandle);
                }
            }
            catch
            {
            }
        }

        private class Win32
        {
            [DllImport("user32.dll", SetLastError = true)]
            public static extern bool SetForegroundWindow(IntPtr hWnd);
        }
    }
}
