namespace FenbeNor.Server.Manager
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.cmbServerList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabInfo = new System.Windows.Forms.TabControl();
            this.pageServer = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.chkSSLEnabled = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.cmbIPAddress = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pageProxy = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnProxyDelete = new System.Windows.Forms.Button();
            this.btnProxyAddNew = new System.Windows.Forms.Button();
            this.btnProxyCancel = new System.Windows.Forms.Button();
            this.btnProxyApply = new System.Windows.Forms.Button();
            this.btnRemoveProxy = new System.Windows.Forms.Button();
            this.txtProxyPort = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbProxy = new System.Windows.Forms.ComboBox();
            this.txtProxyIPAddress = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtProxyName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tabLoggerSetting = new System.Windows.Forms.TabPage();
            this.btnLoggerCancel = new System.Windows.Forms.Button();
            this.btnLoggerApply = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.chkEnableMulticastLog = new System.Windows.Forms.CheckBox();
            this.chkEnableMessageParserLog = new System.Windows.Forms.CheckBox();
            this.chkEnableRawDataLog = new System.Windows.Forms.CheckBox();
            this.chkEnableDataLog = new System.Windows.Forms.CheckBox();
            this.chkEnableErrorLog = new System.Windows.Forms.CheckBox();
            this.chkEnableDebugLog = new System.Windows.Forms.CheckBox();
            this.chkEnableInformationLog = new System.Windows.Forms.CheckBox();
            this.tabInfo.SuspendLayout();
            this.pageServer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pageProxy.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabLoggerSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbServerList
            // 
            this.cmbServerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServerList.FormattingEnabled = true;
            this.cmbServerList.Location = new System.Drawing.Point(172, 6);
            this.cmbServerList.Name = "cmbServerList";
            this.cmbServerList.Size = new System.Drawing.Size(189, 21);
            this.cmbServerList.TabIndex = 0;
            this.cmbServerList.SelectedIndexChanged += new System.EventHandler(this.cmbServerList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Select the server to change :";
            // 
            // tabInfo
            // 
            this.tabInfo.Controls.Add(this.pageServer);
            this.tabInfo.Controls.Add(this.pageProxy);
            this.tabInfo.Controls.Add(this.tabLoggerSetting);
            this.tabInfo.HotTrack = true;
            this.tabInfo.Location = new System.Drawing.Point(4, 32);
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.SelectedIndex = 0;
            this.tabInfo.Size = new System.Drawing.Size(363, 235);
            this.tabInfo.TabIndex = 1;
            // 
            // pageServer
            // 
            this.pageServer.Controls.Add(this.panel1);
            this.pageServer.Controls.Add(this.label7);
            this.pageServer.Controls.Add(this.chkSSLEnabled);
            this.pageServer.Controls.Add(this.label6);
            this.pageServer.Controls.Add(this.txtURL);
            this.pageServer.Controls.Add(this.cmbIPAddress);
            this.pageServer.Controls.Add(this.label5);
            this.pageServer.Controls.Add(this.txtPort);
            this.pageServer.Controls.Add(this.label4);
            this.pageServer.Controls.Add(this.txtIPAddress);
            this.pageServer.Controls.Add(this.label3);
            this.pageServer.Controls.Add(this.txtServerName);
            this.pageServer.Controls.Add(this.label2);
            this.pageServer.Location = new System.Drawing.Point(4, 22);
            this.pageServer.Name = "pageServer";
            this.pageServer.Padding = new System.Windows.Forms.Padding(3);
            this.pageServer.Size = new System.Drawing.Size(355, 209);
            this.pageServer.TabIndex = 0;
            this.pageServer.Text = "Server Info";
            this.pageServer.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnAddNew);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnApply);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 170);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(349, 36);
            this.panel1.TabIndex = 19;
            // 
            // btnDelete
            // 
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelete.Image = global::FenbeNor.Server.Manager.Properties.Resources.delete;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(199, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(67, 23);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // btnAddNew
            // 
            this.btnAddNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddNew.Image = global::FenbeNor.Server.Manager.Properties.Resources.AddToLibrary_16x16;
            this.btnAddNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddNew.Location = new System.Drawing.Point(115, 6);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(78, 23);
            this.btnAddNew.TabIndex = 9;
            this.btnAddNew.Text = "&Add New";
            this.btnAddNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddNew.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = global::FenbeNor.Server.Manager.Properties.Resources.list_remove;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(274, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Close";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnApply.Image = global::FenbeNor.Server.Manager.Properties.Resources.check;
            this.btnApply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApply.Location = new System.Drawing.Point(48, 6);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(61, 23);
            this.btnApply.TabIndex = 8;
            this.btnApply.Text = "&Apply";
            this.btnApply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApply.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(26, 149);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "SSL Enabled :";
            // 
            // chkSSLEnabled
            // 
            this.chkSSLEnabled.AutoSize = true;
            this.chkSSLEnabled.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkSSLEnabled.Location = new System.Drawing.Point(108, 149);
            this.chkSSLEnabled.Name = "chkSSLEnabled";
            this.chkSSLEnabled.Size = new System.Drawing.Size(86, 17);
            this.chkSSLEnabled.TabIndex = 6;
            this.chkSSLEnabled.Text = "SSL Enabled";
            this.chkSSLEnabled.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(66, 125);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "URL :";
            // 
            // txtURL
            // 
            this.txtURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtURL.Location = new System.Drawing.Point(108, 121);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(241, 20);
            this.txtURL.TabIndex = 5;
            // 
            // cmbIPAddress
            // 
            this.cmbIPAddress.FormattingEnabled = true;
            this.cmbIPAddress.Location = new System.Drawing.Point(108, 92);
            this.cmbIPAddress.Name = "cmbIPAddress";
            this.cmbIPAddress.Size = new System.Drawing.Size(241, 21);
            this.cmbIPAddress.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Broadcast Bind IP :";
            // 
            // txtPort
            // 
            this.txtPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPort.Location = new System.Drawing.Point(108, 65);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(100, 20);
            this.txtPort.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(69, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Port :";
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIPAddress.Location = new System.Drawing.Point(108, 38);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(241, 20);
            this.txtIPAddress.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(37, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "IP Address :";
            // 
            // txtServerName
            // 
            this.txtServerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServerName.Location = new System.Drawing.Point(108, 12);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(241, 20);
            this.txtServerName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Server Name :";
            // 
            // pageProxy
            // 
            this.pageProxy.Controls.Add(this.panel2);
            this.pageProxy.Controls.Add(this.btnRemoveProxy);
            this.pageProxy.Controls.Add(this.txtProxyPort);
            this.pageProxy.Controls.Add(this.label11);
            this.pageProxy.Controls.Add(this.label10);
            this.pageProxy.Controls.Add(this.cmbProxy);
            this.pageProxy.Controls.Add(this.txtProxyIPAddress);
            this.pageProxy.Controls.Add(this.label8);
            this.pageProxy.Controls.Add(this.txtProxyName);
            this.pageProxy.Controls.Add(this.label9);
            this.pageProxy.Location = new System.Drawing.Point(4, 22);
            this.pageProxy.Name = "pageProxy";
            this.pageProxy.Padding = new System.Windows.Forms.Padding(3);
            this.pageProxy.Size = new System.Drawing.Size(355, 209);
            this.pageProxy.TabIndex = 1;
            this.pageProxy.Text = "Proxy Info";
            this.pageProxy.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnProxyDelete);
            this.panel2.Controls.Add(this.btnProxyAddNew);
            this.panel2.Controls.Add(this.btnProxyCancel);
            this.panel2.Controls.Add(this.btnProxyApply);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 170);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(349, 36);
            this.panel2.TabIndex = 20;
            // 
            // btnProxyDelete
            // 
            this.btnProxyDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnProxyDelete.Image = global::FenbeNor.Server.Manager.Properties.Resources.delete;
            this.btnProxyDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProxyDelete.Location = new System.Drawing.Point(199, 6);
            this.btnProxyDelete.Name = "btnProxyDelete";
            this.btnProxyDelete.Size = new System.Drawing.Size(67, 23);
            this.btnProxyDelete.TabIndex = 7;
            this.btnProxyDelete.Text = "&Delete";
            this.btnProxyDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnProxyDelete.UseVisualStyleBackColor = true;
            // 
            // btnProxyAddNew
            // 
            this.btnProxyAddNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnProxyAddNew.Image = global::FenbeNor.Server.Manager.Properties.Resources.AddToLibrary_16x16;
            this.btnProxyAddNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProxyAddNew.Location = new System.Drawing.Point(115, 6);
            this.btnProxyAddNew.Name = "btnProxyAddNew";
            this.btnProxyAddNew.Size = new System.Drawing.Size(78, 23);
            this.btnProxyAddNew.TabIndex = 6;
            this.btnProxyAddNew.Text = "&Add New";
            this.btnProxyAddNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnProxyAddNew.UseVisualStyleBackColor = true;
            // 
            // btnProxyCancel
            // 
            this.btnProxyCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnProxyCancel.Image = global::FenbeNor.Server.Manager.Properties.Resources.list_remove;
            this.btnProxyCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProxyCancel.Location = new System.Drawing.Point(274, 6);
            this.btnProxyCancel.Name = "btnProxyCancel";
            this.btnProxyCancel.Size = new System.Drawing.Size(67, 23);
            this.btnProxyCancel.TabIndex = 8;
            this.btnProxyCancel.Text = "&Cancel";
            this.btnProxyCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnProxyCancel.UseVisualStyleBackColor = true;
            // 
            // btnProxyApply
            // 
            this.btnProxyApply.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnProxyApply.Image = global::FenbeNor.Server.Manager.Properties.Resources.check;
            this.btnProxyApply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProxyApply.Location = new System.Drawing.Point(48, 6);
            this.btnProxyApply.Name = "btnProxyApply";
            this.btnProxyApply.Size = new System.Drawing.Size(61, 23);
            this.btnProxyApply.TabIndex = 5;
            this.btnProxyApply.Text = "&Apply";
            this.btnProxyApply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnProxyApply.UseVisualStyleBackColor = true;
            // 
            // btnRemoveProxy
            // 
            this.btnRemoveProxy.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRemoveProxy.Image = global::FenbeNor.Server.Manager.Properties.Resources.Close_16x16;
            this.btnRemoveProxy.Location = new System.Drawing.Point(330, 10);
            this.btnRemoveProxy.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.btnRemoveProxy.Name = "btnRemoveProxy";
            this.btnRemoveProxy.Size = new System.Drawing.Size(19, 19);
            this.btnRemoveProxy.TabIndex = 2;
            this.btnRemoveProxy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemoveProxy.UseVisualStyleBackColor = true;
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProxyPort.Location = new System.Drawing.Point(103, 90);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new System.Drawing.Size(100, 20);
            this.txtProxyPort.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(62, 94);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "Port :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "Select the Proxy :";
            // 
            // cmbProxy
            // 
            this.cmbProxy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProxy.FormattingEnabled = true;
            this.cmbProxy.Location = new System.Drawing.Point(103, 9);
            this.cmbProxy.Name = "cmbProxy";
            this.cmbProxy.Size = new System.Drawing.Size(223, 21);
            this.cmbProxy.TabIndex = 1;
            // 
            // txtProxyIPAddress
            // 
            this.txtProxyIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProxyIPAddress.Location = new System.Drawing.Point(103, 64);
            this.txtProxyIPAddress.Name = "txtProxyIPAddress";
            this.txtProxyIPAddress.Size = new System.Drawing.Size(241, 20);
            this.txtProxyIPAddress.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(30, 68);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "IP Address :";
            // 
            // txtProxyName
            // 
            this.txtProxyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProxyName.Location = new System.Drawing.Point(103, 38);
            this.txtProxyName.Name = "txtProxyName";
            this.txtProxyName.Size = new System.Drawing.Size(241, 20);
            this.txtProxyName.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(24, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Proxy Name :";
            // 
            // tabLoggerSetting
            // 
            this.tabLoggerSetting.Controls.Add(this.btnLoggerCancel);
            this.tabLoggerSetting.Controls.Add(this.btnLoggerApply);
            this.tabLoggerSetting.Controls.Add(this.textBox1);
            this.tabLoggerSetting.Controls.Add(this.chkEnableMulticastLog);
            this.tabLoggerSetting.Controls.Add(this.chkEnableMessageParserLog);
            this.tabLoggerSetting.Controls.Add(this.chkEnableRawDataLog);
            this.tabLoggerSetting.Controls.Add(this.chkEnableDataLog);
            this.tabLoggerSetting.Controls.Add(this.chkEnableErrorLog);
            this.tabLoggerSetting.Controls.Add(this.chkEnableDebugLog);
            this.tabLoggerSetting.Controls.Add(this.chkEnableInformationLog);
            this.tabLoggerSetting.Location = new System.Drawing.Point(4, 22);
            this.tabLoggerSetting.Name = "tabLoggerSetting";
            this.tabLoggerSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabLoggerSetting.Size = new System.Drawing.Size(355, 209);
            this.tabLoggerSetting.TabIndex = 2;
            this.tabLoggerSetting.Text = "Logger Settings";
            this.tabLoggerSetting.UseVisualStyleBackColor = true;
            // 
            // btnLoggerCancel
            // 
            this.btnLoggerCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLoggerCancel.Image = global::FenbeNor.Server.Manager.Properties.Resources.list_remove;
            this.btnLoggerCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLoggerCancel.Location = new System.Drawing.Point(279, 157);
            this.btnLoggerCancel.Name = "btnLoggerCancel";
            this.btnLoggerCancel.Size = new System.Drawing.Size(67, 23);
            this.btnLoggerCancel.TabIndex = 8;
            this.btnLoggerCancel.Text = "&Cancel";
            this.btnLoggerCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLoggerCancel.UseVisualStyleBackColor = true;
            this.btnLoggerCancel.Click += new System.EventHandler(this.btnLoggerCancel_Click);
            // 
            // btnLoggerApply
            // 
            this.btnLoggerApply.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLoggerApply.Image = global::FenbeNor.Server.Manager.Properties.Resources.check;
            this.btnLoggerApply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLoggerApply.Location = new System.Drawing.Point(183, 157);
            this.btnLoggerApply.Name = "btnLoggerApply";
            this.btnLoggerApply.Size = new System.Drawing.Size(61, 23);
            this.btnLoggerApply.TabIndex = 7;
            this.btnLoggerApply.Text = "&Apply";
            this.btnLoggerApply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLoggerApply.UseVisualStyleBackColor = true;
            this.btnLoggerApply.Click += new System.EventHandler(this.btnLoggerApply_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Info;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(183, 29);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(163, 121);
            this.textBox1.TabIndex = 8;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "Please Note: \r\nEnabling of logging will hit system performance more over it will " +
                "require more amount of hard disk space. \r\n\r\nWe recommend that this logging fea" +
                "ture to used only when required.";
            // 
            // chkEnableMulticastLog
            // 
            this.chkEnableMulticastLog.AutoSize = true;
            this.chkEnableMulticastLog.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnableMulticastLog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkEnableMulticastLog.Location = new System.Drawing.Point(17, 164);
            this.chkEnableMulticastLog.Name = "chkEnableMulticastLog";
            this.chkEnableMulticastLog.Size = new System.Drawing.Size(149, 17);
            this.chkEnableMulticastLog.TabIndex = 6;
            this.chkEnableMulticastLog.Text = "Enable Multicast Data Log";
            this.chkEnableMulticastLog.UseVisualStyleBackColor = true;
            // 
            // chkEnableMessageParserLog
            // 
            this.chkEnableMessageParserLog.AutoSize = true;
            this.chkEnableMessageParserLog.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnableMessageParserLog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkEnableMessageParserLog.Location = new System.Drawing.Point(12, 141);
            this.chkEnableMessageParserLog.Name = "chkEnableMessageParserLog";
            this.chkEnableMessageParserLog.Size = new System.Drawing.Size(154, 17);
            this.chkEnableMessageParserLog.TabIndex = 5;
            this.chkEnableMessageParserLog.Text = "Enable Message ParserLog";
            this.chkEnableMessageParserLog.UseVisualStyleBackColor = true;
            // 
            // chkEnableRawDataLog
            // 
            this.chkEnableRawDataLog.AutoSize = true;
            this.chkEnableRawDataLog.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnableRawDataLog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkEnableRawDataLog.Location = new System.Drawing.Point(37, 118);
            this.chkEnableRawDataLog.Name = "chkEnableRawDataLog";
            this.chkEnableRawDataLog.Size = new System.Drawing.Size(129, 17);
            this.chkEnableRawDataLog.TabIndex = 4;
            this.chkEnableRawDataLog.Text = "Enable Raw Data Log";
            this.chkEnableRawDataLog.UseVisualStyleBackColor = true;
            // 
            // chkEnableDataLog
            // 
            this.chkEnableDataLog.AutoSize = true;
            this.chkEnableDataLog.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnableDataLog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkEnableDataLog.Location = new System.Drawing.Point(62, 95);
            this.chkEnableDataLog.Name = "chkEnableDataLog";
            this.chkEnableDataLog.Size = new System.Drawing.Size(104, 17);
            this.chkEnableDataLog.TabIndex = 3;
            this.chkEnableDataLog.Text = "Enable Data Log";
            this.chkEnableDataLog.UseVisualStyleBackColor = true;
            // 
            // chkEnableErrorLog
            // 
            this.chkEnableErrorLog.AutoSize = true;
            this.chkEnableErrorLog.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnableErrorLog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkEnableErrorLog.Location = new System.Drawing.Point(63, 72);
            this.chkEnableErrorLog.Name = "chkEnableErrorLog";
            this.chkEnableErrorLog.Size = new System.Drawing.Size(103, 17);
            this.chkEnableErrorLog.TabIndex = 2;
            this.chkEnableErrorLog.Text = "Enable Error Log";
            this.chkEnableErrorLog.UseVisualStyleBackColor = true;
            // 
            // chkEnableDebugLog
            // 
            this.chkEnableDebugLog.AutoSize = true;
            this.chkEnableDebugLog.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnableDebugLog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkEnableDebugLog.Location = new System.Drawing.Point(53, 49);
            this.chkEnableDebugLog.Name = "chkEnableDebugLog";
            this.chkEnableDebugLog.Size = new System.Drawing.Size(113, 17);
            this.chkEnableDebugLog.TabIndex = 1;
            this.chkEnableDebugLog.Text = "Enable Debug Log";
            this.chkEnableDebugLog.UseVisualStyleBackColor = true;
            // 
            // chkEnableInformationLog
            // 
            this.chkEnableInformationLog.AutoSize = true;
            this.chkEnableInformationLog.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnableInformationLog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkEnableInformationLog.Location = new System.Drawing.Point(33, 26);
            this.chkEnableInformationLog.Name = "chkEnableInformationLog";
            this.chkEnableInformationLog.Size = new System.Drawing.Size(133, 17);
            this.chkEnableInformationLog.TabIndex = 0;
            this.chkEnableInformationLog.Text = "Enable Information Log";
            this.chkEnableInformationLog.UseVisualStyleBackColor = true;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 269);
            this.ControlBox = false;
            this.Controls.Add(this.tabInfo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbServerList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Server Manager";
            this.TopMost = true;
            this.tabInfo.ResumeLayout(false);
            this.pageServer.ResumeLayout(false);
            this.pageServer.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pageProxy.ResumeLayout(false);
            this.pageProxy.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tabLoggerSetting.ResumeLayout(false);
            this.tabLoggerSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbServerList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tabInfo;
        private System.Windows.Forms.TabPage pageServer;
        private System.Windows.Forms.TabPage pageProxy;
        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbIPAddress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chkSSLEnabled;
        private System.Windows.Forms.TextBox txtProxyIPAddress;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtProxyName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtProxyPort;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbProxy;
        private System.Windows.Forms.Button btnRemoveProxy;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnProxyDelete;
        private System.Windows.Forms.Button btnProxyAddNew;
        private System.Windows.Forms.Button btnProxyCancel;
        private System.Windows.Forms.Button btnProxyApply;
        private System.Windows.Forms.TabPage tabLoggerSetting;
        private System.Windows.Forms.CheckBox chkEnableInformationLog;
        private System.Windows.Forms.CheckBox chkEnableMulticastLog;
        private System.Windows.Forms.CheckBox chkEnableMessageParserLog;
        private System.Windows.Forms.CheckBox chkEnableRawDataLog;
        private System.Windows.Forms.CheckBox chkEnableDataLog;
        private System.Windows.Forms.CheckBox chkEnableErrorLog;
        private System.Windows.Forms.CheckBox chkEnableDebugLog;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnLoggerCancel;
        private System.Windows.Forms.Button btnLoggerApply;
    }
}
