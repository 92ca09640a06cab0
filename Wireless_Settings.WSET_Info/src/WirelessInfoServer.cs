using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting;


namespace Wireless_Settings.WSET_Info
{
    /// <summary>
    /// 返却値
    /// </summary>
    public enum RET_INTERFACE
    {
        /// <summary>
        /// サービス停止中
        /// </summary>
        SERVICE_NOT_RUNNING = -2,
        /// <summary>
        /// 異常終了
        /// </summary>
        ERROR = -1,
        /// <summary>
        /// 正常終了
        /// </summary>
        SUCCESS = 0
    }

    /// <summary>
    /// 無線帯域制御領域
    /// </summary>
    public enum RET_DEV_FREQ_TYPE
    {
        /// <summary>
        /// IEEE802.11b / IEEE802.11g (2.4GHz)
        /// </summary>
        DEV_BAND_FREQ_OFDM24 = 0,
        /// <summary>
        /// IEEE802.11a / IEEE802.11b / IEEE802.11g ( 5Ghz / 2.4GHZ)
        /// </summary>
        DEV_BAND_FREQ_AUTO = 1,
        /// <summary>
        /// 不明
        /// </summary>
        DEV_BAND_FREQ_UNKNOWN = -1,
        /// <summary>
        /// 非表示
        /// </summary>
        DEV_BAND_FREQ_HIDE = -2
    }
}
