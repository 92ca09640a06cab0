/*
 * Runs a settings dialog that lets the user turn wireless LAN on or off, choose between a 2.4
 * GHz-only band and a 2.4 plus 5 GHz band, and show or hide the tray icon, by calling native
 * functions in WSET_DEV.dll and the WirelessLanInfo helpers. The constructor initializes the
 * native library, starts the tray program, repeats the device state check until it passes or the
 * user cancels, and then builds the layout from the queried device state. Any failure during
 * construction uninitializes the library and throws, so the form is not used. State is kept in
 * three bit-flag integers: current_data (what the hardware reports), settings_active_data (what
 * the dialog shows) and device_condition (which devices exist). OK and Apply both call
 * Save_and_ChangeState, which re-reads the hardware, applies only the differences and then resets
 * current_data; the FormClosing handler uninitializes the library.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

namespace Wireless_Settings_DIALOG2
{
    public partial class SettingDialog_DT_XP : Form
    {
        // 固定値
        // メッセージ
        const int WM_USER = 0x0400;

        // DLL
        const string strDllPath = "WSET_DEV.dll";

        // ヘルプ
        const string help_filename = "OBRIVIA.chm";

        // 共有メモリ
        const string OBRIVIAProductName = "OBRIVIA";

        // デバイス状態
        const int VALUE_WLAN = 0x01;
        /// <summary>
        /// Bit flags are combined by addition. This acts as a bitwise OR because CheckDeviceStatus
        /// clears the affected bits before adding each one back at most once.
        /// </summary>
        const int VALUE_BLUETOOTH = 0x02;
        const int VALUE_WUSB = 0x04;
        const int VALUE_HSDPA = 0x08;
        /// <summary>
        /// VALUE_ICON survives the clearing in CheckDeviceStatus. It is also sent as the wParam of
        /// the show-icon message to the tray program.
        /// </summary>
        const int VALUE_ICON = 0x0400;

        // 寸法
        const int VALUE_BTN_WIDTH = 106;
        /// <summary>
        /// Button sizes are in designer pixels at 96 DPI. FormParts_DispSizeSet scales them to the
        /// real DPI when it resizes the four buttons.
        /// </summary>
        const int VALUE_BTN_HEIGHT = 34;
        /// <summary>
        /// These spacing fields are not const because FormParts_DispSizeSet overwrites them with
        /// DPI-scaled values, so 30 becomes 45 at 144 DPI. The scaling must run only once, or it
        /// compounds.
        /// </summary>
        int VALUE_ADD_HEIGHT = 30;          // 各チェックボックス変更された場合、追加する高さの値
        int VALUE_ADD_HEIGH_MARGIN = 15;    // 垂直マージン
        int VALUE_ADD_BOTTON_WIDTH_MARGIN = 7; // ボタンとボタンの水平方向のマージン
        /// <summary>
        /// This value is scaled once for DPI, but CreateDlgDesign later replaces it with
        /// groupBox.Top before it is used for placement.
        /// </summary>
        int checkbox_top = 73;              // チェックボックスの配置位置

        // アイコン
        const string taskbar_icon_filename = "WSET_TB.exe";

        // 独自定義の型
        enum MESSAGE_KIND
        {
            /// <summary>
            /// This value is passed as the first PostMsg argument to pick the receiving window.
            /// Only the tray-icon kind is used in this class.
            /// </summary>
            MESSAGE_KIND_TASKBAR_ICON = 0x01,
            MESSAGE_KIND_SETTING_DIALOG = 0x02,
        }

        /// <summary>
        /// Get queries report ON or OFF, and Set calls report OK on success. Callers compare the
        /// raw int results against these values.
        /// </summary>
        enum WSETAPI_RET
        {
            RETURN_VALUE_OFF     = 0x00,
            RETURN_VALUE_ON      = 0x01,
            RETURN_VALUE_FAULT   = 0x02,
            RETURN_VALUE_OK      = 0x03,
        }

        enum WSETAPI_BLUETOOTH
        {
            BT_VENDER_TOSHIBA       = 0x00,
            BT_VENDER_BROADCOM      = 0x01,
            BT_VENDER_BROADCOM_NEW  = 0x02,
        }

        /// <summary>
        /// These are the arguments for SetWlanBiosCon and SetWlanRadCon. VALUE_ON equals
        /// RETURN_VALUE_ON (both 1), so CheckDeviceStatus can compare query results against either
        /// enum.
        /// </summary>
        enum WSETAPI_SET
        {
            VALUE_OFF = 0x00,
            VALUE_ON  = 0x01,
        }

        /// <summary>
        /// DLL関数宣言
        /// </summary>
        /// <param name="iKey"></param>
        /// <returns></returns>
        // WLAN 
        [System.Runtime.InteropServices.DllImport(strDllPath)]
        extern static int GetWlanConState(int iKey);
        /// <summary>
        /// SetDeviceStatus calls SetWlanRadCon only after SetWlanBiosCon has returned OK.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(strDllPath)]
        extern static int SetWlanRadCon(int iStatus);
        // Bluetooth
        [System.Runtime.InteropServices.DllImport(strDllPath)]
        extern static int GetBtDevCon();
        [System.Runtime.InteropServices.DllImport(strDllPath)]
        extern static int GetBtRadCon();
        [System.Runtime.InteropServices.DllImport(strDllPath)]
        extern static int SetBtRadCon(int iStatus);
        // WUSB
        [System.Runtime.InteropServices.DllImport(strDllPath)]
        extern static int GetWusbDevCon();
        [System.Runtime.InteropServices.DllImport(strDllPath)]
        extern static int SetWusbRadCon(int iStatus);
        // HSDPA=3G
        [System.Runtime.InteropServices.DllImport(strDllPath)]
        extern static int GetHsdpaDevCon();
        [System.Runtime.InteropServices.DllImport(strDllPath)]
        extern static int GetHsdpaRadCon();
        [System.Runtime.InteropServices.DllImport(strDllPath)]
        extern static int SetHsdpaRadCon(int iStatus);
        // TBicon
        [System.Runtime.InteropServices.DllImport(strDllPath)]
        extern static int PostMsg(int iDestWnd, int iMsg, int iWParam, int iLParam);

        /// <summary>
        /// InitializeWLAN runs early in the constructor. Its counterpart UnInitializeWLAN is called
        /// in the FormClosing handler, or in the constructor's catch when setup fails.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(strDllPath)]
        extern static int InitializeWLAN();
        [System.Runtime.InteropServices.DllImport(strDllPath)]
        extern static void UnInitializeWLAN();

        /// <summary>
        /// 追加API
        /// </summary>
        /// <param name="iKey"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport(strDllPath)]
        extern static int GetWlanBiosCon();
        /// <summary>
        /// WLAN counts as on only when both GetWlanBiosCon and GetWlanConState report on. When
        /// switching, the BIOS-level setting is written before the radio setting.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(strDllPath)]
        extern static int SetWlanBiosCon(int iSet);

        [System.Runtime.InteropServices.DllImport(strDllPath)]
        extern static int GetBtVender();

        // 各デバイスの状態と、UI表示状態を保持
        int current_data;                     // 現在のデバイス制御状態
        /// <summary>
        /// This is rebuilt from the WLAN check box alone. Comparing it with current_data shows
        /// whether the dialog's WLAN choice differs from the hardware.
        /// </summary>
        int settings_active_data;             // 現在の設定画面で設定されている制御状態
        /// <summary>
        /// Records which devices are present. Its WLAN bit decides whether the WLAN check box and
        /// band controls are laid out.
        /// </summary>
        int device_condition;

        // インストール先ディレクトリ
        private string InstallDirecroty = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + "\\" + OBRIVIAProductName;

        // DLL情報取得
        private System.Reflection.AssemblyTitleAttribute asm_title;
        /// <summary>
        /// Receives the chosen band and icon flag in Save_and_ChangeState. It is written through
        /// SetWLanFreqInfo only when the band changed.
        /// </summary>
        private Wireless_Settings.WSET_Info.WlanInfoItem info;   // 保存する周波数情報

        /// <summary>
        /// Stays DEV_BAND_FREQ_HIDE when frequency information is unavailable, and the band is then not saved.
        /// </summary>
        Wireless_Settings.WSET_Info.RET_DEV_FREQ_TYPE iSaveFreqType = Wireless_Settings.WSET_Info.RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_HIDE;   // 起動時に接続していたバンドタイプ

        /// <summary>
        /// The order of steps matters. The library is initialized before the device check, controls
        /// are created before handlers are attached, and layout runs after the handlers, so
        /// checking the WLAN box during layout already triggers CheckDlgStatus.
        /// </summary>
        public SettingDialog_DT_XP()
        {
            try
            {
                current_data = 0;
                settings_active_data = 0;

                // The assembly title is used as the caption of every message box in this class.
                asm_title = (System.Reflection.AssemblyTitleAttribute)System.Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyTitleAttribute));

                InitializeWLAN();            // デバイスの初期化

                // スタートメニュー起動対応
                StartWSET_TB();     // WSET_TB起動

                // 本アプリの起動条件が、WLANデバイスが存在するのにディセーブルだった場合は、ダイアログ起動を実施。
                // デバイス制御だけが可になる状態のため。
                // 起動可能条件は、正しくデバイスが存在する状態
                // デバイスの登録がある状態でディセーブルな固定のみ条件付きで起動を許可  ※ダイアログは表示する。
                // デバイスの登録がない状態は起動させない
                if (WlanDevStateCheck() != 0)
                {
                    // NG
                    throw new System.Exception();
                }

                // Controls are created only once the device check has passed.
                InitializeComponent();      // ダイアログデフォルト動作

                // ダイアログイベント追加
                checkBox_wlan.CheckedChanged += new EventHandler(checkBox_wlan_CheckedChanged);
                checkBox_bluetooth.CheckedChanged += new EventHandler(checkBox_bluetooth_CheckedChanged);
                checkBox_wusb.CheckedChanged += new EventHandler(checkBox_wusb_CheckedChanged);
                checkBox_hsdpa.CheckedChanged += new EventHandler(checkBox_hsdpa_CheckedChanged);
                checkBox_icon.CheckedChanged += new EventHandler(checkBox_icon_CheckedChanged);
                button_help.Click += new EventHandler(button_help_Click);
                button_ok.Click += new EventHandler(button_ok_Click);
                button_cancel.Click += new EventHandler(button_cancel_Click);
                button_apply.Click += new EventHandler(button_apply_Click);

                // This throws when band information cannot be used. The catch below then
                // uninitializes the library and rethrows.
                CreateDlgDesign();          // ダイアログのお化粧直し

                // Layout may have checked the WLAN box and fired CheckDlgStatus. Apply is
                // therefore forced off here until the user changes something.
                button_apply.Enabled = false;
            }
            catch
            {
                // 初期化ではDLLの問題によるアプリの異常の表示はできない
                // The form never closes, so InitializeWLAN is undone here.
                try { UnInitializeWLAN(); } catch { }
                // The new exception carries no details of the cause. Any message for the user has
                // to come from the step that failed.
                throw new System.Exception();
            }
        }

        /// <summary>
        /// タスクトレイアイコン生成関数
        /// </summary>
        /// <returns></returns>
        private bool StartWSET_TB()
        {
            bool isReturn = true;

            try
            {
                // 展開フォルダのパスで起動
                string strTBPath = InstallDirecroty + "\\" + taskbar_icon_filename;
                // The using block disposes the Process object at once. That releases only the
                // handle; the started tray program keeps running.
                using (System.Diagnostics.Process.Start(strTBPath)) { }
            }
            catch
            {
                // Any start failure, such as a missing file, yields false. The constructor ignores
                // this result, so the dialog still opens.
                return false;
            }
            return isReturn;
        }

        /// <summary>
        /// ダイアログデザイン設定関数
        /// </summary>
        private void CreateDlgDesign()
        {
            // This must run first, so that VALUE_ADD_HEIGHT and the margins used below are already
            // DPI-scaled.
            FormParts_DispSizeSet(); // サイズを解像度に合わせて補正する

            // Every optional control starts hidden. Later steps show only what the device
            // supports.
            button_apply.Visible = false;                   // Apply
            checkBox_wlan.Visible = false;
            checkBox_bluetooth.Visible = false;
            checkBox_wusb.Visible = false;
            checkBox_hsdpa.Visible = false;
            label_wait.Visible = false;
            rdoBtn_interior.Visible = false;
            rdoBtn_outerior.Visible = false;
            label_noticeTitle.Visible = false;              // 2.4GHz+5Ghz対応
            tableLayout_wlanCaption.Visible = false;


            // 利用可能なデバイスをダミーで表示して、ダイアログ寸法を取得して
            // 表示必要数に、寸法を補正する
            CheckDeviceStatus();    // 装備デバイスの問い合わせ

            // ダイアログ表示位置/サイズを調整
            tableLayoutPanel1.Top = VALUE_ADD_HEIGHT;
            // The group box starts half a spacing below the top text panel. At 96 DPI, with the
            // panel at Top 30 and height 29, it starts at 30 + 29 + 15 = 74.
            groupBox.Top = tableLayoutPanel1.Bottom + VALUE_ADD_HEIGHT / 2;     // group boxの先頭をダイアログ表示寸法の起点にする
            // group boxには、帯状に連続にString_WLChoiceと、チェックボックスを追加
            groupBox.Height = VALUE_ADD_HEIGHT;  // group box内にWLAN用のチェックボックス位置を調整

            // ダイアログの座標を先に合わせること
            checkbox_top = groupBox.Top;

            // ワイヤレスLANふくむか
            if ((device_condition & VALUE_WLAN) > 0)
            {
                // ワイヤレスLANふくむ
                AdjustControlPosition(VALUE_ADD_HEIGHT);

                // ダイアログ表示のワイヤレスLAN条件対応
                checkBox_wlan.Visible = true;
                // checkbox_top was copied from groupBox.Top before AdjustControlPosition added
                // VALUE_ADD_HEIGHT. The box therefore lands one spacing below the group box top,
                // e.g. 74 + 30 = 104 at 96 DPI.
                checkBox_wlan.Top = checkbox_top;

                // ワイヤレスLANのみの場合は2.4GHz/5GHz/2.4GHz+5GHzをチェックする
                if (CheckTheTypeOfWireless() != 0)
                {
                    // Any nonzero result from CheckTheTypeOfWireless aborts construction through
                    // the constructor's catch. Its error paths show their own message box first.
                    throw new System.Exception();
                }
            }

            // ボタンのLeftの寸法だけを決定
            button_cancel.Left = groupBox.Right - button_cancel.Width;       // 右端よせ
            // Buttons are right-aligned to the group box. Cancel ends at the group box's right
            // edge, then OK and Help each step left by their width plus the scaled margin.
            button_ok.Left = button_cancel.Left - button_ok.Width - VALUE_ADD_BOTTON_WIDTH_MARGIN;            // cnacel buttonの左隣に表示
            button_help.Left = button_ok.Left - button_help.Width - VALUE_ADD_BOTTON_WIDTH_MARGIN;            // OK / cancel buttonの左隣

            // 寸法決定
            // checkBox
            checkBox_icon.Top = groupBox.Bottom + VALUE_ADD_HEIGH_MARGIN;

            // button           
            button_help.Top = checkBox_icon.Bottom + VALUE_ADD_HEIGH_MARGIN;
            // These absolute positions replace the offsets AdjustControlPosition gave the icon box
            // and buttons. The final layout below the group box depends only on groupBox.Bottom.
            button_ok.Top = checkBox_icon.Bottom + VALUE_ADD_HEIGH_MARGIN; 
            button_cancel.Top = checkBox_icon.Bottom + VALUE_ADD_HEIGH_MARGIN; 
            button_apply.Top = checkBox_icon.Bottom + VALUE_ADD_HEIGH_MARGIN; 

            this.AcceptButton = button_help;

            // ウィンドウの位置を計算
            int caption_height = (this.Height - this.ClientSize.Height);
            // caption_height is the non-client part (title bar and borders). The new height makes
            // the client area end one margin below the buttons.
            this.Height = caption_height + button_help.Bottom + VALUE_ADD_HEIGH_MARGIN;

            // この条件分岐は最後に実施
            if ((current_data & VALUE_WLAN) > 0)
            {
                // Checking the box fires checkBox_wlan_CheckedChanged, which runs CheckDlgStatus
                // and enables the band controls.
                checkBox_wlan.Checked = true;
            }

            // When WLAN is off, the band choice stays visible but disabled, which matches what the
            // check box handler does on uncheck.
            if (checkBox_wlan.Checked == false)
            {
                rdoBtn_interior.Enabled = false;
                rdoBtn_outerior.Enabled = false;
                label_noticeTitle.Enabled = false;
                label_wlanCaption.Enabled = false;
            }

            // ボタンのREADFOCUS
            this.ActiveControl = button_ok;
            this.AcceptButton = button_ok;
            // Centers the form on the primary screen's working area. For example, an area height
            // of 1040 and a form height of 300 give Top = 370.
            this.Top = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;          // 中央寄せ
            this.Left = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
        }

        /// <summary>
        /// バンドに応じた周波数表記の取得
        /// ※ワイヤレスLANのみの場合は通常条件でも2.4GHz/5GHz/2.4GHz+5GHz表記とする
        /// </summary>
        /// <returns></returns>
        private int CheckTheTypeOfWireless()
        {
            int nRet = 0;
            int ib_freq = 0;
            try
            {
                Wireless_Settings.WSET_Info.WlanInfoItem Item = new Wireless_Settings.WSET_Info.WlanInfoItem();

                // 無線条件の取得
                nRet = WirelessLanInfo.GetWLanFreqInfo(out ib_freq, ref Item);

                // GetWLanFreqInfo returns -1 on failure and sets ib_freq to -1 for an unsupported
                // device; a return of -2 requests a restart. Each of these error paths shows a
                // message box and returns -1.
                if (nRet == -1)
                {
                    if (ib_freq == -1)
                    {
                        // 非対応デバイスの場合
                        System.Windows.Forms.MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_NoSupport, asm_title.Title);
                        return -1;
                    }
                    else
                    {
                        // GetWLanFreqInfo時点でのErrorの場合は
                        System.Windows.Forms.MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_GetInfoFail, asm_title.Title);
                        return -1;
                    }
                }

                if (nRet == -2)
                {
                    // 再起動要求
                    System.Windows.Forms.MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_Get_Reboot, asm_title.Title);
                    return -1;
                }

                // 条件に合わせてボタンをチェックを入れる
                // ない場合は、ボタンを非表示
                rdoBtn_outerior.Checked = false;
                // Both radio buttons start unchecked. A band other than AUTO or OFDM24 leaves
                // neither selected, and Save_and_ChangeState then refuses to save until the user
                // picks one.
                rdoBtn_interior.Checked = false;
                // ib_freq == 1 means band information is available; setting iSaveFreqType to
                // DEV_BAND_FREQ_UNKNOWN moves it off DEV_BAND_FREQ_HIDE, which enables band saving in Save_and_ChangeState.
                if (ib_freq == 1)
                {
                    // 前回値を初期化
                    iSaveFreqType = Wireless_Settings.WSET_Info.RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_UNKNOWN;

                    // AUTO selects the indoor 2.4 plus 5 GHz button and OFDM24 selects the outdoor
                    // 2.4 GHz-only button. iSaveFreqType records which one was read.
                    if (Item.Band == Wireless_Settings.WSET_Info.RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO)
                    {
                        rdoBtn_interior.Checked = true;
                        iSaveFreqType = Wireless_Settings.WSET_Info.RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO;
                    }
                    else if (Item.Band == Wireless_Settings.WSET_Info.RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24)
                    {
                        rdoBtn_outerior.Checked = true;
                        iSaveFreqType = Wireless_Settings.WSET_Info.RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24;
                    }
                    
                    // 詳細情報のON/OFF設定()
                    rdoBtn_outerior.Visible = true;
                    rdoBtn_interior.Visible = true;
                    label_noticeTitle.Visible = true;
                    tableLayout_wlanCaption.Visible = true;

                    int height_info = 0;
                    //  info補正
                    height_info = DisplayWirelessLanComponent(checkBox_wlan.Bottom);

                    // height_info covers the span from the WLAN box top down to the caption, and
                    // AdjustControlPosition pushes the lower controls down by that span. The group
                    // box height set right after this overrides the growth AdjustControlPosition
                    // gave it.
                    AdjustControlPosition(height_info);  // チェックボックスの下に情報表記領域を追加

                    // group boxに、LAN用のチェックボックス追加表示
                    groupBox.Height = (checkBox_wlan.Height + height_info + VALUE_ADD_HEIGHT);
                }
                else
                {

                    // Without band information the band controls stay hidden and iSaveFreqType
                    // stays HIDE, so saving skips band handling.
                    rdoBtn_outerior.Visible = false;
                    rdoBtn_interior.Visible = false;
                    label_noticeTitle.Visible = false;
                    label_wlanCaption.Visible = false;
                }

                Wireless_Settings.WSET_Info.LogOut.Info("info.IconView : {0}", Item.IconView);

                // 条件を設定
                bool b_is_display_tasktray = false;
                // If IsShowTaskTrayIcon leaves the flag untouched, the icon box starts unchecked.
                WirelessLanInfo.IsShowTaskTrayIcon(ref b_is_display_tasktray);
                checkBox_icon.Checked = b_is_display_tasktray;
            }
            catch
            {
                // Any exception, including one from the layout calls above, is reported as a fetch
                // failure and returns -1.
                System.Windows.Forms.MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_GetInfoFail, asm_title.Title);
                return -1;
            }

            // On success this is GetWLanFreqInfo's own result, which CreateDlgDesign requires to
            // be 0.
            return nRet;
        }

        /// <summary>
        /// ワイヤレスLAN詳細表示部品の配置
        /// </summary>
        /// <param name="nTopPosition">配置の起点</param>
        /// <returns>追加した表示領域の高さ</returns>
        private int DisplayWirelessLanComponent(int nTopPosition)
        {
            // nTop centers a check-box-high row inside a VALUE_ADD_HEIGHT band. At 96 DPI with a
            // 16-pixel box, (30 - 16) / 2 = 7 pixels separate the stacked controls.
            int nTop = (VALUE_ADD_HEIGHT - checkBox_wlan.Height) / 2;

            rdoBtn_interior.Top = nTopPosition + nTop;
            rdoBtn_outerior.Top = rdoBtn_interior.Bottom + nTop;
            label_noticeTitle.Top = rdoBtn_outerior.Bottom + nTop;
            tableLayout_wlanCaption.Top = label_noticeTitle.Bottom + nTop;

            // The height is measured from the WLAN box top, so the returned value includes the
            // check box row itself.
            return (tableLayout_wlanCaption.Bottom - checkBox_wlan.Top);
        }

        /// <summary>
        /// UI配置補正関数
        /// アイテム表示が変更された場合の処理を実施
        /// </summary>
        private void AdjustControlPosition(int nDeltaDist)
        {
            // Grows the form and the group box by nDeltaDist and moves the icon box and buttons
            // down by the same amount. It also advances checkbox_top, so the next control placed
            // starts below the added space.
            this.Height = this.Height + nDeltaDist;
            checkBox_icon.Top = checkBox_icon.Top + nDeltaDist;
            button_help.Top = button_help.Top + nDeltaDist;
            button_ok.Top = button_ok.Top + nDeltaDist;
            button_cancel.Top = button_cancel.Top + nDeltaDist;
            button_apply.Top = button_apply.Top + nDeltaDist;
            checkbox_top = checkbox_top + nDeltaDist;

            // ウィンドウの補正処理
            groupBox.Height = groupBox.Height + nDeltaDist;
        }

        /// <summary>
        /// デバイスの利用可否をチェックし
        /// デバイスの有効状態を取得
        /// イニシャル表示を決定
        /// </summary>
        private void CheckDeviceStatus()
        {
            // Presence flags are cleared first, so repeated calls, such as the one in
            // Save_and_ChangeState, do not add a bit twice.
            device_condition = 0;
            // Only the icon and wireless USB bits survive this step; WLAN, Bluetooth and HSDPA are
            // re-read below.
            current_data &= (VALUE_ICON | VALUE_WUSB);

            // WLAN device
            device_condition += VALUE_WLAN;
            // WLAN is always marked present. It counts as on only when both the BIOS-level control
            // and the connection state report on.
            if (GetWlanBiosCon() == (int)WSETAPI_SET.VALUE_ON && GetWlanConState((int)WSETAPI_SET.VALUE_ON) == (int)WSETAPI_SET.VALUE_ON)
            {
                current_data += VALUE_WLAN;
            }

            // Bluetooth
            if (GetBtDevCon() == (int)WSETAPI_RET.RETURN_VALUE_ON)
            {
                // Radio state is queried only for a device that reports itself present.
                device_condition += VALUE_BLUETOOTH;
                if (GetBtRadCon() == (int)WSETAPI_RET.RETURN_VALUE_ON)
                {
                    current_data += VALUE_BLUETOOTH;
                }
            }

            // WUSB
            if (GetWusbDevCon() == (int)WSETAPI_RET.RETURN_VALUE_ON)
            {
                // Wireless USB adds only a presence bit; its on state is not read here.
                device_condition += VALUE_WUSB;
            }

            // HSDPA
            if (GetHsdpaDevCon() == (int)WSETAPI_RET.RETURN_VALUE_ON)
            {
                device_condition += VALUE_HSDPA;
                if (GetHsdpaRadCon() == (int)WSETAPI_RET.RETURN_VALUE_ON)
                {
                    current_data += VALUE_HSDPA;
                }
            }

        }

        /// <summary>
        /// ダイアログ上の設定状態を取得し、適用ボタンの状態を更新
        /// </summary>
        private void CheckDlgStatus()
        {
            // Only the WLAN box contributes to settings_active_data, so the other boxes never
            // affect the Apply state.
            settings_active_data = 0;

            // ダイアログ上のチェック条件をキャプチャ
            if (checkBox_wlan.Checked == true)
            {
                settings_active_data += VALUE_WLAN;
            }

            // Apply is enabled only while the two values differ. For example, hardware WLAN on (1)
            // with the box unchecked (0) enables it, and re-checking the box disables it again.
            if (settings_active_data != current_data)
            {
                // 表示条件と本来の条件に差あり
                button_apply.Enabled = true;
            }
            else
            {
                // 表示条件と本来の条件に差なし
                button_apply.Enabled = false;
            }
        }

        /// <summary>
        /// OK / Applyにて条件設定＆情報保存する
        /// </summary>
        /// <returns></returns>
        private bool Save_and_ChangeState()
        {
            // 最新のステータスを取得
            CheckDeviceStatus();

            // Calling CheckDeviceStatus just before this makes current_data reflect the hardware
            // at save time, not at dialog open.
            bool b_change = false;
            int ib_freq = 0;
            // Band handling runs only when WLAN is checked and the band was read at startup;
            // iSaveFreqType stays DEV_BAND_FREQ_HIDE when the device gave no band information.
            if ((checkBox_wlan.Checked == true) && iSaveFreqType != Wireless_Settings.WSET_Info.RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_HIDE)
            {
                // 周波数情報が取得できていたら
                Wireless_Settings.WSET_Info.RET_DEV_FREQ_TYPE w_save_mode = Wireless_Settings.WSET_Info.RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_UNKNOWN; 

                // 指定された周波数の条件取得
                if (rdoBtn_interior.Checked)
                {
                    // 5GHz と 2.4GHz 両条件
                    w_save_mode = Wireless_Settings.WSET_Info.RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO;
                    // info.Band is set here so that SetWLanFreqInfo later writes the selected
                    // band. w_save_mode holds the same value for the comparison below.
                    info.Band = Wireless_Settings.WSET_Info.RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO;
                }
                else if (rdoBtn_outerior.Checked)
                {
                    // 2.4GHz 固定
                    w_save_mode = Wireless_Settings.WSET_Info.RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24;
                    info.Band = Wireless_Settings.WSET_Info.RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24;
                }
                else
                {
                    // エラーメッセージ
                    System.Windows.Forms.MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_WlanModeLack, asm_title.Title);
                    // Returning false keeps the dialog open so the user can choose a band. This is
                    // the only path that stops OK from closing the dialog.
                    return false;
                }

                // ユーザー操作がある場合のみ情報取得処理を実施（wait画面を出して、遅延させる処理を実施するため。）
                Wireless_Settings.WSET_Info.WlanInfoItem Item = new Wireless_Settings.WSET_Info.WlanInfoItem();
                int ib_current_freq = 0;

                // 無線条件の取得
                ib_freq = WirelessLanInfo.GetWLanFreqInfo(out ib_current_freq, ref Item);

                // 保存値として取得した情報が 非接続 ではないることを確認してから、アイコンの変更を可能にする
                if (ib_freq == -1)
                {
                    // エラーメッセージ
                    System.Windows.Forms.MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_SetDevFail, asm_title.Title);
                    // Read errors return true, which closes the dialog on OK without applying
                    // anything.
                    return true;    // 戻り値Trueで設定ドイアログを消して終了
                }
                else if (ib_freq == -2)
                {
                    // エラーメッセージ（本来はありえない）
                    System.Windows.Forms.MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_Set_Reboot, asm_title.Title);
                    return true;    // 戻り値Trueで設定ドイアログを消して終了
                }

                // 保存した条件と現在設定値が変更されている場合は、設定ダイアログで操作されているため
                if (w_save_mode != Item.Band)
                {
                    // The band is rewritten only if the selection differs from what the device now
                    // reports, e.g. indoor is chosen while the device reports OFDM24.
                    b_change = true;    // 情報変更のみ
                }
            }

            // タスクトレイアイコンの変更リクエスト
            bool b_change_tray = false;
            // Defaults to true. If IsShowTaskTrayIcon returns nonzero, b_change_tray stays false
            // and the icon setting is not applied.
            bool b_display_tasktray = true; // アイコンのON/OFF(GET)
            if (WirelessLanInfo.IsShowTaskTrayIcon(ref b_display_tasktray) == 0)
            {
                b_change_tray = !(checkBox_icon.Checked == b_display_tasktray); // チェックボックスと取得値が合致しないなら変更あり
            }

            // デバイスの変更もなくトレイアイコンの表示条件にも変更なければ、処理を抜ける
            if (current_data == settings_active_data
                && !b_change && !b_change_tray)
            {
                // Nothing to do: WLAN, band and icon all match, so OK closes the dialog without
                // showing the wait screen.
                return true;
            }

            // 設定中の表記選択
            rdoBtn_interior.Visible = false;
            // All interactive controls are hidden and the wait label is shown, so the user cannot
            // act while the native calls block this thread.
            rdoBtn_outerior.Visible = false;
            label_noticeTitle.Visible = false;
            label_wlanCaption.Visible = false;

            // 設定中の表記
            button_apply.Visible = false;                   // Apply
            button_cancel.Visible = false;
            button_help.Visible = false;
            button_ok.Visible = false;

            checkBox_bluetooth.Visible = false;
            checkBox_hsdpa.Visible = false;
            checkBox_icon.Visible = false;
            checkBox_wlan.Visible = false;
            checkBox_wusb.Visible = false;
            groupBox.Visible = false;
            label1.Visible = false;

            // 設定中
            label_wait.Top = (this.Height / 2) - label_wait.Height;
            // Centers the label horizontally; vertically it ends at the form's mid-height. For
            // example, a form height of 300 and a label height of 32 give Top 118.
            label_wait.Left = (this.Width / 2) - (label_wait.Width / 2);
            label_wait.Visible = true;

            // Update repaints at once, so the wait label appears before the calls below block the
            // UI thread, including the 200 ms sleep.
            this.Update();

            // デバイスの状態を変更
            if (current_data != settings_active_data)
            {
                // SetDeviceStatus receives the refreshed hardware state and switches WLAN to the
                // dialog's choice when they differ.
                SetDeviceStatus(current_data);
            }

            // ワイヤレスあった場合のみ、情報保存を実施
            if (b_change)
            {
                // The icon flag is stored together with the band so the saved info matches the
                // dialog.
                info.IconView = checkBox_icon.Checked;  // チェックボックスと保存対象が合致しないなら変更する

                ib_freq = WirelessLanInfo.SetWLanFreqInfo(info);
                if (ib_freq == -1)
                {
                    System.Windows.Forms.MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_SetDevFail, asm_title.Title);
                    // This error path still returns true, but current_data and the Apply button
                    // are left as they were.
                    return true;
                }
                else if (ib_freq == -2)
                {
                    // ドライバから再起動要求
                    System.Windows.Forms.MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_Set_Reboot, asm_title.Title);
                    return true;
                }
            }

            // タスクトレイアイコンの更新
            if (b_change_tray)
            {
                // The tray program is messaged only after the setting was stored. Showing the icon
                // passes VALUE_ICON as wParam; hiding it passes 0.
                if (WirelessLanInfo.SetTaskTrayIconShowOrNot(checkBox_icon.Checked) == 0)
                {
                    if (checkBox_icon.Checked)
                    {
                        PostMsg((int)MESSAGE_KIND.MESSAGE_KIND_TASKBAR_ICON, (WM_USER + 0x66), VALUE_ICON, 0);
                    }
                    else
                    {
                        PostMsg((int)MESSAGE_KIND.MESSAGE_KIND_TASKBAR_ICON, (WM_USER + 0x67), 0, 0);
                    }
                }
            }

            // そのほかフラグ属性初期化までを追加し、完了とする
            current_data = settings_active_data;
            // current_data now matches the dialog, so CheckDlgStatus treats the state as unchanged
            // until the user edits again.
            button_apply.Enabled = false;
            return true;
        }

        /// <summary>
        /// デバイス状態の更新関数
        /// </summary>
        /// <param name="iSetData">設定対象</param>
        private void SetDeviceStatus(int iSetData)
        {
            int iDevice = 0;
            bool b_ret = true;

            // WLAN Device control
            // ダイアログ上の条件と活性条件とでWLANの条件設定が異なる場合
            if ((iSetData & VALUE_WLAN) != (settings_active_data & VALUE_WLAN))
            {
                // The target state comes from settings_active_data. iSetData only decides whether
                // the WLAN bit differs from it.
                if ((settings_active_data & VALUE_WLAN) > 0)      // ダイアログ上のWLANビットが立っていれば、ON
                {
                    iDevice = (int)WSETAPI_SET.VALUE_ON;          // ON
                }
                else
                {
                    iDevice = (int)WSETAPI_SET.VALUE_OFF;         // OFF
                }

                // The BIOS-level control is set first. The radio is switched 200 ms later, and
                // only if that first call returned OK; either failure leads to a single message
                // box.
                if (SetWlanBiosCon(iDevice) == (int)WSETAPI_RET.RETURN_VALUE_OK)
                {
                    System.Threading.Thread.Sleep(200);     // 通知タイミングは200ms
                    if (SetWlanRadCon(iDevice) != (int)WSETAPI_RET.RETURN_VALUE_OK)
                    {
                        b_ret = false;
                    }
                }
                else
                {
                    b_ret = false;
                }
            }

            if (b_ret == false)
            {
                // エラーメッセージ
                System.Windows.Forms.MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_SetDevFail, asm_title.Title);
            }
        }

        // ワイヤレスLANチェックボックス変更
        private void checkBox_wlan_CheckedChanged(object sender, EventArgs e)
        {
            // Refreshes the Apply state first, then enables the band controls only while WLAN is
            // checked.
            CheckDlgStatus();

            if (checkBox_wlan.Checked)
            {
                rdoBtn_interior.Enabled = true;
                rdoBtn_outerior.Enabled = true;
                label_noticeTitle.Enabled = true;
                label_wlanCaption.Enabled = true;
            }
            else
            {
                rdoBtn_interior.Enabled = false;
                rdoBtn_outerior.Enabled = false;
                label_noticeTitle.Enabled = false;
                label_wlanCaption.Enabled = false;
            }
        }

        /// <summary>
        /// This and the handlers below only refresh the Apply state, and CheckDlgStatus reads the
        /// WLAN box alone.
        /// </summary>
        private void checkBox_bluetooth_CheckedChanged(object sender, EventArgs e)
        {
            CheckDlgStatus();
        }

        private void checkBox_wusb_CheckedChanged(object sender, EventArgs e)
        {
            CheckDlgStatus();
        }

        private void checkBox_hsdpa_CheckedChanged(object sender, EventArgs e)
        {
            CheckDlgStatus();
        }

        private void checkBox_icon_CheckedChanged(object sender, EventArgs e)
        {
            CheckDlgStatus();
        }

        // ヘルプ表示
        private void button_help_Click(object sender, EventArgs e)
        {
            // The help file is looked up in the same install directory used to start the tray
            // program.
            string strHelpPath = InstallDirecroty + "\\" + help_filename;
            try
            {
                // A new, unparented Control is passed as the help parent. Any failure to open the
                // help file is ignored.
                System.Windows.Forms.Help.ShowHelp(new Control(), strHelpPath);
            }
            catch
            {
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            bool b_close = false;
            // The dialog closes only when saving returns true; false means a band still has to be
            // chosen.
            b_close = Save_and_ChangeState();
            if (b_close)
            {
                this.Close();
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; the FormClosing handler still uninitializes the native
            // library.
            this.Close();
        }

        private void button_apply_Click(object sender, EventArgs e)
        {
            // The result is ignored, so the dialog stays open even after an error message.
            Save_and_ChangeState();
        }

        /// <summary>
        /// 終了要求メッセージの受信
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // On this user message the dialog closes. The message is still passed on to base
            // processing.
            if (m.Msg == (WM_USER + 0x65))
            {
                this.Close();
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// WLANデバイス状態の確認
        /// </summary>
        /// <returns>0:起動可能 -1:起動不可</returns>
        private int WlanDevStateCheck()
        {
            int nState = 0;
            bool b_cancel = false;

            // Loops while GetDeviceState returns 0, which is treated as a disabled device. OK
            // retries the check; Cancel gives up with -1.
            while (true)
            {
                nState = WirelessLanInfo.GetDeviceState();
                if (nState != 0)
                {
                    break;
                }

                // デバイスが無効の場合は、再確認またはキャンセル
                if (System.Windows.Forms.MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_DeviceDisabled, asm_title.Title, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    nState = -1;
                    b_cancel = true;
                    break;
                }
            }

            if (!b_cancel)
            {
                // 1 is the only accepted state and becomes 0. -2 requests a restart, and any other
                // value is a fetch failure; every failure returns -1.
                if (nState == 1)
                {
                    nState = 0;
                }
                else if (nState == -2)
                {
                    System.Windows.Forms.MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_Get_Reboot, asm_title.Title);
                    nState = -1;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_GetInfoFail, asm_title.Title);
                    nState = -1;
                }
            }

            Wireless_Settings.WSET_Info.LogOut.Info("debug {0}.", nState);
            return nState;
        }

        // ダイアログ終了時
        private void Wireless_Settings_DIALOG_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases what InitializeWLAN in the constructor set up, before the frequency info
            // update runs.
            UnInitializeWLAN();
            WirelessLanInfo.UpdateFreqInfo();
        }

        // 画面解像度(DPI)に合わせて寸法を補正する
        private void FormParts_DispSizeSet()
        {
            try
            {
                // Reads this form's DPI once. Every size below is multiplied by dpi / 96, so at 96
                // DPI nothing changes.
                Graphics g = this.CreateGraphics();
                float dpix = g.DpiX;
                float dpiy = g.DpiY;
                g.Dispose();

                // The fields are scaled in place, so this method must not run twice.
                checkbox_top = (int)(checkbox_top * dpiy / 96);

                VALUE_ADD_HEIGHT = (int)(VALUE_ADD_HEIGHT * dpiy / 96);     // 30

                VALUE_ADD_HEIGH_MARGIN = (int)(VALUE_ADD_HEIGH_MARGIN * dpiy / 96);     //15 

                // Integer casts truncate: a margin of 7 at 120 DPI gives 7 * 120 / 96 = 8.75,
                // which is stored as 8.
                VALUE_ADD_BOTTON_WIDTH_MARGIN = (int)(VALUE_ADD_BOTTON_WIDTH_MARGIN * dpiy / 96);           // 7

                // ダイアログ
                this.Size = new Size((int)(this.Width * dpix / 96), (int)(this.Height * dpiy / 96));

                // ボタン
                button_help.Size = new Size((int)(VALUE_BTN_WIDTH * dpix / 96), (int)(VALUE_BTN_HEIGHT * dpiy / 96));
                // All four buttons get the same scaled size: 106 x 34 at 96 DPI, or 159 x 51 at
                // 144 DPI.
                button_ok.Size = new Size((int)(VALUE_BTN_WIDTH * dpix / 96), (int)(VALUE_BTN_HEIGHT * dpiy / 96));
                button_cancel.Size = new Size((int)(VALUE_BTN_WIDTH * dpix / 96), (int)(VALUE_BTN_HEIGHT * dpiy / 96));
                button_apply.Size = new Size((int)(VALUE_BTN_WIDTH * dpix / 96), (int)(VALUE_BTN_HEIGHT * dpiy / 96));

                // チェックボックス
                checkBox_wlan.Size = new Size((int)(checkBox_wlan.Width * dpix / 96), (int)(checkBox_wlan.Height * dpiy / 96));
                checkBox_bluetooth.Size = new Size((int)(checkBox_bluetooth.Width * dpix / 96), (int)(checkBox_bluetooth.Height * dpiy / 96));
                checkBox_wusb.Size = new Size((int)(checkBox_wusb.Width * dpix / 96), (int)(checkBox_wusb.Height * dpiy / 96));
                checkBox_hsdpa.Size = new Size((int)(checkBox_hsdpa.Width * dpix / 96), (int)(checkBox_hsdpa.Height * dpiy / 96));
                checkBox_icon.Size = new Size((int)(checkBox_icon.Width * dpix / 96), (int)(checkBox_icon.Height * dpiy / 96));

                tableLayoutPanel1.Size = new Size((int)(tableLayoutPanel1.Width * dpix / 96), (int)(tableLayoutPanel1.Height * dpiy / 96));
                groupBox.Size = new Size((int)(groupBox.Width * dpix / 96), (int)(groupBox.Height * dpiy / 96));

                // 動的制御対象のgroup boxは一旦、ダイアログ配置前に寸法を補正する
                label_wait.Size = new Size((int)(label_wait.Width * dpix / 96), (int)(label_wait.Height * dpiy / 96));
                // The band controls and wait label are scaled now, while still hidden, so the
                // later layout math uses their final heights.
                label_noticeTitle.Size = new Size((int)(label_noticeTitle.Width * dpix / 96), (int)(label_noticeTitle.Height * dpiy / 96));
                tableLayout_wlanCaption.Size = new Size((int)(tableLayout_wlanCaption.Width * dpix / 96), (int)(tableLayout_wlanCaption.Height * dpiy / 96));
                rdoBtn_interior.Size = new Size((int)(rdoBtn_interior.Width * dpix / 96), (int)(rdoBtn_interior.Height * dpiy / 96));
                rdoBtn_outerior.Size = new Size((int)(rdoBtn_outerior.Width * dpix / 96), (int)(rdoBtn_outerior.Height * dpiy / 96));
            }
            catch
            {
                // Rethrows the exception unchanged; the constructor's catch then uninitializes the
                // library.
                throw;
            }
        }
    }
}
