/*
 * Public interface for client programs: it owns one IpcClient, created in the constructor, and
 * passes each call straight to it, adding entry and exit logs. IpcClient registers its channel and
 * starts its alive thread as it is constructed, so creating this object can throw, and Dispose
 * must be called to stop that thread and unregister the channel.
 */
using System;

namespace Wireless_Settings.WSET_Info
{
    public class WirelessInfoClient : IDisposable
    {
        private IpcClient ipcClient = null;

        #region コンストラクタ

        public WirelessInfoClient()
        {
            LogOut.Enter();

            ipcClient = new IpcClient();

            LogOut.Leave();
        }
        #endregion

        #region 廃棄処理
        public void Dispose()
        {
            // Disposing the IpcClient ends its alive thread and unregisters the client channel.
            if (ipcClient != null)
                ipcClient.Dispose();
        }
        #endregion

        #region 外部インターフェイス
        /// <summary>
        /// 無線情報を設定する
        /// </summary>
        /// <param name="info">無線情報</param>
        /// <returns>処理結果</returns>
        public bool WlanSetInfo(WlanInfoItem info)
        {
            LogOut.Enter();

            // false unless the IPC call gets through and the server's handler returns true.
            bool ret = false;
            if (ipcClient != null)
                ret = ipcClient.WlanSetInfo(info);

            LogOut.Leave();

            return ret;
        }

        /// <summary>
        /// 無線情報を取得する
        /// </summary>
        /// <param name="info">無線情報</param>
        /// <returns>処理結果</returns>
        public bool WlanGetInfo(ref WlanInfoItem info)
        {
            LogOut.Enter();

            bool ret = false;
            if (ipcClient != null)
                ret = ipcClient.WlanGetInfo(ref info);

            LogOut.Leave();

            return ret;
        }

        /// <summary>
        /// 無線要求状態取得
        /// </summary>
        /// <returns>ON(SW=ON,DEV!=NONE), OFF(SW=ON,DEV==NONE | SW=OFF), ERROR</returns>
        public int WlanGetDeviceState()
        {
            LogOut.Enter();

            // -1 without a client, which is also what IpcClient returns when every attempt fails.
            int result = -1;
            if (ipcClient != null)
                result = ipcClient.WlanGetDeviceState();

            LogOut.Leave();

            return result;
        }

        /// <summary>
        /// 対応周波数情報取得
        /// </summary>
        /// <returns>処理結果(true:成功、false：失敗)</returns>
        public bool WlanUpdateFreqinfo()
        {
            LogOut.Enter();

            bool ret = false;
            if (ipcClient != null)
                ret = ipcClient.WlanUpdateFreqinfo();

            LogOut.Leave();

            return ret;
        }

        /// <summary>
        /// タスクトレイアイコン切り替え
        /// </summary>
        /// <param name="show">true表示false非表示</param>
        /// <returns>処理結果(true:成功、false：失敗)</returns>
        public bool WlanSetTaskTrayIcon(bool show)
        {
            LogOut.Enter();

            bool ret = false;
            if (ipcClient != null)
                ret = ipcClient.WlanSetTaskTrayIcon(show);

            LogOut.Leave();

            return ret;
        }
        #endregion
    }
}
