/*
 * Serializable pair of frequency band and tray icon visibility, copied by value across the IPC
 * link.
 */
using System;

namespace Wireless_Settings.WSET_Info
{
    /// <summary>
    /// 無線情報制御で使われるインターフェイス情報
    /// </summary>
    [Serializable()]
    public struct WlanInfoItem
    {
        public RET_DEV_FREQ_TYPE Band;
        public Boolean IconView;

        public WlanInfoItem(RET_DEV_FREQ_TYPE Band, Boolean IconView)
        {
            this.Band = Band;
            this.IconView = IconView;
        }
    }
}
