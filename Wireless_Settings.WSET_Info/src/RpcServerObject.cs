/*
 * Remote objects shared by client and server: RpcObjectBase supplies an empty Alive method for
 * connection probes and a lease that never expires, and RpcServerObject turns each remote call
 * into an event raised in the hosting process. Each call catches any exception from its handler,
 * including a missing handler, and answers false, or -1 for the device state, so the exception
 * does not cross back to the client.
 */
using System;

namespace Wireless_Settings.WSET_Info
{
    public class RpcObjectBase : MarshalByRefObject
    {
        /// <summary>
        /// Does nothing; a call that returns at all tells the client the server is reachable.
        /// </summary>
        public virtual void Alive()
        {
        }

        /// <summary>
        /// リモーティングオブジェクトを無期限に生存させる設定に変更
        /// </summary>
        /// <returns></returns>
        public override object InitializeLifetimeService()
        {
            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
            // Lease settings can only be changed while the lease is in its Initial state;
            // otherwise the lease is returned as it is.
            if (lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial)
            {
                // A zero initial lease time means the lease never expires, so the object is not
                // collected while idle.
                lease.InitialLeaseTime = TimeSpan.Zero;
            }
            return lease;
        }
    }

    public class RpcServerObject : RpcObjectBase
    {
        #region delegate定義
        public delegate bool WlanSetInfoHandler(WlanInfoItem info);
        public delegate bool WlanGetInfoHandler(ref WlanInfoItem info);
        public delegate int WlanGetDeviceStateHandler();
        public delegate bool WlanUpdateFreqinfoHandler();
        public delegate bool WlanSetTaskTrayIconHandler(bool show);
        public delegate void DebugRunHandler();
        #endregion

        #region イベント定義
        /// <summary>
        /// The hosting side attaches a handler to each event, and the handler's return value is
        /// what the client receives.
        /// </summary>
        public event WlanSetInfoHandler WlanSetInfoEvent;
        public event WlanGetInfoHandler WlanGetInfoEvent;
        public event WlanGetDeviceStateHandler WlanGetDeviceStateEvent;
        public event WlanUpdateFreqinfoHandler WlanUpdateFreqinfoEvent;
        public event WlanSetTaskTrayIconHandler WlanSetTaskTrayIconEvent;
        public event DebugRunHandler DebugRunEvent;
        #endregion

        #region RPC呼び出し口
        public bool WlanSetInfo(WlanInfoItem info)
        {
            bool ret = false;
            try
            {
                LogOut.Enter();
                // With no handler attached the event is null, the call throws
                // NullReferenceException, and the catch returns false.
                ret = WlanSetInfoEvent(info);
            }
            catch (Exception ex)
            {
                ret = false;
                LogOut.Error("Exception : {0}", ex.Message);
            }
            finally
            {
                LogOut.Leave();
            }

            return ret;
        }

        public bool WlanGetInfo(ref WlanInfoItem info)
        {
            bool ret = false;
            try
            {
                LogOut.Enter();
                // Changes the handler makes to info travel back to the client through the ref
                // parameter.
                ret = WlanGetInfoEvent(ref info);
            }
            catch (Exception ex)
            {
                ret = false;
                LogOut.Error("Exception : {0}", ex.Message);
            }
            finally
            {
                LogOut.Leave();
            }

            return ret;
        }

        public int WlanGetDeviceState()
        {
            // 0 is only the starting value; the handler's result replaces it, and -1 marks a
            // failure.
            int ret = 0;
            try
            {
                LogOut.Enter();
                ret = WlanGetDeviceStateEvent();
            }
            catch (Exception ex)
            {
                ret = -1;
                LogOut.Error("Exception : {0}", ex.Message);
            }
            finally
            {
                LogOut.Leave();
            }

            return ret;
        }

        public bool WlanUpdateFreqinfo()
        {
            bool ret = false;
            try
            {
                LogOut.Enter();
                ret = WlanUpdateFreqinfoEvent();
            }
            catch (Exception ex)
            {
                ret = false;
                LogOut.Error("Exception : {0}", ex.Message);
            }
            finally
            {
                LogOut.Leave();
            }

            return ret;
        }

        public bool WlanSetTaskTrayIcon(bool show)
        {
            bool ret = false;
            try
            {
                LogOut.Enter();
                ret = WlanSetTaskTrayIconEvent(show);
            }
            catch (Exception ex)
            {
                ret = false;
                LogOut.Error("Exception : {0}", ex.Message);
            }
            finally
            {
                LogOut.Leave();
            }

            return ret;
        }

        public void DebugRun()
        {
            try
            {
                LogOut.Enter();
                // BeginInvoke queues the handler on the thread pool and returns at once, so the
                // client neither waits for it nor sees its exceptions.
                DebugRunEvent.BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                LogOut.Error("Exception : {0}", ex.Message);
            }
            finally
            {
                LogOut.Leave();
            }
        }

        #endregion
    }
}
