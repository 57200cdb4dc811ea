namespace FenbeNor.BaseUI.Common
{
    partial class OptionChain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            try
            {
                this.txLayoutControl1.Dispose();
                this.layoutControlGroup1.Dispose();
                this.grpDepth.Dispose();
                this.OCHeader.Dispose();
                this.layoutControlItem1.Dispose();
                this.OptionChainGrid_PUT.Dispose();
                this.OptionChainGrid_CALL.Dispose();
                this.layoutControlItem3.Dispose();
                this.layoutControlItem4.Dispose();
                this.lblCall.Dispose();
                this.lblPut.Dispose();
                this.layoutControlItem2.Dispose();
                this.layoutControlItem5.Dispose();
            }
            finally
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column1 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column2 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column3 = new Dapfor.Net.Ui.Column();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionChain));
            Dapfor.Net.Ui.Header header2 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column4 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column5 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column6 = new Dapfor.Net.Ui.Column();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblCall = new FenbeNor.BaseControls.Controls.Label();
            this.lblPut = new FenbeNor.BaseControls.Controls.Label();
            this.OptionChainGrid_PUT = new FenbeNor.BaseControls.Controls.TxGridOptionChain();
            this.OCHeader = new OptionChainHeader();
            this.OptionChainGrid_CALL = new FenbeNor.BaseControls.Controls.TxGridOptionChain();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.grpDepth = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OptionChainGrid_PUT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionChainGrid_CALL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.lblCall);
            this.txLayoutControl1.Controls.Add(this.lblPut);
            this.txLayoutControl1.Controls.Add(this.OptionChainGrid_PUT);
            this.txLayoutControl1.Controls.Add(this.OCHeader);
            this.txLayoutControl1.Controls.Add(this.OptionChainGrid_CALL);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1060, 191, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(1077, 431);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // lblCall
            // 
            this.lblCall.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCall.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCall.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCall.Location = new System.Drawing.Point(7, 113);
            this.lblCall.Name = "lblCall";
            this.lblCall.Size = new System.Drawing.Size(555, 16);
            this.lblCall.StyleController = this.txLayoutControl1;
            this.lblCall.TabIndex = 6;
            this.lblCall.Text = "CALL";
            // 
            // lblPut
            // 
            this.lblPut.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPut.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPut.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPut.Location = new System.Drawing.Point(566, 113);
            this.lblPut.Name = "lblPut";
            this.lblPut.Size = new System.Drawing.Size(504, 16);
            this.lblPut.StyleController = this.txLayoutControl1;
            this.lblPut.TabIndex = 5;
            this.lblPut.Text = "PUT";
            // 
            // OptionChainGrid_PUT
            // 
            this.OptionChainGrid_PUT.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58))))), true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104))))), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.OptionChainGrid_PUT.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(10)))), ((int)(((byte)(16))))));
            this.OptionChainGrid_PUT.Appearance.GroupPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58))))), true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104))))), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.OptionChainGrid_PUT.Appearance.GroupRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29))))));
            this.OptionChainGrid_PUT.Appearance.HorizontalLines = true;
            this.OptionChainGrid_PUT.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(15)))), ((int)(((byte)(21))))));
            this.OptionChainGrid_PUT.Appearance.VerticalLines = true;
            this.OptionChainGrid_PUT.DataConnection.AllowEdit = false;
            this.OptionChainGrid_PUT.DataConnection.AllowNew = false;
            this.OptionChainGrid_PUT.EnableBaloonToolTip = true;
            this.OptionChainGrid_PUT.EnableLayoutChangeNotification = false;
            this.OptionChainGrid_PUT.EnableOneTimeSort = false;
            this.OptionChainGrid_PUT.EnablePattrenNotification = false;
            this.OptionChainGrid_PUT.EnableToolTip = false;
            this.OptionChainGrid_PUT.ExportFieldDelimiter = ",";
            this.OptionChainGrid_PUT.ExportFieldWrapper = "\"";
            this.OptionChainGrid_PUT.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
            column1.Id = "Column 1";
            column1.Name = "Column 1";
            column1.Width = 100;
            column2.Id = "Column 2";
            column2.Name = "Column 2";
            column2.Width = 100;
            column3.Id = "Column 3";
            column3.Name = "Column 3";
            column3.Width = 67;
            header1.Columns.Add(column1);
            header1.Columns.Add(column2);
            header1.Columns.Add(column3);
            header1.Configurable = false;
            this.OptionChainGrid_PUT.Headers.Add(header1);
            this.OptionChainGrid_PUT.HideHeaderMenu = false;
            this.OptionChainGrid_PUT.HideScroolBars = false;
            this.OptionChainGrid_PUT.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideAlways;
            this.OptionChainGrid_PUT.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Row;
            this.OptionChainGrid_PUT.Highlighting.Enabled = false;
            this.OptionChainGrid_PUT.Highlighting.Fading = false;
            this.OptionChainGrid_PUT.LayoutChanged = false;
            this.OptionChainGrid_PUT.LayoutChangeWarningCaptionResID = null;
            this.OptionChainGrid_PUT.LayoutChangeWarningResID = null;
            this.OptionChainGrid_PUT.LayoutFilePath = null;
            this.OptionChainGrid_PUT.Location = new System.Drawing.Point(566, 133);
            this.OptionChainGrid_PUT.Margin = new System.Windows.Forms.Padding(0);
            this.OptionChainGrid_PUT.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartsWith;
            this.OptionChainGrid_PUT.Name = "OptionChainGrid_PUT";
            this.OptionChainGrid_PUT.NotifyRowChange = false;
            this.OptionChainGrid_PUT.RegularExpression = null;
            this.OptionChainGrid_PUT.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.OptionChainGrid_PUT.SearchField = null;
            this.OptionChainGrid_PUT.ShowNegative = true;
            this.OptionChainGrid_PUT.ShowZeroValue = true;
            this.OptionChainGrid_PUT.Size = new System.Drawing.Size(504, 291);
            this.OptionChainGrid_PUT.TabIndex = 3;
            this.OptionChainGrid_PUT.TabStop = false;
            this.OptionChainGrid_PUT.Text = "txGrid2";
            this.OptionChainGrid_PUT.Threadsafety.AsynchronousUpdates = false;
            // 
            // OCHeader
            // 
            this.OCHeader.ExpDateList = ((System.ComponentModel.BindingList<string>)(resources.GetObject("OCHeader.ExpDateList")));
            this.OCHeader.Location = new System.Drawing.Point(4, 4);
            this.OCHeader.Name = "OCHeader";
            this.OCHeader.Size = new System.Drawing.Size(1069, 102);
            this.OCHeader.TabIndex = 0;
            // 
            // OptionChainGrid_CALL
            // 
            this.OptionChainGrid_CALL.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58))))), true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104))))), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.OptionChainGrid_CALL.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(255))))));
            this.OptionChainGrid_CALL.Appearance.GroupPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58))))), true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104))))), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.OptionChainGrid_CALL.Appearance.GroupRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29))))));
            this.OptionChainGrid_CALL.Appearance.HorizontalLines = true;
            this.OptionChainGrid_CALL.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(255))))));
            this.OptionChainGrid_CALL.Appearance.VerticalLines = true;
            this.OptionChainGrid_CALL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.OptionChainGrid_CALL.DataConnection.AllowEdit = false;
            this.OptionChainGrid_CALL.DataConnection.AllowNew = false;
            this.OptionChainGrid_CALL.EnableBaloonToolTip = true;
            this.OptionChainGrid_CALL.EnableLayoutChangeNotification = false;
            this.OptionChainGrid_CALL.EnableOneTimeSort = false;
            this.OptionChainGrid_CALL.EnablePattrenNotification = false;
            this.OptionChainGrid_CALL.EnableToolTip = false;
            this.OptionChainGrid_CALL.ExportFieldDelimiter = ",";
            this.OptionChainGrid_CALL.ExportFieldWrapper = "\"";
            this.OptionChainGrid_CALL.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
            column4.Id = "Column 1";
            column4.Name = "Column 1";
            column4.Width = 100;
            column5.Id = "Column 2";
            column5.Name = "Column 2";
            column5.Width = 100;
            column6.Id = "Column 3";
            column6.Name = "Column 3";
            column6.Width = 74;
            header2.Columns.Add(column4);
            header2.Columns.Add(column5);
            header2.Columns.Add(column6);
            header2.Configurable = false;
            this.OptionChainGrid_CALL.Headers.Add(header2);
            this.OptionChainGrid_CALL.HideHeaderMenu = false;
            this.OptionChainGrid_CALL.HideScroolBars = false;
            this.OptionChainGrid_CALL.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideAlways;
            this.OptionChainGrid_CALL.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Row;
            this.OptionChainGrid_CALL.Highlighting.Enabled = false;
            this.OptionChainGrid_CALL.Highlighting.Fading = false;
            this.OptionChainGrid_CALL.LayoutChanged = false;
            this.OptionChainGrid_CALL.LayoutChangeWarningCaptionResID = null;
            this.OptionChainGrid_CALL.LayoutChangeWarningResID = null;
            this.OptionChainGrid_CALL.LayoutFilePath = null;
            this.OptionChainGrid_CALL.Location = new System.Drawing.Point(7, 133);
            this.OptionChainGrid_CALL.Margin = new System.Windows.Forms.Padding(0);
            this.OptionChainGrid_CALL.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartsWith;
            this.OptionChainGrid_CALL.Name = "OptionChainGrid_CALL";
            this.OptionChainGrid_CALL.NotifyRowChange = false;
            this.OptionChainGrid_CALL.RegularExpression = null;
            this.OptionChainGrid_CALL.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.OptionChainGrid_CALL.SearchField = null;
            this.OptionChainGrid_CALL.ShowNegative = true;
            this.OptionChainGrid_CALL.ShowZeroValue = true;
            this.OptionChainGrid_CALL.Size = new System.Drawing.Size(555, 291);
            this.OptionChainGrid_CALL.TabIndex = 2;
            this.OptionChainGrid_CALL.TabStop = false;
            this.OptionChainGrid_CALL.Text = "txGrid1";
            this.OptionChainGrid_CALL.Threadsafety.AsynchronousUpdates = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.grpDepth,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1077, 431);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // grpDepth
            // 
            this.grpDepth.CustomizationFormText = "Depth";
            this.grpDepth.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem2,
            this.layoutControlItem5});
            this.grpDepth.Location = new System.Drawing.Point(0, 106);
            this.grpDepth.Name = "grpDepth";
            this.grpDepth.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.grpDepth.Size = new System.Drawing.Size(1073, 321);
            this.grpDepth.Text = "Depth";
            this.grpDepth.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.OptionChainGrid_CALL;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 20);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(559, 295);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.OptionChainGrid_PUT;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(559, 20);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(508, 295);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lblPut;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(559, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(508, 20);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.lblCall;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(559, 20);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.OCHeader;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1073, 106);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // OptionChain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "OptionChain";
            this.Size = new System.Drawing.Size(1077, 431);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OptionChainGrid_PUT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionChainGrid_CALL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup grpDepth;
        private OptionChainHeader OCHeader;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.TxGridOptionChain OptionChainGrid_PUT;
        private FenbeNor.BaseControls.Controls.TxGridOptionChain OptionChainGrid_CALL;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private FenbeNor.BaseControls.Controls.Label lblCall;
        private FenbeNor.BaseControls.Controls.Label lblPut;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    }
}
