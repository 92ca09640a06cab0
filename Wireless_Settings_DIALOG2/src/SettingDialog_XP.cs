/*
 * Presents a fixed dialog that reads the wireless LAN frequency band through WirelessLanInfo,
 * preselects the matching radio button, and writes the user's choice back. The constructor scales
 * control sizes for screen DPI. CreateDlgDesign then calls CheckTheTypeOfWireless, lays the radio
 * buttons out inside the group box, and throws when the band cannot be read, so construction fails
 * in that case. OK and Apply both go through Save_and_ChangeState, which re-reads the band and
 * writes only when the selection differs from it. iSaveFreqType holds -2 until a band type is
 * read, and info carries the band to write; current_data and settings_active_data are bit masks of
 * device flags that CheckDlgStatus and SetDeviceStatus compare bit by bit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

using Wireless_Settings.WSET_Info;
using Wireless_Settings.INTERFACE;

namespace Wireless_Settings_DIALOG2
{
	/// <summary>
	/// Form whose visible layout is built in code: InitializeComponent sets baseline positions, and
	/// CreateDlgDesign hides the unused check boxes and repositions the rest.
	/// </summary>
	public class SettingDialog_XP : Form
	{
		// ウィンドウメッセージ
		private const int WM_USER = 1024;
		// 見出しデータ文字列
		// ワイヤレスLAN
		private const int VALUE_WLAN = 1;
		// Bluetooth
		private const int VALUE_BLUETOOTH = 2;
		// ワイヤレスUSB
		private const int VALUE_WUSB = 4;
		// HSDPA
		private const int VALUE_HSDPA = 8;
		// 見出しデータ文字列
		// アイコン
		private const int VALUE_ICON = 1024;

		// 製品名
		private const string NECWSETProductName = "NECWSET";
		// ヘルプファイル名
		private const string help_filename = "NECWSET.chm";
		// タスクトレイ実行ファイル名
		private const string taskbar_icon_filename = "WSET_TB.exe";

		// 状態取得時の取得値
		private const int RETURN_VALUE_OFF = 0;
		/// <summary>
		/// The getter functions of WSET_DEV.dll are compared against OFF, ON or FAULT; the setter
		/// functions report success with RETURN_VALUE_OK, and any other value counts as failure.
		/// </summary>
		private const int RETURN_VALUE_ON = 1;
		private const int RETURN_VALUE_FAULT = 2;
		private const int RETURN_VALUE_OK = 3;

		// 状態値
		private const int VALUE_OFF = 0;
		/// <summary>
		/// VALUE_ON and VALUE_OFF are the iStatus arguments passed to SetWusbRadCon and
		/// SetHsdpaRadCon.
		/// </summary>
		private const int VALUE_ON = 1;

		// Bluetoothベンダーの識別値
		private const int BT_VENDER_TOSHIBA = 0;
		/// <summary>
		/// SetDeviceStatus compares GetBtVender's result only against the value 0, which is what
		/// triggers the manager-process launch.
		/// </summary>
		private const int BT_VENDER_BROADCOM = 1;
		private const int BT_VENDER_BROADCOM_NEW = 2;

		// WSET_DLL
		[DllImport("WSET_DEV.dll")]
		private static extern int GetWlanSwCon(int iKey);
		[DllImport("WSET_DEV.dll")]
		private static extern int GetWlanRadCon(int iKey);
		[DllImport("WSET_DEV.dll")]
		private static extern int SetWlanRadCon(int iStatus, int iKey);

		[DllImport("WSET_DEV.dll")]
		private static extern int GetBtDevCon(int iKey);
		[DllImport("WSET_DEV.dll")]
		private static extern int GetBtRadCon(int iKey);
		[DllImport("WSET_DEV.dll")]
		private static extern int SetBtRadCon(int iStatus, int iKey);

		[DllImport("WSET_DEV.dll")]
		private static extern int GetWusbDevCon(int iKey);
		[DllImport("WSET_DEV.dll")]
		private static extern int SetWusbRadCon(int iStatus, int iKey);

		[DllImport("WSET_DEV.dll")]
		private static extern int GetHsdpaDevCon(int iKey);
		[DllImport("WSET_DEV.dll")]
		private static extern int GetHsdpaRadCon(int iKey);
		[DllImport("WSET_DEV.dll")]
		private static extern int SetHsdpaRadCon(int iStatus, int iKey);


		[DllImport("WSET_DEV.dll")]
		private static extern int PostMsg(int iDestWnd, int iMsg, int iWParam, int iLParam);

		// ベンダーID取得
		[DllImport("WSET_DEV.dll")]
		private static extern int GetBtVender(int iKey);

		// メッセージ送信
		[DllImport("WSET_DEV.dll")]
		private static extern int PostMsgIconOn();
		[DllImport("WSET_DEV.dll")]
		private static extern int PostMsgIconOff();

		/// <summary>
		/// SetDeviceStatus uses these On/Off variants for wireless LAN and Bluetooth; WUSB and
		/// HSDPA go through the two-argument setters with a VALUE_ON/VALUE_OFF status.
		/// </summary>
		[DllImport("WSET_DEV.dll")]
		private static extern int SetWlanRadConOn(int iKey);
		[DllImport("WSET_DEV.dll")]
		private static extern int SetWlanRadConOff(int iKey);

		[DllImport("WSET_DEV.dll")]
		private static extern int SetBtRadConOn(int iKey);
		[DllImport("WSET_DEV.dll")]
		private static extern int SetBtRadConOff(int iKey);


		/// <summary>
		/// Bit mask of device flags as last read or applied (WLAN 1, Bluetooth 2, WUSB 4, HSDPA 8,
		/// icon 1024); CheckDlgStatus compares the dialog state against it.
		/// </summary>
		int		current_data;
		/// <summary>
		/// Mask built from the dialog controls; SetDeviceStatus drives each device toward the bits
		/// held here.
		/// </summary>
		int		settings_active_data;
		/// <summary>
		/// Presence mask filled by CheckDeviceStatus, using the same bit values as current_data.
		/// </summary>
		int		device_condition;

		/// <summary>
		/// Spacings in pixels at 96 DPI; FormPart_DipSizeSet rescales them before CreateDlgDesign
		/// uses them, which is why they are fields and not constants.
		/// </summary>
		int VALUE_ADD_HEIGHT = 30;
		int VALUE_ADD_HEIGH_MARGIN = 15;
		int VALUE_ADD_BOTTON_WIDTH_MARGIN = 7;

		/// <summary>
		/// Starts at the designer value and is scaled for DPI. CreateDlgDesign then overwrites it
		/// with the group box top, and AdjustControlPosition shifts it.
		/// </summary>
		int checkbox_top = 77;

		/// <summary>
		/// Both the help file and the tray program are looked up under this folder in Program
		/// Files.
		/// </summary>
		string InstallDirecroty = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\" + NECWSETProductName;

		// 保持していた値
		Wireless_Settings.WSET_Info.RET_DEV_FREQ_TYPE iSaveFreqType = (Wireless_Settings.WSET_Info.RET_DEV_FREQ_TYPE)(-2);

		//読み込むファイル名
		const string strDllPath = "WSET_DEV.dll";

		// ウィンドウタイトル
		private AssemblyTitleAttribute asm_title;

		string BtMngProcessName;
		string BtMngPath;
		/// <summary>
		/// Never assigned in this class, so every WSET_DEV.dll call receives 0.
		/// </summary>
		int iKey;

		/// <summary>
		/// Item handed to SetWLanFreqInfo; Save_and_ChangeState sets its Band from the selected
		/// radio button and its IconView from the device just before writing.
		/// </summary>
		Wireless_Settings.WSET_Info.WlanInfoItem info;


		public SettingDialog_XP()
		{
			// InitializeComponent must create the controls before handlers are attached and before
			// CreateDlgDesign sizes and positions them.
			try
			{
				current_data = 0;
				settings_active_data = 0;

				// The assembly title is the caption of every message box, so it must be read
				// before CreateDlgDesign, which may show one.
				asm_title = (AssemblyTitleAttribute)AssemblyTitleAttribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));

				InitializeComponent();

				// プロパティ変更イベントの登録
				checkBox_wlan.CheckedChanged		+= new EventHandler(checkBox_wlan_CheckedChanged);
				checkBox_bluetooth.CheckedChanged	+= new EventHandler(checkBox_bluetooth_CheckedChanged);
				checkBox_wusb.CheckedChanged		+= new EventHandler(checkBox_wusb_CheckedChanged);
				checkBox_hsdpa.CheckedChanged		+= new EventHandler(checkBox_hsdpa_CheckedChanged);

				button_help.Click					+= new EventHandler(button_help_Click);
				button_ok.Click						+= new EventHandler(button_ok_Click);
				button_cancel.Click					+= new EventHandler(button_cancel_Click);
				button_apply.Click					+= new EventHandler(button_apply_Click);

				// Throws when the band cannot be read, which lands in the catch below.
				CreateDlgDesign();

				// Apply starts disabled; CheckDlgStatus enables it once the WLAN check box differs
				// from current_data.
				button_apply.Enabled = false;
			}
			catch
			{
				// Any failure, including a failed band read after its message box, leaves the
				// constructor as a plain Exception, and the original cause is not kept.
				throw new Exception();
			}
		}

		/// <summary>
		/// Loops until the wireless switch reports ON. FAULT shows an error and returns false; any
		/// other state asks the user, where OK polls again and Cancel returns false. Once ON, it
		/// launches the tray program and returns true, or returns false if Process.Start throws.
		/// </summary>
		private bool CheckStartCondition()
		{
			bool bRetValue = true;

			while (GetWlanSwCon(iKey) != RETURN_VALUE_ON)
			{
				if (GetWlanSwCon(iKey) == RETURN_VALUE_FAULT)
				{
					// 取得失敗メッセージ
					MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_cau_sw_err, asm_title.Title);
					return false;
				}
				else
				{
					// オフメッセージ
					if (MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_cau_sw_off, asm_title.Title, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
					{
						return false;
					}
				}
			}

			// ワイヤレススイッチON時はタスクトレイ実行
			try
			{
				string processPath = InstallDirecroty + "\\" + taskbar_icon_filename;

				// The Process object is released at once; the tray program runs independently of
				// this dialog.
				using (System.Diagnostics.Process proc = System.Diagnostics.Process.Start(processPath)) { }
			}
			catch
			{
				return false;
			}

			return bRetValue;
		}

		/// <summary>
		/// Builds the layout top-down in this order: DPI scaling, hiding every optional control,
		/// placing label1 and the group box, reading the band, placing the radio buttons, then the
		/// buttons and the final form height.
		/// </summary>
		private void CreateDlgDesign()
		{
			FormPart_DipSizeSet();

			button_apply.Visible			= false;
			checkBox_wlan.Visible			= false;
			checkBox_bluetooth.Visible		= false;
			checkBox_wusb.Visible			= false;
			checkBox_hsdpa.Visible			= false;
			label_wait.Visible				= false;
			rdoBtn_interior.Visible			= false;
			rdoBtn_outerior.Visible			= false;
			label_noticeTitle.Visible		= false;
			label_wlanCaption.Visible		= false;
			checkBox_icon.Visible = false;

			label1.Top = VALUE_ADD_HEIGHT;

			// Example at 96 DPI with a 16-pixel check box: the group box starts 30 - 16 = 14
			// pixels below label1's bottom.
			groupBox.Top = label1.Bottom + VALUE_ADD_HEIGHT - checkBox_wlan.Height;
			groupBox.Height = VALUE_ADD_HEIGHT;
			checkbox_top = groupBox.Top;

			int iResult;
			// 0 is the success result here; every failure path in CheckTheTypeOfWireless has
			// already shown its own message box before the throw below.
			if (CheckTheTypeOfWireless() == 0)
			{
				rdoBtn_interior.Visible = true;
				rdoBtn_outerior.Visible = true;

				iResult = 0;
				iResult = DisplayWirelessLanComponent(groupBox.Top);

				// The group box height is the radio block height plus spacing: with 16-pixel
				// controls at 96 DPI, 39 + 30 + 10 = 79.
				groupBox.Height = iResult + VALUE_ADD_HEIGHT + 10;
			}
			else
			{
				throw new Exception();
			}

			//////////////////////////////////////////////////////////////////////
			button_cancel.Left = groupBox.Right - button_cancel.Width;
			// Buttons are right-aligned to the group box and laid out leftward: Cancel, then OK,
			// then Help, each separated by the scaled margin.
			button_ok.Left = button_cancel.Left - button_ok.Width - VALUE_ADD_BOTTON_WIDTH_MARGIN;
			button_help.Left = button_ok.Left - button_help.Width - VALUE_ADD_BOTTON_WIDTH_MARGIN;

			button_help.Top = groupBox.Bottom + VALUE_ADD_HEIGH_MARGIN;
			button_ok.Top = groupBox.Bottom + VALUE_ADD_HEIGH_MARGIN;
			button_cancel.Top = groupBox.Bottom + VALUE_ADD_HEIGH_MARGIN;
			button_apply.Top = groupBox.Bottom + VALUE_ADD_HEIGH_MARGIN;

			AcceptButton = button_help;
			// nTemp is the non-client height (title bar and borders), so the form ends one margin
			// below the Help button's bottom.
			int nTemp = this.Height - ClientSize.Height;
			this.Height = nTemp + button_help.Bottom + VALUE_ADD_HEIGH_MARGIN;

			//////////////////////////////////////////////////////////////////////
			if ((current_data & VALUE_WLAN) > 0)
			{
				checkBox_wlan.Checked = true;
			}

			// OK gets focus and becomes the accept button, replacing the earlier Help assignment,
			// so Enter runs Save_and_ChangeState.
			this.ActiveControl = button_ok;
			AcceptButton = button_ok;

			// ダイアログの配置決定
			this.Top = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
			// Centres the dialog using only the size of the primary screen's working area.
			this.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
		}

		/// <summary>
		/// When the read succeeds, returns the GetWLanFreqInfo result, which CreateDlgDesign
		/// expects to be 0. Returns RET_INTERFACE.ERROR after a message for no device, a read
		/// failure, a reboot request or an exception. A radio button is checked only when the
		/// reported type equals WSET_RET_TBL.WSET_FREQ_AREA and the band is DEV_BAND_FREQ_AUTO (indoor) or DEV_BAND_FREQ_OFDM24 (outdoor).
		/// </summary>
		private int CheckTheTypeOfWireless()
		{
			int iResult = 0;
			int iNowFreqType = 0;
			Wireless_Settings.WSET_Info.WlanInfoItem stWlanItem = new Wireless_Settings.WSET_Info.WlanInfoItem();

			try
			{
				// WLANモードの取得
				iResult = WirelessLanInfo.GetWLanFreqInfo(out iNowFreqType, ref stWlanItem);

				if (iResult == (int)RET_INTERFACE.ERROR)
				{
					// 取得失敗の場合
					if (iNowFreqType == (int)WSET_RET_TBL.WSET_NOLAN )
					{
						// 対応デバイスなしの場合
						// 対応デバイスがありません。
						MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_NoSupport, asm_title.Title);
						return (int)RET_INTERFACE.ERROR;
					}
					else
					{
						//設定情報の取得失敗の場合
						// 設定情報の取得に失敗しました。
						MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_GetInfoFail, asm_title.Title);
						return (int)RET_INTERFACE.ERROR;
					}
				}
				else if (iResult == (int)RET_INTERFACE.SERVICE_NOT_RUNNING)
				{
					//アクセサリのOn/Offの部分を再起動要求
					// 設定変更後、再起動する必要があります。
					MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_Get_Reboot, asm_title.Title);
					return (int)RET_INTERFACE.ERROR;
				}

				// Both are cleared first, so an unrecognised band leaves no preset choice.
				rdoBtn_outerior.Checked = false;
				rdoBtn_interior.Checked = false;

				// 取得成功ならラジオボタン表示
				if (iNowFreqType == (int)WSET_RET_TBL.WSET_FREQ_AREA)
				{
					// 表示前に保持する処理
					iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_UNKNOWN;

					// iSaveFreqType has now left its -2 sentinel, so Save_and_ChangeState will
					// demand a selection; a band other than AUTO or OFDM24 keeps the UNKNOWN value
					// with nothing checked.
					if (stWlanItem.Band == RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO)
					{
						rdoBtn_interior.Checked = true;
						iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO;
					}
					else if (stWlanItem.Band == RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24)
					{
						rdoBtn_outerior.Checked = true;
						iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24;
					}
				}
			}
			catch
			{
				// 設定情報の取得に失敗しました。
				MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_GetInfoFail, asm_title.Title);
				return (int)RET_INTERFACE.ERROR;
			}

			return iResult;
		}


		/// <summary>
		/// Places the two radio buttons below nTopPosition and returns the height of the pair. At
		/// 96 DPI with 16-pixel controls: interior top is top + (30 - 16/2) = top + 22, the gap is
		/// (30 - 16) / 2 = 7, and the result is 16 + 7 + 16 = 39.
		/// </summary>
		private int DisplayWirelessLanComponent(int nTopPosition)
		{

			int iResult = VALUE_ADD_HEIGHT;

			// Operator precedence divides the height before subtracting, unlike the gap
			// computation two lines below.
			iResult = VALUE_ADD_HEIGHT - this.checkBox_wlan.Height / 2;

			rdoBtn_interior.Top = nTopPosition + iResult;

			iResult = (VALUE_ADD_HEIGHT - this.checkBox_wlan.Height) / 2;

			rdoBtn_outerior.Top = rdoBtn_interior.Bottom + iResult;

			return rdoBtn_outerior.Bottom - rdoBtn_interior.Top;
		}

		/// <summary>
		/// Moves the buttons down by nDeltaDist and grows the form, the group box and checkbox_top
		/// by the same amount; a negative delta shrinks everything back.
		/// </summary>
		private void AdjustControlPosition(int nDeltaDist)
		{
			this.Height += nDeltaDist;

			button_help.Top += nDeltaDist;
			button_ok.Top += nDeltaDist;
			button_cancel.Top += nDeltaDist;
			button_apply.Top += nDeltaDist;

			this.checkbox_top += nDeltaDist;

			groupBox.Height += nDeltaDist;
		}

		/// <summary>
		/// Rebuilds current_data from the library. The WUSB and icon bits are kept; the WLAN,
		/// Bluetooth and HSDPA bits are cleared, then set again from each present device's radio
		/// state. Example: from 0x405, with WLAN on and HSDPA present and on, the mask becomes
		/// 0x404 + 1 + 8 = 0x40D.
		/// </summary>
		private void CheckDeviceStatus()
		{
			// デバイス有効フラグ
			device_condition = 0;
			current_data &= (VALUE_WUSB | VALUE_ICON);

			// Wireless LAN is counted as present without a device query; only its radio state is
			// read.
			device_condition += 1;

			if (GetWlanRadCon(iKey) == RETURN_VALUE_ON)
			{
				// Adding equals setting the bit here, because these bits were cleared above.
				current_data += 1;
			}

			if (GetBtDevCon(iKey) == RETURN_VALUE_ON)
			{
				device_condition += 2;
				if (GetBtRadCon(iKey) == RETURN_VALUE_ON)
				{
					current_data += 2;
				}
			}

			if (GetWusbDevCon(iKey) == RETURN_VALUE_ON)
			{
				device_condition += 4;
			}

			if (GetHsdpaDevCon(iKey) == RETURN_VALUE_ON)
			{
				device_condition += 8;
				if (GetHsdpaRadCon(iKey) == RETURN_VALUE_ON)
				{
					current_data += 8;
				}
			}
		}

		/// <summary>
		/// Only the WLAN check box feeds settings_active_data, and Apply is enabled whenever that
		/// value differs from the whole current_data mask. Example: current_data 1 with the box
		/// cleared gives 0 != 1, which enables Apply.
		/// </summary>
		private void CheckDlgStatus()
		{
			settings_active_data = 0;

			if (checkBox_wlan.Checked)			settings_active_data += 1;

			// ダイアログ内の状態が変更された場合
			if (settings_active_data != current_data)
			{
				button_apply.Enabled = true;
			}
			// ダイアログ内の状態と初期状態が等しい場合
			else
			{
				button_apply.Enabled = false;
			}
		}


		/// <summary>
		/// Runs SetDeviceStatus synchronously on the calling thread, with current_data as the
		/// baseline.
		/// </summary>
		private void StartDeviceStatusThread()
		{
			SetDeviceStatus(current_data);
		}

		/// <summary>
		/// Returns false only when a band was read and neither radio button is checked, which keeps
		/// the dialog open on OK. A failed or reboot re-read, an unchanged selection, or a band
		/// never read all return true without writing. A changed selection hides the controls,
		/// shows the wait label and calls SetWLanFreqInfo; on success it copies
		/// settings_active_data to current_data and disables Apply.
		/// </summary>
		private bool Save_and_ChangeState()
		{
			bool RetVal = false;
			int iResult = 0;

			// -2 means CheckTheTypeOfWireless never saw the ON type, so the whole selection check
			// is skipped.
			if (iSaveFreqType != (Wireless_Settings.WSET_Info.RET_DEV_FREQ_TYPE)(-2))
			{
				RET_DEV_FREQ_TYPE myFreq = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_UNKNOWN;
				if (rdoBtn_interior.Checked)
				{
					myFreq = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO;
					info.Band = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO;
				}
				else if (rdoBtn_outerior.Checked)
				{
					myFreq = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24;
					info.Band = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24;
				}
				else // どちらも選択されていない
				{
					// 周波数帯をどちらか選択してください。
					MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_WlanModeLack, asm_title.Title);
					return false;
				}

				// The band is read again here rather than taken from iSaveFreqType, so the
				// comparison uses the device's state at the time of saving.
				Wireless_Settings.WSET_Info.WlanInfoItem stNowWlanItem;
				stNowWlanItem = new Wireless_Settings.WSET_Info.WlanInfoItem();
				int iNowFreqType = 0;

				// WLANモードの取得
				iResult = WirelessLanInfo.GetWLanFreqInfo(out iNowFreqType, ref stNowWlanItem);

				if (iResult == (int)RET_INTERFACE.ERROR)
				{
                    // 取得失敗の場合
                    // 設定情報の保存に失敗しました。
					MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_SetDevFail, asm_title.Title);
					// A failed or reboot re-read returns true, so OK still closes the dialog after
					// the message.
					return true;
				}
				else if (iResult == (int)RET_INTERFACE.SERVICE_NOT_RUNNING)
				{
                    //アクセサリのOn/Offの部分を再起動要求
                    // 設定変更後、再起動する必要があります。
					MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_Set_Reboot, asm_title.Title);
					return true;
				}

				// The record written keeps the tray-icon choice just read.
				info.IconView = stNowWlanItem.IconView;

				// 変更したモードと現状保持モードを比較して、差が出ていたら、きちんとアップデートしておく。
				if (myFreq != stNowWlanItem.Band )
				{
					// RetVal becomes true only for a real change; equal bands fall through to the
					// early return below.
					RetVal = true;
				}
			}
			if (RetVal == false)
			{
				// 変更しないで適応すると、ちゃんと変更しても抜ける時間が無く、OKだと変更し忘れ、問題があるのでOKが押された場合にも、同じ処理をする。
				return true;
			}

			// ワイヤレスバンド設定用の待機表示

			rdoBtn_interior.Visible = false;
			// Every control is hidden so only the wait label shows during the write; none are made
			// visible again in this method.
			rdoBtn_outerior.Visible = false;
			label_noticeTitle.Visible = false;
			label_wlanCaption.Visible = false;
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

			// 表示位置調整
			label_wait.Top = this.Height/2 - label_wait.Height;
			// Centres the label horizontally; vertically, its bottom sits at half the form height.
			label_wait.Left = this.Width/2 - label_wait.Width/2;
			label_wait.Visible = true;

			// Forces an immediate repaint: SetWLanFreqInfo runs on the UI thread and would
			// otherwise block before the wait label is drawn.
			this.Update();

			// 変更情報が選択されていたら 変更する。
			if (RetVal == true)
			{
				iResult = WirelessLanInfo.SetWLanFreqInfo(info);

				if (iResult == (int)RET_INTERFACE.ERROR)
				{
                    // 設定情報の保存に失敗しました。
					MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_SetDevFail, asm_title.Title);
					// RetVal is true at this point, so OK closes the dialog after a write failure
					// or reboot notice as well.
					return (RetVal);
				}
				else if (iResult == (int)RET_INTERFACE.SERVICE_NOT_RUNNING)
				{
					//アクセサリのOn/Offの部分を再起動要求
                    // 設定変更後、再起動する必要があります。
					MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_Set_Reboot, asm_title.Title);
					return (RetVal);
				}
			}

			// Reached only after a successful write; the dialog's flag mask becomes the new
			// baseline.
			current_data = settings_active_data;
			button_apply.Enabled = false;

			return true;
		}

		/// <summary>
		/// For each flag bit whose value in iSetData differs from settings_active_data, drives that
		/// device to the state in settings_active_data. Any setter failure clears bExeResult, and a
		/// single message box at the end reports it.
		/// </summary>
		private void SetDeviceStatus(int iSetData)
		{
			int iFlg;
			bool bExeResult = true;
			bool bIconTaskTrayFlg = false;

			// ワイヤレスLAN機能
			if ((iSetData & VALUE_WLAN) != (settings_active_data & VALUE_WLAN))
			{
				if ((settings_active_data & VALUE_WLAN) > 0)
				{
					if (SetWlanRadConOn(iKey) != RETURN_VALUE_OK)
					{
						bExeResult = false;
					}
				}
				else 
				{
					if (SetWlanRadConOff(iKey) != RETURN_VALUE_OK)
					{
						bExeResult = false;
					}
				}


			}

			// Bluetooth機能
			if ((iSetData & VALUE_BLUETOOTH) != (settings_active_data & VALUE_BLUETOOTH))
			{
				// Becomes false only if the user cancels the manager launch prompt; the Bluetooth
				// radio is then left unchanged.
				bool bBtMngProc = true;

				// BluetoothManager有効化
				if (GetBtVender(iKey) == BT_VENDER_TOSHIBA)
				{
					BtMngProcessName = "TosBtMng";
					BtMngPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\Toshiba\\Bluetooth Toshiba Stack\\" + BtMngProcessName + ".exe";

					Process[] processes = Process.GetProcessesByName(BtMngProcessName);
					// Loops until the manager process appears: each pass tries to start it,
					// prompts OK/Cancel on failure, then checks the process list again.
					while (processes.Length == 0)
					{
						try
						{
							// Process.Start returns null when no new process is started; that case
							// gets the same prompt as an exception.
							if (System.Diagnostics.Process.Start(BtMngPath) == null)
							{
								// BtMng起動失敗の確認メッセージ
								if (MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_BtMngStartFail, asm_title.Title, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
								{
									bBtMngProc = false;
									break;
								}
							}
						}
						catch
						{
							if (MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_BtMngStartFail, asm_title.Title, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
							{
								bBtMngProc = false;
								break;
							}
						}

						processes = Process.GetProcessesByName(BtMngProcessName);
					}
				}

				if (bBtMngProc == true)
				{
					if ((settings_active_data & VALUE_BLUETOOTH) > 0)
					{
						int iCnt = 0;
						// Retries every 500 ms. After the first failure, iCnt reaches 11 on the
						// eleventh sleep, so there are at most 11 calls and about 5.5 s of waiting
						// before giving up.
						while (SetBtRadConOn(iKey) != RETURN_VALUE_OK)
						{
							System.Threading.Thread.Sleep(500);
							iCnt++;

							if (iCnt > 10)
							{
								bExeResult = false;
								break;
							}
						}
					}
					else 
					{
						int iCnt = 0;
						while (SetBtRadConOff(iKey) != RETURN_VALUE_OK)
						{
							System.Threading.Thread.Sleep(500);
							iCnt++;

							if (iCnt > 10)
							{
								bExeResult = false;
								break;
							}
						}
					}
				}
			}

			// ワイヤレスUSB機能
			if ((iSetData & VALUE_WUSB) != (settings_active_data & VALUE_WUSB))
			{
				// A change to either the WUSB bit or the icon bit sets bIconTaskTrayFlg, and the
				// block further down then derives iFlg from the icon bit.
				bIconTaskTrayFlg = true;

				if ((settings_active_data & VALUE_WUSB) > 0)
				{
					iFlg = VALUE_ON;
				}
				else
				{
					iFlg = VALUE_OFF;
				}

				if (SetWusbRadCon(iFlg, iKey) != RETURN_VALUE_OK)
				{
					bExeResult = false;
				}
			}

			// HSDPA機能
			if ((iSetData & VALUE_HSDPA) != (settings_active_data & VALUE_HSDPA))
			{
				if ((settings_active_data & VALUE_HSDPA) > 0)
				{
					iFlg = VALUE_ON;
				}
				else
				{
					iFlg = VALUE_OFF;
				}

				if (SetHsdpaRadCon(iFlg, iKey) != RETURN_VALUE_OK)
				{
					bExeResult = false;
				}
			}

			// アイコン表示
			if ((iSetData & VALUE_ICON) != (settings_active_data & VALUE_ICON))
			{
				bIconTaskTrayFlg = true;
			}

			if (bIconTaskTrayFlg)
			{
				try
				{
					iFlg = 0;
					if ((settings_active_data & VALUE_ICON) > 0)	iFlg += VALUE_ICON;
				}
				catch
				{
				}
			}

			if (bExeResult != true)
			{
				// 状態変更失敗
				MessageBox.Show(Wireless_Settings_DIALOG2.Properties.Resources.String_err_SetDevFail, asm_title.Title);
			}

		}

		/// <summary>
		/// Each check box handler only re-evaluates whether Apply should be enabled.
		/// </summary>
		private void checkBox_wlan_CheckedChanged(object sender, EventArgs e)
		{
			CheckDlgStatus();
		}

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

		/// <summary>
		/// Opens the help file with a throwaway Control as its parent; any exception is swallowed,
		/// so nothing is shown to the user.
		/// </summary>
		private void button_help_Click(object sender, EventArgs e)
		{
			string sHelpPath = InstallDirecroty + "\\" + help_filename;

			try
			{
				Help.ShowHelp(new Control(), sHelpPath);
			}
			catch
			{
			}
		}


		/// <summary>
		/// Closes only when Save_and_ChangeState returns true, so a missing radio selection keeps
		/// the dialog open.
		/// </summary>
		private void button_ok_Click(object sender, EventArgs e)
		{

			bool result = false;
			
			result = Save_and_ChangeState();

			if (result == true)
			{
				Close();
			}
		}

		private void button_cancel_Click(object sender, EventArgs e)
		{
			Close();
		}


		/// <summary>
		/// The result is ignored, so the dialog stays open in every case.
		/// </summary>
		private void button_apply_Click(object sender, EventArgs e)
		{

			this.Save_and_ChangeState();
			
		}

		// DLL側からのメッセージを受信するメソッド
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// WSET_MSG_SETTING_DIALOG_CLOSE (0x465) closes the dialog; base.WndProc still runs
			// afterwards, so the message also gets default handling.
			if (m.Msg == (int)WSETMessage.WSET_MSG_SETTING_DIALOG_CLOSE)
			{
				Close();
			}

			base.WndProc(ref m);
		}

		/// <summary>
		/// Queries the frequency info once more while closing; iResult receives the out frequency
		/// type, not a result code.
		/// </summary>
		private void Wireless_Settings_DIALOG_FormClosing(object sender, FormClosingEventArgs e)
		{

			int iResult = 0;

			Wireless_Settings.WSET_Info.WlanInfoItem stWlanItem;
			stWlanItem = new Wireless_Settings.WSET_Info.WlanInfoItem();

			WirelessLanInfo.GetWLanFreqInfo(out iResult, ref stWlanItem);
		}

		#region フォームのデザイン
		// -------------------- Form --------------------
		// 倍率がかかるのはdiscription部のみ
		// 大きさと位置を整える
		private void FormPart_DipSizeSet()
		{
			// Scale factors are DPI / 96. Margins and checkbox_top use the float factor (at 120
			// DPI, 1.25 turns 30 into 37), but sizes use the factor truncated to int, so at 120
			// DPI sizes stay as designed and at 192 DPI they double.
			try
			{

				System.Drawing.Graphics g_temp = this.CreateGraphics();
				float dpiX_temp = g_temp.DpiX/96.0F;
				float dpiY_temp = g_temp.DpiY/96.0F;
				g_temp.Dispose();

				this.checkbox_top  = (int)(checkbox_top * dpiY_temp);

				this.VALUE_ADD_HEIGHT = (int)(this.VALUE_ADD_HEIGHT * dpiY_temp);
				this.VALUE_ADD_HEIGH_MARGIN = (int)(this.VALUE_ADD_HEIGH_MARGIN * dpiY_temp);
				// The horizontal button margin is scaled with the vertical factor.
				this.VALUE_ADD_BOTTON_WIDTH_MARGIN = (int)(this.VALUE_ADD_BOTTON_WIDTH_MARGIN * dpiY_temp);

				// 大きさ
				this.Size = new System.Drawing.Size(this.Width * (int)dpiX_temp, this.Height * (int)dpiY_temp);

				this.button_help.Size			= new System.Drawing.Size(this.button_help.Width * (int)dpiX_temp, this.button_help.Height * (int)dpiY_temp);
				this.button_ok.Size				= new System.Drawing.Size(this.button_ok.Width * (int)dpiX_temp, this.button_ok.Height * (int)dpiY_temp);
				this.button_cancel.Size			= new System.Drawing.Size(this.button_cancel.Width * (int)dpiX_temp, this.button_cancel.Height * (int)dpiY_temp);
				this.button_apply.Size			= new System.Drawing.Size(this.button_apply.Width * (int)dpiX_temp, this.button_apply.Height * (int)dpiY_temp);

				this.checkBox_wlan.Size			= new System.Drawing.Size(this.checkBox_wlan.Width * (int)dpiX_temp, this.checkBox_wlan.Height * (int)dpiY_temp);
				this.checkBox_bluetooth.Size	= new System.Drawing.Size(this.checkBox_bluetooth.Width * (int)dpiX_temp, this.checkBox_bluetooth.Height * (int)dpiY_temp);
				this.checkBox_wusb.Size			= new System.Drawing.Size(this.checkBox_wusb.Width * (int)dpiX_temp, this.checkBox_wusb.Height * (int)dpiY_temp);
				this.checkBox_hsdpa.Size		= new System.Drawing.Size(this.checkBox_hsdpa.Width * (int)dpiX_temp, this.checkBox_hsdpa.Height * (int)dpiY_temp);
				this.checkBox_icon.Size			= new System.Drawing.Size(this.checkBox_icon.Width * (int)dpiX_temp, this.checkBox_icon.Height * (int)dpiY_temp);

				this.label1.Size				= new System.Drawing.Size(this.label1.Width * (int)dpiX_temp, this.label1.Height * (int)dpiY_temp);

				this.groupBox.Size				= new System.Drawing.Size(this.groupBox.Width * (int)dpiX_temp, this.groupBox.Height * (int)dpiY_temp);

				this.label_wait.Size			= new System.Drawing.Size(label_wait.Width * (int)dpiX_temp, label_wait.Height * (int)dpiY_temp);
				label_noticeTitle.Size			= new System.Drawing.Size(label_noticeTitle.Width * (int)dpiX_temp, label_noticeTitle.Height * (int)dpiY_temp);
				label_wlanCaption.Size			= new System.Drawing.Size(label_wlanCaption.Width * (int)dpiX_temp, label_wlanCaption.Height * (int)dpiY_temp);

				rdoBtn_interior.Size			= new System.Drawing.Size(rdoBtn_interior.Width * (int)dpiX_temp, rdoBtn_interior.Height * (int)dpiY_temp);
				rdoBtn_outerior.Size			= new System.Drawing.Size(rdoBtn_outerior.Width * (int)dpiX_temp, rdoBtn_outerior.Height * (int)dpiY_temp);

			}
			catch
			{
				// Rethrown so that the constructor's catch receives it.
				throw;
			}
		}

		// -------------------- Form --------------------
		#endregion

		#region コントロール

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

		/// <summary>
		/// Disposes the designer container only when called with disposing true, then lets the base
		/// Form release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: these positions are starting values that CreateDlgDesign replaces for
		/// the visible controls, and FormPart_DipSizeSet later multiplies the sizes.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingDialog_XP));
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
			this.SuspendLayout();

			// button_help
			this.button_help.AutoSize = true;
			this.button_help.Location = new System.Drawing.Point(6, 374);
			this.button_help.Name = "button_help";
			this.button_help.Size = new System.Drawing.Size(91, 23);
			this.button_help.TabIndex = 4;
			this.button_help.Text = "ヘルプ(&H)";
			this.button_help.UseVisualStyleBackColor = true;

			// button_ok
			this.button_ok.AutoSize = true;
			this.button_ok.Location = new System.Drawing.Point(103, 374);
			this.button_ok.Name = "button_ok";
			this.button_ok.Size = new System.Drawing.Size(91, 23);
			this.button_ok.TabIndex = 0;
			this.button_ok.Text = "OK(&O)";
			this.button_ok.UseVisualStyleBackColor = true;

			// button_cancel
			this.button_cancel.AutoSize = true;
			this.button_cancel.Location = new System.Drawing.Point(200, 374);
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.Size = new System.Drawing.Size(93, 23);
			this.button_cancel.TabIndex = 1;
			this.button_cancel.Text = "キャンセル(&C)";
			this.button_cancel.UseVisualStyleBackColor = true;

			// button_apply
			this.button_apply.AutoSize = true;
			this.button_apply.Location = new System.Drawing.Point(297, 374);
			this.button_apply.Name = "button_apply";
			this.button_apply.Size = new System.Drawing.Size(91, 23);
			this.button_apply.TabIndex = 5;
			this.button_apply.Text = "適用(&A)";
			this.button_apply.UseVisualStyleBackColor = true;
			this.button_apply.Visible = false;

			// checkBox_wlan
			this.checkBox_wlan.AutoSize = true;
			this.checkBox_wlan.Location = new System.Drawing.Point(22, 56);
			this.checkBox_wlan.Name = "checkBox_wlan";
			this.checkBox_wlan.Size = new System.Drawing.Size(191, 16);
			this.checkBox_wlan.TabIndex = 11;
			this.checkBox_wlan.Text = "ワイヤレスLAN機能を有効にする(&L)";
			this.checkBox_wlan.UseVisualStyleBackColor = true;

			// checkBox_bluetooth
			this.checkBox_bluetooth.AutoSize = true;
			this.checkBox_bluetooth.Location = new System.Drawing.Point(22, 241);
			this.checkBox_bluetooth.Name = "checkBox_bluetooth";
			this.checkBox_bluetooth.Size = new System.Drawing.Size(174, 16);
			this.checkBox_bluetooth.TabIndex = 9;
			this.checkBox_bluetooth.Text = "Bluetooth機能を有効にする(&B)";
			this.checkBox_bluetooth.UseVisualStyleBackColor = true;

			// checkBox_wusb
			this.checkBox_wusb.AutoSize = true;
			this.checkBox_wusb.Location = new System.Drawing.Point(22, 272);
			this.checkBox_wusb.Name = "checkBox_wusb";
			this.checkBox_wusb.Size = new System.Drawing.Size(194, 16);
			this.checkBox_wusb.TabIndex = 8;
			this.checkBox_wusb.Text = "ワイヤレスUSB機能を有効にする(&U)";
			this.checkBox_wusb.UseVisualStyleBackColor = true;

			// checkBox_hsdpa
			this.checkBox_hsdpa.AutoSize = true;
			this.checkBox_hsdpa.Location = new System.Drawing.Point(22, 308);
			this.checkBox_hsdpa.Name = "checkBox_hsdpa";
			this.checkBox_hsdpa.Size = new System.Drawing.Size(163, 16);
			this.checkBox_hsdpa.TabIndex = 7;
			this.checkBox_hsdpa.Text = "HSDPA機能を有効にする(&D)";
			this.checkBox_hsdpa.UseVisualStyleBackColor = true;

			// checkBox_icon
			this.checkBox_icon.AutoSize = true;
			this.checkBox_icon.Location = new System.Drawing.Point(22, 340);
			this.checkBox_icon.Name = "checkBox_icon";
			this.checkBox_icon.Size = new System.Drawing.Size(350, 16);
			this.checkBox_icon.TabIndex = 6;
			this.checkBox_icon.Text = "ワイヤレススイッチをオンにしたときに、タスクトレイにアイコンを表示する(&I)";
			this.checkBox_icon.UseVisualStyleBackColor = true;

			// label1
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(15, 17);
			this.label1.MaximumSize = new System.Drawing.Size(370, 400);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(366, 24);
			this.label1.TabIndex = 12;
			this.label1.Text = "ワイヤレスLAN利用時の周波数帯を設定できます。利用場所に応じ選択してください。";

			// groupBox
			this.groupBox.AutoSize = true;
			this.groupBox.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox.Location = new System.Drawing.Point(12, 73);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(370, 36);
			this.groupBox.TabIndex = 10;
			this.groupBox.TabStop = false;

			// label_wait
			this.label_wait.AutoSize = true;
			this.label_wait.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_wait.Location = new System.Drawing.Point(121, 156);
			this.label_wait.Name = "label_wait";
			this.label_wait.Size = new System.Drawing.Size(150, 32);
			this.label_wait.TabIndex = 13;
			this.label_wait.Text = "設定中です。\r\nしばらくお待ちください。";

			// label_noticeTitle
			this.label_noticeTitle.AutoSize = true;
			this.label_noticeTitle.Location = new System.Drawing.Point(31, 176);
			this.label_noticeTitle.Name = "label_noticeTitle";
			this.label_noticeTitle.Size = new System.Drawing.Size(65, 12);
			this.label_noticeTitle.TabIndex = 14;
			this.label_noticeTitle.Text = "【注意事項】";

			// label_wlanCaption
			this.label_wlanCaption.AutoSize = true;
			this.label_wlanCaption.Location = new System.Drawing.Point(47, 188);
			this.label_wlanCaption.MaximumSize = new System.Drawing.Size(330, 600);
			this.label_wlanCaption.Name = "label_wlanCaption";
			this.label_wlanCaption.Size = new System.Drawing.Size(328, 24);
			this.label_wlanCaption.TabIndex = 15;
			this.label_wlanCaption.Text = "ワイヤレスTVデジタル（SmartVision）ご利用の時は「屋内モード」を選択してください。";

			// rdoBtn_interior
			this.rdoBtn_interior.AutoSize = true;
			this.rdoBtn_interior.Location = new System.Drawing.Point(39, 126);
			this.rdoBtn_interior.Name = "rdoBtn_interior";
			this.rdoBtn_interior.Size = new System.Drawing.Size(157, 16);
			this.rdoBtn_interior.TabIndex = 2;
			this.rdoBtn_interior.TabStop = true;
			this.rdoBtn_interior.Text = "2.4GHzと5GHz（屋内モード）";
			this.rdoBtn_interior.UseVisualStyleBackColor = true;

			// rdoBtn_outerior
			this.rdoBtn_outerior.AutoSize = true;
			this.rdoBtn_outerior.Location = new System.Drawing.Point(39, 146);
			this.rdoBtn_outerior.Name = "rdoBtn_outerior";
			this.rdoBtn_outerior.Size = new System.Drawing.Size(122, 16);
			this.rdoBtn_outerior.TabIndex = 3;
			this.rdoBtn_outerior.TabStop = true;
			this.rdoBtn_outerior.Text = "2.4GHz（屋外モード）";
			this.rdoBtn_outerior.UseVisualStyleBackColor = true;

			// SettingDialog_XP
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(392, 412);
			this.Controls.Add(this.rdoBtn_outerior);
			this.Controls.Add(this.rdoBtn_interior);
			this.Controls.Add(this.label_wlanCaption);
			this.Controls.Add(this.label_noticeTitle);
			this.Controls.Add(this.label_wait);
			this.Controls.Add(this.label1);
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
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingDialog_XP";
			this.Text = "ワイヤレスLANの設定";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Wireless_Settings_DIALOG_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}
}
