/*
 * Static helpers that connect the dialog to the wireless info service and to a registry key under
 * LocalMachine. Every method that talks to the service first calls WirelessServiceCheck and
 * returns -2 when the service is not running. It then creates a WirelessInfoClient, makes one
 * request and disposes the client. It returns 0 when the request succeeds and -1 when it fails or
 * throws. The registry readers swallow exceptions and return a fixed default, so missing keys or
 * values never reach the caller as errors.
 */
using System;
using System.ServiceProcess;
using Microsoft.Win32;
using Wireless_Settings.WSET_Info;

namespace Wireless_Settings_DIALOG2
{
    class WirelessLanInfo
    {
        /// <summary>
        /// DevType comes from the registry, and the service is asked to fill info only when DevType
        /// is 1. Type 0 returns 0 and leaves info as the caller passed it. Type -1, any unlisted
        /// type, or a failed or throwing request returns -1. When the service is not running, the
        /// method returns -2 and sets DevType to -1.
        /// </summary>
        public static int GetWLanFreqInfo(out int DevType, ref WlanInfoItem info)
        {
            LogOut.Enter();
            int retcd = -1;

            if(WirelessServiceCheck() == false)
            {
                DevType = -1;
                LogOut.Error("Service Not Running");
                LogOut.Leave();
                return -2;
            }

            // オプションデバイスメインコントローラタイプを取得
            DevType = WirelessDevType;

            LogOut.Info("Wireless device type is {0}.", DevType);

            switch (DevType)
            {
                case -1:
                    //取得不可
                    retcd = -1;
                    break;
                case 0:
                    //MiniAB
                    retcd = 0;
                    break;
                case 1:

                    try
                    {
                        WirelessInfoClient client = new WirelessInfoClient();


                        if (client.WlanGetInfo(ref info))
                        {
                            retcd = 0;
                        }

                        client.Dispose();
                        client = null;

                        // This line runs even when WlanGetInfo returned false, so the logged band
                        // may be the value the caller passed in.
                        LogOut.Info("Wireless Band is {0}.", info.Band);
                    }
                    catch (Exception ex)
                    {
                        LogOut.Error("Exception : {0}", ex);
                    }

                    break;
            }
            LogOut.Leave();

            return retcd;
        }


        /// <summary>
        /// Sends info to the service and returns 0 only when WlanSetInfo reports success. A false
        /// result or an exception returns -1, and a stopped service returns -2.
        /// </summary>
        public static int SetWLanFreqInfo(WlanInfoItem info)
        {
            LogOut.Enter();
            LogOut.Info("Set Wireless Band to {0}.", info.Band);

            int retcd = -1;

            if (WirelessServiceCheck() == false)
            {
                LogOut.Error("Service Not Running");
                LogOut.Leave();
                return -2;
            }

            try
            {
                WirelessInfoClient client = new WirelessInfoClient();

                if (client.WlanSetInfo( info))
                {
                    retcd = 0;
                }

                client.Dispose();
                client = null;
            }
            catch (Exception ex)
            {
                LogOut.Error("Exception : {0}", ex);
            }

            LogOut.Leave();

            return retcd;
        }

        /// <summary>
        /// オプションデバイスメインコントローラタイプ取得
        /// 返却値：メインコントローラタイプ -1:（取得不可）、0:（MINIAB）、1：（WLAN）
        /// </summary>
        private static int WirelessDevType
        {
            get
            {
                // Stays -1 unless the read succeeds. A missing key makes OpenSubKey return null,
                // so GetValue throws, and a missing or non-integer value makes the cast throw;
                // both cases are caught and logged.
                int devType = -1;

                RegistryKey volatileKey = null;

                try
                {
                    volatileKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CALTETIX\NECWSET");
                    devType = (int)(volatileKey.GetValue(@"WirelessDevType"));
                }
                catch (Exception e)
                {
                    LogOut.Info("Exception : {0}", e.Message);
                }
                finally
                {
                    if (volatileKey != null)
                        volatileKey.Close();
                }

                return devType;
            }
        }

        public static bool WirelessServiceCheck()
        {
            LogOut.Enter();

            bool ret = false;
            try
            {
                // The name "." selects the local machine.
                ServiceController sc_WirelessInfoService = new ServiceController("WSET_Info_Service", ".");

                // Only Running counts as available, so a service that is still starting, for
                // example in StartPending, is reported as not running.
                switch (sc_WirelessInfoService.Status)
                {
                    case ServiceControllerStatus.Running:
                        ret = true;
                        break;
                    case ServiceControllerStatus.Stopped:
                    case ServiceControllerStatus.StopPending:
                    case ServiceControllerStatus.Paused:
                    case ServiceControllerStatus.PausePending:
                    case ServiceControllerStatus.ContinuePending:
                    case ServiceControllerStatus.StartPending:
                    default:
                        ret = false;
                        break;
                }
                sc_WirelessInfoService.Close();
            }
            catch (NotImplementedException)
            {
                // Mono under Unix has no service control manager; there the service runs when its
                // IPC server answers.
                IpcClient client = new IpcClient();
                // The returned state is discarded, because only whether the client managed to
                // connect is used.
                client.WlanGetDeviceState();
                ret = client.IsConnected;
                client.Dispose();
            }
            catch(Exception ex)
            {
                LogOut.Error("Exception : {0}", ex);
            }

            LogOut.Leave();
            return ret;
        }

