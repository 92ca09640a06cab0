/*
 * Shows a dialog that lets the user choose the wireless LAN frequency band with two radio buttons
 * and writes that choice to the device through WirelessLanInfo. The constructor runs
 * CreateDlgDesign, which scales sizes for DPI, hides the checkboxes, wait label and notice
 * controls, and reads the current band through CheckTheTypeOfWireless. That read pre-checks the
 * matching radio button and records it in iSaveFreqType; the form then stacks the group and
 * buttons below the caption and centres itself. OK calls Save_and_ChangeState, which reads the
 * device again, writes a band only when the selection differs, and closes the form unless no radio
 * button is checked. Bit flags in current_data and settings_active_data drive the native
 * WSET_DEV.dll switch calls in CheckDeviceStatus and SetDeviceStatus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using System.Reflection;
using System.ServiceProcess;
using Wireless_Settings;
using Wireless_Settings.WSET_Info;
using Wireless_Settings.INTERFACE;


namespace Wireless_Settings_DIALOG2
{
    public partial class SettingDialog_NB_XP : Form
    {
        /// <summary>
        /// Base for private window messages; WM_USER + 101 is both posted to the tray icon by
        /// SetDeviceStatus and treated as a close request in WndProc.
        /// </summary>
        private const int WM_USER = 0x0400;

        /// <summary>
        /// One bit per function, combined into current_data and settings_active_data; VALUE_ICON
        /// sits at bit 10, well apart from the four device bits.
        /// </summary>
        private const int VALUE_WLAN = 0x0001;
        private const int VALUE_BLUETOOTH = 0x0002;
        private const int VALUE_WUSB = 0x0004;
        private const int VALUE_HSDPA = 0x0008;
        private const int VALUE_ICON = 0x0400;
        /// <summary>
        /// These three are not const because FormParts_DispSizeSet multiplies them by the vertical
        /// DPI factor before any layout uses them, e.g. 30 becomes (int)(30 * 1.25) = 37 at 120
        /// dpi.
        /// </summary>
        private int VALUE_ADD_HEIGHT = 30;
        private int VALUE_ADD_HEIGH_MARGIN = 15;
        private int VALUE_ADD_BOTTON_WIDTH_MARGIN = 7;
        /// <summary>
        /// Button size at 96 dpi; FormParts_DispSizeSet builds the button sizes from these instead
        /// of the designer's 91x23.
        /// </summary>
        private const int VALUE_BTN_WIDTH = 106;
        private const int VALUE_BTN_HEIGHT = 34;
        private const string NECWSETProductName = "NECWSET";
        /// <summary>
        /// Folder under Program Files that holds the help file and the tray program; both paths are
        /// built by appending a file name to it.
        /// </summary>
        private string InstallDirecroty = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + "\\" + NECWSETProductName;
        private const string help_filename = "NECWSET.chm";
        private const string taskbar_icon_filename = "WSET_TB.exe";
        /// <summary>
        /// Every DllImport below loads this library by name, so a call fails at the first use if it
        /// cannot be found.
        /// </summary>
        private const string strDllPath = "WSET_DEV.dll";
 
        /// <summary>
        /// current_data holds flags for the state read from the devices, settings_active_data the
        /// flags chosen in the dialog; Apply is enabled only while they differ.
        /// </summary>
        private int current_data;
        private int settings_active_data;
        /// <summary>
        /// Flags for the devices found present, filled by CheckDeviceStatus.
        /// </summary>
        private int device_condition;
        /// <summary>
        /// Starts at 77, is scaled by DPI, then CreateDlgDesign replaces it with the group box top.
        /// </summary>
        private int checkbox_top = 77;
        /// <summary>
        /// This stays DEV_BAND_FREQ_HIDE unless the device reports WSET_FREQ_AREA at open.
        /// </summary>
        private RET_DEV_FREQ_TYPE iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_HIDE;
        /// <summary>
        /// Its Title is the caption of every message box, so it is read before CreateDlgDesign can
        /// show one.
        /// </summary>
        private AssemblyTitleAttribute asm_title;

        /// <summary>
        /// Set only in SetDeviceStatus, when GetBtVender returns the first vendor value.
        /// </summary>
        private string BtMngProcessName;
        private string BtMngPath;

        //共通情報格納
        private WlanInfoItem info;

        /// <summary>
        /// Each native call returns an int status that is compared with the enums below or with
        /// those from Wireless_Settings.INTERFACE.
        /// </summary>
        [DllImport(strDllPath, EntryPoint = "GetWlanConState")]
        private static extern int GetWlanConState(int iKey);
        [DllImport(strDllPath, EntryPoint = "SetWlanRadCon")]
        private static extern int SetWlanRadCon(int iStatus);
        [DllImport(strDllPath, EntryPoint = "GetBtDevCon")]
        private static extern int GetBtDevCon();
        [DllImport(strDllPath, EntryPoint = "GetBtRadCon")]
        private static extern int GetBtRadCon();
        [DllImport(strDllPath, EntryPoint = "GetBtVender")]
        private static extern int GetBtVender();
        [DllImport(strDllPath, EntryPoint = "SetBtRadCon")]
        private static extern int SetBtRadCon(int iStatus);
        [DllImport(strDllPath, EntryPoint = "GetWusbDevCon")]
        private static extern int GetWusbDevCon();
        [DllImport(strDllPath, EntryPoint = "SetWusbRadCon")]
        private static extern int SetWusbRadCon(int iStatus);
        [DllImport(strDllPath, EntryPoint = "GetHsdpaDevCon")]
        private static extern int GetHsdpaDevCon();
        [DllImport(strDllPath, EntryPoint = "GetHsdpaRadCon")]
        private static extern int GetHsdpaRadCon();
        [DllImport(strDllPath, EntryPoint = "SetHsdpaRadCon")]
        private static extern int SetHsdpaRadCon(int iStatus);
        /// <summary>
        /// SetDeviceStatus passes a MESSAGE_KIND value, not a window handle, as the destination
        /// argument.
        /// </summary>
        [DllImport(strDllPath, EntryPoint = "PostMsg")]
        private static extern int PostMsg(int iDestWnd, int iMsg, int iWParam, int iLParam);

        /// <summary>
        /// Destination selectors for PostMsg.
        /// </summary>
        private enum MESSAGE_KIND : int
        {
            MESSAGE_KIND_TASKBAR_ICON = 1,
            MESSAGE_KIND_SETTING_DIALOG = 2,
        }

        /// <summary>
        /// Values returned by GetBtVender; only BT_VENDER_TOSHIBA makes SetDeviceStatus start the
        /// manager process first.
        /// </summary>
        private enum WSETAPI_BLUETOOTH : int
        {
            BT_VENDER_TOSHIBA = 0,
            BT_VENDER_BROADCOM = 1,
            BT_VENDER_BROADCOM_NEW = 2,
        }

        /// <summary>
        /// Result codes of the native calls; a Set call counts as successful only when it returns
        /// RETURN_VALUE_OK.
        /// </summary>
        private enum WSETAPI_RET : int
        {
            RETURN_VALUE_OFF = 0,
            RETURN_VALUE_ON = 1,
            RETURN_VALUE_FAULT = 2,
            RETURN_VALUE_OK = 3,
        }

        /// <summary>
        /// Argument values for the Set*RadCon calls.
        /// </summary>
        private enum WSETAPI_SET : int
        {
            VALUE_OFF = 0,
            VALUE_ON = 1,
        }

        /// <summary>
        /// Any exception during setup, including the one CreateDlgDesign throws when band
        /// information cannot be read, reaches the caller as a bare Exception with no inner
        /// exception.
        /// </summary>
        public SettingDialog_NB_XP()
        {
            try
            {
                current_data = 0;
                settings_active_data = 0;
                asm_title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
                
                InitializeComponent();
                // The designer wires only FormClosing, so the button and checkbox handlers are
                // attached here, after InitializeComponent has created the controls.
                checkBox_wlan.CheckedChanged += new EventHandler(checkBox_wlan_CheckedChanged);
                checkBox_bluetooth.CheckedChanged += new EventHandler(checkBox_bluetooth_CheckedChanged);
                checkBox_wusb.CheckedChanged += new EventHandler(checkBox_wusb_CheckedChanged);
                checkBox_hsdpa.CheckedChanged += new EventHandler(checkBox_hsdpa_CheckedChanged);
                button_help.Click += new EventHandler(button_help_Click);
                button_ok.Click += new EventHandler(button_ok_Click);
                button_cancel.Click += new EventHandler(button_cancel_Click);
                button_apply.Click += new EventHandler(button_apply_Click);

                // Must run after InitializeComponent because it resizes and moves the designer's
                // controls; it may throw and abort construction.
                CreateDlgDesign();
                this.button_apply.Enabled = false;
            }
            catch
            {
                throw new System.Exception();
            }
        }

        /// <summary>
        /// Returns false when the driver is reported as not installed, when the user cancels the
        /// switch prompt, or when the tray program cannot be started, and true once the switch
        /// reads on and the tray program has been launched.
        /// </summary>
        private bool CheckStartCondition()
        {
            bool bRet = true;

            // Polls the radio switch; each OK on the prompt re-reads it, so the loop ends only
            // when the switch reports on or the user cancels.
            while (GetWlanConState((int)WLAN_CONSTATE_FUNC_NO.STR_WRADF) != (int)STR_WRADF.WLAN_WRADF_ON)
            {
                if (GetWlanConState((int)WLAN_CONSTATE_FUNC_NO.STR_NOT_SUPPORT) == (int)STR_NOT_SUPPORT.DRIVER_NOTINSTALL)
                {
                    MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_cau_sw_err, asm_title.Title);
                    return false;
                }
                else
                {
                    if (MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_cau_sw_off, asm_title.Title, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }

            try
            {
                string strTaskBarPath = InstallDirecroty + "\\" + taskbar_icon_filename;
                // The using block releases only the Process object; the launched program keeps
                // running.
                using (Process myprocess = Process.Start(strTaskBarPath)) { }
            }
            catch
            {
                return false;
            }
            return bRet;
        }

        /// <summary>
        /// FormParts_DispSizeSet must come first so the VALUE_ADD_* margins are already scaled when
        /// the positions below are computed.
        /// </summary>
        private void CreateDlgDesign()
        {
            //フォームサイズ可変
            FormParts_DispSizeSet();

            // NB XP Specific
            button_apply.Visible = false;
            this.checkBox_wlan.Visible = false;
            this.checkBox_bluetooth.Visible = false;
            this.checkBox_wusb.Visible = false;
            this.checkBox_hsdpa.Visible = false;
            this.label_wait.Visible = false;
            this.rdoBtn_interior.Visible = false;
            this.rdoBtn_outerior.Visible = false;
            this.label_noticeTitle.Visible = false;
            tableLayout_wlanCaption.Visible = false;
            this.checkBox_icon.Visible = false;

            // NB XP Specific
            this.tableLayoutPanel1.Top = VALUE_ADD_HEIGHT; // Dialog Specific
            // With designer sizes at 96 dpi: the panel spans 30 to 59 and the checkbox is 16 high,
            // so the group box top is 59 + 30 - 16 = 73.
            this.groupBox.Top = tableLayoutPanel1.Bottom + VALUE_ADD_HEIGHT - checkBox_wlan.Height;
            this.groupBox.Height = VALUE_ADD_HEIGHT;
            this.checkbox_top = groupBox.Top;

            //ワイヤレスNW機能のチェック付近のコントロールを作成
            int nWlanComponentHeight;
            // Any nonzero result makes CreateDlgDesign throw, which aborts the constructor; the
            // known error codes have already shown a message box by then.
            if (CheckTheTypeOfWireless() == 0)
            {
                rdoBtn_interior.Visible = true;
                rdoBtn_outerior.Visible = true;
                nWlanComponentHeight = 0;
                nWlanComponentHeight = DisplayWirelessLanComponent(this.groupBox.Top);
                // The group box encloses the radio span plus 40 pixels of padding, e.g. 39 + 30 +
                // 10 = 79 at 96 dpi.
                groupBox.Height = nWlanComponentHeight + VALUE_ADD_HEIGHT + 10;

            }
            else
            {
                // 処理不能
                throw new System.Exception();
            }

            // Buttons are right-aligned to the group box edge and laid out right to left: Cancel,
            // OK, Help, separated by the scaled margin; Apply stays hidden and only gets its Top.
            this.button_cancel.Left = this.groupBox.Right - this.button_cancel.Width;
            this.button_ok.Left = this.button_cancel.Left - this.button_ok.Width - VALUE_ADD_BOTTON_WIDTH_MARGIN;
            this.button_help.Left = this.button_ok.Left - this.button_help.Width - VALUE_ADD_BOTTON_WIDTH_MARGIN;

            this.button_help.Top = this.groupBox.Bottom + VALUE_ADD_HEIGH_MARGIN;
            this.button_ok.Top = this.groupBox.Bottom + VALUE_ADD_HEIGH_MARGIN;
            this.button_cancel.Top = this.groupBox.Bottom + VALUE_ADD_HEIGH_MARGIN;
            this.button_apply.Top = this.groupBox.Bottom + VALUE_ADD_HEIGH_MARGIN;

            this.AcceptButton = button_help;

            //縦サイズ調整
            int nSub = this.Height - this.ClientSize.Height;
            // nSub is the height of the frame and caption, so the client area ends one margin
            // below the buttons.
            this.Height = nSub + this.button_help.Bottom + VALUE_ADD_HEIGH_MARGIN;

            // current_data is still 0 from the constructor on this path, so the hidden WLAN
            // checkbox stays unchecked.
            if ((this.current_data & VALUE_WLAN) > 0)
            {
                this.checkBox_wlan.Checked = true;
            }

            this.ActiveControl = button_ok;    // フォーカスはOKボタンに
            this.AcceptButton = button_ok;     // EnterキーはOKと同じ動作に

            //表示位置 XP
            this.Top = ((Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
            this.Left = ((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2);
        }

        //ワイヤレスNWがどの規格かを調べる
        private int CheckTheTypeOfWireless()
        {
  			// Returns the status from GetWLanFreqInfo on success and WSET_ERR_NOTIMPLEMENTED after
  			// a read failure, a reboot request or an exception; the no-LAN case returns ret, which
  			// is also WSET_ERR_NOTIMPLEMENTED there.
  			int ret = 0 ;
            int region;

            try
            {
                WlanInfoItem item;item = new WlanInfoItem();

                // region reports which kind of answer the device gave; only WSET_FREQ_AREA leads
                // to a radio button being set.
                ret = WirelessLanInfo.GetWLanFreqInfo(out region, ref item);

                if (ret == (int)WSET_RET_TBL.WSET_ERR_NOTIMPLEMENTED)
                {
                    if (region == (int)WSET_RET_TBL.WSET_NOLAN)
                    {
                        MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_NoSupport, asm_title.Title);
                        return (int)ret;
                    }
                    else
                    {
                        MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_GetInfoFail, asm_title.Title);
                        return (int)WSET_RET_TBL.WSET_ERR_NOTIMPLEMENTED;
                    }
                }

                // A reboot request is mapped to the failure code so that CreateDlgDesign stops
                // construction.
                if (ret ==(int) WSET_RET_TBL.WSET_LAN_REBOOT_REQUEST)
                {
                    MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_Get_Reboot, asm_title.Title);
                    return (int)WSET_RET_TBL.WSET_ERR_NOTIMPLEMENTED;
                }

                // Both radio buttons are cleared first, so a band that is neither AUTO nor OFDM24
                // leaves nothing checked.
                this.rdoBtn_outerior.Checked = false;
                this.rdoBtn_interior.Checked = false;

                int pRegion;
                pRegion = (int)(region);

                // Set displayed data
                if (pRegion == (int)(WSET_RET_TBL.WSET_FREQ_AREA))
                {
                    //初期化
                    iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_UNKNOWN;

                    // Set WLAN Region data (2.4GHz or 5.0GHz 屋内モード|屋外モード)
                    if (item.Band == RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO)
                    {
                        // AUTO maps to the interior button and OFDM24 to the outerior button; any
                        // other band leaves iSaveFreqType at UNKNOWN, which is not HIDE, so saving
                        // then requires a manual choice.
                        this.rdoBtn_interior.Checked = true;
                        iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO;
                    }
                    else if (item.Band == RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24)
                    {
                        this.rdoBtn_outerior.Checked = true;
                        iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24;
                    }
                }
            }
            catch
            {
                // Any exception during the read ends in the same message and code as a failed
                // read.
                MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_GetInfoFail, asm_title.Title);
                return (int)WSET_RET_TBL.WSET_ERR_NOTIMPLEMENTED;
            }
            return ret;
        }


        //ワイヤレスNW機能のチェック付近のコントロールを作成
        private int DisplayWirelessLanComponent(int nTopPosition)
        {
            int nHeight = VALUE_ADD_HEIGHT;

            // Trace at 96 dpi with 16-pixel controls: the interior top is groupTop + 30 - 8 =
            // groupTop + 22 and the gap is (30 - 16) / 2 = 7, so the returned span is 16 + 7 + 16
            // = 39.
            nHeight = VALUE_ADD_HEIGHT - checkBox_wlan.Height / 2;

            rdoBtn_interior.Top = nTopPosition + nHeight;

            nHeight = (VALUE_ADD_HEIGHT - checkBox_wlan.Height) / 2;
            rdoBtn_outerior.Top = rdoBtn_interior.Bottom + nHeight;


            return (rdoBtn_outerior.Bottom - rdoBtn_interior.Top);
        }

        // State変更時にコントロールの中身と位置を調整
        private void AdjustControlPosition(int nDeltaDist)
        {
            // Shifts the form height, buttons, group box height and checkbox_top by the same delta
            // so the spacing between them is kept; a negative delta shrinks the form.
            this.Height += nDeltaDist;
            button_help.Top += nDeltaDist;
            button_ok.Top += nDeltaDist;
            button_cancel.Top += nDeltaDist;
            button_apply.Top += nDeltaDist;
            checkbox_top += nDeltaDist;
            groupBox.Height += nDeltaDist;
        }

        //デバイス状態格納
        private void CheckDeviceStatus()
        {
            device_condition = 0;
            // Keeps only the WUSB and ICON bits (mask 0x0404), e.g. 0x040F becomes 0x0404; the
            // other bits are rebuilt from fresh reads below.
            current_data &= VALUE_WUSB + VALUE_ICON;
            // Adds VALUE_WLAN's bit to device_condition with no presence check.
            device_condition++;
            if (GetWlanConState((int)WLAN_CONSTATE_FUNC_NO.STR_NOT_SUPPORT) == (int)STR_WRADF.WLAN_WRADF_ON)
            {
                current_data += VALUE_WLAN;
            }

            if (GetBtDevCon() == (int)BlueToothDevice.WLAN_DEV_BT)
            {
                device_condition += VALUE_BLUETOOTH;
                if (GetBtRadCon() == (int)BlueToothSwitch.WLAN_BT_STATE_RADCON_OFF)
                {
                    current_data += VALUE_BLUETOOTH;
                }
            }

            // For WUSB only presence is recorded; its current_data bit is the one kept by the mask
            // above.
            if (GetWusbDevCon() == (int)WirelessUsbDevice.WLAN_DEV_WUSB)
            {
                device_condition += VALUE_WUSB;

            }

            if (GetHsdpaDevCon() == (int)STR_MSD.WLAN_DEV_WAN)
            {
                device_condition += VALUE_HSDPA;
                if (GetHsdpaRadCon() == (int)STR_WANN.WLAN_WAN_STATE_ON)
                {
                    current_data += VALUE_HSDPA;
                }
            }
        }

        //更新データに基づきダイアログを更新
        private void CheckDlgStatus()
        {
            // Only the WLAN checkbox feeds settings_active_data, so the other checkbox handlers
            // just repeat the comparison, e.g. current_data 0 and WLAN checked gives 1 != 0 and
            // Apply becomes enabled.
            settings_active_data = 0;
            if (checkBox_wlan.Checked)
            {
                settings_active_data += VALUE_WLAN;
            }


            if (settings_active_data != current_data)
            {
                this.button_apply.Enabled = true;
            }
            else
            {
                this.button_apply.Enabled = false;
            }
        }

        //データの保存、デバイスへの設定を実施   
        private bool Save_and_ChangeState()
        {
            // Returns false only when neither radio button is checked, which keeps the dialog open
            // on OK; device errors still return true after their message, so the dialog closes.
            bool bFreqSet = false; //2.4G帯域設定の要否判定
            int nRet = 0;

            // DEV_BAND_FREQ_HIDE means the device did not report WSET_FREQ_AREA at open. In that case no band
            // is written, and the method returns true without the wait notice.
            if (iSaveFreqType != RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_HIDE)
            {
                RET_DEV_FREQ_TYPE pRadio = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_UNKNOWN;

                // Get Set value
                if (this.rdoBtn_interior.Checked)
                {
                    pRadio = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO;
                    // info receives the chosen band and later the tray-icon setting; it is the
                    // record SetWLanFreqInfo writes.
                    info.Band = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO;
                }
                else if (this.rdoBtn_outerior.Checked)
                {
                    pRadio = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24;
                    info.Band = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24;
                }
                else
                {
                    // 条件不足
                    MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_WlanModeLack, asm_title.Title);
                    return false;
                }

                // The device is read again here, and this fresh band, not the one read at open,
                // decides whether anything is written.
                WlanInfoItem item = new WlanInfoItem();

                int pRegion = 0;
                nRet = WirelessLanInfo.GetWLanFreqInfo(out pRegion,ref item);

                if (nRet == (int)WSET_RET_TBL.WSET_ERR_NOTIMPLEMENTED)
                {
                    // デバイス情報取得失敗
                    MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_SetDevFail, asm_title.Title);
                    // A read failure still returns true, so OK closes the dialog after the
                    // message.
                    return true;
                }

                if (nRet == (int)WSET_RET_TBL.WSET_LAN_REBOOT_REQUEST)
                {
                    MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_Set_Reboot, asm_title.Title);
                    return true;
                }

                // The record written keeps the tray-icon choice just read.
                info.IconView = item.IconView;

                // When the device already has the selected band, nothing is written and the method
                // returns true below.
                if (pRadio != item.Band)
                {
                    bFreqSet = true;
                }
            }
            
            // 設定中です。しばらくお次下さいのウィンドウ表示
            if (bFreqSet == false) return true;

            // Every other control is hidden and the wait label is shown, and Update repaints at
            // once, because SetWLanFreqInfo runs on the UI thread and no messages are pumped until
            // it returns.
            rdoBtn_interior.Visible = false;
            rdoBtn_outerior.Visible = false;
            label_noticeTitle.Visible = false;
            tableLayout_wlanCaption.Visible = false;

            button_apply.Visible = false;
            button_cancel.Visible = false;
            button_help.Visible = false;
            button_ok.Visible = false;
            checkBox_bluetooth.Visible = false;
            checkBox_hsdpa.Visible = false;
            checkBox_icon.Visible = false;
            checkBox_wlan.Visible = false;
            checkBox_wusb.Visible = false;
            label1.Visible = false;

            groupBox.Visible = false;
            // The label is centred on the outer form size, e.g. a 400x300 form and a 150x32 label
            // give top 118 and left 125.
            label_wait.Top = this.Height / 2 - label_wait.Height;
            label_wait.Left = this.Width / 2 - label_wait.Width / 2;

            label_wait.Visible = true;
            this.Update();

            if (bFreqSet)
            {
                nRet = WirelessLanInfo.SetWLanFreqInfo(info);
                if (nRet == (int)WSET_RET_TBL.WSET_ERR_NOTIMPLEMENTED)
                {
                    // デバイス情報取得失敗
                    MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_SetDevFail, asm_title.Title);
                    return true;
                }

                if (nRet == (int)WSET_RET_TBL.WSET_LAN_REBOOT_REQUEST)
                {
                    MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_Set_Reboot, asm_title.Title);
                    return true;
                }
            }

            // After a write the stored state matches the selection, so Apply is disabled again.
            current_data = settings_active_data;
            this.button_apply.Enabled = false;

            return true;
        }

        //デバイスチェックを行いデバイスの設定実施
        private void SetDeviceStatus(int iSetData)
        {
            // iSetData is the previous flag set; each bit that differs from settings_active_data
            // calls the matching Set*RadCon with ON or OFF from settings_active_data, e.g.
            // iSetData 0x0001 and settings 0x0000 switch WLAN off. Failures clear bIfErr and are
            // reported once at the end.
            int value = 0;
            bool bIfErr = true;
            bool bIconUpdate = false;

            if ((iSetData & VALUE_WLAN) != (settings_active_data & VALUE_WLAN))
            {
                if ((settings_active_data & VALUE_WLAN) > 0)
                {
                    value = (int)(WSETAPI_SET.VALUE_ON);
                }
                else
                {
                    value = (int)(WSETAPI_SET.VALUE_OFF);
                }

                if (SetWlanRadCon(value) != (int)(WSETAPI_RET.RETURN_VALUE_OK))
                {
                    bIfErr = false;
                }
            }

            if ((iSetData & VALUE_BLUETOOTH) != (settings_active_data & VALUE_BLUETOOTH))
            {
				bool bRunning;
				bRunning = true;
                // For this vendor the manager process must be running first; the loop tries to
                // start it until a process with that name appears or the user cancels.
                int nVender = GetBtVender();
                if (nVender == (int)WSETAPI_BLUETOOTH.BT_VENDER_TOSHIBA)
                {
                    BtMngProcessName = "TosBtMng";
                    BtMngPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + "\\Toshiba\\Bluetooth Toshiba Stack\\" + BtMngProcessName + ".exe";
                    Process[] proceses = Process.GetProcessesByName(BtMngProcessName);

                    while (proceses.Length == 0)
                    {
                        try
                        {
                            // A null result and an exception get the same prompt; OK retries the
                            // launch, Cancel skips the Bluetooth change.
                            Process myprocess = Process.Start(BtMngPath);
                            if (myprocess == null)
                            {
                                if (MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_BtMngStartFail, asm_title.Title, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                {
                                    bRunning = false;
                                    break;
                                }
                            }

                        }
                        catch
                        {

                            if (MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_BtMngStartFail, asm_title.Title, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            {
                                bRunning = false;
                                break;
                            }
                        }
                        // The process list is read again after each attempt, and this result
                        // controls the loop.
                        proceses = Process.GetProcessesByName(BtMngProcessName);


                    }
                }

                if (bRunning)
                {
                    if ((settings_active_data & VALUE_BLUETOOTH) > 0)
                    {
                        value = (int)(WSETAPI_SET.VALUE_ON);
                    }
                    else
                    {
                        value = (int)(WSETAPI_SET.VALUE_OFF);
                    }

                    // Retries every 500 ms; the count rises after each failure and the loop breaks
                    // once it exceeds 10, i.e. after 11 failed calls and about 5.5 s.
                    int nCount;
                    nCount = 0;
                    while (SetBtRadCon(value) != (int)(WSETAPI_RET.RETURN_VALUE_OK))
                    {
                        System.Threading.Thread.Sleep(500);
                        nCount++;
                        if (nCount > 10)
                        {
                            bIfErr = false;
                            break;
                        }
                    }

                }
            }


            if ((iSetData & VALUE_WUSB) != (settings_active_data & VALUE_WUSB))
            {
                // A WUSB change also requires the tray icon to be refreshed.
                bIconUpdate = true;
                if ((settings_active_data & VALUE_WUSB) > 0)
                {
                    value = (int)(WSETAPI_SET.VALUE_ON);
                }
                else
                {
                    value = (int)(WSETAPI_SET.VALUE_OFF);
                }

                if (SetWusbRadCon(value) != (int)(WSETAPI_RET.RETURN_VALUE_OK))
                {
                    bIfErr = false;
                }
            }

            if ((iSetData & VALUE_HSDPA) != (settings_active_data & VALUE_HSDPA))
            {
                if ((settings_active_data & VALUE_HSDPA) > 0)
                {
                    value = (int)(WSETAPI_SET.VALUE_ON);
                }
                else
                {
                    value = (int)(WSETAPI_SET.VALUE_OFF);
                }

                if (SetHsdpaRadCon(value) != (int)(WSETAPI_RET.RETURN_VALUE_OK))
                {
                    bIfErr = false;
                }
            }

            if ((iSetData & VALUE_ICON) != (settings_active_data & VALUE_ICON))
            {
                bIconUpdate = true;
            }

            //タスクトレイアイコンの表示を更新
            if (bIconUpdate)
            {
                try
                {
                    // wParam carries VALUE_ICON when the icon should be shown and 0 otherwise;
                    // exceptions from the native call are swallowed so an icon failure does not
                    // stop the error report below.
                    value = 0;

                    if ((settings_active_data & VALUE_ICON) > 0)
                    {
                        value += VALUE_ICON;
                    }

                    PostMsg(((int)(MESSAGE_KIND.MESSAGE_KIND_TASKBAR_ICON)), (WM_USER + 101), value, 0);
                }
                catch
                {
                }
            }

            if (!bIfErr)
            {
                MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_SetDevFail, asm_title.Title);
            }
        }

        //チェックボタンがクリックされたときにダイアログを更新
        private void checkBox_wlan_CheckedChanged(object sender, EventArgs e)
        {
            // Each checkbox handler only re-runs the comparison that enables or disables Apply.
            CheckDlgStatus();
        }
        //チェックボタンがクリックされたときにダイアログを更新
        private void checkBox_bluetooth_CheckedChanged(object sender, EventArgs e)
        {
            CheckDlgStatus();
        }
        //チェックボタンがクリックされたときにダイアログを更新
        private void checkBox_wusb_CheckedChanged(object sender, EventArgs e)
        {
            CheckDlgStatus();
        }
        //チェックボタンがクリックされたときにダイアログを更新
        private void checkBox_hsdpa_CheckedChanged(object sender, EventArgs e)
        {
            CheckDlgStatus();
        }
        //チェックボタンがクリックされたときにダイアログを更新
        private void checkBox_icon_CheckedChanged(object sender, EventArgs e)
        {
            CheckDlgStatus();
        }

        //ヘルプボタンを押された時の処理
        private void button_help_Click(object sender, EventArgs e)
        {
            // Opens the compiled help file from the install folder through a new unparented
            // Control; any exception is ignored, so a missing file shows nothing.
            string strHelpPath = InstallDirecroty + "\\" + help_filename;

            try
            {
                Help.ShowHelp(new Control(), strHelpPath);
            }
            catch
            {
            }
        }

        //OKボタンを押された時の処理
        private void button_ok_Click(object sender, EventArgs e)
        {
            bool bRet = false;

            // The form closes only when saving reports true, i.e. unless no radio button was
            // chosen.
            bRet = Save_and_ChangeState();
            if (bRet)
            {
                this.Close();
            }
        }

        //Cancelボタンを押された時の処理
        private void button_cancel_Click(object sender, EventArgs e)
        {
            // キャンセル処理（ダイアログを閉じる）
            this.Close();
        }

        //Applyボタンを押された時の処理
        private void button_apply_Click(object sender, EventArgs e)
        {
            // The result is ignored; Apply never closes the form.
            Save_and_ChangeState();
        }

        //タスクトレイから送られたダイアログを終了させるメッセージを受けた時の処理
        protected override void WndProc(ref Message m)
        {
            // The close message posted by the tray icon closes the form, and base.WndProc still
            // runs for every message, this one included.
            switch (m.Msg)
            {
                case (WM_USER + 101):
                    this.Close();
                    break;
            }

            base.WndProc(ref m);
        }

        // NB XP Specific
        private void Wireless_Settings_DIALOG_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Reads the frequency information once more into locals that are then discarded;
            // e.Cancel is not touched, so closing always goes ahead.
            int nRet = 0;
            WlanInfoItem item;item = new WlanInfoItem();

            WirelessLanInfo.GetWLanFreqInfo(out nRet,ref item);

        }

        // ディスプレイサイズ調整初期化
        private void FormParts_DispSizeSet()
        {
            //ディスプレイサイズが96dpiでなければ指定したサイズに変更。
            try
            {
                // The factor is the device DPI over 96, e.g. 120 dpi gives 1.25, and each scaled
                // value is truncated by the int cast, so checkbox_top 77 becomes 96.
                Graphics target = this.CreateGraphics();
                float dpi_w = target.DpiX / 96.0F;
                float dpi_h = target.DpiY / 96.0F;
                target.Dispose();

                checkbox_top = (int)(checkbox_top * dpi_h);
                VALUE_ADD_HEIGHT = (int)(VALUE_ADD_HEIGHT * dpi_h);
                VALUE_ADD_HEIGH_MARGIN = (int)(VALUE_ADD_HEIGH_MARGIN * dpi_h);
                VALUE_ADD_BOTTON_WIDTH_MARGIN = (int)(VALUE_ADD_BOTTON_WIDTH_MARGIN * dpi_h);

                // ディスプレイサイズに合わせたコントロールの調整
                Size = new Size((int)(Width * dpi_w), (int)(Height * dpi_h));
                // The buttons get the constant base size times the factor, e.g. 106x34 becomes
                // 132x42 at 1.25, and their width uses the horizontal factor while the button
                // margin above used the vertical one.
                button_help.Size = new Size((int)(VALUE_BTN_WIDTH * dpi_w), (int)(VALUE_BTN_HEIGHT * dpi_h));
                button_ok.Size = new Size((int)(VALUE_BTN_WIDTH * dpi_w), (int)(VALUE_BTN_HEIGHT * dpi_h));
                button_cancel.Size = new Size((int)(VALUE_BTN_WIDTH * dpi_w), (int)(VALUE_BTN_HEIGHT * dpi_h));
                button_apply.Size = new Size((int)(VALUE_BTN_WIDTH * dpi_w), (int)(VALUE_BTN_HEIGHT * dpi_h));
                // These controls are scaled from their current size, so the method must run only
                // once; a second call would compound the factor.
                checkBox_wlan.Size = new Size((int)(checkBox_wlan.Width * dpi_w), (int)(checkBox_wlan.Height * dpi_h));
                checkBox_bluetooth.Size = new Size((int)(checkBox_bluetooth.Width * dpi_w), (int)(checkBox_bluetooth.Height * dpi_h));
                checkBox_wusb.Size = new Size((int)(checkBox_wusb.Width * dpi_w), (int)(checkBox_wusb.Height * dpi_h));
                checkBox_hsdpa.Size = new Size((int)(checkBox_hsdpa.Width * dpi_w), (int)(checkBox_hsdpa.Height * dpi_h));
                checkBox_icon.Size = new Size((int)(checkBox_icon.Width * dpi_w), (int)(checkBox_icon.Height * dpi_h));
                tableLayoutPanel1.Size = new Size((int)(tableLayoutPanel1.Width * dpi_w), (int)(tableLayoutPanel1.Height * dpi_h));
                groupBox.Size = new Size((int)(groupBox.Width * dpi_w), (int)(groupBox.Height * dpi_h));
                label_wait.Size = new Size((int)(label_wait.Width * dpi_w), (int)(label_wait.Height * dpi_h));
                label_noticeTitle.Size = new Size((int)(label_noticeTitle.Width * dpi_w), (int)(label_noticeTitle.Height * dpi_h));
                tableLayout_wlanCaption.Size = new Size((int)(tableLayout_wlanCaption.Width * dpi_w), (int)(tableLayout_wlanCaption.Height * dpi_h));
                rdoBtn_interior.Size = new Size((int)(rdoBtn_interior.Width * dpi_w), (int)(rdoBtn_interior.Height * dpi_h));
                rdoBtn_outerior.Size = new Size((int)(rdoBtn_outerior.Width * dpi_w), (int)(rdoBtn_outerior.Height * dpi_h));
            }
            catch
            {
                // The rethrow keeps the original exception here, but the constructor still
                // replaces it with a bare Exception.
                throw;
            }

        }
    }
}
