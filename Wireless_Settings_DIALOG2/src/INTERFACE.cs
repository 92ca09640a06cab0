/*
 * Numeric codes shared by the settings dialog, the wireless-info service and the tray-icon
 * control: read results and device types, connection-state queries and their answers, per-device
 * flags, and window messages. Several enums name only one value, so any other value cast to them
 * has no name.
 */
namespace Wireless_Settings.INTERFACE
{
    /// <summary>
    /// WirelessLanInfo の返却値と種別 (GetWLanFreqInfo の戻り値と DevType)
    /// </summary>
    public enum WSET_RET_TBL
    {
        /// <summary>
        /// Two members below share -1, so the enum cannot tell them apart; the meaning comes from
        /// where the value was read, either the return value or DevType.
        /// </summary>
        WSET_SUCCESS = 0,
        /// <summary>取得失敗 (戻り値 -1)</summary>
        WSET_ERR_NOTIMPLEMENTED = -1,
        /// <summary>サービス停止中、再起動要求 (戻り値 -2)</summary>
        WSET_LAN_REBOOT_REQUEST = -2,
        /// <summary>DevType -1：対応デバイスなし</summary>
        WSET_NOLAN = -1,
        /// <summary>DevType 1：WLAN、周波数帯を切り替えられる</summary>
        WSET_FREQ_AREA = 1
    }

    /// <summary>GetWlanConState に渡す問い合わせ番号</summary>
    public enum WLAN_CONSTATE_FUNC_NO
    {
        STR_WRADF = 0,
        STR_NOT_SUPPORT = 1
    }

    /// <summary>ワイヤレススイッチの状態</summary>
    public enum STR_WRADF
    {
        WLAN_WRADF_OFF = 0,
        WLAN_WRADF_ON = 1
    }

    public enum STR_NOT_SUPPORT
    {
        DRIVER_NOTINSTALL = 2
    }

    public enum BlueToothDevice
    {
        WLAN_DEV_BT = 1
    }

    /// <summary>GetBtRadCon の値：無線制御オフ (電波オン) が 1</summary>
    public enum BlueToothSwitch
    {
        WLAN_BT_STATE_RADCON_OFF = 1
    }

    public enum WirelessUsbDevice
    {
        WLAN_DEV_WUSB = 1
    }

    public enum STR_MSD
    {
        WLAN_DEV_WAN = 1
    }

    public enum STR_WANN
    {
        WLAN_WAN_STATE_ON = 1
    }

    /// <summary>タスクトレイアイコン制御と設定ダイアログの間のウィンドウメッセージ (WM_USER + n)</summary>
    public enum WSETMessage
    {
        /// <summary>
        /// 0x0400 is WM_USER, so these are WM_USER+101 to +103 (0x0465 to 0x0467).
        /// </summary>
        WSET_MSG_SETTING_DIALOG_CLOSE = 0x0400 + 0x0065,
        WSET_MSG_ICON_SHOW_ON = 0x0400 + 0x0066,
        WSET_MSG_ICON_SHOW_OFF = 0x0400 + 0x0067
    }
}
