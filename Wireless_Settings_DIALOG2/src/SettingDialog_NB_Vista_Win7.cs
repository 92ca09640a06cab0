/*
 * Builds and runs a fixed-size dialog for choosing the wireless LAN frequency band from two radio
 * buttons: both 2.4 GHz and 5 GHz, or 2.4 GHz only. The constructor scales the controls for the
 * screen DPI. It then reads the current band through WirelessLanInfo, checks the matching radio
 * button and lays out the visible controls top to bottom; any failure in that chain makes
 * construction throw. OK and Apply both go through Save_and_ChangeState, which re-reads the band
 * and writes a new one only when the selection differs. Native calls into WSET_DEV.dll read and
 * switch the WLAN, Bluetooth, wireless USB and HSDPA radios and post a message to the tray icon
 * program, coordinated through the current_data and settings_active_data bitmasks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms; // 追加
using Wireless_Settings.WSET_Info;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Diagnostics;
using System.Threading;

namespace Wireless_Settings_DIALOG2
{
    public class SettingDialog_NB_Vista_Win7 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Product folder name under Program Files; with the file names below it forms the paths
        /// used by InstallDirecroty, CheckStartCondition and button_help_Click.
        /// </summary>
        const string OBRIVIAProductName = "OBRIVIA";
        const string help_filename = "OBRIVIA.chm";
        const string taskbar_icon_filename = "WSET_TB.exe";
        const string strDllPath = "WSET_DEV.dll";

        /// <summary>
        /// Bitmask of device states as read, using the VALUE_* bits. CheckDlgStatus compares it
        /// with settings_active_data to decide whether Apply is enabled, and Save_and_ChangeState
        /// copies settings_active_data into it after a completed write.
        /// </summary>
        private int current_data = 0;
        /// <summary>
        /// Bitmask built from the dialog's checkboxes by CheckDlgStatus; SetDeviceStatus treats it
        /// as the target state to switch devices to.
        /// </summary>
        private int settings_active_data = 0;
        /// <summary>
        /// Bitmask of devices found by CheckDeviceStatus: 1 always, plus 2, 4 and 8 for Bluetooth,
        /// wireless USB and HSDPA when present.
        /// </summary>
        private int device_condition;
        /// <summary>
        /// Layout spacings in 96-DPI pixels. FormParts_DispSizeSet multiplies them by the DPI
        /// factor once, in place, before CreateDlgDesign uses them.
        /// </summary>
        private int VALUE_ADD_HEIGHT = 30;
        private int VALUE_ADD_HEIGH_MARGIN = 15;
        private int VALUE_ADD_BOTTON_WIDTH_MARGIN = 7;

        /// <summary>
        /// Vertical anchor for rows in the group box: scaled for DPI, then overwritten by
        /// CreateDlgDesign with the group box top, and shifted by AdjustControlPosition.
        /// </summary>
        private int checkbox_top = 77;
        /// <summary>
        /// Set by the field initializer before the constructor body runs. It is the Program Files
        /// folder plus the product folder with no trailing backslash, so every caller adds one
        /// before a file name.
        /// </summary>
        string InstallDirecroty = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + @"\" + OBRIVIAProductName;

        /// <summary>
        /// Filled in the constructor before any control is built. Every message box uses its Title
        /// as the caption, so it must be set before CreateDlgDesign can show an error.
        /// </summary>
        AssemblyTitleAttribute asm_title;

        /// <summary>
        /// DEV_BAND_FREQ_HIDE means the band was not read with mode 1, and Save_and_ChangeState then
        /// writes nothing.
        /// </summary>
        private RET_DEV_FREQ_TYPE iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_HIDE;

        /// <summary>
        /// Set by SetDeviceStatus only for Bluetooth vendor value 0: the process name looked up,
        /// and the executable under Program Files that is started.
        /// </summary>
        string BtMngProcessName;
        string BtMngPath;
        /// <summary>
        /// Band record that Save_and_ChangeState fills from the selected radio button and the
        /// re-read IconView, then passes to SetWLanFreqInfo.
        /// </summary>
        WlanInfoItem info;

        /// <summary>
        /// Base of the Windows private message range. WM_USER + 0x0065 is both the message posted
        /// to the tray icon program and the message that closes this dialog in WndProc.
        /// </summary>
        const int WM_USER = 0x0400;

        /// <summary>
        /// タスクトレイアイコン制御からの受信メッセージ
        /// </summary>
        enum MESSAGE_KIND
        {
            /// <summary>
            /// Only MESSAGE_KIND_TASKBAR_ICON, value 1, is used, as the destination argument of
            /// PostMsg.
            /// </summary>
            MESSAGE_KIND_TASKBAR_ICON = 1,
            MESSAGE_KIND_SETTING_DIALOG
        };

        enum WSETAPI_SET
        {
            VALUE_OFF = 0,
            VALUE_ON
        };
        enum WSETAPI_RET
        {
            /// <summary>
            /// Get* calls are compared with RETURN_VALUE_ON (1) or RETURN_VALUE_FAULT (2); Set*
            /// calls count as successful only when they return RETURN_VALUE_OK (3).
            /// </summary>
            RETURN_VALUE_OFF = 0,
            RETURN_VALUE_ON,
            RETURN_VALUE_FAULT,
            RETURN_VALUE_OK
        };

        enum WSETAPI_BLUETOOTH
        {
            /// <summary>
            /// Values returned by GetBtVender. Only the first, 0, makes SetDeviceStatus start the
            /// vendor's manager process before switching the Bluetooth radio.
            /// </summary>
            BT_VENDER_TOSHIBA = 0,
            BT_VENDER_BROADCOM,
            BT_VENDER_BROADCOM_NEW
        };
        const int   VALUE_WLAN          = 0x0001;    // 現在の状態
        const int   VALUE_BLUETOOTH     = 0x0002;
        const int   VALUE_WUSB          = 0x0004;
        const int   VALUE_HSDPA         = 0x0008;
        const int   VALUE_ICON          = 0x0400;

        const int VALUE_BTN_WIDTH = 106;      // "button_help"や"button_ok"等、ボタンの初期サイズ（横幅）
        const int VALUE_BTN_HEIGHT = 34;      // "button_help"や"button_ok"等、ボタンの初期サイズ（高さ）

        #region DllImportをまとめて記述する
        /// <summary>
        /// 現在の状態を取り得る
        /// </summary>
        ///<param name="iKey">取得する装置の状態</param>
        ///<returns>取得した装置の状態</returns>
        [DllImport("WSET_DEV.dll")]
        static extern int GetWlanConState( int iKey );
        /// <summary>
        /// Each Set*RadCon call takes WSETAPI_SET.VALUE_ON or VALUE_OFF as its status.
        /// </summary>
        [DllImport("WSET_DEV.dll")]
        static extern int SetWlanRadCon(int iStatus);

        [DllImport("WSET_DEV.dll")]
        static extern int GetBtDevCon();
        [DllImport("WSET_DEV.dll")]
        static extern int GetBtRadCon();
        [DllImport("WSET_DEV.dll")]
        static extern int GetBtVender();
        [DllImport("WSET_DEV.dll")]
        static extern int SetBtRadCon(int iStatus);

        [DllImport("WSET_DEV.dll")]
        static extern int GetWusbDevCon();
        [DllImport("WSET_DEV.dll")]
        static extern int SetWusbRadCon(int iStatus);

        [DllImport("WSET_DEV.dll")]
        static extern int GetHsdpaDevCon();
        [DllImport("WSET_DEV.dll")]
        static extern int GetHsdpaRadCon();
        [DllImport("WSET_DEV.dll")]
        static extern int SetHsdpaRadCon( int iStatus );

        /// <summary>
        /// Called only with MESSAGE_KIND_TASKBAR_ICON as destination, WM_USER + 0x0065 as the
        /// message and the icon bit as wParam.
        /// </summary>
        [DllImport("WSET_DEV.dll")]
        static extern int PostMsg( int iDestWnd, int iMsg, int iWParam, int iLParam );
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingDialog_NB_Vista_Win7()
        {
            // Order matters: asm_title comes before any control so error messages have a caption,
            // handlers come after InitializeComponent so the controls exist, and CreateDlgDesign
            // comes last because it reads the band and may throw. Any exception, including the one
            // CreateDlgDesign throws when the band check fails, reaches the caller as a plain
            // Exception after any message already shown.
            try
            {
                current_data = 0;
                settings_active_data = 0;

                asm_title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));

                InitializeComponent();

                // コンポーネント関連付け
                checkBox_wlan.CheckedChanged += new EventHandler(checkBox_wlan_CheckedChanged);
                checkBox_bluetooth.CheckedChanged += new EventHandler(checkBox_bluetooth_CheckedChanged);
                checkBox_wusb.CheckedChanged += new EventHandler(checkBox_wusb_CheckedChanged);
                checkBox_hsdpa.CheckedChanged += new EventHandler(checkBox_hsdpa_CheckedChanged);
                button_help.Click += new EventHandler(button_help_Click);
                button_ok.Click += new EventHandler(button_ok_Click);
                button_cancel.Click += new EventHandler(button_cancel_Click);
                button_apply.Click += new EventHandler(button_apply_Click);

                // ダイアログのデザインを作る
                CreateDlgDesign();

                // Starts disabled; CheckDlgStatus enables it once the checkbox state differs from
                // current_data.
                button_apply.Enabled = false;
            }
            catch
            {
                throw new Exception();
            }

        }

        /// <summary>
        /// チェックボックス「 wlan 」・「 bluetooth 」・「 wusb 」・「 hsdpa 」が準備中か
        /// </summary>
        private bool CheckStartCondition()
        {
            // Loops until GetWlanConState(0) reports RETURN_VALUE_ON. On each pass, a fault from
            // GetWlanConState(1) shows an error and returns false; otherwise the user is asked, OK
            // checks again and Cancel returns false. There is no other exit, so the prompt repeats
            // while the state stays off.
            bool ret = true;

            // WLAN接続状態を監視し、スイッチのチェックを行う。
            while (GetWlanConState(0) != (int)WSETAPI_RET.RETURN_VALUE_ON)
            {
                if (GetWlanConState(1) == (int)WSETAPI_RET.RETURN_VALUE_FAULT)
                {
                    MessageBox.Show(Properties.Resources.String_cau_sw_err, asm_title.Title);
                    return false;
                }
                else
                {
                    if (MessageBox.Show(Properties.Resources.String_cau_sw_off, asm_title.Title, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return false;
                    }
                    continue;
                }
            }

            // タスクトレイ常駐アイコンを起動
            try
            {
                // Launches the tray icon program from the install folder. The using block only
                // releases the Process object, which may be null, and does not stop the program. A
                // failure to start returns false.
                string file = InstallDirecroty + @"\" + taskbar_icon_filename;
                using (Process.Start(file)) { }
            }
            catch
            {
                return false;
            }

            return ret;
        }

        /// <summary>
        /// Must run after InitializeComponent, and calls FormParts_DispSizeSet first so that every
        /// spacing below is already DPI-scaled. It hides everything and shows only the two band
        /// radio buttons below the description panel, throwing if CheckTheTypeOfWireless does not
        /// return 0. It then places the buttons and sets the form height from the group box bottom.
        /// </summary>
        private void CreateDlgDesign()
        {
            FormParts_DispSizeSet();

            // とりあえず非表示へ
            button_apply.Visible = false;
            checkBox_wlan.Visible = false;
            checkBox_bluetooth.Visible = false;
            checkBox_wusb.Visible = false;
            checkBox_hsdpa.Visible = false;
            label_wait.Visible = false;

            /* Added for Adaptive Radio on/off */
            rdoBtn_interior.Visible = false;
            rdoBtn_outerior.Visible = false;
            label_noticeTitle.Visible = false;
            tableLayout_wlanCaption.Visible = false;
            /******************* End of Additon *************************/
            
            checkBox_icon.Visible = false;

            // Example at 96 DPI with a 22-pixel checkbox: the panel top is 30 and its bottom 74,
            // so the group box starts at 74 + 30 - 22 = 82, which also becomes checkbox_top.
            tableLayoutPanel1.Top = VALUE_ADD_HEIGHT;
            tableLayoutPanel1.Left = groupBox.Left;
            groupBox.Top = tableLayoutPanel1.Bottom + VALUE_ADD_HEIGHT - checkBox_wlan.Height; 
            groupBox.Height = VALUE_ADD_HEIGHT;
            checkbox_top = groupBox.Top;

            // Only a status of exactly 0 continues. The error paths have already shown their
            // message and return -1, and the throw below then ends construction.
            if (CheckTheTypeOfWireless() == 0)
            {
                rdoBtn_interior.Visible = true;
                rdoBtn_outerior.Visible = true;

                /* Added for Adaptive Radio on/off */
                int addition = 0;
                addition = DisplayWirelessLanComponent(groupBox.Top);
                
                // The group box wraps the radio block plus one spacing; with the example figures
                // that is 48 + 30 = 78 pixels.
                groupBox.Height = addition + VALUE_ADD_HEIGHT;
                /************************* End of Additon **************************/
            }
            else
            {
                throw new Exception();
            }

            // Buttons are right-aligned to the group box: Cancel is flush with its right edge,
            // then OK and Help each sit one margin further left. All share the top groupBox.Bottom
            // + margin, e.g. 82 + 78 + 15 = 175 at 96 DPI.
            button_cancel.Left = groupBox.Right - button_cancel.Width;
            button_ok.Left = button_cancel.Left - button_ok.Width - VALUE_ADD_BOTTON_WIDTH_MARGIN;
            button_help.Left = button_ok.Left - button_help.Width - VALUE_ADD_BOTTON_WIDTH_MARGIN;
            button_help.Top = groupBox.Bottom + VALUE_ADD_HEIGH_MARGIN;
            button_ok.Top = groupBox.Bottom + VALUE_ADD_HEIGH_MARGIN;
            button_cancel.Top = groupBox.Bottom + VALUE_ADD_HEIGH_MARGIN;
            button_apply.Top = groupBox.Bottom + VALUE_ADD_HEIGH_MARGIN;

            this.AcceptButton = button_help;
            // Height minus ClientSize.Height is the non-client height, so the client area ends one
            // margin below the buttons.
            int titleBarHeight = this.Height - this.ClientSize.Height;
            this.Height = titleBarHeight + button_help.Bottom + VALUE_ADD_HEIGH_MARGIN;

            // 現在の状態を代入
            if ((current_data & VALUE_WLAN) > 0)
            {
                // Only the WLAN bit of current_data is mirrored onto the checkbox. Setting Checked
                // fires CheckDlgStatus through the handler wired in the constructor.
                checkBox_wlan.Checked = true;
            }

            // OK becomes the focused default button, replacing the earlier Help assignment.
            this.ActiveControl = button_ok;
            this.AcceptButton = button_ok;

            // Centers on the primary screen's working area; e.g. a 200-pixel form on a 1040-pixel
            // area gets Top (1040 - 200) / 2 = 420.
            this.Top = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
            this.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
        }

        /// <summary>
        /// Reads the band through GetWLanFreqInfo and maps every failure to -1 after a message.
        /// Status -1 with mode -1 means unsupported, status -1 otherwise means a read failure, -2
        /// means a reboot is required, and any exception counts as a read failure. Otherwise the
        /// status is returned as is.
        /// </summary>
        private int CheckTheTypeOfWireless()
        {
            int status = 0;
            int mode = 0;

            try
            {
                WlanInfoItem oInfo = new WlanInfoItem();
                status = WirelessLanInfo.GetWLanFreqInfo(out mode, ref oInfo);

                if (status == -1)
                {
                    if (mode == -1)
                    {
                        MessageBox.Show(Properties.Resources.String_err_NoSupport, asm_title.Title);     // ワイヤレス周波数切り替え機能に未対応です。
                        return -1;
                    }

                    MessageBox.Show(Properties.Resources.String_err_GetInfoFail, asm_title.Title);  // ワイヤレスLANの周波数情報の取得に失敗しました。
                    return -1;
                }
                
                if (status == -2)
                {
                    MessageBox.Show(Properties.Resources.String_err_Get_Reboot, asm_title.Title);   // OSの再起動が必要です。OSの再起動実行後に本機能をご利用ください。
                    return -1;
                }

                // Both buttons start unchecked. Under mode 1, a band other than AUTO or OFDM24
                // leaves neither selected, and Save_and_ChangeState then stops at the
                // missing-selection message unless the user picks one.
                rdoBtn_outerior.Checked = false;
                rdoBtn_interior.Checked = false;
                // iSaveFreqType leaves DEV_BAND_FREQ_HIDE only when mode is 1. It becomes
                // DEV_BAND_FREQ_UNKNOWN if the band matches neither radio button, and a write can still be
                // attempted then.
                if (mode == 1)
                {
                    this.iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_UNKNOWN;
                    if (oInfo.Band == RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO)
                    {
                        rdoBtn_interior.Checked = true;
                        this.iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO;
                    }
                    else if (oInfo.Band == RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24)
                    {
                        rdoBtn_outerior.Checked = true;
                        this.iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24;
                    }
                }
            }
            catch
            {
                MessageBox.Show(Properties.Resources.String_err_GetInfoFail, asm_title.Title);
                return -1;
            }

            return status;
        }

        /* Added for Adaptive Radio on/off */
        private int DisplayWirelessLanComponent(int nTopPosition)
        {
            // Places the two radio buttons below nTopPosition and returns the height they span.
            // Example with top 82, 22-pixel controls and spacing 30: the first top is 82 + (30 -
            // 11) = 101, the gap is (30 - 22) / 2 = 4, the second top is 101 + 22 + 4 = 127, and
            // the result is 149 - 101 = 48.
            int addition = VALUE_ADD_HEIGHT;
            
            addition = VALUE_ADD_HEIGHT - checkBox_wlan.Height / 2; 
            rdoBtn_interior.Top = nTopPosition + addition;

            addition = (VALUE_ADD_HEIGHT - checkBox_wlan.Height) / 2;
            rdoBtn_outerior.Top = rdoBtn_interior.Bottom + addition;

            return rdoBtn_outerior.Bottom - rdoBtn_interior.Top;
        }

        /// <summary>
        /// Grows the form and group box by nDeltaDist and moves the buttons and checkbox_top down
        /// by the same amount; a negative value shrinks them and moves them up.
        /// </summary>
        private void AdjustControlPosition(int nDeltaDist)
        {
            this.Height += nDeltaDist;
            button_help.Top += nDeltaDist;
            button_ok.Top += nDeltaDist;
            button_cancel.Top += nDeltaDist;
            button_apply.Top += nDeltaDist;
            checkbox_top += nDeltaDist;
            groupBox.Height += nDeltaDist;
        }
        /* End of Additon */


        private void CheckDeviceStatus()
        {
            // Clears the WLAN, Bluetooth and HSDPA bits of current_data but keeps the wireless USB
            // and icon bits. It then adds 1, 2 and 8 for radios reported on; because those bits
            // were just cleared, each += acts as a bitwise OR. Example: WLAN on, Bluetooth present
            // with its radio off and no HSDPA gives device_condition 3, and current_data gets 1
            // plus any kept bits.
            device_condition = 0;
            current_data &= (VALUE_WUSB | VALUE_ICON);

            device_condition++;
            // 無線LANデバイスの状態を確認
            if (GetWlanConState(1) == (int)WSETAPI_RET.RETURN_VALUE_ON)
            {
                current_data++;
            }

            // Bluetoothデバイスの状態を確認
            if (GetBtDevCon() == (int)WSETAPI_RET.RETURN_VALUE_ON)
            {
                device_condition += 2;
                if (GetBtRadCon() == (int)WSETAPI_RET.RETURN_VALUE_ON)
                {
                    current_data += 2;
                }

            }
            if (GetWusbDevCon() == (int)WSETAPI_RET.RETURN_VALUE_ON)
            {
                device_condition += 4;

            }
            // HSDPA機能の有効/無効を確認
            if (GetHsdpaDevCon() == (int)WSETAPI_RET.RETURN_VALUE_ON)
            {
                device_condition += 8;
                if (GetHsdpaRadCon() == (int)WSETAPI_RET.RETURN_VALUE_ON)
                {
                    current_data += 8;
                }
            }
        }


        /// <summary>
        /// Rebuilds settings_active_data from the WLAN checkbox alone, so it is 0 or 1, and enables
        /// Apply only when it differs from current_data. For example, current_data 1 with the box
        /// cleared gives 0 != 1, so Apply is enabled.
        /// </summary>
        private void CheckDlgStatus()
        {
            // 設定用ステータスを更新
            settings_active_data = 0;
            if (checkBox_wlan.Checked)
            {
                settings_active_data++;
            }


            // 変更があるかを判別
            if (settings_active_data != current_data)
            {
                button_apply.Enabled = true;
            }
            else
            {
                button_apply.Enabled = false;
            }
        }

        /// <summary>
        /// 設定内容の保存および切り替え処理
        /// </summary>
        /// <returns>「成功」か「失敗」</returns>
        private bool Save_and_ChangeState()
        {
            
            // Returns false only when no radio button is selected, which keeps the dialog open on
            // OK; every other path returns true, including after an error message. fRet means a
            // write is needed. It stays false, and the method returns before current_data is
            // updated, when the band was not read with mode 1 or the selection equals the current
            // band.
            bool fRet = false;

            int status = 0;

            if (this.iSaveFreqType != RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_HIDE)
            {
                // 設定情報を取得
                RET_DEV_FREQ_TYPE eButtonType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_UNKNOWN;
                // Maps the selection to a band and also stores it in info, the record that is
                // written later.
                if (rdoBtn_interior.Checked == true)
                {
                    eButtonType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO;
                    this.info.Band = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO;

                }
                else if (rdoBtn_outerior.Checked == true)
                {
                    eButtonType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24;
                    this.info.Band = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24;
                }
                else
                {
                    MessageBox.Show(Properties.Resources.String_err_WlanModeLack, asm_title.Title); // ラジオボタンが選択されていません。
                    return false;
                }

                // 操作実行前に、再度情報を取得してモード違いのチェックを行う
                WlanInfoItem oInfo = new WlanInfoItem();
                int mode = 0;
                // Reads the band again just before writing, so the comparison below uses the
                // device's current value rather than the value seen when the dialog opened.
                status = WirelessLanInfo.GetWLanFreqInfo(out mode, ref oInfo);
                if (status == -1)
                {
                    // エラー：デバイスの設定に失敗しました。
                    MessageBox.Show(Properties.Resources.String_err_SetDevFail, asm_title.Title);
                    return true;
                }
                if (status == -2)
                {
                    MessageBox.Show(Properties.Resources.String_err_Set_Reboot, asm_title.Title);   // OSの再起動が必要です。OSの再起動実行後に本機能をご利用ください。
                    return true;
                }
                // The record written keeps the tray-icon choice just read.
                this.info.IconView = oInfo.IconView;

                // Only a different band leads to a write; choosing the band already set makes no
                // device call and leaves the dialog as it is.
                if (eButtonType != oInfo.Band)
                {
                    fRet = true;
                }
            }


            // OK/キャンセルボタンを消す
            if (fRet == false)
            {
                return true;
            }
            else
            {
                /* 線表示の変更処理で不要になった箇所を非表示へ */
                rdoBtn_interior.Visible = false;
                rdoBtn_outerior.Visible = false;
                label_noticeTitle.Visible = false;
                tableLayout_wlanCaption.Visible = false;
                /********************  End of Change  ************************/

                button_apply.Visible = false;
                button_cancel.Visible = false;
                button_help.Visible = false;
                button_ok.Visible = false;
                checkBox_bluetooth.Visible = false;
                checkBox_hsdpa.Visible = false;
                checkBox_icon.Visible = false;
                checkBox_wlan.Visible = false;
                checkBox_wusb.Visible = false;
                tableLayoutPanel1.Visible = false;
                groupBox.Visible = false;
                // "設定中です。しばらくお待ちください。"表示
                label_wait.Top = this.Height / 2 - label_wait.Height;
                label_wait.Left = this.Width / 2 - label_wait.Width / 2;
                label_wait.Visible = true;
                // Update repaints now, so the wait label is shown before SetWLanFreqInfo blocks
                // the UI thread.
                this.Update();
            }

            if (fRet == true)
            {
                // Writes info. Results -1 and -2 show the same kinds of message as the read above
                // and still return true.
                status = WirelessLanInfo.SetWLanFreqInfo(this.info);
                if (status == -1)
                {
                    MessageBox.Show(Properties.Resources.String_err_SetDevFail, asm_title.Title);   // エラー：デバイスの設定に失敗しました。
                    return true;
                }
                if (status == -2)
                {
                    MessageBox.Show(Properties.Resources.String_err_Set_Reboot, asm_title.Title);   // OSの再起動が必要です。OSの再起動実行後に本機能をご利用ください。
                    return true;
                }
            }

            // Reached only after a write that returned neither -1 nor -2; the dialog state becomes
            // the applied state and Apply is disabled.
            current_data = settings_active_data;
            button_apply.Enabled = false;
            return true;
        }

        /// <summary>
        /// 設定内容切り替え処理
        /// </summary>
        /// <param name="iSetData">切り替え後の状態</param>
        private void SetDeviceStatus(int iSetData)
        {
            // For each VALUE_* bit where iSetData differs from settings_active_data, switches that
            // device to the state the bit has in settings_active_data. For example, iSetData
            // 0x0001 with settings_active_data 0 calls SetWlanRadCon(VALUE_OFF). Each failure sets
            // fRet false, and a single error message is shown at the end, after every device has
            // been tried.
            int status = 0;
            bool fRet = true;

            bool isTRayiconFunc = false;

            // 無線LAN機能の組み合わせを切り替え
            if ((iSetData & VALUE_WLAN) != (settings_active_data & VALUE_WLAN))
            {
                if ((settings_active_data & VALUE_WLAN) > 0)
                {
                    status = (int)WSETAPI_SET.VALUE_ON;
                }
                else
                {
                    status = (int)WSETAPI_SET.VALUE_OFF;
                }

                if (SetWlanRadCon(status) != (int)WSETAPI_RET.RETURN_VALUE_OK)
                {
                    fRet = false;
                }

            }

            // Bluetooth機能の組み合わせを切り替え
            if ((iSetData & VALUE_BLUETOOTH) != (settings_active_data & VALUE_BLUETOOTH))
            {
                bool bPause = true;
                // For vendor value 0 the manager process must be running, so the loop starts it
                // and looks it up by name until at least one instance is found. A null from
                // Process.Start or an exception asks OK/Cancel. Cancel clears bPause, which skips
                // the Bluetooth switch without counting as a failure.
                if (GetBtVender() == (int)WSETAPI_BLUETOOTH.BT_VENDER_TOSHIBA)
                {
                    BtMngProcessName = "TosBtMng";
                    //プログラム ファイル\Toshiba\Bluetooth Toshiba Stack
                    BtMngPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + @"\Toshiba\Bluetooth Toshiba Stack\" + BtMngProcessName + ".exe";
                    Process[] ExistingProcesses = Process.GetProcessesByName(BtMngProcessName);
                    while (ExistingProcesses.Length == 0)
                    {
                        try
                        {
                            if (Process.Start(BtMngPath)==null)
                            {
                                if (MessageBox.Show(Properties.Resources.String_err_BtMngStartFail, asm_title.Title, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                {
                                    bPause = false;
                                    break;
                                }
                            }
                        }
                        catch
                        {
                            if (MessageBox.Show(Properties.Resources.String_err_BtMngStartFail, asm_title.Title, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            {
                                bPause = false;
                                break;
                            }
                        }
                        ExistingProcesses = Process.GetProcessesByName(BtMngProcessName);
                    }
                }
                if (bPause == true)
                {
                    if ((settings_active_data & VALUE_BLUETOOTH) > 0)
                    {
                        status = (int)WSETAPI_SET.VALUE_ON;
                    }
                    else
                    {
                        status = (int)WSETAPI_SET.VALUE_OFF;
                    }

                    // オフ処理が失敗する事があるので、OKになるまで最大 約5秒 待ちます。
                    int i = 0;
                    // Retries every 500 ms. The eleventh failed call is followed by one more
                    // sleep, after which i is 11 and the loop gives up, about 5.5 seconds in all.
                    while (SetBtRadCon(status) != (int)WSETAPI_RET.RETURN_VALUE_OK)
                    {
                        System.Threading.Thread.Sleep(500);
                        i++;
                        if (i > 10)
                        {
                            fRet = false;
                            break;
                        }
                    }
                }
            }

            // WirelessUsb機能の組み合わせを切り替え
            if ((iSetData & VALUE_WUSB) != (settings_active_data & VALUE_WUSB))
            {
                // A wireless USB change also sets isTRayiconFunc, so the tray icon program is
                // notified just as for an icon change.
                isTRayiconFunc = true;
                if ((settings_active_data & VALUE_WUSB) > 0)
                {
                    status = (int)WSETAPI_SET.VALUE_ON;
                }
                else
                {
                    status = (int)WSETAPI_SET.VALUE_OFF;
                }

                if (SetWusbRadCon(status) != (int)WSETAPI_RET.RETURN_VALUE_OK)
                {
                    fRet = false;
                }

            }

            // HSDPA機能の組み合わせを切り替え
            if ((iSetData & VALUE_HSDPA) != (settings_active_data & VALUE_HSDPA))
            {
                if ((settings_active_data & VALUE_HSDPA) > 0)
                {
                    status = (int)WSETAPI_SET.VALUE_ON;
                }
                else
                {
                    status = (int)WSETAPI_SET.VALUE_OFF;
                }

                if (SetHsdpaRadCon(status) != (int)WSETAPI_RET.RETURN_VALUE_OK)
                {
                    fRet = false;
                }
            }

            // アイコン常時表示オプションの組み合わせを切り替え
            if ((iSetData & VALUE_ICON) != (settings_active_data & VALUE_ICON))
            {
                isTRayiconFunc = true;
            }

            // アイコン常時表示オプションが設定値と異なる場合の処理 アイコンアプリへ通知
            if (isTRayiconFunc == true)
            {
                try
                {
                    status       = 0;
                    // wParam carries only the icon bit: 0x0400 when settings_active_data has it, 0
                    // otherwise. Any exception from the native call is ignored.
                    if ((settings_active_data & VALUE_ICON) > 0)
                    {
                        status += VALUE_ICON;
                    }

                    PostMsg((int)MESSAGE_KIND.MESSAGE_KIND_TASKBAR_ICON, WM_USER + 0x0065, status, 0);
                }
                catch
                {
                }
                
            }

            // エラー分岐処理
            if (fRet == false)
            {
                MessageBox.Show(Properties.Resources.String_err_SetDevFail, asm_title.Title);
            }

        }

        /// <summary>
        /// チェックボックス「 wlan 」にチェックが入っているか
        /// </summary>
        private void checkBox_wlan_CheckedChanged(object sender, EventArgs e)
        {
            // Each checkbox handler only recomputes the Apply state through CheckDlgStatus.
            CheckDlgStatus();
        }

        /// <summary>
        /// チェックボックス「Bluetooth」にチェックが入っているか
        /// </summary>
        private void checkBox_bluetooth_CheckedChanged(object sender, EventArgs e)
        {
            CheckDlgStatus();
        }

        /// <summary>
        /// チェックボックス「ワイヤレスUSB」にチェックが入っているか
        /// </summary>
        private void checkBox_wusb_CheckedChanged(object sender, EventArgs e)
        {
            CheckDlgStatus();
        }

        /// <summary>
        /// チェックボックス「HSDPA」にチェックが入っているか
        /// </summary>
        private void checkBox_hsdpa_CheckedChanged(object sender, EventArgs e)
        {
            CheckDlgStatus();
        }

        /// <summary>
        /// チェックボックス「icon」にチェックが入っているか
        /// </summary>
        private void checkBox_icon_CheckedChanged(object sender, EventArgs e)
        {
            CheckDlgStatus();
        }

        /// <summary>
        /// ヘルプボタンイベント(ボタンを押さえたらやってね)
        /// </summary>
        private void button_help_Click(object sender, EventArgs e)
        {
            // Help file in the install folder. A new unparented Control serves as the owner, and
            // any exception, such as a missing file, is ignored.
            string file = InstallDirecroty + @"\" + help_filename;

            try
            {
                Help.ShowHelp(new Control(), file);
            }
            catch
            {
            }
        }

        /// <summary>
        /// ボタン「 OK 」（ボタンを押さえたらやってね）
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Closes only when Save_and_ChangeState returns true, so the dialog stays open while
            // no band is selected.
            bool fRet = false;
            
            fRet = Save_and_ChangeState(); // 設定内容の保存および切り替え処理

            if (fRet == true)
            {
                this.Close();
            }
        }
        /// <summary>
        /// ボタン「キャンセル」（ボタンを押さえたらやってね）
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// ボタン「 適用 」 （ボタンを押さえたらやってね）
        /// </summary>
        private void button_apply_Click(object sender, EventArgs e)
        {
            // Runs the same save as OK, but the dialog stays open and the result is not checked.
            Save_and_ChangeState(); // 設定内容の保存および切り替え処理
        }

        /// <summary>
        /// イベントを処理する（「 WndProc()」をオーバーライド）
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                // The same message value this program posts to the tray icon program closes this
                // dialog. base.WndProc still runs for every message, this one included.
                case WM_USER + 0x0065:
                    this.Close();
                    break;
                default:
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// フォームを閉じる時の処理
        /// </summary>
        private void Wireless_Settings_DIALOG_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 周波数帯を取得チェック
            int nMode = 0;
            // Reads the band once more while the form closes; closing goes ahead whatever the call
            // returns.
            WlanInfoItem oInfo;
            oInfo = new WlanInfoItem();
            WirelessLanInfo.GetWLanFreqInfo(out nMode, ref oInfo);
        }

        private void FormParts_DispSizeSet()
        {
            // Scales the spacing fields and the form and control sizes by the screen DPI divided
            // by 96, e.g. 1.5 at 144 DPI. The fields are scaled in place, so a second call would
            // scale them again. Any exception is rethrown unchanged.
            try
            {
                System.Drawing.Graphics Gra;
                float dX, dY;
                Gra = this.CreateGraphics();
                dX = Gra.DpiX / 96;
                dY = Gra.DpiY / 96;
                Gra.Dispose();

                // Spacing fields use only the vertical factor, the horizontal button margin
                // included. At 1.5, 30 becomes 45, 15 becomes 22 and 7 becomes 10, each truncated
                // by the int cast.
                this.checkbox_top = (int)(this.checkbox_top * dY);
                this.VALUE_ADD_HEIGHT = (int)(this.VALUE_ADD_HEIGHT * dY);
                this.VALUE_ADD_HEIGH_MARGIN = (int)(this.VALUE_ADD_HEIGH_MARGIN * dY);
                this.VALUE_ADD_BOTTON_WIDTH_MARGIN = (int)(this.VALUE_ADD_BOTTON_WIDTH_MARGIN * dY);

                this.Size = new System.Drawing.Size((int)(this.Width * dX), (int)(this.Height * dY));

                // Buttons are sized from the fixed 106 x 34 constants rather than their current
                // size, giving 159 x 51 at 1.5. Cancel, which the designer makes 119 wide, gets
                // the same width here.
                this.button_help.Size = new System.Drawing.Size((int)(VALUE_BTN_WIDTH * dX), (int)(VALUE_BTN_HEIGHT * dY));
                this.button_ok.Size = new System.Drawing.Size((int)(VALUE_BTN_WIDTH * dX), (int)(VALUE_BTN_HEIGHT * dY));
                this.button_cancel.Size = new System.Drawing.Size((int)(VALUE_BTN_WIDTH * dX), (int)(VALUE_BTN_HEIGHT * dY));
                this.button_apply.Size = new System.Drawing.Size((int)(VALUE_BTN_WIDTH * dX), (int)(VALUE_BTN_HEIGHT * dY));

                // The remaining controls scale their current designer size, truncated to whole
                // pixels.
                this.checkBox_wlan.Size = new System.Drawing.Size((int)(this.checkBox_wlan.Width * dX), (int)(this.checkBox_wlan.Height * dY));
                this.checkBox_bluetooth.Size = new System.Drawing.Size((int)(this.checkBox_bluetooth.Width * dX), (int)(this.checkBox_bluetooth.Height * dY));
                this.checkBox_wusb.Size = new System.Drawing.Size((int)(this.checkBox_wusb.Width * dX), (int)(this.checkBox_wusb.Height * dY));
                this.checkBox_hsdpa.Size = new System.Drawing.Size((int)(this.checkBox_hsdpa.Width * dX), (int)(this.checkBox_hsdpa.Height * dY));
                this.checkBox_icon.Size = new System.Drawing.Size((int)(this.checkBox_icon.Width * dX), (int)(this.checkBox_icon.Height * dY));

                tableLayoutPanel1.Size = new System.Drawing.Size((int)(this.tableLayoutPanel1.Width * dX), (int)(this.tableLayoutPanel1.Height * dY));

                groupBox.Size = new System.Drawing.Size((int)(this.groupBox.Width * dX), (int)(this.groupBox.Height * dY));
                this.label_wait.Size = new System.Drawing.Size((int)(this.label_wait.Width * dX), (int)(this.label_wait.Height * dY));
                this.label_noticeTitle.Size = new System.Drawing.Size((int)(this.label_noticeTitle.Width * dX), (int)(this.label_noticeTitle.Height * dY));
                this.tableLayout_wlanCaption.Size = new System.Drawing.Size((int)(this.tableLayout_wlanCaption.Width * dX), (int)(this.tableLayout_wlanCaption.Height * dY));

                /* Added for Toggle Radio b/g:otherwise Adaptive Radio2 */
                this.rdoBtn_interior.Size = new System.Drawing.Size((int)(this.rdoBtn_interior.Width * dX), (int)(this.rdoBtn_interior.Height * dY));
                this.rdoBtn_outerior.Size = new System.Drawing.Size((int)(this.rdoBtn_outerior.Width * dX), (int)(this.rdoBtn_outerior.Height * dY));
                /************************ End of Additon **********************/
            }
            catch
            {
                throw;
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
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
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Label label_wait;
        private System.Windows.Forms.Label label_noticeTitle;
        private System.Windows.Forms.Label label_wlanCaption;
        private System.Windows.Forms.RadioButton rdoBtn_interior;
        private System.Windows.Forms.RadioButton rdoBtn_outerior;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayout_wlanCaption;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when disposing is true and the container exists;
            // base.Dispose then disposes the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer sizes and positions are 96-DPI values. FormParts_DispSizeSet rescales the
        /// sizes, and CreateDlgDesign replaces most positions.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingDialog_NB_Vista_Win7));
            this.button_help = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_apply = new System.Windows.Forms.Button();
            this.checkBox_wlan = new System.Windows.Forms.CheckBox();
            this.checkBox_bluetooth = new System.Windows.Forms.CheckBox();
            this.checkBox_wusb = new System.Windows.Forms.CheckBox();
            this.checkBox_hsdpa = new System.Windows.Forms.CheckBox();
            this.checkBox_icon = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.label_wait = new System.Windows.Forms.Label();
            this.label_noticeTitle = new System.Windows.Forms.Label();
            this.label_wlanCaption = new System.Windows.Forms.Label();
            this.rdoBtn_interior = new System.Windows.Forms.RadioButton();
            this.rdoBtn_outerior = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayout_wlanCaption = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayout_wlanCaption.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_help
            // 
            this.button_help.AutoSize = true;
            this.button_help.Location = new System.Drawing.Point(7, 561);
            this.button_help.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_help.Name = "button_help";
            this.button_help.Size = new System.Drawing.Size(VALUE_BTN_WIDTH, VALUE_BTN_HEIGHT);
            this.button_help.TabIndex = 4;
            this.button_help.Text = "ヘルプ(&H)";
            this.button_help.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            this.button_ok.AutoSize = true;
            this.button_ok.Location = new System.Drawing.Point(120, 561);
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
            this.button_cancel.Location = new System.Drawing.Point(233, 561);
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
            this.button_apply.Location = new System.Drawing.Point(346, 561);
            this.button_apply.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_apply.Name = "button_apply";
            this.button_apply.Size = new System.Drawing.Size(VALUE_BTN_WIDTH, VALUE_BTN_HEIGHT);
            this.button_apply.TabIndex = 5;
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
            this.checkBox_wlan.TabIndex = 11;
            this.checkBox_wlan.Text = "ワイヤレスLAN機能を有効にする(&L)";
            this.checkBox_wlan.UseVisualStyleBackColor = true;
            // 
            // checkBox_bluetooth
            // 
            this.checkBox_bluetooth.AutoSize = true;
            this.checkBox_bluetooth.Location = new System.Drawing.Point(26, 362);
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
            this.checkBox_wusb.Location = new System.Drawing.Point(26, 408);
            this.checkBox_wusb.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_wusb.Name = "checkBox_wusb";
            this.checkBox_wusb.Size = new System.Drawing.Size(227, 22);
            this.checkBox_wusb.TabIndex = 8;
            this.checkBox_wusb.Text = "ワイヤレスUSB機能を有効にする(&U)";
            this.checkBox_wusb.UseVisualStyleBackColor = true;
            // 
            // checkBox_hsdpa
            // 
            this.checkBox_hsdpa.AutoSize = true;
            this.checkBox_hsdpa.Location = new System.Drawing.Point(26, 462);
            this.checkBox_hsdpa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_hsdpa.Name = "checkBox_hsdpa";
            this.checkBox_hsdpa.Size = new System.Drawing.Size(183, 22);
            this.checkBox_hsdpa.TabIndex = 7;
            this.checkBox_hsdpa.Text = "HSDPA機能を有効にする(&D)";
            this.checkBox_hsdpa.UseVisualStyleBackColor = true;
            // 
            // checkBox_icon
            // 
            this.checkBox_icon.AutoSize = true;
            this.checkBox_icon.Location = new System.Drawing.Point(26, 510);
            this.checkBox_icon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_icon.Name = "checkBox_icon";
            this.checkBox_icon.Size = new System.Drawing.Size(462, 22);
            this.checkBox_icon.TabIndex = 6;
            this.checkBox_icon.Text = "ワイヤレススイッチをオンにしたときに、タスクトレイにアイコンを表示する(&I)";
            this.checkBox_icon.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(426, 44);
            this.label1.TabIndex = 12;
            this.label1.Text = "ワイヤレスLAN利用時の周波数帯を設定できます。利用場所に応じ選択してください。";
            // 
            // groupBox
            // 
            this.groupBox.AutoSize = true;
            this.groupBox.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Location = new System.Drawing.Point(14, 110);
            this.groupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox.Name = "groupBox";
            this.groupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox.Size = new System.Drawing.Size(432, 54);
            this.groupBox.TabIndex = 10;
            this.groupBox.TabStop = false;
            // 
            // label_wait
            // 
            this.label_wait.AutoSize = true;
            this.label_wait.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_wait.Location = new System.Drawing.Point(141, 234);
            this.label_wait.Name = "label_wait";
            this.label_wait.Size = new System.Drawing.Size(202, 48);
            this.label_wait.TabIndex = 13;
            this.label_wait.Text = "設定中です。\r\nしばらくお待ちください。";
            // 
            // label_noticeTitle
            // 
            this.label_noticeTitle.AutoSize = true;
            this.label_noticeTitle.Location = new System.Drawing.Point(36, 264);
            this.label_noticeTitle.Name = "label_noticeTitle";
            this.label_noticeTitle.Size = new System.Drawing.Size(80, 18);
            this.label_noticeTitle.TabIndex = 14;
            this.label_noticeTitle.Text = "【注意事項】";
            // 
            // label_wlanCaption
            // 
            this.label_wlanCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_wlanCaption.Location = new System.Drawing.Point(3, 0);
            this.label_wlanCaption.Name = "label_wlanCaption";
            this.label_wlanCaption.Size = new System.Drawing.Size(364, 47);
            this.label_wlanCaption.TabIndex = 15;
            this.label_wlanCaption.Text = "ワイヤレスTVデジタル（SmartVision）ご利用の時は「屋内モード」を選択してください。";
            // 
            // rdoBtn_interior
            // 
            this.rdoBtn_interior.AutoSize = true;
            this.rdoBtn_interior.Location = new System.Drawing.Point(46, 189);
            this.rdoBtn_interior.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdoBtn_interior.Name = "rdoBtn_interior";
            this.rdoBtn_interior.Size = new System.Drawing.Size(195, 22);
            this.rdoBtn_interior.TabIndex = 2;
            this.rdoBtn_interior.TabStop = true;
            this.rdoBtn_interior.Text = "2.4GHzと5GHz（屋内モード）";
            this.rdoBtn_interior.UseVisualStyleBackColor = true;
            // 
            // rdoBtn_outerior
            // 
            this.rdoBtn_outerior.AutoSize = true;
            this.rdoBtn_outerior.Location = new System.Drawing.Point(46, 219);
            this.rdoBtn_outerior.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdoBtn_outerior.Name = "rdoBtn_outerior";
            this.rdoBtn_outerior.Size = new System.Drawing.Size(152, 22);
            this.rdoBtn_outerior.TabIndex = 3;
            this.rdoBtn_outerior.TabStop = true;
            this.rdoBtn_outerior.Text = "2.4GHz（屋外モード）";
            this.rdoBtn_outerior.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(14, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(432, 44);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // tableLayout_wlanCaption
            // 
            this.tableLayout_wlanCaption.ColumnCount = 1;
            this.tableLayout_wlanCaption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_wlanCaption.Controls.Add(this.label_wlanCaption, 0, 0);
            this.tableLayout_wlanCaption.Location = new System.Drawing.Point(55, 282);
            this.tableLayout_wlanCaption.Name = "tableLayout_wlanCaption";
            this.tableLayout_wlanCaption.RowCount = 1;
            this.tableLayout_wlanCaption.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_wlanCaption.Size = new System.Drawing.Size(370, 47);
            this.tableLayout_wlanCaption.TabIndex = 17;
            // 
            // SettingDialog_NB_Vista_Win7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 577);
            this.Controls.Add(this.tableLayout_wlanCaption);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.rdoBtn_outerior);
            this.Controls.Add(this.rdoBtn_interior);
            this.Controls.Add(this.label_noticeTitle);
            this.Controls.Add(this.label_wait);
            this.Controls.Add(this.checkBox_icon);
            this.Controls.Add(this.checkBox_hsdpa);
            this.Controls.Add(this.checkBox_wusb);
            this.Controls.Add(this.checkBox_bluetooth);
            this.Controls.Add(this.checkBox_wlan);
            this.Controls.Add(this.button_apply);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_help);
            this.Controls.Add(this.groupBox);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingDialog_Vista_Win7";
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
