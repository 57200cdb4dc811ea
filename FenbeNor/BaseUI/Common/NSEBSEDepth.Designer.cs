namespace FenbeNor.BaseUI.Common
{
    partial class NSEBSEDepth
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.txGrid4 = new FenbeNor.BaseControls.Controls.TxGrid();
            this.txGrid3 = new FenbeNor.BaseControls.Controls.TxGrid();
            this.txGrid2 = new FenbeNor.BaseControls.Controls.TxGrid();
            this.txGrid1 = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.nsebseDepthHeader1 = new FenbeNor.BaseUI.Common.NSEBSEDepthHeader();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txGrid4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txGrid3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.nsebseDepthHeader1);
            this.txLayoutControl1.Controls.Add(this.txGrid4);
            this.txLayoutControl1.Controls.Add(this.txGrid3);
            this.txLayoutControl1.Controls.Add(this.txGrid2);
            this.txLayoutControl1.Controls.Add(this.txGrid1);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(751, 247);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(751, 247);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // txGrid4
            // 
            this.txGrid4.DataConnection.AllowNew = false;
            this.txGrid4.EnableBaloonToolTip = true;
            this.txGrid4.EnableLayoutChangeNotification = false;
            this.txGrid4.EnableOneTimeSort = false;
            this.txGrid4.EnablePattrenNotification = false;
            this.txGrid4.EnableToolTip = false;
            this.txGrid4.ExportFieldDelimiter = ",";
            this.txGrid4.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.txGrid4.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.FocusedCell;
            this.txGrid4.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Increase;
            this.txGrid4.Highlighting.Enabled = false;
            this.txGrid4.Highlighting.Fading = false;
            this.txGrid4.LayoutChanged = false;
            this.txGrid4.LayoutChangeWarningCaptionResID = null;
            this.txGrid4.LayoutChangeWarningResID = null;
            this.txGrid4.LayoutFilePath = null;
            this.txGrid4.Location = new System.Drawing.Point(569, 71);
            this.txGrid4.MatchType = FenbeNor.ObjectFactory.SearchMatchType.RegularExpression;
            this.txGrid4.Name = "txGrid4";
            this.txGrid4.NotifyRowChange = false;
            this.txGrid4.RegularExpression = null;
            this.txGrid4.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.txGrid4.SearchField = null;
            this.txGrid4.ShowZeroValue = true;
            this.txGrid4.Size = new System.Drawing.Size(180, 174);
            this.txGrid4.TabIndex = 9;
            this.txGrid4.Text = "txGrid4";
            this.txGrid4.Threadsafety.AsynchronousUpdates = false;
            // 
            // txGrid3
            // 
            this.txGrid3.DataConnection.AllowNew = false;
            this.txGrid3.EnableBaloonToolTip = true;
            this.txGrid3.EnableLayoutChangeNotification = false;
            this.txGrid3.EnableOneTimeSort = false;
            this.txGrid3.EnablePattrenNotification = false;
            this.txGrid3.EnableToolTip = false;
            this.txGrid3.ExportFieldDelimiter = ",";
            this.txGrid3.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.txGrid3.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.FocusedCell;
            this.txGrid3.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Increase;
            this.txGrid3.Highlighting.Enabled = false;
            this.txGrid3.Highlighting.Fading = false;
            this.txGrid3.LayoutChanged = false;
            this.txGrid3.LayoutChangeWarningCaptionResID = null;
            this.txGrid3.LayoutChangeWarningResID = null;
            this.txGrid3.LayoutFilePath = null;
            this.txGrid3.Location = new System.Drawing.Point(384, 71);
            this.txGrid3.MatchType = FenbeNor.ObjectFactory.SearchMatchType.RegularExpression;
            this.txGrid3.Name = "txGrid3";
            this.txGrid3.NotifyRowChange = false;
            this.txGrid3.RegularExpression = null;
            this.txGrid3.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.txGrid3.SearchField = null;
            this.txGrid3.ShowZeroValue = true;
            this.txGrid3.Size = new System.Drawing.Size(181, 174);
            this.txGrid3.TabIndex = 8;
            this.txGrid3.Text = "txGrid3";
            this.txGrid3.Threadsafety.AsynchronousUpdates = false;
            // 
            // txGrid2
            // 
            this.txGrid2.DataConnection.AllowNew = false;
            this.txGrid2.EnableBaloonToolTip = true;
            this.txGrid2.EnableLayoutChangeNotification = false;
            this.txGrid2.EnableOneTimeSort = false;
            this.txGrid2.EnablePattrenNotification = false;
            this.txGrid2.EnableToolTip = false;
            this.txGrid2.ExportFieldDelimiter = ",";
            this.txGrid2.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.txGrid2.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.FocusedCell;
            this.txGrid2.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Increase;
            this.txGrid2.Highlighting.Enabled = false;
            this.txGrid2.Highlighting.Fading = false;
            this.txGrid2.LayoutChanged = false;
            this.txGrid2.LayoutChangeWarningCaptionResID = null;
            this.txGrid2.LayoutChangeWarningResID = null;
            this.txGrid2.LayoutFilePath = null;
            this.txGrid2.Location = new System.Drawing.Point(193, 71);
            this.txGrid2.MatchType = FenbeNor.ObjectFactory.SearchMatchType.RegularExpression;
            this.txGrid2.Name = "txGrid2";
            this.txGrid2.NotifyRowChange = false;
            this.txGrid2.RegularExpression = null;
            this.txGrid2.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.txGrid2.SearchField = null;
            this.txGrid2.ShowZeroValue = true;
            this.txGrid2.Size = new System.Drawing.Size(187, 174);
            this.txGrid2.TabIndex = 7;
            this.txGrid2.Text = "txGrid2";
            this.txGrid2.Threadsafety.AsynchronousUpdates = false;
            // 
            // txGrid1
            // 
            this.txGrid1.DataConnection.AllowNew = false;
            this.txGrid1.EnableBaloonToolTip = true;
            this.txGrid1.EnableLayoutChangeNotification = false;
            this.txGrid1.EnableOneTimeSort = false;
            this.txGrid1.EnablePattrenNotification = false;
            this.txGrid1.EnableToolTip = false;
            this.txGrid1.ExportFieldDelimiter = ",";
            this.txGrid1.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.txGrid1.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.FocusedCell;
            this.txGrid1.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Increase;
            this.txGrid1.Highlighting.Enabled = false;
            this.txGrid1.Highlighting.Fading = false;
            this.txGrid1.LayoutChanged = false;
            this.txGrid1.LayoutChangeWarningCaptionResID = null;
            this.txGrid1.LayoutChangeWarningResID = null;
            this.txGrid1.LayoutFilePath = null;
            this.txGrid1.Location = new System.Drawing.Point(2, 71);
            this.txGrid1.MatchType = FenbeNor.ObjectFactory.SearchMatchType.RegularExpression;
            this.txGrid1.Name = "txGrid1";
            this.txGrid1.NotifyRowChange = false;
            this.txGrid1.RegularExpression = null;
            this.txGrid1.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.txGrid1.SearchField = null;
            this.txGrid1.ShowZeroValue = true;
            this.txGrid1.Size = new System.Drawing.Size(187, 174);
            this.txGrid1.TabIndex = 6;
            this.txGrid1.Text = "txGrid1";
            this.txGrid1.Threadsafety.AsynchronousUpdates = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txGrid1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 69);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(191, 178);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.txGrid2;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(191, 69);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(191, 178);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txGrid3;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(382, 69);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(185, 178);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.txGrid4;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(567, 69);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(184, 178);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // nsebseDepthHeader1
            // 
            this.nsebseDepthHeader1.Location = new System.Drawing.Point(2, 2);
            this.nsebseDepthHeader1.Name = "nsebseDepthHeader1";
            this.nsebseDepthHeader1.Size = new System.Drawing.Size(747, 65);
            this.nsebseDepthHeader1.TabIndex = 10;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.nsebseDepthHeader1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(751, 69);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // NSEBSEDepth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "NSEBSEDepth";
            this.Size = new System.Drawing.Size(751, 247);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txGrid4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txGrid3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txGrid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxGrid txGrid4;
        private FenbeNor.BaseControls.Controls.TxGrid txGrid3;
        private FenbeNor.BaseControls.Controls.TxGrid txGrid2;
        private FenbeNor.BaseControls.Controls.TxGrid txGrid1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private FenbeNor.BaseUI.Common.NSEBSEDepthHeader nsebseDepthHeader1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

               
    }
}
