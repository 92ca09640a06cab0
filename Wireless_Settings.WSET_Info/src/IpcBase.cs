using System;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting;
using System.Threading;
using System.Security.Principal;
using System.Security.AccessControl;

namespace Wireless_Settings.WSET_Info
{
    /// <summary>
    /// Base for one IPC endpoint: it builds the port name and URI from the group and type, tracks
    /// connection state, and guards calls with a named system mutex.
    /// </summary>
    public abstract class IpcBase : IDisposable
    {
        public const string DEFAULT_IPC_GROUP   = "WSET";
        protected const int RETRY_TIMES         = 3;
        /// <summary>
        /// Milliseconds between retries, so a call that fails every time blocks for about
        /// RETRY_TIMES x 1 s = 3 s.
        /// </summary>
        protected const int RETRY_INTERVAL      = 1000;

        // 排他制御のバッティングを避けるために
        protected const string IPC_MUTEX_NAME   = "Global\\WSET_Info_IPC";

        protected readonly Type ipcReferenceType;
        
        #region 接続通知
        public delegate void ConnectionNotifyHandler(bool connect);
        public event ConnectionNotifyHandler ConnectionEvent
        {
            // Synchronized makes add and remove lock the instance, which is the same lock
            // ActionResult and the mutex helpers take.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                connectionNotifyHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                connectionNotifyHandler -= value;
            }
        }
        private ConnectionNotifyHandler connectionNotifyHandler;

        public bool IsConnected
        {
            get { return connected; }
        }

        private bool connected = false;
        /// <summary>
        /// Fires ConnectionEvent only on a change, so repeated successes or repeated failures raise
        /// no duplicate notifications.
        /// </summary>
        protected void ActionResult(bool success)
        {
            lock (this)
            {
                // 変更なし
                if (connected == success)
                    return;

                connected = success;
            }

            // The handler runs outside the lock, so a handler that calls back into this object
            // cannot deadlock; any exception it throws is swallowed.
            try
            {
                LogOut.Info("IPC Status Changed connect={0}", success);
                if (connectionNotifyHandler != null)
                    connectionNotifyHandler(success);
            }
            catch (Exception) { }
        }
        #endregion

        #region セットアップ
        protected readonly string ipcGroupName = "";
        protected readonly string ipcPortName = "";
        protected readonly string ipcReferenceURI = "";

        public IpcBase(Type ipcReferenceType) : this(DEFAULT_IPC_GROUP, ipcReferenceType)
        {
        }

        public IpcBase(string ipcGroupName, Type ipcReferenceType)
        {
            LogOut.Enter();
            this.ipcReferenceType = ipcReferenceType;
            this.ipcGroupName = ipcGroupName;
            this.ipcPortName = ipcGroupName + ipcReferenceType.UnderlyingSystemType.Name;
            this.ipcReferenceURI = String.Format("ipc://{0}/{1}", ipcPortName, ipcReferenceType.UnderlyingSystemType.Name);

            LogOut.Info("ipcPortName = {0}", ipcPortName);
            LogOut.Info("ipcReferenceURI = {0}", ipcReferenceURI);

            // Start is virtual and is called from the base constructor, so derived field
            // initializers have run, but the derived constructor body has not.
            Start();

            LogOut.Leave();
        }

        public void Dispose()
        {
            LogOut.Enter();

            Stop();

            LogOut.Leave();
        }

        protected abstract void Start();
        protected abstract void Stop();
        #endregion

        #region Mutex制御
        protected Mutex ipcMutex = null;
        // Per thread, since the mutex is owned by the thread that took it.
        [ThreadStatic]
        protected static bool getMutex;

        protected bool CreateIpcMutex()
        {
            LogOut.Enter();

            try
            {
                bool dmy;

                // Everyone may wait on the mutex and release it, while LocalSystem gets full
                // control, so any user process can synchronize on it.
                SecurityIdentifier si = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                MutexAccessRule rule = new MutexAccessRule(si, MutexRights.Synchronize | MutexRights.Modify, AccessControlType.Allow);
                MutexSecurity security = new MutexSecurity();
                security.AddAccessRule(rule);

                si = new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null);
                rule = new MutexAccessRule(si, MutexRights.FullControl, AccessControlType.Allow);
                security.AddAccessRule(rule);

                // Whether this call created the mutex is ignored; opening an existing one is just
                // as good.
                ipcMutex = new Mutex(false, IPC_MUTEX_NAME, out dmy, security);

                return true;
            }
            catch (Exception ex)
            {
                LogOut.Error("Get IpcMutex Failure... : {0}", ex);
                return false;
            }
            finally
            {
                LogOut.Leave();
            }
        }

        protected void CloseIpcMutex()
        {
            LogOut.Enter();

            if (ipcMutex != null)
                ipcMutex.Close();

            LogOut.Leave();
        }

        /// <summary>
        /// Opens the mutex on first use with the rights to wait on it and release it, so it fails
        /// and returns false when no process has created it yet.
        /// </summary>
        protected bool GetIpcMutex(int millisecondsTimeout)
        {
            lock (this)
            {
                int cnt;

                if (ipcMutex == null)
                {
                    try
                    {
                        ipcMutex = Mutex.OpenExisting(IPC_MUTEX_NAME, MutexRights.Synchronize | MutexRights.Modify);
                    }
                    catch (Exception ex)
                    {
                        LogOut.Error("Exception : {0}", ex);
                        // Mono keeps a named mutex inside the process that made it, so under Unix
                        // the service's mutex is never seen here; this process's own one still
                        // serialises its calls.
                        if (Environment.OSVersion.Platform != PlatformID.Unix)
                            return false;
                        ipcMutex = new Mutex(false, IPC_MUTEX_NAME);
                    }
                }

                try
                {
                    // A timeout returns false at once without retrying. An abandoned mutex is
                    // already owned once the wait reports it, so it counts as taken.
                    for (cnt = 0; cnt < RETRY_TIMES - 1; cnt++)
                    {
                        try
                        {
                            return ipcMutex.WaitOne(millisecondsTimeout, false);
                        }
                        catch (AbandonedMutexException)
                        {
                            //  WaitOneの待機を巡っていたスレッドがミューテックスを解放しないで終了した
                            //  所有権はこのスレッドに移っている
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    LogOut.Error("Exception : {0}", ex);
                    return false;
                }
            }
        }

        protected void ReleaseIpcMutex()
        {
            lock (this)
            {
                if (ipcMutex == null)
                    return;
                try
                {
                    ipcMutex.ReleaseMutex();
                }
                catch (Exception ex)
                {
                    LogOut.Warning("Exception : {0}", ex);
                }
            }
        }
        #endregion

        /// <summary>
        /// The mutex is taken only while disconnected. Once connected, calls go through without it,
        /// and getMutex records whether a release is owed by the calling thread.
        /// </summary>
        protected bool PreCallIpcMethod()
        {
            bool success = false;
            lock (this)
            {
                if (!IsConnected)
                {
                    // Waits 100 ms for the mutex.
                    if (GetIpcMutex(100))
                    {
                        getMutex = true;
                        success = true;
                    }
                }
                else
                {
                    success = true;
                }
            }
            return success;
        }

        protected void PostCallIpcMethod()
        {
            lock (this)
            {
                // Releases only when PreCallIpcMethod took the mutex, so a connected call never
                // releases a mutex it does not own.
                if (getMutex)
                {
                    ReleaseIpcMutex();
                    getMutex = false;
                }
            }
        }



    }
}