        /// <summary>
        /// 無線認定状態取得
        /// </summary>
        /// <returns></returns>
        public static int GetDeviceState()
        {
            // Returns -2 when the service is not running. An exception returns -1, the same as a
            // failed call to the service.
            LogOut.Enter();

            int state = -1;

            if (WirelessServiceCheck() == false)
            {
                LogOut.Error("Service Not Running");
                LogOut.Leave();
                return -2;
            }


            try
            {
                WirelessInfoClient client = new WirelessInfoClient();

                // The service's value is passed back unchanged, and -1 remains when the request
                // throws.
                state = client.WlanGetDeviceState();

                client.Dispose();
                client = null;

                LogOut.Info("Wireless Device is {0}.", state);
            }
            catch (Exception ex)
            {
                LogOut.Error("Exception : {0}", ex);
            }
            LogOut.Leave();

            return state;
        }

        /// <summary>
        /// Asks the service to update its frequency information, returning 0 on success, -1 on
        /// failure or exception, and -2 when the service is stopped.
        /// </summary>
        public static int UpdateFreqInfo()
        {
            LogOut.Enter();

            int ret = -1;

            if (WirelessServiceCheck() == false)
            {
                LogOut.Error("Service Not Running");
                LogOut.Leave();
                return -2;
            }

            try
            {
                WirelessInfoClient client = new WirelessInfoClient();

                if (client.WlanUpdateFreqinfo())
                {
                    ret = 0;
                }

                client.Dispose();
                client = null;

                LogOut.Info("Set Freq is {0}.", ret);
            }
            catch (Exception ex)
            {
                LogOut.Error("Exception : {0}", ex);
            }
            LogOut.Leave();

            return ret;
        }

        /// <summary>
        /// Passes the show flag to the service with the same return codes: 0 on success, -1 on
        /// failure, -2 when the service is stopped.
        /// </summary>
        public static int SetTaskTrayIconShowOrNot(bool show)
        {
            LogOut.Enter();

            int ret = -1;

            if (WirelessServiceCheck() == false)
            {
                LogOut.Error("Service Not Running");
                LogOut.Leave();
                return -2;
            }

            try
            {
                WirelessInfoClient client = new WirelessInfoClient();

                if (client.WlanSetTaskTrayIcon( show))
                {
                    ret = 0;
                }

                client.Dispose();
                client = null;

                LogOut.Info("WlanSetTaskTrayIcon is {0}.", ret);
            }
            catch (Exception ex)
            {
                LogOut.Error("Exception : {0}", ex);
            }

            LogOut.Leave();

            return ret;
        }

        /// <summary>
        /// Reads only the registry, without contacting the service, so it always returns 0 even
        /// when the value could not be read.
        /// </summary>
        public static int IsShowTaskTrayIcon(ref bool bShowTaskTrayIcon)
        {
            LogOut.Enter();
            bShowTaskTrayIcon = WirelessLanInfo.ShowTaskTrayIcon;
            LogOut.Leave();

            return 0;
        }

        private static bool ShowTaskTrayIcon
        {
            get
            {
                // Defaults to true, so the tray icon counts as shown when the key or value is
                // missing or unreadable.
                bool show = true;

                RegistryKey volatileKey = null;

                try
                {
                    volatileKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CALTETIX\NECWSET");
                    // Any nonzero integer means show, for example 0 gives false while 1 or 2 give
                    // true.
                    show = ((int)(volatileKey.GetValue(@"TaskIcon"))) == 0 ? false : true;
                }
                catch (Exception e)
                {
                    LogOut.Info("Exception : {0}", e.Message);
                }
                finally
                {
                    if (volatileKey != null)
                        volatileKey.Close();
                }

                return show;
            }
        }

        public static int GetOSVersion
        {
            get
            {
               // Falls back to 0 on any read failure, and Program treats 0 as the XP dialog.
               int ost = 0;
                RegistryKey volatileKey = null;

                try
                {
                    // The false argument opens the key read-only.
                    volatileKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CALTETIX\NECWSET", false);
                    ost = (int)(volatileKey.GetValue(@"OSVersion"));
                }
                catch (Exception e)
                {
                    LogOut.Info("Exception : {0}", e.Message);
                }
                finally
                {
                    if (volatileKey != null)
                        volatileKey.Close();
                }

                return ost;
            }
        }
    }
}
