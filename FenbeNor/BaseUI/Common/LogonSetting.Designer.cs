namespace FenbeNor.BaseUI.Common
{
    partial class LogonSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            FenbeNor.CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Settings_Panel = new FenbeNor.BaseControls.Controls.TxPanelControl();
            this.lblIPAddress = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblServer = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmdDisableProxy = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.IPCombo = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.lblLanguages = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.txLanguages = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.SSLEnable = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.Setting_cancel_button = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.IPLabel = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.Apply_Button = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.PortEdit = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.ProxyCombo = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.ProxyLabel = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.TheamsLabel = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.TheamsCombo = new FenbeNor.BaseControls.Controls.TxThemeCombo();
            ((System.ComponentModel.ISupportInitialize)(this.Settings_Panel)).BeginInit();
            this.Settings_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IPCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLanguages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SSLEnable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PortEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxyCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TheamsCombo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Settings_Panel
            // 
            this.Settings_Panel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Settings_Panel.Appearance.Options.UseBackColor = true;
            this.Settings_Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Settings_Panel.Controls.Add(this.lblIPAddress);
            this.Settings_Panel.Controls.Add(this.lblServer);
            this.Settings_Panel.Controls.Add(this.cmdDisableProxy);
            this.Settings_Panel.Controls.Add(this.IPCombo);
            this.Settings_Panel.Controls.Add(this.lblLanguages);
            this.Settings_Panel.Controls.Add(this.txLanguages);
            this.Settings_Panel.Controls.Add(this.SSLEnable);
            this.Settings_Panel.Controls.Add(this.Setting_cancel_button);
            this.Settings_Panel.Controls.Add(this.IPLabel);
            this.Settings_Panel.Controls.Add(this.Apply_Button);
            this.Settings_Panel.Controls.Add(this.PortEdit);
            this.Settings_Panel.Controls.Add(this.ProxyCombo);
            this.Settings_Panel.Controls.Add(this.ProxyLabel);
            this.Settings_Panel.Controls.Add(this.TheamsLabel);
            this.Settings_Panel.Controls.Add(this.TheamsCombo);
            this.Settings_Panel.Location = new System.Drawing.Point(3, 10);
            this.Settings_Panel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Settings_Panel.LookAndFeel.UseWindowsXPTheme = true;
            this.Settings_Panel.Name = "Settings_Panel";
            this.Settings_Panel.Size = new System.Drawing.Size(274, 244);
            this.Settings_Panel.TabIndex = 21;
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblIPAddress.Location = new System.Drawing.Point(84, 50);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(52, 13);
            this.lblIPAddress.TabIndex = 21;
            this.lblIPAddress.Text = "IP Address";
            // 
            // lblServer
            // 
            this.lblServer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblServer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblServer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblServer.Location = new System.Drawing.Point(9, 50);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(68, 13);
            this.lblServer.TabIndex = 20;
            this.lblServer.Text = "label3";
            // 
            // cmdDisableProxy
            // 
            this.cmdDisableProxy.Image = global::FenbeNor.BaseUI.Properties.Resources.Close_16x16;
            this.cmdDisableProxy.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.cmdDisableProxy.Location = new System.Drawing.Point(202, 99);
            this.cmdDisableProxy.Name = "cmdDisableProxy";
            this.cmdDisableProxy.Size = new System.Drawing.Size(26, 22);
            this.cmdDisableProxy.TabIndex = 9;
            this.cmdDisableProxy.ToolTip = "Disable Proxy";
            // 
            // IPCombo
            // 
            this.IPCombo.AllowNew = false;
            this.IPCombo.EnableAutoFocus = true;
            this.IPCombo.Location = new System.Drawing.Point(84, 18);
            this.IPCombo.Name = "IPCombo";
            this.IPCombo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.IPCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.IPCombo.Properties.NullText = "";
            this.IPCombo.Size = new System.Drawing.Size(114, 20);
            this.IPCombo.TabIndex = 5;
            // 
            // lblLanguages
            // 
            this.lblLanguages.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblLanguages.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblLanguages.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLanguages.Location = new System.Drawing.Point(9, 170);
            this.lblLanguages.Name = "lblLanguages";
            this.lblLanguages.Size = new System.Drawing.Size(68, 16);
            this.lblLanguages.TabIndex = 19;
            this.lblLanguages.Text = "Language";
            // 
            // txLanguages
            // 
            this.txLanguages.AllowNew = false;
            this.txLanguages.EnableAutoFocus = true;
            this.txLanguages.Location = new System.Drawing.Point(84, 166);
            this.txLanguages.Name = "txLanguages";
            this.txLanguages.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txLanguages.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txLanguages.Properties.NullText = "";
            this.txLanguages.Size = new System.Drawing.Size(114, 20);
            this.txLanguages.TabIndex = 11;
            // 
            // SSLEnable
            // 
            this.SSLEnable.EnableAutoFocus = true;
            this.SSLEnable.Location = new System.Drawing.Point(82, 68);
            this.SSLEnable.Name = "SSLEnable";
            this.SSLEnable.Properties.Caption = "checkBox1";
            this.SSLEnable.Size = new System.Drawing.Size(116, 19);
            this.SSLEnable.TabIndex = 7;
            // 
            // Setting_cancel_button
            // 
            this.Setting_cancel_button.Location = new System.Drawing.Point(165, 203);
            this.Setting_cancel_button.Name = "Setting_cancel_button";
            this.Setting_cancel_button.Size = new System.Drawing.Size(75, 23);
            this.Setting_cancel_button.TabIndex = 13;
            this.Setting_cancel_button.Text = "commandButton2";
            this.Setting_cancel_button.Click += new System.EventHandler(this.Setting_cancel_button_Click);
            // 
            // IPLabel
            // 
            this.IPLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.IPLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.IPLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.IPLabel.Location = new System.Drawing.Point(9, 22);
            this.IPLabel.Name = "IPLabel";
            this.IPLabel.Size = new System.Drawing.Size(68, 16);
            this.IPLabel.TabIndex = 16;
            this.IPLabel.Text = "label2\r\n";
            // 
            // Apply_Button
            // 
            this.Apply_Button.Location = new System.Drawing.Point(84, 203);
            this.Apply_Button.Name = "Apply_Button";
            this.Apply_Button.Size = new System.Drawing.Size(75, 23);
            this.Apply_Button.TabIndex = 12;
            this.Apply_Button.Text = "commandButton1";
            this.Apply_Button.Click += new System.EventHandler(this.Apply_Button_Click);
            // 
            // PortEdit
            // 
            this.PortEdit.EnableAutoFocus = true;
            this.PortEdit.Location = new System.Drawing.Point(201, 18);
            this.PortEdit.Name = "PortEdit";
            this.PortEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.PortEdit.Size = new System.Drawing.Size(59, 20);
            this.PortEdit.TabIndex = 6;
            // 
            // ProxyCombo
            // 
            this.ProxyCombo.AllowNew = false;
            this.ProxyCombo.EnableAutoFocus = true;
            this.ProxyCombo.Location = new System.Drawing.Point(83, 100);
            this.ProxyCombo.Name = "ProxyCombo";
            this.ProxyCombo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ProxyCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ProxyCombo.Properties.NullText = "";
            this.ProxyCombo.Size = new System.Drawing.Size(114, 20);
            this.ProxyCombo.TabIndex = 8;
            // 
            // ProxyLabel
            // 
            this.ProxyLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ProxyLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ProxyLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ProxyLabel.Location = new System.Drawing.Point(9, 104);
            this.ProxyLabel.Name = "ProxyLabel";
            this.ProxyLabel.Size = new System.Drawing.Size(68, 16);
            this.ProxyLabel.TabIndex = 17;
            this.ProxyLabel.Text = "label3";
            // 
            // TheamsLabel
            // 
            this.TheamsLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.TheamsLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TheamsLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.TheamsLabel.Location = new System.Drawing.Point(9, 138);
            this.TheamsLabel.Name = "TheamsLabel";
            this.TheamsLabel.Size = new System.Drawing.Size(68, 16);
            this.TheamsLabel.TabIndex = 15;
            this.TheamsLabel.Text = "label1";
            // 
            // TheamsCombo
            // 
            this.TheamsCombo.Location = new System.Drawing.Point(84, 134);
            this.TheamsCombo.Name = "TheamsCombo";
            this.TheamsCombo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.TheamsCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TheamsCombo.Properties.NullText = "";
            this.TheamsCombo.Properties.NullValuePrompt = "[Change Theame]";
            this.TheamsCombo.Properties.NullValuePromptShowForEmptyValue = true;
            this.TheamsCombo.Size = new System.Drawing.Size(114, 20);
            this.TheamsCombo.TabIndex = 10;
            // 
            // LogonSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Settings_Panel);
            this.Name = "LogonSetting";
            this.Size = new System.Drawing.Size(280, 265);
            this.Load += new System.EventHandler(this.LogonSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Settings_Panel)).EndInit();
            this.Settings_Panel.ResumeLayout(false);
            this.Settings_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IPCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLanguages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SSLEnable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PortEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxyCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TheamsCombo.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxPanelControl Settings_Panel;
        private FenbeNor.BaseControls.Controls.CheckBox SSLEnable;
        private FenbeNor.BaseControls.Controls.CommandButton Setting_cancel_button;
        private FenbeNor.BaseControls.Controls.Label IPLabel;
        private FenbeNor.BaseControls.Controls.CommandButton Apply_Button;
        private FenbeNor.BaseControls.Controls.RemarksTextBox PortEdit;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit ProxyCombo;
        private FenbeNor.BaseControls.Controls.Label ProxyLabel;
        private FenbeNor.BaseControls.Controls.Label TheamsLabel;
        private FenbeNor.BaseControls.Controls.TxThemeCombo TheamsCombo;
        private FenbeNor.BaseControls.Controls.Label lblLanguages;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit txLanguages;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit IPCombo;
        private FenbeNor.BaseControls.Controls.CommandButton cmdDisableProxy;
        private FenbeNor.BaseControls.Controls.Label lblServer;
        private FenbeNor.BaseControls.Controls.Label lblIPAddress;
    }
}
