/*
 * Shows a fixed-size dialog that reads the wireless LAN adapter's frequency band through
 * WirelessLanInfo, preselects the matching radio button, and writes a changed selection back when
 * OK or Apply is pressed. The constructor builds the controls, wires the handlers and calls
 * CreateDlgDesign. That method scales the layout values for DPI, queries the band through
 * CheckTheTypeOfWireless, and throws unless the adapter reports the IEEE 802.11 type, so
 * construction itself fails on other hardware. The band read at startup is kept in iSaveFreqType.
 * Save_and_ChangeState re-reads the adapter, compares it with the chosen button, and only then
 * hides the controls behind a wait label and writes the field info. Separate helpers keep radio
 * on/off state as bit flags in current_data and settings_active_data and switch radios through the
 * unmanaged WSET_DEV.dll entry points.
 */
namespace Wireless_Settings_DIALOG2
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using Wireless_Settings.WSET_Info;
    using Wireless_Settings.INTERFACE;
    using Wireless_Settings_DIALOG2.Properties;

    /// <summary>
    /// ワイヤレス設定画面クラス
    /// </summary>
    public class SettingDialog_Vista_Win7 : Form
    {
        #region 定数定義

        /// <summary>
        /// Win32 base value for application-defined window messages; WndProc reacts to WM_USER +
        /// 101.
        /// </summary>
        private const int WM_USER = 0x0400;
        /// <summary>
        /// Bit flags for the on/off state of each radio, combined in current_data and
        /// settings_active_data; WLAN is bit 0, so adding 1 to a cleared value sets it.
        /// </summary>
        private const int VALUE_WLAN = 0x00000001;
        private const int VALUE_BLUETOOTH = 0x00000002;
        private const int VALUE_WUSB = 0x00000004;
        private const int VALUE_HSDPA = 0x00000008;
        /// <summary>
        /// Flag for the tray-icon option; CheckDeviceStatus keeps this bit when it rebuilds
        /// current_data.
        /// </summary>
        private const int VALUE_ICON = 0x00000400;
        private const string NECWSETProductName = "NECWSET";
        private const string help_filename = "NECWSET.chm";
        private const string taskbar_icon_filename = "WSET_TB.exe";
        /// <summary>
        /// Codes returned by the WSET_DEV.dll calls; the Set* calls count as successful only when
        /// they return RETURN_VALUE_OK (3).
        /// </summary>
        private const int RETURN_VALUE_OFF = 0;
        private const int RETURN_VALUE_ON = 1;
        private const int RETURN_VALUE_FAULT = 2;
        private const int RETURN_VALUE_OK = 3;
        /// <summary>
        /// Values that the Get*RadCon and Get*DevCon calls are compared against to mean "on" or
        /// "device present".
        /// </summary>
        private const int VALUE_OFF = 0;
        private const int VALUE_ON = 1;
        /// <summary>
        /// Values compared with GetBtVender; only the vendor code 0 triggers the management-process
        /// start in SetDeviceStatus.
        /// </summary>
        private const int BT_VENDER_TOSHIBA = 0;
        private const int BT_VENDER_BROADCOM = 1;
        private const int BT_VENDER_BROADCOM_NEW = 2;
        /// <summary>
        /// Library name shared by every DllImport below; it is resolved by the normal DLL search
        /// path at the first call.
        /// </summary>
        private const string strDllPath = "WSET_DEV.dll";

        #endregion

        #region フォーム変数

        /// <summary>
        /// Designer container; InitializeComponent never creates one, so Dispose skips it while it
        /// stays null.
        /// </summary>
        private IContainer components = null;
        private Button button_help;
        private Button button_ok;
        private Button button_cancel;
        private Button button_apply;
        private CheckBox checkBox_wlan;
        private CheckBox checkBox_bluetooth;
        private CheckBox checkBox_wusb;
        private CheckBox checkBox_hsdpa;
        private CheckBox checkBox_icon;
        private Label label1;
        private GroupBox groupBox;
        private Label label_wait;
        private Label label_noticeTitle;
        private Label label_wlanCaption;
        private RadioButton rdoBtn_interior;
        private RadioButton rdoBtn_outerior;

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingDialog_Vista_Win7));
            this.button_help = new Button();
            this.button_ok = new Button();
            this.button_cancel = new Button();
            this.button_apply = new Button();
            this.checkBox_wlan = new CheckBox();
            this.checkBox_bluetooth = new CheckBox();
            this.checkBox_wusb = new CheckBox();
            this.checkBox_hsdpa = new CheckBox();
            this.checkBox_icon = new CheckBox();
            this.label1 = new Label();
            this.groupBox = new GroupBox();
            this.label_wait = new Label();
            this.label_noticeTitle = new Label();
            this.label_wlanCaption = new Label();
            this.rdoBtn_interior = new RadioButton();
            this.rdoBtn_outerior = new RadioButton();
            this.SuspendLayout();
            // 
            // button_help
            // 
            this.button_help.AutoSize = true;
            this.button_help.Location = new Point(7, 561);
            this.button_help.Margin = new Padding(3, 4, 3, 4);
            this.button_help.Name = "button_help";
            this.button_help.Size = new Size(106, 34);
            this.button_help.TabIndex = 4;
            this.button_help.Text = "ヘルプ(&H)";
            this.button_help.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            this.button_ok.AutoSize = true;
            this.button_ok.Location = new Point(120, 561);
            this.button_ok.Margin = new Padding(3, 4, 3, 4);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(106, 34);
            this.button_ok.TabIndex = 0;
            this.button_ok.Text = "OK(&O)";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // button_cancel
            // 
            this.button_cancel.AutoSize = true;
            this.button_cancel.Location = new Point(233, 561);
            this.button_cancel.Margin = new Padding(3, 4, 3, 4);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(106, 34);
            this.button_cancel.TabIndex = 1;
            this.button_cancel.Text = "キャンセル(&C)";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_apply
            // 
            this.button_apply.AutoSize = true;
            this.button_apply.Location = new Point(346, 561);
            this.button_apply.Margin = new Padding(3, 4, 3, 4);
            this.button_apply.Name = "button_apply";
            this.button_apply.Size = new Size(106, 34);
            this.button_apply.TabIndex = 5;
            this.button_apply.Text = "適用(&A)";
            this.button_apply.UseVisualStyleBackColor = true;
            this.button_apply.Visible = false;
            // 
            // checkBox_wlan
            // 
            this.checkBox_wlan.AutoSize = true;
            this.checkBox_wlan.Location = new Point(26, 84);
            this.checkBox_wlan.Margin = new Padding(3, 4, 3, 4);
            this.checkBox_wlan.Name = "checkBox_wlan";
            this.checkBox_wlan.Size = new Size(224, 22);
            this.checkBox_wlan.TabIndex = 11;
            this.checkBox_wlan.Text = "ワイヤレスLAN機能を有効にする(&L)";
            this.checkBox_wlan.UseVisualStyleBackColor = true;
            // 
            // checkBox_bluetooth
            // 
            this.checkBox_bluetooth.AutoSize = true;
            this.checkBox_bluetooth.Location = new Point(26, 362);
            this.checkBox_bluetooth.Margin = new Padding(3, 4, 3, 4);
            this.checkBox_bluetooth.Name = "checkBox_bluetooth";
            this.checkBox_bluetooth.Size = new Size(197, 22);
            this.checkBox_bluetooth.TabIndex = 9;
            this.checkBox_bluetooth.Text = "Bluetooth機能を有効にする(&B)";
            this.checkBox_bluetooth.UseVisualStyleBackColor = true;
            // 
            // checkBox_wusb
            // 
            this.checkBox_wusb.AutoSize = true;
            this.checkBox_wusb.Location = new Point(26, 408);
            this.checkBox_wusb.Margin = new Padding(3, 4, 3, 4);
            this.checkBox_wusb.Name = "checkBox_wusb";
            this.checkBox_wusb.Size = new Size(227, 22);
            this.checkBox_wusb.TabIndex = 8;
            this.checkBox_wusb.Text = "ワイヤレスUSB機能を有効にする(&U)";
            this.checkBox_wusb.UseVisualStyleBackColor = true;
            // 
            // checkBox_hsdpa
            // 
            this.checkBox_hsdpa.AutoSize = true;
            this.checkBox_hsdpa.Location = new Point(26, 462);
            this.checkBox_hsdpa.Margin = new Padding(3, 4, 3, 4);
            this.checkBox_hsdpa.Name = "checkBox_hsdpa";
            this.checkBox_hsdpa.Size = new Size(183, 22);
            this.checkBox_hsdpa.TabIndex = 7;
            this.checkBox_hsdpa.Text = "HSDPA機能を有効にする(&D)";
            this.checkBox_hsdpa.UseVisualStyleBackColor = true;
            // 
            // checkBox_icon
            // 
            this.checkBox_icon.AutoSize = true;
            this.checkBox_icon.Location = new Point(26, 510);
            this.checkBox_icon.Margin = new Padding(3, 4, 3, 4);
            this.checkBox_icon.Name = "checkBox_icon";
            this.checkBox_icon.Size = new Size(462, 22);
            this.checkBox_icon.TabIndex = 6;
            this.checkBox_icon.Text = "ワイヤレススイッチをオンにしたときに、タスクトレイにアイコンを表示する(&I)";
            this.checkBox_icon.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(18, 26);
            this.label1.MaximumSize = new Size(432, 600);
            this.label1.Name = "label1";
            this.label1.Size = new Size(428, 36);
            this.label1.TabIndex = 12;
            this.label1.Text = "ワイヤレスLAN利用時の周波数帯を設定できます。利用場所に応じ選択してください。";
            // 
            // groupBox
            // 
            this.groupBox.AutoSize = true;
            this.groupBox.BackColor = SystemColors.Control;
            this.groupBox.Location = new Point(14, 110);
            this.groupBox.Margin = new Padding(3, 4, 3, 4);
            this.groupBox.Name = "groupBox";
            this.groupBox.Padding = new Padding(3, 4, 3, 4);
            this.groupBox.Size = new Size(432, 54);
            this.groupBox.TabIndex = 10;
            this.groupBox.TabStop = false;
            // 
            // label_wait
            // 
            this.label_wait.AutoSize = true;
            this.label_wait.Font = new Font("メイリオ", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label_wait.Location = new Point(141, 234);
            this.label_wait.Name = "label_wait";
            this.label_wait.Size = new Size(202, 48);
            this.label_wait.TabIndex = 13;
            this.label_wait.Text = "設定中です。\r\nしばらくお待ちください。";
            // 
            // label_noticeTitle
            // 
            this.label_noticeTitle.AutoSize = true;
            this.label_noticeTitle.Location = new Point(36, 264);
            this.label_noticeTitle.Name = "label_noticeTitle";
            this.label_noticeTitle.Size = new Size(80, 18);
            this.label_noticeTitle.TabIndex = 14;
            this.label_noticeTitle.Text = "【注意事項】";
            // 
            // label_wlanCaption
            // 
            this.label_wlanCaption.AutoSize = true;
            this.label_wlanCaption.Location = new Point(55, 282);
            this.label_wlanCaption.MaximumSize = new Size(385, 900);
            this.label_wlanCaption.Name = "label_wlanCaption";
            this.label_wlanCaption.Size = new Size(383, 36);
            this.label_wlanCaption.TabIndex = 15;
            this.label_wlanCaption.Text = "ワイヤレスTVデジタル（SmartVision）ご利用の時は「屋内モード」を選択してください。";
            // 
            // rdoBtn_interior
            // 
            this.rdoBtn_interior.AutoSize = true;
            this.rdoBtn_interior.Location = new Point(46, 189);
            this.rdoBtn_interior.Margin = new Padding(3, 4, 3, 4);
            this.rdoBtn_interior.Name = "rdoBtn_interior";
            this.rdoBtn_interior.Size = new Size(195, 22);
            this.rdoBtn_interior.TabIndex = 2;
            this.rdoBtn_interior.TabStop = true;
            this.rdoBtn_interior.Text = "2.4GHzと5GHz（屋内モード）";
            this.rdoBtn_interior.UseVisualStyleBackColor = true;
            // 
            // rdoBtn_outerior
            // 
            this.rdoBtn_outerior.AutoSize = true;
            this.rdoBtn_outerior.Location = new Point(46, 219);
            this.rdoBtn_outerior.Margin = new Padding(3, 4, 3, 4);
            this.rdoBtn_outerior.Name = "rdoBtn_outerior";
            this.rdoBtn_outerior.Size = new Size(152, 22);
            this.rdoBtn_outerior.TabIndex = 3;
            this.rdoBtn_outerior.TabStop = true;
            this.rdoBtn_outerior.Text = "2.4GHz（屋外モード）";
            this.rdoBtn_outerior.UseVisualStyleBackColor = true;
            // 
            // SettingDialog_Vista_Win7
            // 
            this.AutoScaleDimensions = new SizeF(7F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(457, 618);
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
            this.Cursor = Cursors.Arrow;
            this.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingDialog_Vista_Win7";
            this.Text = "ワイヤレスLANの設定";
            this.FormClosing += new FormClosingEventHandler(this.Wireless_Settings_DIALOG_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region WSET_DEVメソッド宣言

        /// <summary>
        /// GetWlanSwConのアンマネージDLL宣言
        /// </summary>
        /// <param name="iKey">キー情報</param>
        /// <returns>-1: エラー発生 0:SW=OFF 1:SW=ON 2:デバイス無し</returns>
        [DllImport(strDllPath)]
        private static extern int GetWlanSwCon(int iKey);

        /// <summary>
        /// GetWlanRadConのアンマネージDLL宣言
        /// </summary>
        /// <param name="iKey">キー情報</param>
        /// <returns>-1: エラー発生 0:SW=OFF 1:SW=ON</returns>
        [DllImport(strDllPath)]
        private static extern int GetWlanRadCon(int iKey);

        /// <summary>
        /// SetWlanRadConのアンマネージDLL宣言
        /// </summary>
        /// <param name="iStatus">int型 printStatus</param>
        /// <param name="iKey">キー情報</param>
        /// <returns>ステータス判定</returns>
        [DllImport(strDllPath)]
        private static extern int SetWlanRadCon(int iStatus, int iKey);

        /// <summary>
        /// GetBtDevConのアンマネージDLL宣言
        /// </summary>
        /// <param name="iKey">キー情報</param>
        /// <returns>-1: エラー発生 0:SW=OFF 1:SW=ON 2:デバイス無し</returns>
        [DllImport(strDllPath)]
        private static extern int GetBtDevCon(int iKey);

        /// <summary>
        /// GetBtRadConのアンマネージDLL宣言
        /// </summary>
        /// <param name="iKey">キー情報</param>
        /// <returns>-1: エラー発生 0:SW=OFF 1:SW=ON</returns>
        [DllImport(strDllPath)]
        private static extern int GetBtRadCon(int iKey);

        /// <summary>
        /// SetBtRadConのアンマネージDLL宣言
        /// </summary>
        /// <param name="iStatus">int型 printStatus</param>
        /// <param name="iKey">キー番号</param>
        /// <returns>ステータス判定</returns>
        [DllImport(strDllPath)]
        private static extern int SetBtRadCon(int iStatus, int iKey);

        /// <summary>
        /// GetWusbDevConのアンマネージDLL宣言
        /// </summary>
        /// <param name="iKey">キー情報</param>
        /// <returns>-1: エラー発生 0:SW=OFF 1:SW=ON 2:デバイス無し</returns>
        [DllImport(strDllPath)]
        private static extern int GetWusbDevCon(int iKey);

        /// <summary>
        /// SetWusbRadConのアンマネージDLL宣言
        /// </summary>
        /// <param name="iStatus">int型 printStatus</param>
        /// <param name="iKey">キー情報</param>
        /// <returns>ステータス判定</returns>
        [DllImport(strDllPath)]
        private static extern int SetWusbRadCon(int iStatus, int iKey);

        /// <summary>
        /// GetHsdpaDevConのアンマネージDLL宣言
        /// </summary>
        /// <param name="iKey">キー情報</param>
        /// <returns>-1: エラー発生 0:SW=OFF 1:SW=ON 2:デバイス無し</returns>
        [DllImport(strDllPath)]
        private static extern int GetHsdpaDevCon(int iKey);

        /// <summary>
        /// GetHsdpaRadConのアンマネージDLL宣言
        /// </summary>
        /// <param name="iKey">キー情報</param>
        /// <returns>-1: エラー発生 0:SW=OFF 1:SW=ON</returns>
        [DllImport(strDllPath)]
        private static extern int GetHsdpaRadCon(int iKey);

        /// <summary>
        /// SetHsdpaRadConのアンマネージDLL宣言
        /// </summary>
        /// <param name="iStatus">int型 printStatus</param>
        /// <param name="iKey">キー情報</param>
        /// <returns>ステータス判定</returns>
        [DllImport(strDllPath)]
        private static extern int SetHsdpaRadCon(int iStatus, int iKey);

        /// <summary>
        /// PostMsgのアンマネージDLL宣言
        /// </summary>
        /// <param name="iDestWnd">送信先ウィンドウのハンドル</param>
        /// <param name="iMsg">送信するメッセージ</param>
        /// <param name="iWParam">メッセージの追加情報</param>
        /// <param name="iLParam">メッセージの追加情報</param>
        /// <returns></returns>
        [DllImport(strDllPath)]
        private static extern int PostMsg(int iDestWnd, int iMsg, int iWParam, int iLParam);

        /// <summary>
        /// GetBtVenderのアンマネージDLL宣言
        /// </summary>
        /// <param name="iKey">キー情報</param>
        /// <returns>-1: エラー発生 0:東芝 1:Broadcom 2:デバイス無し</returns>
        [DllImport(strDllPath)]
        private static extern int GetBtVender(int iKey);

        #endregion

        #region WET_DEV_PLUSメソッド宣言

        /// <summary>
        /// PostMsgIconOnのアンマネージDLL宣言
        /// </summary>
        /// <returns></returns>
        [DllImport(strDllPath)]
        private static extern int PostMsgIconOn();

        /// <summary>
        /// PostMsgIconOffのアンマネージDLL宣言
        /// </summary>
        /// <returns></returns>
        [DllImport(strDllPath)]
        private static extern int PostMsgIconOff();

        /// <summary>
        /// SetWlanRadConOnのアンマネージDLL宣言
        /// </summary>
        /// <param name="iKey">キー情報</param>
        /// <returns>ステータス判定</returns>
        [DllImport(strDllPath)]
        private static extern int SetWlanRadConOn(int iKey);

        /// <summary>
        /// SetWlanRadConOffのアンマネージDLL宣言
        /// </summary>
        /// <param name="iKey">キー情報</param>
        /// <returns>ステータス判定</returns>
        [DllImport(strDllPath)]
        private static extern int SetWlanRadConOff(int iKey);

        /// <summary>
        /// SetBtRadConOnのアンマネージDLL宣言
        /// </summary>
        /// <param name="iKey">キー情報</param>
        /// <returns>ステータス判定</returns>
        [DllImport(strDllPath)]
        private static extern int SetBtRadConOn(int iKey);

        /// <summary>
        /// SetBtRadConOffのアンマネージDLL宣言
        /// </summary>
        /// <param name="iKey">キー情報</param>
        /// <returns>ステータス判定</returns>
        [DllImport(strDllPath)]
        private static extern int SetBtRadConOff(int iKey);

        #endregion

        #region フィールド

        /// <summary>
        /// Bit mask of the radios found on (VALUE_* flags), as last read or applied; compared
        /// against settings_active_data to see what changed.
        /// </summary>
        private int current_data;
        /// <summary>
        /// Bit mask built from the dialog's check boxes by CheckDlgStatus; SetDeviceStatus drives
        /// the hardware toward it.
        /// </summary>
        private int settings_active_data;
        /// <summary>
        /// Sum of presence flags set by CheckDeviceStatus: 1 for WLAN always, plus 2, 4 and 8 for
        /// Bluetooth, wireless USB and HSDPA when reported present.
        /// </summary>
        private int device_condition;
        /// <summary>
        /// Assembly title used as the caption of every message box; it must be read before
        /// CreateDlgDesign can show one.
        /// </summary>
        private AssemblyTitleAttribute asm_title;

        /// <summary>
        /// システムトレイに常駐している管理ソフトウェアのプロセス名
        /// </summary>
        private string BtMngProcessName;

        /// <summary>
        /// 管理ソフトウェアのパス
        /// </summary>
        private string BtMngPath;

        /// <summary>
        /// Layout distances in pixels at 96 DPI; FormPart_DipSizeSet rescales them by the vertical
        /// DPI factor before CreateDlgDesign uses them.
        /// </summary>
        private int VALUE_ADD_HEIGHT = 30;
        private int VALUE_ADD_HEIGH_MARGIN = 15;
        private int VALUE_ADD_BOTTON_WIDTH_MARGIN = 7;
        /// <summary>
        /// Running top position for laid-out rows; CreateDlgDesign resets it to the group box top
        /// and AdjustControlPosition shifts it.
        /// </summary>
        private int checkbox_top = 77;

        /// <summary>
        /// インストールディレクトリ
        /// </summary>
        private string InstallDirecroty = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\" + NECWSETProductName;

        /// <summary>
        /// Key value passed unchanged as the iKey argument to every WSET_DEV.dll call.
        /// </summary>
        private int iKey = 0;


        /// <summary>
        /// 将来関数から周波数情報を取得するためのインスタンス
        /// </summary>
        private Wireless_Settings.WSET_Info.WlanInfoItem info =
            new Wireless_Settings.WSET_Info.WlanInfoItem();

        /// <summary>
        /// 保存時の周波数情報を保持するクラス
        /// </summary>
        RET_DEV_FREQ_TYPE iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_HIDE;
        #endregion




        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingDialog_Vista_Win7()
        {
            // Any failure during construction, including the exception CreateDlgDesign throws when
            // the adapter type is unsupported, is replaced below by a new Exception with no
            // message or inner exception.
            try
            {
                // private変数を定義します。

                // 現在の状態：Off
                current_data = 0;

                // ダイアログ表示時と同じ状態：Off
                settings_active_data = 0;


                // このアプリケーションのアセンブリ情報を取得します。
                this.asm_title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));

                // ".NET Framework"が自動生成したメソッドです。
                InitializeComponent();

                // checkboxのチェックを推移させる。
                this.checkBox_wlan.CheckedChanged += new EventHandler(checkBox_wlan_CheckedChanged);
                // The handlers are attached before CreateDlgDesign runs, so a Checked change made
                // during layout already triggers CheckDlgStatus.
                this.checkBox_bluetooth.CheckedChanged += new EventHandler(checkBox_bluetooth_CheckedChanged);
                this.checkBox_wusb.CheckedChanged += new EventHandler(checkBox_wusb_CheckedChanged);
                this.checkBox_hsdpa.CheckedChanged += new EventHandler(checkBox_hsdpa_CheckedChanged);

                // ボタンのイベントを登録する
                this.button_help.Click += new EventHandler(button_help_Click);
                // OK applies through Save_and_ChangeState and closes only when it returns true;
                // Apply applies without closing.
                this.button_ok.Click += new EventHandler(button_ok_Click);
                this.button_cancel.Click += new EventHandler(button_cancel_Click);
                this.button_apply.Click += new EventHandler(button_apply_Click);

                //ダイアログデザイン初期化
                CreateDlgDesign();

                // 反映ボタンをアクティブにしない
                this.button_apply.Enabled = false;
            }
            catch
            {
                // The caller sees only this bare Exception; any explanation has already been shown
                // to the user in a message box by CheckTheTypeOfWireless.
                throw new Exception();
            }
        }
        #endregion

        #region チェック機構
        /// <summary>
        /// SW状態チェック
        /// </summary>
        /// <returns>true:状態 OK(SW=ON), false:状態 NG(SW=OFF)</returns>
        private bool CheckStartCondition()
        {
            // Returns false when the switch reads as a fault, when the user cancels the switch
            // prompt, or when the helper executable cannot be started; returns true only after the
            // switch reads as on and the start succeeded.
            bool ret_value = true;
            MessageBoxButtons button;

            // ワイヤレスLANスイッチのチェック
            while (GetWlanSwCon(iKey) != VALUE_WLAN)
            {
                // Each pass calls GetWlanSwCon again, so the value checked here can differ from
                // the one that made the loop condition true.
                if (GetWlanSwCon(iKey) == RETURN_VALUE_FAULT)
                {
                    //エラーの場合、メッセージボックスを出力し、終了する。
                    MessageBox.Show(Resources.String_cau_sw_err, this.asm_title.Title);
                    return false;
                }

                // OK repeats the loop and re-reads the switch, so the user can turn the switch on
                // and retry as many times as needed.
                button = MessageBoxButtons.OKCancel;
                if (MessageBox.Show(Resources.String_cau_sw_off, this.asm_title.Title, button) == DialogResult.Cancel)
                {
                    //キャンセルの場合は、終了する。
                    return false;
                }
            }

            //診断プログラム起動
            try
            {
                // 診断プログラムのパスを取得
                String s = InstallDirecroty + @"\" + taskbar_icon_filename;

                // Process.Start throws if the file under the Program Files install folder is
                // missing; the catch turns that into a false result.
                using (Process.Start(s)) { }
            }
            catch
            {
                // 診断プログラム起動エラー
                return false;
            }

            // Still true on this path; it is only set at declaration.
            return ret_value;
        }
        #endregion

        #region ダイアログデザイン初期化
        /// <summary>
        /// ダイアログデザイン初期化
        /// </summary>
        private void CreateDlgDesign()
        {

            //OS/DPIによって、フォーム部品の座標/サイズをDIPに合わせる。
            FormPart_DipSizeSet();

            //全コンポーネントの非表示初期化
            button_apply.Visible = false;

            // Every optional control starts hidden; only the two band radio buttons are made
            // visible again below.
            checkBox_wlan.Visible = false;
            checkBox_bluetooth.Visible = false;
            checkBox_wusb.Visible = false;
            checkBox_hsdpa.Visible = false;
            label_wait.Visible = false;
            rdoBtn_interior.Visible = false;
            rdoBtn_outerior.Visible = false;
            label_noticeTitle.Visible = false;
            label_wlanCaption.Visible = false;
            checkBox_icon.Visible = false;

            // With the designer sizes at 96 DPI, label1 is placed at 30 and ends at 66, so the
            // group box top becomes 66 + 30 - 22 = 74.
            label1.Top = VALUE_ADD_HEIGHT;
            groupBox.Top = (label1.Bottom + VALUE_ADD_HEIGHT) - this.checkBox_wlan.Height;
            groupBox.Height = VALUE_ADD_HEIGHT;

            // Later rows are placed relative to the group box top.
            checkbox_top = groupBox.Top;

            int component_height;
            // CheckTheTypeOfWireless also sets the initial radio checks and iSaveFreqType; any
            // result other than SUCCESS (errors already reported there) leads to the throw
            // below.
            if (CheckTheTypeOfWireless() == (int)RET_INTERFACE.SUCCESS)
            { //ワイヤレスLAN利用時、ラジオボタンをvisibleにして表示
                this.rdoBtn_interior.Visible = true; //IEEE802.11
                this.rdoBtn_outerior.Visible = true; //IEEE802.11
                component_height = 0;
                // Returns the span from the first radio top to the last radio bottom, 48 with the
                // designer heights, giving a group box height of 78 at 96 DPI.
                component_height = DisplayWirelessLanComponent(groupBox.Top);

                //グループボックスの高さを調整
                groupBox.Height = component_height + VALUE_ADD_HEIGHT;
            }
            else
            {// 例外処理
                // Propagates to the constructor, so the dialog is never shown when the band could
                // not be read.
                throw new Exception();   
            }


            // ボタンの位置を再設定
            button_cancel.Left = groupBox.Right - button_cancel.Width;
            // Buttons are right-aligned to the group box: cancel at its right edge, then OK and
            // help to the left, each separated by the scaled margin (7 at 96 DPI).
            button_ok.Left = button_cancel.Left - button_ok.Width - VALUE_ADD_BOTTON_WIDTH_MARGIN;
            button_help.Left = button_ok.Left - button_help.Width - VALUE_ADD_BOTTON_WIDTH_MARGIN;

            // All four buttons share one row just below the group box.
            button_help.Top = groupBox.Bottom + VALUE_ADD_HEIGH_MARGIN;
            button_ok.Top = groupBox.Bottom + VALUE_ADD_HEIGH_MARGIN;
            button_cancel.Top = groupBox.Bottom + VALUE_ADD_HEIGH_MARGIN;
            button_apply.Top = groupBox.Bottom + VALUE_ADD_HEIGH_MARGIN;

            // Overwritten further down, where OK becomes the accept button.
            this.AcceptButton = button_help;

            // ダイアログサイズを設定
            int nBorderHeight = Height - ClientSize.Height;

            // Window height is the border/title thickness plus enough client area to reach the
            // button row's bottom and one more margin.
            Height = nBorderHeight + button_help.Bottom + VALUE_ADD_HEIGH_MARGIN;

            // checkBoxをチェックする
            // wlanがチェックされていたら
            if ((current_data & VALUE_WLAN) > 0)
            {
                // wlan機能を有効
                this.checkBox_wlan.Checked = true;
            }

            // OKにフォーカスを当てる。
            ActiveControl = button_ok;
            // This later assignment replaces the help button set earlier, so Enter activates OK.
            AcceptButton = button_ok;

            // 画面中央に表示する
            Top = (Screen.PrimaryScreen.WorkingArea.Height - Height) / 2;
            // Centres the window using the primary screen's working area size.
            Left = (Screen.PrimaryScreen.WorkingArea.Width - Width) / 2;

        }
        #endregion

        #region ワイヤレスLAN関係初期化
        /// <summary>
        /// ワイヤレスLAN関係初期化
        /// </summary>
        /// <returns></returns>
        private int CheckTheTypeOfWireless()
        {
            // Both start as ERROR (-1); ret receives the status code of the query and ret_value the
            // reported section type.
            int ret = (int)RET_INTERFACE.ERROR;
            int ret_value = (int)RET_INTERFACE.ERROR;

            try
            {
                // This local shadows the field info; only the local receives the band read here,
                // and the field is filled later from the user's choice.
                Wireless_Settings.WSET_Info.WlanInfoItem info =
                new Wireless_Settings.WSET_Info.WlanInfoItem();

                // 将来関数を呼んで、周波数情報を取得する。
                ret = WirelessLanInfo.GetWLanFreqInfo(out ret_value, ref info);
                // A failed query reports either lack of support or a general read failure, chosen
                // from ret_value.
                if (ret 
                    == (int)RET_INTERFACE.ERROR)
                {
                    // ワイヤレスLAN 取得失敗の場合はラジオボタン選択わからずで復帰
                    if (ret_value == (int)WSET_RET_TBL.WSET_NOLAN)
                    {
                        MessageBox.Show(Resources.String_err_NoSupport,
                          this.asm_title.Title);
                        // Every failure path returns ERROR, which makes CreateDlgDesign throw.
                        return (int)RET_INTERFACE.ERROR;
                    }
                    else
                    {
                        MessageBox.Show(Resources.String_err_GetInfoFail,
                                  this.asm_title.Title);
                        return (int)RET_INTERFACE.ERROR;
                    }
                }
                else if (ret 
                    == (int)RET_INTERFACE.SERVICE_NOT_RUNNING)
                {
                    // A SERVICE_NOT_RUNNING status is also treated as a failure at startup, after telling the
                    // user.
                    MessageBox.Show(Resources.String_err_Get_Reboot,
                          this.asm_title.Title);
                    return (int)RET_INTERFACE.ERROR;
                }
                else
                {
                    // 初期化
                    rdoBtn_outerior.Checked = false;
                    // Both buttons are cleared first, so a band that matches neither value leaves
                    // no button selected.
                    rdoBtn_interior.Checked = false;

                    // 取得成功した場合
                    if (ret_value == (int)WSET_RET_TBL.WSET_FREQ_AREA)
                    {

                        //保存周波数情報初期化
                        this.iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_UNKNOWN;

                        //ラジオボタンチェック状態を制御する
                        if ((int)info.Band == (int)RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO)
                        {
                            // Band DEV_BAND_FREQ_AUTO maps to the indoor button (2.4 and 5 GHz) and
                            // DEV_BAND_FREQ_OFDM24 to the outdoor button (2.4 GHz only); iSaveFreqType
                            // records which one was found.
                            this.rdoBtn_interior.Checked = true;
                            this.iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO;

                        }
                        else if ((int)info.Band == (int)RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24)
                        {
                            this.rdoBtn_outerior.Checked = true;
                            this.iSaveFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24;

                        }

                    }
                }
            }
            catch
            {
                // Any exception from the query or from setting the buttons is reported as a read
                // failure.
                MessageBox.Show(Resources.String_err_GetInfoFail,
                                  this.asm_title.Title);
                return (int)RET_INTERFACE.ERROR;
            }

            // On success this is the status code from GetWLanFreqInfo, which CreateDlgDesign
            // compares with SUCCESS.
            return ret; 
        } 

        #endregion

        #region ラジオボタン表示(ワイヤレスLAN関係)
        /// <summary>
        /// ラジオボタン表示(ワイヤレスLAN関係)
        /// </summary>
        /// <param name="nTopPosition">ラジオボタンの描画位置</param>
        /// <returns>Top座標 + 高さ</returns>
        private int DisplayWirelessLanComponent(int nTopPosition)
        {
            // Buttons are positioned in form coordinates over the group box; they are children of
            // the form, not of the group box.
            int top_position;
            int margin;

            // 今の位置を記憶する
            top_position = nTopPosition;

            // Integer division: at 96 DPI the margin is 30 - 22/2 = 30 - 11 = 19, so the indoor
            // button sits 19 pixels below the given top.
            margin = VALUE_ADD_HEIGHT - this.checkBox_wlan.Height / 2;
            this.rdoBtn_interior.Top = top_position + margin;

            // Here the whole difference is halved: (30 - 22)/2 = 4 pixels between the two buttons.
            margin = (VALUE_ADD_HEIGHT - this.checkBox_wlan.Height) / 2;
            this.rdoBtn_outerior.Top = rdoBtn_interior.Bottom + margin;

            // Total height used by the two buttons, for example 119 + 22 - 93 = 48 with a top of
            // 74.
            return this.rdoBtn_outerior.Bottom - this.rdoBtn_interior.Top;
        }
        #endregion

        #region コントロールのレイアウトを調整する
        /// <summary>
        /// コントロールのレイアウトを調整する
        /// </summary>
        /// <param name="nDeltaDist">差分</param>
        private void AdjustControlPosition(int nDeltaDist)
        {
            // A negative nDeltaDist shrinks the window and moves the buttons up; a positive one
            // does the reverse.
            this.Height = this.Height + nDeltaDist;		// ウインドウ縮小
            button_help.Top = button_help.Top + nDeltaDist;
            button_ok.Top = button_ok.Top + nDeltaDist;
            button_cancel.Top = button_cancel.Top + nDeltaDist;
            button_apply.Top = button_apply.Top + nDeltaDist;

            // Keeps later row placement consistent with the moved layout.
            checkbox_top = checkbox_top + nDeltaDist;

            //グループボックスの高さを調整
            groupBox.Height = groupBox.Height + nDeltaDist;
        }
        #endregion

        #region デバイス情報の確認
        /// <summary>
        /// デバイス情報の確認
        /// </summary>
        private void CheckDeviceStatus()
        {
            // Rebuilds both masks from the hardware; the presence flags add up like bits because
            // each one is added at most once from zero.
            this.device_condition = 0;
            // 現在状態 = 現在状態 AND (アイコン表示 + WUSB)
            this.current_data &= VALUE_ICON + VALUE_WUSB;

            // WLAN ==================================
            this.device_condition++;
            // WLAN is counted as present without asking the library; only its radio state is read.
            if (GetWlanRadCon(iKey) == VALUE_ON)
            {
                // Safe as a bit set because the mask above has cleared bit 0; for example icon on,
                // WLAN on and Bluetooth on gives 0x400 + 1 + 2 = 0x403.
                this.current_data++;
            }

            // Bluetooth =============================
            if (GetBtDevCon(iKey) == VALUE_ON)
            {
                // The Bluetooth radio state is read only when the device reports present, so an
                // absent device leaves its bit clear.
                this.device_condition += 2;
                if (GetBtRadCon(iKey) == VALUE_ON)
                {
                    this.current_data += VALUE_BLUETOOTH;
                }
            }

            // WUSB ==================================
            if (GetWusbDevCon(iKey) == VALUE_ON)
            {
                // For wireless USB only presence is recorded; its bit in current_data is the one
                // kept from before by the mask.
                this.device_condition += 4;
            }

            // HSDPA =================================
            if (GetHsdpaDevCon(iKey) == VALUE_ON)
            {
                this.device_condition += 8;
                if (GetHsdpaRadCon(iKey) == VALUE_ON)
                {
                    // HSDPA, like Bluetooth, contributes its radio bit only when present and on.
                    this.current_data += VALUE_HSDPA;
                }
            }

            return;
        }
        #endregion

        #region ダイアログのステータスを確認
        /// <summary>
        /// ダイアログのステータスを確認
        /// </summary>
        private void CheckDlgStatus()
        {
            // 初期化
            settings_active_data = 0;

            // checkboxがチェックされているか
            if (this.checkBox_wlan.Checked)
            {
                // wlan機能が有効
                settings_active_data++;
            }

            // Only the WLAN bit is rebuilt here, so the Apply button is enabled exactly when the
            // WLAN box differs from bit 0 of current_data and no other bits are set in
            // current_data.
            if (settings_active_data != current_data)
            {
                // 値が異なっているので、反映ボタンをアクティブにする
                button_apply.Enabled = true;
            }
            else
            {
                // 値が同じので、反映ボタンをアクティブにしない
                button_apply.Enabled = false;
            }

            return;
        }
        #endregion

        #region デバイスステータス管理スレッド開始
        /// <summary>
        /// デバイスステータス管理スレッド開始
        /// </summary>
        private void StartDeviceStatusThread()
        {
            // Runs on the calling thread, passing current_data as the state that the check-box
            // mask is compared against.
            SetDeviceStatus(current_data);
        }
        #endregion

        #region 機器の状態変更
        /// <summary>
        /// 機器の状態変更
        /// </summary>
        /// <param name="iSetData">現在の機器状態</param>
        private void SetDeviceStatus(int iSetData)
        {
            // Each device is changed only when its bit differs between iSetData and
            // settings_active_data; all differing devices are attempted, and any failure sets
            // bResult.
            int iTmpData = 0;
            bool bResult = true;

            // wlan機能の状態とwlanのチェック状態に差異があるかどうか
            if ((iSetData & VALUE_WLAN) != (settings_active_data & VALUE_WLAN))
            {
                // Whether to switch on or off comes from the dialog mask, not from iSetData.
                if ((settings_active_data & VALUE_WLAN) > 0)
                {
                    // wlan機能をONにする
                    if (SetWlanRadConOn(iKey) != RETURN_VALUE_OK)
                    {
                        bResult = false;
                    }
                }
                else if (SetWlanRadConOff(iKey) != RETURN_VALUE_OK)
                {
                    // wlan機能をOFFにできなかった
                    bResult = false;
                }
            }

            // bluetooth機能の状態とbluetoothのチェック状態に差異があるかどうか
            if ((iSetData & VALUE_BLUETOOTH) != (settings_active_data & VALUE_BLUETOOTH))
            {
                // Stays true unless the user cancels the management-process prompt; when false,
                // the Bluetooth radio is left unchanged.
                bool isValidBtMng = true;

                // For vendor code 0 the Bluetooth radio is switched only while the management
                // process is running, so it is started first if needed.
                if (GetBtVender(iKey) == BT_VENDER_TOSHIBA)
                {
                    // 管理ソフトを起動する
                    BtMngProcessName = @"TosBtMng";
                    // Built from the Program Files folder and the process name, so the executable
                    // is expected at that fixed location.
                    BtMngPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\Toshiba\Bluetooth Toshiba Stack\" + BtMngProcessName + ".exe";

                    // Loop continues until a process of that name appears or the user cancels; OK
                    // on the prompt retries the start.
                    Process[] myprocesses = Process.GetProcessesByName(BtMngProcessName);

                    while (myprocesses.Length == 0)
                    {
                        // Process.Start returning null or throwing both lead to the same OK/Cancel
                        // prompt; a non-null start just re-checks the process list.
                        try
                        {
                            //起動に失敗した場合は、リトライするかどうか、ユーザーに確認する
                            if (Process.Start(BtMngPath) == null
                                && MessageBox.Show(Resources.String_err_BtMngStartFail,
                                    this.asm_title.Title,
                                    MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            {
                                isValidBtMng = false;
                                break;
                            }
                        }
                        catch
                        {
                            if (MessageBox.Show(Resources.String_err_BtMngStartFail,
                                this.asm_title.Title,
                                MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            {
                                isValidBtMng = false;
                                break;
                            }
                        }

                        // Refreshed after each start attempt, since a started process may take
                        // time to appear in the list.
                        myprocesses = Process.GetProcessesByName(BtMngProcessName);
                    }
                }

                //起動が確認できた場合のみ、操作する。
                if (isValidBtMng)
                {
                    if ((settings_active_data & VALUE_BLUETOOTH) > 0)
                    {
                        // On failure each attempt waits 500 ms; the break happens when the count
                        // passes 10, so there are at most 11 calls and about 5.5 seconds of
                        // blocking on this thread.
                        int retry_cnt = 0;

                        // Bluetooth ON命令
                        while (SetBtRadConOn(iKey) != RETURN_VALUE_OK)
                        {
                            Thread.Sleep(500);
                            retry_cnt++;
                            if (retry_cnt > 10)
                            {
                                bResult = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Same retry limit as the on command: up to 11 attempts, 500 ms apart.
                        int retry_cnt = 0;

                        // Bluetooth OFF命令
                        while (SetBtRadConOff(iKey) != RETURN_VALUE_OK)
                        {
                            Thread.Sleep(500);
                            retry_cnt++;
                            if (retry_cnt > 10)
                            {
                                bResult = false;
                                break;
                            }
                        }
                    }
                }
            }

            // wusb機能の状態とwusbのチェック状態に差異があるかどうか
            if ((iSetData & VALUE_WUSB) != (settings_active_data & VALUE_WUSB))
            {
                // Wireless USB and HSDPA take the new state as a 1/0 argument to a single call,
                // without retries.
                if ((settings_active_data & VALUE_WUSB) > 0)
                {
                    // 1 はwusb機能をONする
                    iTmpData = 1;
                }
                else
                {
                    // 0 はwusb機能をOFFにする
                    iTmpData = 0;
                }

                if (SetWusbRadCon(iTmpData, iKey) != RETURN_VALUE_OK)
                {
                    bResult = false;
                }
            }

            // hsdpa機能の状態とhsdpaのチェック状態に差異があるかどうか
            if ((iSetData & VALUE_HSDPA) != (settings_active_data & VALUE_HSDPA))
            {
                if ((settings_active_data & VALUE_HSDPA) > 0)
                {
                    // 1はhsdpa機能をONする
                    iTmpData = 1;
                }
                else
                {
                    // 0はhsdpa機能をOFFにする
                    iTmpData = 0;
                }

                if (SetHsdpaRadCon(iTmpData, iKey) != RETURN_VALUE_OK)
                {
                    bResult = false;
                }
            }

            // One message box covers every failed device, shown after all changes were attempted.
            if (!bResult)
            {
                MessageBox.Show(Resources.String_err_SetDevFail,
                                this.asm_title.Title);
            }

            return;
        }
        #endregion

        #region ラジオボタン変化時のメソッド
        /// <summary>
        /// ラジオボタン変化時のメソッド
        /// </summary>
        /// <returns></returns>
        private bool Save_and_ChangeState()
        {
            // True only when the selected band differs from the band the adapter reports now; the
            // write and the wait screen happen only then.
            bool bExecuteConfig = false;
            int ret;

            //ワイヤレスLAN利用時のみ、取得結果と比較する
            if (this.iSaveFreqType != RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_HIDE)
            {
                // Reached only after CheckTheTypeOfWireless found an IEEE 802.11 adapter, which
                // set iSaveFreqType away from DEV_BAND_FREQ_HIDE.
                RET_DEV_FREQ_TYPE iSelFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_UNKNOWN;
                //ラジオボタンチェック状態を制御する
                if (this.rdoBtn_interior.Checked)
                {
                    iSelFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO;
                    // The choice is stored both for comparison and in the field info, which is
                    // what is later written to the adapter.
                    this.info.Band = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_AUTO;

                }
                else if (this.rdoBtn_outerior.Checked)
                {
                    iSelFreqType = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24;
                    this.info.Band = RET_DEV_FREQ_TYPE.DEV_BAND_FREQ_OFDM24;
                }
                else //エラー文出して終了
                {
                    MessageBox.Show(Resources.String_err_WlanModeLack,
                                 this.asm_title.Title);
                    // The only false result: no band is selected, so OK keeps the dialog open.
                    return false;
                }

                // A fresh read of the adapter, so the comparison uses the current band rather than
                // the one seen when the dialog opened.
                Wireless_Settings.WSET_Info.WlanInfoItem info =
                    new Wireless_Settings.WSET_Info.WlanInfoItem();
                int ret_section = 0;

                ret = WirelessLanInfo.GetWLanFreqInfo(out ret_section, ref info);

                if (ret == (int)RET_INTERFACE.ERROR)
                {
                    MessageBox.Show(Resources.String_err_SetDevFail,
                        this.asm_title.Title);

                    // Read failures and reboot notices still return true, so OK closes the dialog
                    // after the message.
                    return true;
                }
                else if (ret == (int)RET_INTERFACE.SERVICE_NOT_RUNNING)
                {
                    MessageBox.Show(Resources.String_err_Set_Reboot,
                      this.asm_title.Title);

                    return true;
                }
                else
                {
                    // The record written keeps the tray-icon choice just read.
                    this.info.IconView = info.IconView;
                    // 違う値の場合はフラグを立てる
                    if (iSelFreqType != info.Band)
                    {
                        bExecuteConfig = true;
                    }
                    // 同じ場合はフラグ立てなし

                }
            }

            //差異がなければ、終了する
            if (!bExecuteConfig)
            {
                // Nothing differs, so the dialog closes on OK without touching the adapter.
                return true;
            }



            // All controls are hidden and the wait label is centred in the window while the
            // blocking write runs.
            this.rdoBtn_interior.Visible = false;
            this.rdoBtn_outerior.Visible = false;
            this.label_noticeTitle.Visible = false;
            this.label_wlanCaption.Visible = false;

            this.button_apply.Visible = false;
            this.button_cancel.Visible = false;
            this.button_help.Visible = false;
            this.button_ok.Visible = false;
            this.checkBox_bluetooth.Visible = false;
            this.checkBox_hsdpa.Visible = false;
            this.checkBox_icon.Visible = false;
            this.checkBox_wlan.Visible = false;
            this.checkBox_wusb.Visible = false;
            this.label1.Visible = false;
            this.groupBox.Visible = false;
            // Places the label's bottom edge at half the window height and centres it
            // horizontally.
            this.label_wait.Top = (this.Height / 2) - this.label_wait.Height;
            this.label_wait.Left = (this.Width / 2) - this.label_wait.Width / 2;
            this.label_wait.Visible = true;
            // Forces an immediate repaint so the wait label appears before the synchronous call
            // below blocks the UI thread.
            this.Update();

            // 結果がDIFFなら
            if (bExecuteConfig)
            {

                // The local read copy is out of scope here, so this passes the field info whose
                // Band was set from the radio buttons and IconView from that read.
                ret = WirelessLanInfo.SetWLanFreqInfo(info);


                // 将来関数から設定をする。
                if (ret == (int)RET_INTERFACE.ERROR)
                {
                    MessageBox.Show(Resources.String_err_SetDevFail,
                        this.asm_title.Title);

                    // Write failures also return true, so the dialog closes without restoring the
                    // hidden controls.
                    return true; //周波数設定の失敗は通常起こらないので、メッセージを出力し、終了する
                }
                else if (ret == (int)RET_INTERFACE.SERVICE_NOT_RUNNING)
                {
                    MessageBox.Show(Resources.String_err_Set_Reboot,
                      this.asm_title.Title);

                    return true;
                }
            }

            //現状態を更新する
            this.current_data = this.settings_active_data;

            //適用するを非活性化する
            this.button_apply.Enabled = false;

            // current_data now matches the dialog, so CheckDlgStatus will disable Apply until the
            // WLAN box changes again.
            return true;
        }

        #endregion


        #region イベントメソッド

        #region 送信 メソッド　

        /// <summary>
        ///　メッセージ受信メソッド
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            //  メッセージ受信
            //  メッセージの分類によって、取り扱い方法を制御する

            switch (m.Msg)
            {
                // WM_USER + 101 closes the dialog by the same path as the close button, so
                // FormClosing still runs; the message is then passed to the base handler like any
                // other.
                case WM_USER + 101:
                    this.Close();
                    break;
            }


            base.WndProc(ref m);
        }
        #endregion

        #region 呼出イベント
        /// ワイヤレス設定画面の呼出
        //	フォームが閉じられる時に走ります。
        //	右上の×ボタンでも反応します。

        private void Wireless_Settings_DIALOG_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close route, including the title-bar button and the custom window
            // message, and queries the frequency info into a local item.
            int iRet_section = 0;

            Wireless_Settings.WSET_Info.WlanInfoItem LocalWlanInfoItem_Rev100 =
                new Wireless_Settings.WSET_Info.WlanInfoItem();

            WirelessLanInfo.GetWLanFreqInfo(out iRet_section, ref LocalWlanInfoItem_Rev100);
        }
        #endregion

        #region  各ボタンのイベント
        /// <summary>
        /// Every check box handler only recomputes settings_active_data and the Apply button state.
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
        /// Help opens the compiled help file from the install folder; a missing file or any other
        /// error from ShowHelp is ignored.
        /// </summary>
        private void button_help_Click(object sender, EventArgs e)
        {

            //NECWSET.chmのパスを取得する。
            string s = InstallDirecroty + @"\" + help_filename;

            // ヘルプ画面を表示する
            try
            {
                // A new parentless Control serves as the help window's parent.
                System.Windows.Forms.Help.ShowHelp(new Control(), s);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Closes only when Save_and_ChangeState returns true, which fails only when no band button
        /// is selected.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {

            bool bret = false;
            //設定を反映して終了する
            bret = Save_and_ChangeState();

            if (bret)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Closes without writing; FormClosing still reads the frequency info.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            // アプリケーションを終了する
            this.Close();
        }

        /// <summary>
        /// Applies without closing; its result is ignored here, so a missing selection just shows
        /// the message.
        /// </summary>
        private void button_apply_Click(object sender, EventArgs e)
        {
            //設定を反映する
            Save_and_ChangeState();
        }

        #endregion

        #region フォーム拡大率に合わせる



        /// <summary>
        /// ・DPI拡大率によってサイズを補正する。
        /// </summary>
        private void FormPart_DipSizeSet()
        {
            // Factors are DPI divided by 96, for example 120 DPI gives 1.25 and 192 DPI gives 2.
            try
            {

                // 解像度が96[DPI]以上の場合は、部品サイズ補正を行う。
                Graphics g = this.CreateGraphics();
                // Float division, since DpiX is a float; 144 DPI gives 1.5.
                float xsize = g.DpiX / 96; //100%サイズからの拡張倍率(X座標)
                float ysize = g.DpiY / 96; //100%サイズからの拡張倍率(Y座標)
                g.Dispose();

                // Layout spacing uses the fractional factor: at 120 DPI VALUE_ADD_HEIGHT becomes
                // (int)(30 * 1.25) = 37.
                this.checkbox_top = (int)(this.checkbox_top * ysize);
                this.VALUE_ADD_HEIGHT = (int)(this.VALUE_ADD_HEIGHT * ysize);
                this.VALUE_ADD_HEIGH_MARGIN = (int)(this.VALUE_ADD_HEIGH_MARGIN * ysize);
                // This horizontal margin is also scaled by the vertical factor.
                this.VALUE_ADD_BOTTON_WIDTH_MARGIN = (int)(this.VALUE_ADD_BOTTON_WIDTH_MARGIN * ysize);



                // Sizes are multiplied by the factor cast to int, so 1.25 and 1.5 both give 1 and
                // leave sizes unchanged, while 2.0 doubles them.
                this.Size = new Size(this.Width * (int)xsize, this.Height * (int)ysize);
                this.button_help.Size = new Size(this.button_help.Width * (int)xsize, this.button_help.Height * (int)ysize);
                this.button_ok.Size = new Size(this.button_ok.Width * (int)xsize, this.button_ok.Height * (int)ysize);
                this.button_cancel.Size = new Size(this.button_cancel.Width * (int)xsize, this.button_cancel.Height * (int)ysize);
                this.button_apply.Size = new Size(this.button_apply.Width * (int)xsize, this.button_apply.Height * (int)ysize);
                this.checkBox_wlan.Size = new Size(this.checkBox_wlan.Width * (int)xsize, this.checkBox_wlan.Height * (int)ysize);
                this.checkBox_bluetooth.Size = new Size(this.checkBox_bluetooth.Width * (int)xsize, this.checkBox_bluetooth.Height * (int)ysize);
                this.checkBox_wusb.Size = new Size(this.checkBox_wusb.Width * (int)xsize, this.checkBox_wusb.Height * (int)ysize);
                this.checkBox_hsdpa.Size = new Size(this.checkBox_hsdpa.Width * (int)xsize, this.checkBox_hsdpa.Height * (int)ysize);
                this.checkBox_icon.Size = new Size(this.checkBox_icon.Width * (int)xsize, this.checkBox_icon.Height * (int)ysize);
                this.label1.Size = new Size(this.label1.Width * (int)xsize, this.label1.Height * (int)ysize);
                this.groupBox.Size = new Size(this.groupBox.Width * (int)xsize, this.groupBox.Height * (int)ysize);
                this.label_wait.Size = new Size(this.label_wait.Width * (int)xsize, this.label_wait.Height * (int)ysize);
                this.label_noticeTitle.Size = new Size(this.label_noticeTitle.Width * (int)xsize, this.label_noticeTitle.Height * (int)ysize);
                this.label_wlanCaption.Size = new Size(this.label_wlanCaption.Width * (int)xsize, this.label_wlanCaption.Height * (int)ysize);
                this.rdoBtn_interior.Size = new Size(this.rdoBtn_interior.Width * (int)xsize, this.rdoBtn_interior.Height * (int)ysize);
                this.rdoBtn_outerior.Size = new Size(this.rdoBtn_outerior.Width * (int)xsize, this.rdoBtn_outerior.Height * (int)ysize);

            }
            catch
            {
                // Rethrows with the original stack, so a failure here reaches the constructor's
                // catch.
                throw;
            }
        }
        #endregion


        #endregion
    }
}
