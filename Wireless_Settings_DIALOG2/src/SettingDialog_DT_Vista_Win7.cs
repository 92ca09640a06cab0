/*
 * Builds and runs a fixed-size settings dialog that switches the wireless LAN radio on or off,
 * lets the user choose between two frequency modes on dual-band hardware, and shows or hides a
 * tray icon, all through a native DLL and the WirelessLanInfo helpers. The constructor first opens
 * the native session and launches the tray program. It then waits until the device reports itself
 * usable, builds the controls and lays them out for the devices present and the screen DPI.
 * Hardware state is kept as bit masks built from the VALUE_ constants: device_condition records
 * what is present, current_data what is on, and settings_active_data what the check boxes ask for.
 * OK and Apply call Save_and_ChangeState, which re-reads the hardware, writes only what differs
 * and tells the tray program about icon changes through PostMsg. Closing the form, whether by a
 * button or by a close message from another process, ends the native session.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;
using Wireless_Settings.WSET_Info;
using Wireless_Settings.INTERFACE;

namespace Wireless_Settings_DIALOG2{

    /// <summary>
    /// The form owns the layout state, the device bit masks and the native session. That session is
    /// opened in the constructor and closed either in FormClosing or in the constructor's catch.
    /// </summary>
    public class SettingDialog_DT_Vista_Win7 : Form {

        /// <summary>
        /// Vertical step for each added block of controls and the base height of the group box. It
        /// is not const because FormParts_DispSizeSet multiplies it by the vertical DPI factor,
        /// which must happen once and before any layout uses it.
        /// </summary>
        private int VALUE_ADD_HEIGHT = 30; 

        /// <summary>
        /// Vertical gap between the group box, the tray icon check box and the button row, and also
        /// below the buttons when the form height is set; it is scaled by DPI like
        /// VALUE_ADD_HEIGHT.
        /// </summary>
        private int VALUE_ADD_HEIGH_MARGIN = 15;

        /// <summary>
        /// Horizontal gap between the right-aligned buttons. It is scaled by the vertical factor
        /// dpiy rather than dpix, so the result only differs when the screen's X and Y DPI differ.
        /// </summary>
        private int VALUE_ADD_BOTTON_WIDTH_MARGIN = 7;

        // CheckBoxのY座標
        private int checkbox_top = 73; 
        
        /// <summary>
        /// ユーザー定義メッセージの基底値
        /// </summary>
        private const int WM_USER = 1024;
      
        // 设备状态设置用的变量 
        private int current_data;        // 设备状态
        /// <summary>
        /// Only the VALUE_WLAN bit is ever put here, taken from checkBox_wlan by CheckDlgStatus,
        /// while current_data holds the on bits found by CheckDeviceStatus; Save_and_ChangeState
        /// treats any difference between the two as a power change.
        /// </summary>
        private int settings_active_data;// 设置用数据
        
        // 装置的状态属性
        /*  
                0x0000〜0000：装置没有设置
                0x0001〜0000：搭载WLAN
                0x0010〜0000：搭载蓝牙
                0x0100〜0000：搭载无线USB
                0x1000〜0000：搭载HSDPA
           */
        private int device_condition;
        /// <summary>
        /// Supplies the caption of every message box the dialog shows; it is read in the
        /// constructor before the first message box can appear.
        /// </summary>
        private AssemblyTitleAttribute asm_title;

        // Wireless LANの周波数情報
        private WlanInfoItem info;

        // 保存された周波数タイプ
        private RET_DEV_FREQ_TYPE iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_HIDE;

        /// <summary>
        /// Single-bit flags shared by device_condition, current_data and settings_active_data,
        /// which is why they can be added with + and tested with &amp;; VALUE_ICON is 0x400, clear
        /// of the four device bits.
        /// </summary>
        private const int VALUE_WLAN            = 1;    //搭载WLAN
        private const int VALUE_BLUETOOTH       = 2;    //搭载蓝牙
        private const int VALUE_WUSB            = 4;    //搭载无线USB
        private const int VALUE_HSDPA           = 8;    //搭载HSDPA
        private const int VALUE_ICON            = 1024; //任务栏ON/OFF

        /// <summary>
        /// Unscaled button size in pixels; InitializeComponent applies it and FormParts_DispSizeSet
        /// multiplies it by the DPI factors.
        /// </summary>
        private const int VALUE_BTN_WIDTH       = 106;  //button 标准宽度.
        private const int VALUE_BTN_HEIGHT      = 34;   //button高度.

        //Message kind
        enum MESSAGE_KIND
        {
            /// <summary>
            /// Passed as the first argument of PostMsg to pick the receiving window; only
            /// MESSAGE_KIND_TASKBAR_ICON is sent in this class.
            /// </summary>
            MESSAGE_KIND_TASKBAR_ICON     = 0x00000001, //タスクトレイアプリケーション
            MESSAGE_KIND_SETTING_DIALOG   = 0x00000002, //設定ダイアログ
        };

        //SET
        enum WSETAPI_SET
        {
            /// <summary>
            /// Compared with the return value of the Get* imports and passed to SetWlanBiosCon and
            /// SetWlanRadCon as the target state.
            /// </summary>
            VALUE_OFF        = 0x00000000,//機器OFF
            VALUE_ON         = 0x00000001,//機器ON
        };

        //蓝牙Bluetooth厂家.
        enum WSETAPI_BLUETOOTH
        {
            BT_VENDER_TOSHIBA      = 0x00,
            BT_VENDER_BROADCOM     = 0x01,
            BT_VENDER_BROADCOM_NEW = 0x02
        };
        //控制结果.
        //RET
        enum WSETAPI_RET
        {
            /// <summary>
            /// Results returned by the Set* imports; SetDeviceStatus counts only RETURN_VALUE_OK as
            /// success.
            /// </summary>
            RETURN_VALUE_OFF   = 0x00000000,
            RETURN_VALUE_ON    = 0x00000001,
            RETURN_VALUE_FAULT = 0x00000002,
            RETURN_VALUE_OK    = 0x00000003
        };

        //ファイル名
        private const string NECWSETProductName    = "NECWSET";
        /// <summary>
        /// The help and tray file names are joined to InstallDirecroty, the Program Files folder
        /// plus the product-name constant. strDllPath is used unchanged by every DllImport, so the
        /// DLL is located by the normal native library search.
        /// </summary>
        private const string help_filename         = "NECWSET.chm";
        private const string taskbar_icon_filename = "WSET_TB.exe";
        private const string strDllPath            = "WSET_DEV.dll";

        // インストールディレクトリ
        private string InstallDirecroty = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\" + NECWSETProductName;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_help;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_apply;
        private System.Windows.Forms.CheckBox checkBox_wlan;
        private System.Windows.Forms.CheckBox checkBox_bluetooth;
        private System.Windows.Forms.CheckBox checkBox_wusb;
        private System.Windows.Forms.CheckBox checkBox_hsdpa;
        private System.Windows.Forms.CheckBox checkBox_icon;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Label label_wait;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdoBtn_interior;
        private System.Windows.Forms.RadioButton rdoBtn_outerior;
        private System.Windows.Forms.Label label_noticeTitle;
        private System.Windows.Forms.Label label_wlanCaption;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayout_wlanCaption;

        //*****************************************************************************
        // 関数名：SettingDialog_DT_Vista_Win7
        // 引数  ：なし
        // 戻り値：なし
        // 処理  ：构成
        //*****************************************************************************
        public SettingDialog_DT_Vista_Win7()
        {
            // The order of steps matters. The device check runs before InitializeComponent, so no
            // controls exist if it fails. Handlers are attached before CreateDlgDesign, so
            // checking checkBox_wlan there runs CheckDlgStatus and fills settings_active_data.
            try
            {
                //デバイス状態保持クラスの初期化.
                current_data          = 0;
                settings_active_data  = 0;
                asm_title             = (AssemblyTitleAttribute)Attribute.GetCustomAttribute((Assembly.GetExecutingAssembly()), typeof(AssemblyTitleAttribute));

                // Opens the native session that UnInitializeWLAN closes, either in FormClosing or
                // in the catch below.
                InitializeWLAN();

                //タスクトレイアプリケーションの起動.
                StartWSET_TB();

                //装置の有無を確認します
                if(WlanDevStateCheck() != 0)
                {
                    // WlanDevStateCheck returns non-zero only after it has shown its own message
                    // or after the user cancelled, so this throw only aborts construction.
                    throw new Exception();
                }

                //Design initialization
                InitializeComponent();

                #region 事件处理器配置
                // CheckedChanged also fires for changes made in code, which CreateDlgDesign relies
                // on. For the same reason Apply is disabled again after the layout is built.
                checkBox_wlan.CheckedChanged       += new EventHandler(checkBox_wlan_CheckedChanged);
                checkBox_bluetooth.CheckedChanged  += new EventHandler(checkBox_bluetooth_CheckedChanged);
                checkBox_wusb.CheckedChanged       += new EventHandler(checkBox_wusb_CheckedChanged);
                checkBox_hsdpa.CheckedChanged      += new EventHandler(checkBox_hsdpa_CheckedChanged);
                checkBox_icon.CheckedChanged       += new EventHandler(checkBox_icon_CheckedChanged);
                button_help.Click                  += new EventHandler(button_help_Click);
                button_ok.Click                    += new EventHandler(button_ok_Click);
                button_cancel.Click                += new EventHandler(button_cancel_Click);
                button_apply.Click                 += new EventHandler(button_apply_Click);
                #endregion

                //ダイアログの表示状態
                CreateDlgDesign();

                //適用ボタンの無効化
                button_apply.Enabled = false;
            }
            catch
            {
                // Any failure during construction reaches the caller only as a plain Exception,
                // whichever step failed. The form never closes, so InitializeWLAN is undone here.
                try { UnInitializeWLAN(); } catch { }
                throw new Exception();
            }


        }

        //*****************************************************************************
        // 関数名：StartWSET_TB
        // 引数  ：なし
        // 戻り値：true；成功、false:失敗
        // 処理  ：タスクトレイアプリケーションの起動 
        //*****************************************************************************
        private bool StartWSET_TB()
        {
            // Launches the tray program from the install folder and disposes the returned Process
            // object at once, which leaves the started program running. Any exception from the
            // start, such as a missing file, gives false instead of propagating.
            bool ret_bool = true;

            try
            {
                string temp_directoryname = InstallDirecroty + "\\" + taskbar_icon_filename;
                using (System.Diagnostics.Process.Start(temp_directoryname)) { }
            
            }
            catch
            {
                return false;
            }

            return ret_bool;

        }

        //*****************************************************************************
        // 関数名：CreateDlgDesign
        // 引数  ：なし
        // 戻り値：なし
        // 処理  ：ダイアログのデザインを作成
        //*****************************************************************************
        private void CreateDlgDesign(){
          
            //フォームパーツのサイズ調整
            FormParts_DispSizeSet();

            //各機器のテキストを準備
            button_apply.Visible = false;
            // Every optional control starts hidden. CheckTheTypeOfWireless makes the band controls
            // visible again only for dual-band hardware, and nothing in this class ever shows the
            // Bluetooth, wireless USB or HSDPA check boxes.
            checkBox_wlan.Visible = false;
            checkBox_bluetooth.Visible = false;
            checkBox_wusb.Visible = false;
            checkBox_hsdpa.Visible = false;
            label_wait.Visible = false;
            rdoBtn_interior.Visible = false;
            rdoBtn_outerior.Visible = false;
            label_noticeTitle.Visible = false;
            tableLayout_wlanCaption.Visible = false;

            //搭载的装置确认
            CheckDeviceStatus();

            // TableLayoutのサイズ制御
            tableLayoutPanel1.Top = VALUE_ADD_HEIGHT;

            //搭载装置/大小的显示
            groupBox.Top = tableLayoutPanel1.Bottom + (VALUE_ADD_HEIGHT / 2);

            // The group box is laid out by hand, starting one step tall and growing through
            // AdjustControlPosition. Example at 96 DPI: tableLayoutPanel1 has top 30 and height
            // 44, so its bottom is 74 and the group box top is 74 + 15 = 89.
            groupBox.Height = VALUE_ADD_HEIGHT;
            // checkbox_top is the running Y of the next device row. AdjustControlPosition advances
            // it before checkBox_wlan is placed, so with the numbers above the WLAN box lands at
            // 89 + 30 = 119.
            checkbox_top = groupBox.Top;
            //Wireless LAN搭载的情况下
            if ((device_condition & VALUE_WLAN) > 0)
            {                 
                // Makes room for the WLAN row by adding one step to the form, the group box and
                // every control below it.
                AdjustControlPosition(VALUE_ADD_HEIGHT);

                //WLAN装置状态显示.
                checkBox_wlan.Visible = true;
                checkBox_wlan.Top = checkbox_top;

                // CheckTheTypeOfWireless shows its own message on failure; this throw reaches the
                // constructor's catch, which ends the native session and throws again.
                if (CheckTheTypeOfWireless() != 0)
                {
                    throw new Exception();
                }
            }

            
            //按钮显示配置
            button_cancel.Left = groupBox.Right - button_cancel.Width;
            // Buttons are right-aligned to the group box edge, each placed one margin to the left
            // of the next. button_apply is not moved horizontally and stays hidden.
            button_ok.Left     = button_cancel.Left - button_ok.Width - VALUE_ADD_BOTTON_WIDTH_MARGIN;
            button_help.Left  = button_ok.Left - button_help.Width - VALUE_ADD_BOTTON_WIDTH_MARGIN;

            //任务栏画面设定确认
            checkBox_icon.Top = groupBox.Bottom + VALUE_ADD_HEIGH_MARGIN;
            // These absolute positions overwrite the offsets AdjustControlPosition added to the
            // same controls, so only the group box bottom decides where the lower rows go.
            button_help.Top   = checkBox_icon.Bottom  + VALUE_ADD_HEIGH_MARGIN;
            button_ok.Top     = checkBox_icon.Bottom  + VALUE_ADD_HEIGH_MARGIN;
            button_cancel.Top = checkBox_icon.Bottom  + VALUE_ADD_HEIGH_MARGIN;
            button_apply.Top  = checkBox_icon.Bottom  + VALUE_ADD_HEIGH_MARGIN;

            
            //根据元这次件和更改大小
            AcceptButton = button_help;
            // nHeightHomo is the title bar and border height (outer minus client height), so the
            // form ends exactly one margin below the buttons.
            int nHeightHomo = this.Height - ClientSize.Height;
            Height = nHeightHomo + button_help.Bottom + VALUE_ADD_HEIGH_MARGIN;

            // チェック状態の設定            
            if ((current_data & VALUE_WLAN) > 0)
            {
                // Setting Checked here fires checkBox_wlan_CheckedChanged, which runs
                // CheckDlgStatus and enables the band controls.
                checkBox_wlan.Checked = true;
            }

            // WLANが無効の場合はモード選択を無効化
            if (!checkBox_wlan.Checked)
            {
                // Reached when the WLAN radio is off. No CheckedChanged event fired in that case,
                // so the band controls are disabled here instead of by the handler.
                rdoBtn_interior.Enabled = false;
                rdoBtn_outerior.Enabled = false;
                label_noticeTitle.Enabled = false;
                label_wlanCaption.Enabled = false;
            }

            //フォーカスの設定
            ActiveControl = button_ok;
            AcceptButton = button_ok;
            // Centers the form on the primary screen's working area, using the final height
            // computed above.
            Top  = (Screen.PrimaryScreen.WorkingArea.Height - Height) / 2;
            Left = (Screen.PrimaryScreen.WorkingArea.Width - Width) / 2;

           
            
        } 




            /// <summary>
            /// Wireless LANの製品タイプの確認
            /// </summary>
            /// <returns>0：成功、-1：失敗</returns>
            private int CheckTheTypeOfWireless()
                
            { 
                // Returns 0 on success and -1 after showing a message. When GetWLanFreqInfo
                // returns a value other than -1 or -2, that value is returned unchanged, and
                // CreateDlgDesign throws on anything but 0.
                int i_Ret = 0; 
                int frequency_type = 0;

            
                // This local hides the info field of the same name. The band read here only sets
                // the radio buttons and iSaveFreqType; the field is written only in
                // Save_and_ChangeState.
                WlanInfoItem info = new WlanInfoItem();
            
                try
                { 
                    // frequency_type is consulted even on failure: i_Ret -1 together with
                    // frequency_type -1 means the driver lacks support, as opposed to a plain read
                    // failure.
                    i_Ret = WirelessLanInfo.GetWLanFreqInfo(out frequency_type, ref info);
            
                    if (i_Ret == -1)
                    {   
                        if (frequency_type == -1)
                        {
                            //ドライバは未対応です
                            MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_NoSupport, asm_title.Title);                     
                            return -1;
                        }
                        else
                        {

                            //情報が取得できませんでした
                            MessageBox.Show( Wireless_Settings_DIALOG2.Properties.Resources.String_err_GetInfoFail, asm_title.Title);
                            return -1;

                        }

                    }

                    // -2 means the stored settings could not be read, and the user is asked to
                    // restart the PC.
                    if (i_Ret == -2)
                    {

                        //設定情報が取得できませんでした。PCを再起動してください。
                        MessageBox.Show( Wireless_Settings_DIALOG2.Properties.Resources.String_err_Get_Reboot,  asm_title.Title);
                        return -1;
                    }


                    // Both buttons are cleared first. If the band is neither AUTO nor OFDM24,
                    // neither stays checked, and Save_and_ChangeState refuses to save until the
                    // user picks one.
                    rdoBtn_outerior.Checked = false;
                    rdoBtn_interior.Checked = false;

                    // frequency_type 1 marks dual-band hardware. Only then does iSaveFreqType
                    // leave DEV_BAND_FREQ_HIDE, which is what lets Save_and_ChangeState handle the
                    // band.
                    if (frequency_type == 1)
                    {
                        // Starts as UNKNOWN, so a band other than the two handled below still
                        // marks the product as dual-band.
                        iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_UNKNOWN;
                        if (info.Band == RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO)
                        {
                            rdoBtn_interior.Checked = true;
                            iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO;
                        }
                        else if (info.Band == RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24) 
                        {
                            rdoBtn_outerior.Checked = true;
                            iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24;
                        }
                        rdoBtn_outerior.Visible = true;
                        rdoBtn_interior.Visible = true;
                        label_noticeTitle.Visible = true;
                        tableLayout_wlanCaption.Visible = true;

                        //この時点でフォームのサイズと各部の位置がわかる

                        int delta_height = 0;


                        // Places the band controls below the WLAN check box and returns the height
                        // they span, measured from the top of that check box.
                        delta_height = DisplayWirelessLanComponent(checkBox_wlan.Bottom);


                        AdjustControlPosition(delta_height);
                        // Replaces the height AdjustControlPosition just added to. The group box
                        // becomes the WLAN row, the band block and one extra step; with the
                        // example in DisplayWirelessLanComponent that is 22 + 146 + 30 = 198.
                        groupBox.Height = (checkBox_wlan.Height + delta_height + VALUE_ADD_HEIGHT);
                    
                    
                    }
                    else //2.4GHzのみの製品の場合
                    {
                        // Single-band hardware: the band controls stay hidden and iSaveFreqType
                        // keeps DEV_BAND_FREQ_HIDE, so saving skips the band logic.
                        rdoBtn_outerior.Visible = false;
                        rdoBtn_interior.Visible = false;
                        label_noticeTitle.Visible = false;
                        tableLayout_wlanCaption.Visible = false;
                        
                    }

                    LogOut.Info("info.IconView : {0}", info.IconView);

                    bool icon_value = false;
                    // The tray icon check box mirrors the stored setting; icon_value keeps its
                    // initial false unless the call sets it.
                    WirelessLanInfo.IsShowTaskTrayIcon(ref icon_value);

                    checkBox_icon.Checked = icon_value;

                }
                catch (Exception  ethrown)
                {
                    MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_GetInfoFail, asm_title.Title);
                    return -1;
                    
                }

                return i_Ret;
            }


            /// <summary>
            /// Wireless装置のセット状態の有無のTABLELAYOPUTのフォームコンポーネントの配置
            /// </summary>
            /// <param name="nTopPosition">配置開始位置</param>
            /// <returns></returns>
            private int DisplayWirelessLanComponent(int nTopPosition)
           
            {
                
                int nDeltaDist    = 0;          
                // Spacing that centers a check-box-height control within one step, using integer
                // division; at 96 DPI (30 - 22) / 2 = 4.
                nDeltaDist        = (VALUE_ADD_HEIGHT - checkBox_wlan.Height) / 2;

                

                rdoBtn_interior.Top          = nTopPosition + nDeltaDist;
                rdoBtn_outerior.Top          = rdoBtn_interior.Bottom + nDeltaDist;
                label_noticeTitle.Top        = rdoBtn_outerior.Bottom + nDeltaDist;
                tableLayout_wlanCaption.Top  = label_noticeTitle.Bottom + nDeltaDist;
                
                // Example with the designer heights at 96 DPI and the WLAN box top at T: radios at
                // T+26 and T+52, title at T+78, caption panel at T+100 ending at T+146, so 146 is
                // returned.
                return tableLayout_wlanCaption.Bottom - checkBox_wlan.Top;

            }

            
            
            /// <summary>
            /// コントロールの位置を調整
            /// </summary>
            /// <param name="nDeltaDist">TOPの移動量</param>
            private void AdjustControlPosition(int nDeltaDist)            
            {
                // Moves everything below the current row down by nDeltaDist and grows the form and
                // group box by the same amount. It also advances checkbox_top, the Y at which the
                // next row starts.
                Height                    += nDeltaDist;
                checkBox_icon.Top         += nDeltaDist;
                button_help.Top           += nDeltaDist;
                button_ok.Top             += nDeltaDist;
                button_cancel.Top         += nDeltaDist;
                button_apply.Top          += nDeltaDist;
                checkbox_top              += nDeltaDist;
                groupBox.Height           += nDeltaDist;
                
            }

            /// <summary>
            /// 無线设备状态の確認を行う
            /// </summary>
            private void CheckDeviceStatus()
            {
                // Rebuilds device_condition from zero, and clears the WLAN, Bluetooth and HSDPA
                // bits of current_data before re-adding them. That is why + works here: each bit
                // is added at most once per call.
                device_condition = 0;
                // Keeps only the icon and wireless USB bits, and no call in this class sets either
                // of them in current_data.
                current_data &= (VALUE_ICON | VALUE_WUSB);	//任务栏ICON，WUSB			
                // WLAN presence is not queried; the VALUE_WLAN bit of device_condition is set on
                // every call.
                device_condition++;

                //WLANの電源状態の確認
                if ((GetWlanBiosCon() == (int)WSETAPI_SET.VALUE_ON) &&
                    (GetWlanConState((int)WSETAPI_SET.VALUE_ON) == (int)WSETAPI_SET.VALUE_ON)){
                    // The WLAN bit counts as on only when both the hardware (BIOS) state and the
                    // connection state report VALUE_ON. Example: WLAN on plus a Bluetooth device
                    // present with its radio on gives current_data 1 + 2 = 3 and device_condition
                    // 3.
                    current_data++;
                }

                //蓝牙装置搭载の有無の確認

                if (GetBtDevCon() == (int)WSETAPI_SET.VALUE_ON ){
                    // A radio's on bit is only read when its device is present, so for Bluetooth
                    // and HSDPA current_data never has a bit that device_condition lacks.
                    device_condition += VALUE_BLUETOOTH;

                    if (GetBtRadCon() == (int)WSETAPI_SET.VALUE_ON ){
                        current_data += VALUE_BLUETOOTH;
                    }
                }
                
                //无线USBの装置搭载の有無の確認。
                if (GetWusbDevCon() == (int)WSETAPI_SET.VALUE_ON){
                    device_condition += VALUE_WUSB;
                }

                //HSDPAの装置搭载の有無の確認。
                if ( GetHsdpaDevCon() == (int)WSETAPI_SET.VALUE_ON ){
                    device_condition += VALUE_HSDPA;
                    if (GetHsdpaRadCon() == (int)WSETAPI_SET.VALUE_ON ){
                        current_data += VALUE_HSDPA;
                    }
                }
            }
            
            /// <summary>
            /// ダイアログの状態を：チェック
            /// </summary>
            private void CheckDlgStatus()
            {
                // Only the WLAN check box feeds the mask; the icon choice is compared separately
                // in Save_and_ChangeState. Apply is enabled whenever this mask differs from
                // current_data.
                settings_active_data = 0;

                if ( checkBox_wlan.Checked ){
                    settings_active_data += VALUE_WLAN;
                }

                if (settings_active_data != current_data)
                {
                    //設定を保存することができます
                    button_apply.Enabled = true;
                }
                else {
                    //設定を保存することができません
                    button_apply.Enabled = false;
                }
            }

            /// <summary>
            /// 設定の保存とデバイスの状態変更
            /// </summary>
            /// <returns></returns>
            private bool Save_and_ChangeState()
            {

                //存储当前状态
                CheckDeviceStatus();

                //デバイスの状態を保存します。
                bool bWlanTypeChange = false;
                // i_Ret is reused for reading and then writing the frequency settings. The early
                // returns below give true so that OK still closes after a device error, and give
                // false only when no band was chosen.
                int i_Ret = 0;

                //Wireless LANの状態の有無のためにラジオチェックスイッチが使用可能な場合
                if (checkBox_wlan.Checked && iSaveFreqType != RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_HIDE)
                {

                    //Wireless LANデバイス情報を取得する
                    RET_DEV_FREQ_TYPE tempFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_UNKNOWN;

                    //切替が可能な場合
                    if (rdoBtn_interior.Checked)
                    {
                        // The chosen band goes both into tempFreqType, for the change test, and
                        // into the info field, which SetWLanFreqInfo writes later.
                        tempFreqType          = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO;
                        info.Band             = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO;

                    }

                    else if (rdoBtn_outerior.Checked)
                    {
                        tempFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24;
                        info.Band    = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24;
                    }

                    //Wireless LAN的周波数接続モードが未選択
                    else
                    {
                        MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_WlanModeLack, asm_title.Title);
                        return false;

                    }

                    // WirelessLANデバイス
                    WlanInfoItem iinfo = new WlanInfoItem();
                    // Re-reads the band from the device, so the change test compares against the
                    // current value rather than the one shown when the dialog opened.
                    int band = 0;
                    i_Ret = WirelessLanInfo.GetWLanFreqInfo(out band, ref iinfo);


                    // Read errors end the save with true, so OK closes the dialog even though
                    // nothing was written.
                    if (i_Ret == -1)
                    {
                        MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_SetDevFail, asm_title.Title);
                        return true;
                    }

                    if (i_Ret == -2)
                    {
                        //設定情報の取得ができませんでした。PCを再起動して再度お試しください
                        MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_Set_Reboot, asm_title.Title);
                        return true;
                    }


                    //屋内/屋外モードの変更有無
                    if (tempFreqType != iinfo.Band){
                          // Example: the device reports DEV_BAND_FREQ_AUTO and the user picked the
                          // outdoor button, so tempFreqType is DEV_BAND_FREQ_OFDM24 and the band
                          // gets written.
                          bWlanTypeChange = true;
                    }
                }

                bool bIconState   = false; //アイコン表示状態の変更有無
                // If the icon setting cannot be read (a non-zero return), bIconState stays false
                // and the icon choice is not saved.
                bool old_icon_value = true;

                
                if(WirelessLanInfo.IsShowTaskTrayIcon(ref old_icon_value) == 0){
                    bIconState = !(checkBox_icon.Checked == old_icon_value);
                }

                //設定が変更されていない場合
                if ((current_data == settings_active_data) && (bWlanTypeChange == false) && (bIconState == false)){                 
                    // Nothing differs, so the save reports success without touching the hardware,
                    // and OK simply closes.
                    return true;
                }

                //進捗画面の有効化
                rdoBtn_interior.Visible          = false;
                // From here on a change is certain. Every control is hidden and only the wait
                // label shows while the native calls block the UI thread.
                rdoBtn_outerior.Visible          = false;
                label_noticeTitle.Visible        = false;
                tableLayout_wlanCaption.Visible  = false;

                button_apply.Visible    = false;
                button_cancel.Visible   = false;
                button_help.Visible      = false;
                button_ok.Visible       = false;

                checkBox_bluetooth.Visible = false;
                checkBox_hsdpa.Visible     = false;
                checkBox_icon.Visible      = false;
                checkBox_wlan.Visible      = false;
                checkBox_wusb.Visible      = false;
                groupBox.Visible           = false;
                
                label1.Visible            = false;

                // Puts the label's bottom edge at half the outer form height and centers it
                // horizontally on the outer width.
                label_wait.Top       = this.Height / 2 - label_wait.Height;
                label_wait.Left      = this.Width / 2 - label_wait.Width / 2 ;
                label_wait.Visible   = true;
                
                // Forces an immediate repaint so the wait label is drawn before the blocking
                // calls; otherwise nothing would be painted until the save finishes.
                this.Update();

                //デバイス状態の変更
                if (current_data != settings_active_data){
                    // current_data was refreshed by CheckDeviceStatus at the start of this method,
                    // so the WLAN power is compared with the live hardware state.
                    SetDeviceStatus(current_data);
                }


                //周波数帯別のモードが変更されました
                if (bWlanTypeChange){

                    //アイコンの表示・非表示状態の保存
                    info.IconView = checkBox_icon.Checked;

                    //WLANの書き込み
                    i_Ret = WirelessLanInfo.SetWLanFreqInfo(info);


                    // Write errors also return true after the message, which skips the icon update
                    // and the current_data refresh below.
                    if (i_Ret == -1)
                    {

                        //設定に失敗しました
                        MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_SetDevFail, asm_title.Title);
                        return true;
                    }

                    if (i_Ret == -2)
                    {
                        //設定情報の保存ができませんでした。PCを再起動して再度お試しください
                        MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_Set_Reboot, asm_title.Title);
                        return true;
                    }
                }

                //アイコン表示設定が変更された場合：
                if (bIconState) {

                    // The tray program is only told about the change when the new setting was
                    // stored (return 0); WM_USER is sent as wParam for show and 0 for hide.
                    if (WirelessLanInfo.SetTaskTrayIconShowOrNot(checkBox_icon.Checked) == 0) {
                        //タスクトレイアイコンの表示または非表示
                        if (checkBox_icon.Checked) {
                            PostMsg((int)MESSAGE_KIND.MESSAGE_KIND_TASKBAR_ICON, (int)WSETMessage.WSET_MSG_ICON_SHOW_ON, WM_USER, 0);
                        }
                        else
                        {
                            PostMsg((int)MESSAGE_KIND.MESSAGE_KIND_TASKBAR_ICON, (int)WSETMessage.WSET_MSG_ICON_SHOW_OFF, 0, 0);

                        }
                    }
                }

                //現在の状態の更新
                current_data   = settings_active_data;

                //適用ボタンの無効化
                button_apply.Enabled = false;
                // current_data now equals the requested mask, so Apply stays disabled until a
                // check box changes again.
                return true;
                
            }

            /// <summary>
            /// デバイス状態の設定
            /// </summary>
            /// <param name="iSetData">現在のデバイス状態</param>
            private void SetDeviceStatus(int iSetData)
            {

                // cret stays true unless a step fails. When the WLAN bit of iSetData already
                // matches settings_active_data, nothing is called and no message appears.
                int iRunValue  = 0;
                bool cret      = true;  
                //WLAN状態更新
                if ((iSetData & VALUE_WLAN) != (settings_active_data & VALUE_WLAN)){
                    //OFFからONなのかONから
                    if ((settings_active_data  & VALUE_WLAN) > 0){
                        // The target comes from settings_active_data, while the argument is only
                        // the before state. Example: iSetData 1 with settings_active_data 0 turns
                        // WLAN off.
                        iRunValue = (int)WSETAPI_SET.VALUE_ON;
                    }else{
                        iRunValue = (int)WSETAPI_SET.VALUE_OFF;
                    }

                    //WLANパワーの変更
                    if (SetWlanBiosCon(iRunValue) == (int)WSETAPI_RET.RETURN_VALUE_OK){
                        // The radio is switched only after the hardware switch succeeds, with a
                        // 200 ms pause between the two calls; if the hardware call fails, the
                        // radio call is skipped.
                        System.Threading.Thread.Sleep(200);                        
                        if (SetWlanRadCon(iRunValue) != (int)WSETAPI_RET.RETURN_VALUE_OK){
                            cret = false;
                        }

                    }
                    else {
                        cret = false;
                    }
                   
                }

                //异常発生
                if (cret == false){
                    // One generic message covers either failure, and Save_and_ChangeState carries
                    // on afterwards.
                    MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_SetDevFail, asm_title.Title);
                }
             

            }
            /// <summary>
            /// WLANのチェック状態変更
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void checkBox_wlan_CheckedChanged(object sender, EventArgs e){

                //ダイアログの状態執筆：チェック
                CheckDlgStatus();

                //WLANのチェック状態に応じたモード選択の有効化
                if (checkBox_wlan.Checked){
                    // Enabled follows the WLAN box; Visible is set in CheckTheTypeOfWireless and
                    // is not touched here.
                    rdoBtn_interior.Enabled = true;
                    rdoBtn_outerior.Enabled = true;
                    label_noticeTitle.Enabled = true;
                    label_wlanCaption.Enabled = true;
                }else{
                    rdoBtn_interior.Enabled = false;
                    rdoBtn_outerior.Enabled = false;
                    label_noticeTitle.Enabled = false;
                    label_wlanCaption.Enabled = false;
                }
            }

            /// <summary>
            /// ダイアログの状態を：チェック
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void checkBox_bluetooth_CheckedChanged(object sender, EventArgs e){

                //ダイアログの状態執筆：チェック
                CheckDlgStatus();
            }

            
            /// <summary>
            /// ワイヤレスUSBのチェック状態変更
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void checkBox_wusb_CheckedChanged(object sender, EventArgs e){

                //ダイアログの状態執筆：チェック
                CheckDlgStatus();
            }


            
            /// <summary>
            /// HSDPAのチェック状態変更
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void checkBox_hsdpa_CheckedChanged(object sender, EventArgs e){

                //ダイアログの状態執筆：チェック
                CheckDlgStatus();
            }

            /// <summary>
            /// Runs CheckDlgStatus too, but that compares only the WLAN bit, so an icon change
            /// alone leaves Apply as it was; Save_and_ChangeState reads the icon box directly.
            /// </summary>
            private void checkBox_icon_CheckedChanged(object sender, EventArgs e){

                //ダイアログの状態執筆：チェック
                CheckDlgStatus();
            }

            /// <summary>
            /// ヘルプボタン
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void button_help_Click(object sender, EventArgs e){



                // The help file is looked up in the install folder. Any exception from ShowHelp is
                // swallowed, so a failure gives no message.
                string temp_directoryname = InstallDirecroty + "\\" + help_filename;



                try
                {
                   Help.ShowHelp(new Control(), temp_directoryname);
                }
                catch
                {
                      
                }
                            
            }

            #region ボタンコントロール
            /// <summary>
            /// 確定ボタン
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void button_ok_Click(object sender, EventArgs e)
            {
                // Save_and_ChangeState returns false only when WLAN is checked on dual-band
                // hardware with no band chosen; the dialog then stays open so the user can pick
                // one.
                bool ret_bool=false;

                ret_bool = Save_and_ChangeState();

                //フォームの終了
                if (ret_bool){
                    this.Close();
                }
            }
            /// <summary>
            /// 取消按鈕
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void button_cancel_Click(object sender, EventArgs e){

                //フォームの終了
                this.Close();           
            }

            /// <summary>
            /// 適用ボタン
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void button_apply_Click(object sender, EventArgs e){
                
                //設定の保存
                Save_and_ChangeState();

            }
             #endregion
            
            /// <summary>
            /// 从另一个进程的消息是做出的这个函数
           /// </summary>
           /// <param name="m"></param>
            protected override void WndProc(ref Message m){
                // Another process can ask for a close with WSET_MSG_SETTING_DIALOG_CLOSE; Close
                // then raises FormClosing and its cleanup, just as Cancel does.
                switch (m.Msg){
                    case (int)WSETMessage.WSET_MSG_SETTING_DIALOG_CLOSE://　ダイアログ終了メッセージ
                       this.Close();
                        break;
                
}
                
                // Every message, the close request included, still goes to the base handler.
                base.WndProc(ref m);
            }

            /// <summary>
            /// Wireless装置起動確認
            /// </summary>
            /// <returns></returns>
            private int WlanDevStateCheck()
            {
                // Loops while GetDeviceState returns 0 (device disabled): OK asks again and Cancel
                // gives -1. Any other value ends the loop.
                int i_Ret = 0;
                while (true)
                {
                    i_Ret = WirelessLanInfo.GetDeviceState();


                    if (i_Ret == 0)
                    {
                       
                      //Wireless LANデバイスが無効になっています 再度試しますか？
                        if (MessageBox.Show( Wireless_Settings_DIALOG2.Properties.Resources.String_err_DeviceDisabled, 
                            asm_title.Title, 
                            MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            // Cancel leaves at once with -1 and skips the result mapping below.
                            i_Ret = -1;
                            LogOut.Info("debug {0}.", i_Ret);
                            return i_Ret;
                        }
                    }

                    else{
                        break;
                    }

                }

                // Only 1 counts as ready and becomes 0. -2 asks for a restart, and every other
                // value is treated as a read failure; both of those return -1 after a message.
                if (i_Ret == 1){
                    i_Ret = 0;
                }
                else if (i_Ret == -2){
                    MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_Get_Reboot, asm_title.Title);
                    i_Ret = -1;
                }
                else {
                    MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_GetInfoFail, asm_title.Title);
                    i_Ret = -1;
                }

                LogOut.Info("debug {0}.", i_Ret);
               
                return i_Ret;
            }

            /// <summary>
            /// ウインドウを閉じる直前
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void Wireless_Settings_DIALOG_FormClosing(object sender, FormClosingEventArgs e)
            {
                // Runs for every close, however it is requested. The native session ends before
                // the frequency information is updated.
                UnInitializeWLAN();
                WirelessLanInfo.UpdateFreqInfo();//周波数帯を現在のものに更新
            }

            
            #region DLLのインポート機能

                //WLAN接続状態の取得
                [DllImport(strDllPath)]
                private static extern int GetWlanConState(int iKey);


                //Wireless LAN(WLAN)電波設定
                [DllImport(strDllPath)]
                private static extern int SetWlanRadCon(int iStatus);

                //Bluetooth搭載の有無
                [DllImport(strDllPath)]
                private static extern int GetBtDevCon();

                //Bluetooth電波状態
                [DllImport(strDllPath)]
                private static extern int GetBtRadCon();

                //Bluetooth電波設定
                [DllImport(strDllPath)]
                private static extern int SetBtRadCon(int iStatus);

                //ワイヤレスUSB搭載の有無
                [DllImport(strDllPath)]
                private static extern int GetWusbDevCon();
                
                //ワイヤレスUSB電波設定
                [DllImport(strDllPath)]
                private static extern int SetWusbRadCon(int iStatus);

                //HSDPA搭載の有無
                [DllImport(strDllPath)]
                private static extern int GetHsdpaDevCon();

                //HSDPA電波状態
                [DllImport(strDllPath)]
                private static extern int GetHsdpaRadCon();

                //HSDPA電波設定
                [DllImport(strDllPath)]
                private static extern int SetHsdpaRadCon(int iStatus);
                
                 //メッセージ送信。PostMsg
                [DllImport(strDllPath)]
                private static extern int PostMsg(int iDestWnd, int iMsg, int iWParam, int iLParam);

                //Initialize the Wireless LAN device.
                [DllImport(strDllPath)]
                private static extern int InitializeWLAN();

                //UnInitialize the Wireless LAN device.
                [DllImport(strDllPath)]
                private static extern void UnInitializeWLAN();

                //Wireless LANハードウェア状態を取得します
                [DllImport(strDllPath)]
                private static extern int GetWlanBiosCon();

                //Wireless LANハードウェア状態を設定します。
                [DllImport(strDllPath)]
                private static extern int SetWlanBiosCon(int iSet);

                // 蓝牙厂家を取得します
                [DllImport(strDllPath)]
                private static extern int GetBtVender();

            #endregion DLLのインポート機能

            /// <summary>
            /// FormPartsの長さを画面のDPIをもとに再設定
            /// </summary>
            /// <returns></returns>
            private void FormParts_DispSizeSet()
            {
                try {

                    #region デスクトップ設定の読み込み
                    // Reads the screen DPI from a temporary Graphics object and turns it into
                    // factors against 96; at 120 DPI the factor is 1.25.
                    Graphics g   = this.CreateGraphics();
                    float    dpix = g.DpiX / 96;
                    float    dpiy = g.DpiY / 96;
                    g.Dispose();

                    // The casts truncate, so at 1.25 the value 30 becomes 37, 15 becomes 18 and 7
                    // becomes 8. These fields must be scaled before CreateDlgDesign uses them, and
                    // only once.
                    checkbox_top              = (int)(checkbox_top * dpiy);
                    VALUE_ADD_HEIGHT          = (int)(VALUE_ADD_HEIGHT * dpiy);
                    VALUE_ADD_HEIGH_MARGIN    = (int)(VALUE_ADD_HEIGH_MARGIN * dpiy);
                    VALUE_ADD_BOTTON_WIDTH_MARGIN = (int)(VALUE_ADD_BOTTON_WIDTH_MARGIN * dpiy);
                    #endregion

                    //コントロールのサイズを
                    this.Size = new Size((int)(this.Width * dpix),
                                         (int)(this.Height * dpiy));
                    //ボタンの場合
                    button_help.Size    = new Size((int)(VALUE_BTN_WIDTH * dpix),
                                                    (int)(VALUE_BTN_HEIGHT * dpiy));
                    // Like button_help above, each button is sized from the constants rather than
                    // its current size; at 1.25, 106 x 34 becomes 132 x 42.
                    button_ok.Size      = new Size((int)(VALUE_BTN_WIDTH * dpix),
                                                   (int)(VALUE_BTN_HEIGHT * dpiy));
                    button_cancel.Size  = new Size((int)(VALUE_BTN_WIDTH * dpix),
                                                   (int)(VALUE_BTN_HEIGHT * dpiy));
                    button_apply.Size   = new Size((int)(VALUE_BTN_WIDTH * dpix),
                                                   (int)(VALUE_BTN_HEIGHT * dpiy));

                    // The remaining controls scale from their current size as InitializeComponent
                    // left it.
                    checkBox_wlan.Size = new Size((int)(checkBox_wlan.Width * dpix),
                                                  (int)(checkBox_wlan.Height * dpiy));
                    checkBox_bluetooth.Size = new Size((int)(checkBox_bluetooth.Width * dpix),
                                                  (int)(checkBox_bluetooth.Height * dpiy));
                    checkBox_wusb.Size = new Size((int)(checkBox_wusb.Width * dpix),
                                                  (int)(checkBox_wusb.Height * dpiy));
                    checkBox_hsdpa.Size = new Size((int)(checkBox_hsdpa.Width * dpix),
                                                  (int)(checkBox_hsdpa.Height * dpiy));
                    checkBox_icon.Size = new Size((int)(checkBox_icon.Width * dpix),
                                                  (int)(checkBox_icon.Height * dpiy));

                    tableLayoutPanel1.Size = new Size((int)(tableLayoutPanel1.Width * dpix),
                                                      (int)(tableLayoutPanel1.Height * dpiy));
                    groupBox.Size = new Size((int)(groupBox.Width * dpix),
                                                  (int)(groupBox.Height * dpiy));
                    label_wait.Size = new Size((int)(label_wait.Width * dpix),
                                                  (int)(label_wait.Height * dpiy));

                    label_noticeTitle.Size = new Size((int)(label_noticeTitle.Width * dpix), (int)(label_noticeTitle.Height * dpiy));
                    tableLayout_wlanCaption.Size = new Size((int)(tableLayout_wlanCaption.Width * dpix), (int)(tableLayout_wlanCaption.Height * dpiy));
                    rdoBtn_interior.Size = new Size((int)(rdoBtn_interior.Width * dpix), (int)(rdoBtn_interior.Height * dpiy)); 
                    rdoBtn_outerior.Size = new Size((int)(rdoBtn_outerior.Width * dpix), (int)(rdoBtn_outerior.Height * dpiy));
 
                }


                catch{

                    // Throws the same exception again, which reaches the constructor's catch
                    // through CreateDlgDesign.
                    throw;
                }

            }

            /// <summary>
            /// 使用中のリソースをすべてクリーンアップします。
            /// </summary>
            /// <param name="disposing"></param>
            protected override void Dispose(bool disposing)
            {
                // InitializeComponent does not assign components, so base.Dispose does the actual
                // release of the controls.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Windows フォーム デザイナで生成されたコード

            /// <summary>
            /// Sets the unscaled starting layout, most of which FormParts_DispSizeSet and
            /// CreateDlgDesign later replace. It also wires FormClosing to the cleanup handler,
            /// which the constructor's handler block does not do.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingDialog_DT_Vista_Win7));
                this.button_help = new System.Windows.Forms.Button();
                this.button_ok = new System.Windows.Forms.Button();
                this.button_cancel = new System.Windows.Forms.Button();
                this.button_apply = new System.Windows.Forms.Button();
                this.checkBox_wlan = new System.Windows.Forms.CheckBox();
                this.checkBox_bluetooth = new System.Windows.Forms.CheckBox();
                this.checkBox_wusb = new System.Windows.Forms.CheckBox();
                this.checkBox_hsdpa = new System.Windows.Forms.CheckBox();
                this.checkBox_icon = new System.Windows.Forms.CheckBox();
                this.groupBox = new System.Windows.Forms.GroupBox();
                this.rdoBtn_interior = new System.Windows.Forms.RadioButton();
                this.label_wait = new System.Windows.Forms.Label();
                this.label1 = new System.Windows.Forms.Label();
                this.rdoBtn_outerior = new System.Windows.Forms.RadioButton();
                this.label_noticeTitle = new System.Windows.Forms.Label();
                this.label_wlanCaption = new System.Windows.Forms.Label();
                this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
                this.tableLayout_wlanCaption = new System.Windows.Forms.TableLayoutPanel();
                this.tableLayoutPanel1.SuspendLayout();
                this.tableLayout_wlanCaption.SuspendLayout();
                this.SuspendLayout();
                // 
                // button_help
                // 
                this.button_help.AutoSize = true;
                this.button_help.Location = new System.Drawing.Point(6, 499);
                this.button_help.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.button_help.Name = "button_help";
                this.button_help.Size = new System.Drawing.Size(VALUE_BTN_WIDTH, VALUE_BTN_HEIGHT);
                this.button_help.TabIndex = 7;
                this.button_help.Text = "ヘルプ(&H)";
                this.button_help.UseVisualStyleBackColor = true;
                // 
                // button_ok
                // 
                this.button_ok.AutoSize = true;
                this.button_ok.Location = new System.Drawing.Point(119, 499);
                this.button_ok.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.button_ok.Name = "button_ok";
                this.button_ok.Size = new System.Drawing.Size(VALUE_BTN_WIDTH, VALUE_BTN_HEIGHT);
                this.button_ok.TabIndex = 0;
                this.button_ok.Text = "OK(&O)";
                this.button_ok.UseVisualStyleBackColor = true;
                // 
                // button_cancel
                // 
                this.button_cancel.AutoSize = true;
                this.button_cancel.Location = new System.Drawing.Point(232, 499);
                this.button_cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.button_cancel.Name = "button_cancel";
                this.button_cancel.Size = new System.Drawing.Size(119, VALUE_BTN_HEIGHT);
                this.button_cancel.TabIndex = 1;
                this.button_cancel.Text = "キャンセル(&C)";
                this.button_cancel.UseVisualStyleBackColor = true;
                // 
                // button_apply
                // 
                this.button_apply.AutoSize = true;
                this.button_apply.Location = new System.Drawing.Point(345, 499);
                this.button_apply.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.button_apply.Name = "button_apply";
                this.button_apply.Size = new System.Drawing.Size(VALUE_BTN_WIDTH, VALUE_BTN_HEIGHT);
                this.button_apply.TabIndex = 2;
                this.button_apply.Text = "適用(&A)";
                this.button_apply.UseVisualStyleBackColor = true;
                this.button_apply.Visible = false;
                // 
                // checkBox_wlan
                // 
                this.checkBox_wlan.AutoSize = true;
                this.checkBox_wlan.Location = new System.Drawing.Point(26, 84);
                this.checkBox_wlan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.checkBox_wlan.Name = "checkBox_wlan";
                this.checkBox_wlan.Size = new System.Drawing.Size(224, 22);
                this.checkBox_wlan.TabIndex = 3;
                this.checkBox_wlan.Text = "ワイヤレスLAN機能を有効にする(&L)";
                this.checkBox_wlan.UseVisualStyleBackColor = true;
                // 
                // checkBox_bluetooth
                // 
                this.checkBox_bluetooth.AutoSize = true;
                this.checkBox_bluetooth.Location = new System.Drawing.Point(26, 282);
                this.checkBox_bluetooth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.checkBox_bluetooth.Name = "checkBox_bluetooth";
                this.checkBox_bluetooth.Size = new System.Drawing.Size(197, 22);
                this.checkBox_bluetooth.TabIndex = 9;
                this.checkBox_bluetooth.Text = "Bluetooth機能を有効にする(&B)";
                this.checkBox_bluetooth.UseVisualStyleBackColor = true;
                // 
                // checkBox_wusb
                // 
                this.checkBox_wusb.AutoSize = true;
                this.checkBox_wusb.Location = new System.Drawing.Point(26, 336);
                this.checkBox_wusb.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.checkBox_wusb.Name = "checkBox_wusb";
                this.checkBox_wusb.Size = new System.Drawing.Size(227, 22);
                this.checkBox_wusb.TabIndex = 10;
                this.checkBox_wusb.Text = "ワイヤレスUSB機能を有効にする(&U)";
                this.checkBox_wusb.UseVisualStyleBackColor = true;
                // 
                // checkBox_hsdpa
                // 
                this.checkBox_hsdpa.AutoSize = true;
                this.checkBox_hsdpa.Location = new System.Drawing.Point(26, 394);
                this.checkBox_hsdpa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.checkBox_hsdpa.Name = "checkBox_hsdpa";
                this.checkBox_hsdpa.Size = new System.Drawing.Size(183, 22);
                this.checkBox_hsdpa.TabIndex = 11;
                this.checkBox_hsdpa.Text = "HSDPA機能を有効にする(&D)";
                this.checkBox_hsdpa.UseVisualStyleBackColor = true;
                // 
                // checkBox_icon
                // 
                this.checkBox_icon.AutoSize = true;
                this.checkBox_icon.Location = new System.Drawing.Point(26, 452);
                this.checkBox_icon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.checkBox_icon.Name = "checkBox_icon";
                this.checkBox_icon.Size = new System.Drawing.Size(234, 22);
                this.checkBox_icon.TabIndex = 6;
                this.checkBox_icon.Text = "タスクトレイにアイコンを表示する(&I)";
                this.checkBox_icon.UseVisualStyleBackColor = true;
                // 
                // groupBox
                // 
                this.groupBox.AutoSize = true;
                this.groupBox.BackColor = System.Drawing.SystemColors.Control;
                this.groupBox.Location = new System.Drawing.Point(14, 110);
                this.groupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.groupBox.Name = "groupBox";
                this.groupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.groupBox.Size = new System.Drawing.Size(432, 44);
                this.groupBox.TabIndex = 10;
                this.groupBox.TabStop = false;
                this.groupBox.Text = "ワイヤレス機能の選択";
                // 
                // rdoBtn_interior
                // 
                this.rdoBtn_interior.AutoSize = true;
                this.rdoBtn_interior.Location = new System.Drawing.Point(49, 155);
                this.rdoBtn_interior.Name = "rdoBtn_interior";
                this.rdoBtn_interior.Size = new System.Drawing.Size(195, 22);
                this.rdoBtn_interior.TabIndex = 4;
                this.rdoBtn_interior.TabStop = true;
                this.rdoBtn_interior.Text = "2.4GHzと5GHz（屋内モード）";
                this.rdoBtn_interior.UseVisualStyleBackColor = true;
                // 
                // label_wait
                // 
                this.label_wait.AutoSize = true;
                this.label_wait.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                this.label_wait.Location = new System.Drawing.Point(141, 234);
                this.label_wait.Name = "label_wait";
                this.label_wait.Size = new System.Drawing.Size(150, 32);
                this.label_wait.TabIndex = 11;
                this.label_wait.Text = "設定中です。\r\nしばらくお待ちください。";
                // 
                // label1
                // 
                this.label1.AutoSize = true;
                this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.label1.Location = new System.Drawing.Point(3, 0);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(426, 44);
                this.label1.TabIndex = 1;
                this.label1.Text = "ワイヤレスLANをご利用になる場合は、「ワイヤレスLAN機能を有効にする」にチェックを付けてください。";
                // 
                // rdoBtn_outerior
                // 
                this.rdoBtn_outerior.AutoSize = true;
                this.rdoBtn_outerior.Location = new System.Drawing.Point(49, 183);
                this.rdoBtn_outerior.Name = "rdoBtn_outerior";
                this.rdoBtn_outerior.Size = new System.Drawing.Size(152, 22);
                this.rdoBtn_outerior.TabIndex = 5;
                this.rdoBtn_outerior.TabStop = true;
                this.rdoBtn_outerior.Text = "2.4GHz（屋外モード）";
                this.rdoBtn_outerior.UseVisualStyleBackColor = true;
                // 
                // label_noticeTitle
                // 
                this.label_noticeTitle.AutoSize = true;
                this.label_noticeTitle.Location = new System.Drawing.Point(38, 214);
                this.label_noticeTitle.Name = "label_noticeTitle";
                this.label_noticeTitle.Size = new System.Drawing.Size(80, 18);
                this.label_noticeTitle.TabIndex = 15;
                this.label_noticeTitle.Text = "【注意事項】";
                // 
                // label_wlanCaption
                // 
                this.label_wlanCaption.Dock = System.Windows.Forms.DockStyle.Fill;
                this.label_wlanCaption.Location = new System.Drawing.Point(3, 0);
                this.label_wlanCaption.Name = "label_wlanCaption";
                this.label_wlanCaption.Size = new System.Drawing.Size(380, 46);
                this.label_wlanCaption.TabIndex = 16;
                this.label_wlanCaption.Text = "ワイヤレスTVデジタル（SmartVision）ご利用の時は「屋内モード」を選択してください。";
                // 
                // tableLayoutPanel1
                // 
                this.tableLayoutPanel1.ColumnCount = 1;
                this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
                this.tableLayoutPanel1.Location = new System.Drawing.Point(14, 12);
                this.tableLayoutPanel1.Name = "tableLayoutPanel1";
                this.tableLayoutPanel1.RowCount = 1;
                this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.tableLayoutPanel1.Size = new System.Drawing.Size(432, 44);
                this.tableLayoutPanel1.TabIndex = 17;
                // 
                // tableLayout_wlanCaption
                // 
                this.tableLayout_wlanCaption.ColumnCount = 1;
                this.tableLayout_wlanCaption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.tableLayout_wlanCaption.Controls.Add(this.label_wlanCaption, 0, 0);
                this.tableLayout_wlanCaption.Location = new System.Drawing.Point(57, 234);
                this.tableLayout_wlanCaption.Name = "tableLayout_wlanCaption";
                this.tableLayout_wlanCaption.RowCount = 1;
                this.tableLayout_wlanCaption.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.tableLayout_wlanCaption.Size = new System.Drawing.Size(386, 46);
                this.tableLayout_wlanCaption.TabIndex = 18;
                // 
                // SettingDialog_DT_Vista_Win7
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 23F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(457, 577);
                this.Controls.Add(this.tableLayout_wlanCaption);
                this.Controls.Add(this.tableLayoutPanel1);
                this.Controls.Add(this.checkBox_wlan);
                this.Controls.Add(this.rdoBtn_interior);
                this.Controls.Add(this.label_noticeTitle);
                this.Controls.Add(this.rdoBtn_outerior);
                this.Controls.Add(this.label_wait);
                this.Controls.Add(this.checkBox_icon);
                this.Controls.Add(this.checkBox_hsdpa);
                this.Controls.Add(this.checkBox_wusb);
                this.Controls.Add(this.checkBox_bluetooth);
                this.Controls.Add(this.button_apply);
                this.Controls.Add(this.button_cancel);
                this.Controls.Add(this.button_ok);
                this.Controls.Add(this.button_help);
                this.Controls.Add(this.groupBox);
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                this.Font = new System.Drawing.Font("Meiryo", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "Wireless_Settings_DIALOG";
                this.Text = "ワイヤレスLANの設定";
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Wireless_Settings_DIALOG_FormClosing);
                this.tableLayoutPanel1.ResumeLayout(false);
                this.tableLayoutPanel1.PerformLayout();
                this.tableLayout_wlanCaption.ResumeLayout(false);
                this.ResumeLayout(false);
                this.PerformLayout();

            }

            #endregion

    }
}
