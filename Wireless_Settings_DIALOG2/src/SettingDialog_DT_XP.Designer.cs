namespace Wireless_Settings_DIALOG2
{
    partial class SettingDialog_DT_XP
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingDialog_DT_XP));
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
            this.button_help.Location = new System.Drawing.Point(4, 266);
            this.button_help.Margin = new System.Windows.Forms.Padding(2);
            this.button_help.Name = "button_help";
            this.button_help.Size = new System.Drawing.Size(68, 22);
            this.button_help.TabIndex = 7;
            this.button_help.Text = "ヘルプ(&H)";
            this.button_help.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            this.button_ok.AutoSize = true;
            this.button_ok.Location = new System.Drawing.Point(76, 266);
            this.button_ok.Margin = new System.Windows.Forms.Padding(2);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(68, 22);
            this.button_ok.TabIndex = 0;
            this.button_ok.Text = "OK(&O)";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // button_cancel
            // 
            this.button_cancel.AutoSize = true;
            this.button_cancel.Location = new System.Drawing.Point(149, 266);
            this.button_cancel.Margin = new System.Windows.Forms.Padding(2);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(78, 22);
            this.button_cancel.TabIndex = 1;
            this.button_cancel.Text = "キャンセル(&C)";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_apply
            // 
            this.button_apply.AutoSize = true;
            this.button_apply.Location = new System.Drawing.Point(222, 266);
            this.button_apply.Margin = new System.Windows.Forms.Padding(2);
            this.button_apply.Name = "button_apply";
            this.button_apply.Size = new System.Drawing.Size(68, 22);
            this.button_apply.TabIndex = 2;
            this.button_apply.Text = "適用(&A)";
            this.button_apply.UseVisualStyleBackColor = true;
            this.button_apply.Visible = false;
            // 
            // checkBox_wlan
            // 
            this.checkBox_wlan.AutoSize = true;
            this.checkBox_wlan.Location = new System.Drawing.Point(16, 45);
            this.checkBox_wlan.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_wlan.Name = "checkBox_wlan";
            this.checkBox_wlan.Size = new System.Drawing.Size(191, 16);
            this.checkBox_wlan.TabIndex = 3;
            this.checkBox_wlan.Text = "ワイヤレスLAN機能を有効にする(&L)";
            this.checkBox_wlan.UseVisualStyleBackColor = true;
            // 
            // checkBox_bluetooth
            // 
            this.checkBox_bluetooth.AutoSize = true;
            this.checkBox_bluetooth.Location = new System.Drawing.Point(16, 150);
            this.checkBox_bluetooth.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_bluetooth.Name = "checkBox_bluetooth";
            this.checkBox_bluetooth.Size = new System.Drawing.Size(174, 16);
            this.checkBox_bluetooth.TabIndex = 9;
            this.checkBox_bluetooth.Text = "Bluetooth機能を有効にする(&B)";
            this.checkBox_bluetooth.UseVisualStyleBackColor = true;
            // 
            // checkBox_wusb
            // 
            this.checkBox_wusb.AutoSize = true;
            this.checkBox_wusb.Location = new System.Drawing.Point(16, 179);
            this.checkBox_wusb.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_wusb.Name = "checkBox_wusb";
            this.checkBox_wusb.Size = new System.Drawing.Size(194, 16);
            this.checkBox_wusb.TabIndex = 10;
            this.checkBox_wusb.Text = "ワイヤレスUSB機能を有効にする(&U)";
            this.checkBox_wusb.UseVisualStyleBackColor = true;
            // 
            // checkBox_hsdpa
            // 
            this.checkBox_hsdpa.AutoSize = true;
            this.checkBox_hsdpa.Location = new System.Drawing.Point(16, 210);
            this.checkBox_hsdpa.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_hsdpa.Name = "checkBox_hsdpa";
            this.checkBox_hsdpa.Size = new System.Drawing.Size(163, 16);
            this.checkBox_hsdpa.TabIndex = 11;
            this.checkBox_hsdpa.Text = "HSDPA機能を有効にする(&D)";
            this.checkBox_hsdpa.UseVisualStyleBackColor = true;
            // 
            // checkBox_icon
            // 
            this.checkBox_icon.AutoSize = true;
            this.checkBox_icon.Location = new System.Drawing.Point(16, 241);
            this.checkBox_icon.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_icon.Name = "checkBox_icon";
            this.checkBox_icon.Size = new System.Drawing.Size(182, 16);
            this.checkBox_icon.TabIndex = 6;
            this.checkBox_icon.Text = "タスクトレイにアイコンを表示する(&I)";
            this.checkBox_icon.UseVisualStyleBackColor = true;
            // 
            // groupBox
            // 
            this.groupBox.AutoSize = true;
            this.groupBox.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Location = new System.Drawing.Point(9, 58);
            this.groupBox.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox.Name = "groupBox";
            this.groupBox.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox.Size = new System.Drawing.Size(375, 23);
            this.groupBox.TabIndex = 10;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "ワイヤレス機能の選択";
            // 
            // rdoBtn_interior
            // 
            this.rdoBtn_interior.AutoSize = true;
            this.rdoBtn_interior.Location = new System.Drawing.Point(32, 82);
            this.rdoBtn_interior.Margin = new System.Windows.Forms.Padding(2);
            this.rdoBtn_interior.Name = "rdoBtn_interior";
            this.rdoBtn_interior.Size = new System.Drawing.Size(157, 16);
            this.rdoBtn_interior.TabIndex = 4;
            this.rdoBtn_interior.TabStop = true;
            this.rdoBtn_interior.Text = "2.4GHzと5GHz（屋内モード）";
            this.rdoBtn_interior.UseVisualStyleBackColor = true;
            // 
            // label_wait
            // 
            this.label_wait.AutoSize = true;
            this.label_wait.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_wait.Location = new System.Drawing.Point(91, 125);
            this.label_wait.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_wait.Name = "label_wait";
            this.label_wait.Size = new System.Drawing.Size(150, 32);
            this.label_wait.TabIndex = 11;
            this.label_wait.Text = "設定中です。\r\nしばらくお待ちください。";
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(368, 29);
            this.label1.TabIndex = 1;
            this.label1.Text = "ワイヤレスLANをご利用になる場合は、「ワイヤレスLAN機能を有効にする」にチェックを付けてください。";
            // 
            // rdoBtn_outerior
            // 
            this.rdoBtn_outerior.AutoSize = true;
            this.rdoBtn_outerior.Location = new System.Drawing.Point(32, 98);
            this.rdoBtn_outerior.Margin = new System.Windows.Forms.Padding(2);
            this.rdoBtn_outerior.Name = "rdoBtn_outerior";
            this.rdoBtn_outerior.Size = new System.Drawing.Size(122, 16);
            this.rdoBtn_outerior.TabIndex = 5;
            this.rdoBtn_outerior.TabStop = true;
            this.rdoBtn_outerior.Text = "2.4GHz（屋外モード）";
            this.rdoBtn_outerior.UseVisualStyleBackColor = true;
            // 
            // label_noticeTitle
            // 
            this.label_noticeTitle.AutoSize = true;
            this.label_noticeTitle.Location = new System.Drawing.Point(25, 114);
            this.label_noticeTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_noticeTitle.Name = "label_noticeTitle";
            this.label_noticeTitle.Size = new System.Drawing.Size(65, 12);
            this.label_noticeTitle.TabIndex = 15;
            this.label_noticeTitle.Text = "【注意事項】";
            // 
            // label_wlanCaption
            // 
            this.label_wlanCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_wlanCaption.Location = new System.Drawing.Point(3, 0);
            this.label_wlanCaption.Name = "label_wlanCaption";
            this.label_wlanCaption.Size = new System.Drawing.Size(318, 24);
            this.label_wlanCaption.TabIndex = 16;
            this.label_wlanCaption.Text = "ワイヤレスTVデジタル（SmartVision）ご利用の時は「屋内モード」を選択してください。";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(13, 4);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(369, 29);
            this.tableLayoutPanel1.TabIndex = 17;
            // 
            // tableLayout_wlanCaption
            // 
            this.tableLayout_wlanCaption.ColumnCount = 1;
            this.tableLayout_wlanCaption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_wlanCaption.Controls.Add(this.label_wlanCaption, 0, 0);
            this.tableLayout_wlanCaption.Location = new System.Drawing.Point(49, 156);
            this.tableLayout_wlanCaption.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayout_wlanCaption.Name = "tableLayout_wlanCaption";
            this.tableLayout_wlanCaption.RowCount = 1;
            this.tableLayout_wlanCaption.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_wlanCaption.Size = new System.Drawing.Size(324, 24);
            this.tableLayout_wlanCaption.TabIndex = 18;
            // 
            // SettingDialog_DT_XP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 246);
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
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingDialog_DT_XP";
            this.Text = "ワイヤレスLANの設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Wireless_Settings_DIALOG_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayout_wlanCaption.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
    }
}
