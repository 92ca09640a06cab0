// Stand-in for the Windows service "WSET_Info_Service" (the wireless-info service host), which is
// not part of this code. It hosts the library's own RpcServerObject on the IPC port the client
// calls (ipc://WSETRpcServerObject/RpcServerObject) and answers its six events from state it keeps
// in memory: the record that was set (band and tray-icon choice) is the record that is read back, and
// the tray-icon choice from WlanSetTaskTrayIcon is also written to the registry value TaskIcon that
// the dialog reads.
// Usage: mono WSET_Info_Service.exe [band] [deviceState]   (band: 0 = 2.4GHz, 1 = 5+2.4GHz, -1, -2)
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using Microsoft.Win32;
using Wireless_Settings.WSET_Info;

namespace Wireless_Settings.WSET_Info.Stubs
{
    public class IpcServer : IpcBase
    {
        private IpcServerChannel channel;
        public readonly RpcServerObject RpcObject = new RpcServerObject();

        public IpcServer() : base(typeof(RpcServerObject)) { }

        protected override void Start()
        {
            CreateIpcMutex();
            channel = new IpcServerChannel("WSETIpcServer", ipcPortName);
            ChannelServices.RegisterChannel(channel, false);
            RemotingServices.Marshal(RpcObject, ipcReferenceType.Name);
        }

        protected override void Stop()
        {
            RemotingServices.Disconnect(RpcObject);
            ChannelServices.UnregisterChannel(channel);
            CloseIpcMutex();
        }
    }

    public class WirelessInfoService
    {
        private RET_DEV_FREQ_TYPE band;
        private int deviceState;
        private bool iconView;

        public WirelessInfoService(RpcServerObject rpc, RET_DEV_FREQ_TYPE band, int deviceState)
        {
            this.band = band;
            this.deviceState = deviceState;
            rpc.WlanSetInfoEvent += SetInfo;
            rpc.WlanGetInfoEvent += GetInfo;
            rpc.WlanGetDeviceStateEvent += delegate { return this.deviceState; };
            rpc.WlanUpdateFreqinfoEvent += delegate { return this.deviceState == 1; };
            rpc.WlanSetTaskTrayIconEvent += SetTaskTrayIcon;
            rpc.DebugRunEvent += delegate { Console.WriteLine("DebugRun band={0} icon={1}", this.band, iconView); };
        }

        private bool SetInfo(WlanInfoItem info)
        {
            if (info.Band != RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24 && info.Band != RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO)
                return false;
            band = info.Band;
            iconView = info.IconView;
            Console.WriteLine("WlanSetInfo band={0}", band);
            return true;
        }

        private bool GetInfo(ref WlanInfoItem info)
        {
            info.Band = band;
            info.IconView = iconView;
            return true;
        }

        private bool SetTaskTrayIcon(bool show)
        {
            iconView = show;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CALTETIX\NECWSET"))
                key.SetValue("TaskIcon", show ? 1 : 0, RegistryValueKind.DWord);
            Registry.LocalMachine.Flush();
            Console.WriteLine("WlanSetTaskTrayIcon show={0}", show);
            return true;
        }

        public static void Main(string[] args)
        {
            RET_DEV_FREQ_TYPE band = (RET_DEV_FREQ_TYPE)(args.Length > 0 ? int.Parse(args[0]) : 0);
            int deviceState = args.Length > 1 ? int.Parse(args[1]) : 1;
            IpcServer server = new IpcServer();
            new WirelessInfoService(server.RpcObject, band, deviceState);
            Console.WriteLine("WSET_Info_Service running");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
