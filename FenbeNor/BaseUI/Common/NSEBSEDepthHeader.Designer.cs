namespace FenbeNor.BaseUI.Common
{
    partial class NSEBSEDepthHeader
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
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.DepthHeader_BSEGrid = new FenbeNor.BaseControls.Controls.TxGrid();
            this.DepthHeader_NSEGrid = new FenbeNor.BaseControls.Controls.TxGrid();
            this.cmdRefresh = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.txLinkControl1 = new FenbeNor.BaseControls.Controls.TxLinkControl();
            this.cmbScript = new FenbeNor.BaseControls.Controls.TxScriptSearch();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DepthHeader_BSEGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepthHeader_NSEGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLinkControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.DepthHeader_BSEGrid);
            this.txLayoutControl1.Controls.Add(this.DepthHeader_NSEGrid);
            this.txLayoutControl1.Controls.Add(this.cmdRefresh);
            this.txLayoutControl1.Controls.Add(this.txLinkControl1);
            this.txLayoutControl1.Controls.Add(this.cmbScript);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(827, 70);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // DepthHeader_BSEGrid
            // 
            this.DepthHeader_BSEGrid.DataConnection.AllowNew = false;
            this.DepthHeader_BSEGrid.EnableBaloonToolTip = true;
            this.DepthHeader_BSEGrid.EnableLayoutChangeNotification = false;
            this.DepthHeader_BSEGrid.EnableOneTimeSort = false;
            this.DepthHeader_BSEGrid.EnablePattrenNotification = false;
            this.DepthHeader_BSEGrid.EnableToolTip = false;
            this.DepthHeader_BSEGrid.ExportFieldDelimiter = ",";
            this.DepthHeader_BSEGrid.FocusSettings.Mode = ((Dapfor.Net.Ui.FocusMode)(Dapfor.Net.Ui.FocusMode.Cell));
            this.DepthHeader_BSEGrid.Hierarchy.ButtonBehaviour = ((Dapfor.Net.Ui.ExpansionButtonBehaviour)(Dapfor.Net.Ui.ExpansionButtonBehaviour.DblClickToOpen));
            this.DepthHeader_BSEGrid.HighlighMode = ((FenbeNor.ObjectFactory.NotifyMode)(FenbeNor.ObjectFactory.NotifyMode.Cell));
            this.DepthHeader_BSEGrid.Highlighting.Enabled = false;
            this.DepthHeader_BSEGrid.Highlighting.Fading = false;
            this.DepthHeader_BSEGrid.LayoutChanged = false;
            this.DepthHeader_BSEGrid.LayoutChangeWarningCaptionResID = null;
            this.DepthHeader_BSEGrid.LayoutChangeWarningResID = null;
            this.DepthHeader_BSEGrid.LayoutFilePath = null;
            this.DepthHeader_BSEGrid.Location = new System.Drawing.Point(420, 26);
            this.DepthHeader_BSEGrid.MatchType = ((FenbeNor.ObjectFactory.SearchMatchType)(FenbeNor.ObjectFactory.SearchMatchType.Normal));
            this.DepthHeader_BSEGrid.Name = "DepthHeader_BSEGrid";
            this.DepthHeader_BSEGrid.NotifyRowChange = false;
            this.DepthHeader_BSEGrid.RegularExpression = null;
            this.DepthHeader_BSEGrid.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.DepthHeader_BSEGrid.SearchField = null;
            this.DepthHeader_BSEGrid.ShowZeroValue = true;
            this.DepthHeader_BSEGrid.Size = new System.Drawing.Size(405, 42);
            this.DepthHeader_BSEGrid.TabIndex = 8;
            this.DepthHeader_BSEGrid.Text = "txGrid2";
            this.DepthHeader_BSEGrid.Threadsafety.AsynchronousUpdates = false;
            // 
            // DepthHeader_NSEGrid
            // 
            this.DepthHeader_NSEGrid.DataConnection.AllowNew = false;
            this.DepthHeader_NSEGrid.EnableBaloonToolTip = true;
            this.DepthHeader_NSEGrid.EnableLayoutChangeNotification = false;
            this.DepthHeader_NSEGrid.EnableOneTimeSort = false;
            this.DepthHeader_NSEGrid.EnablePattrenNotification = false;
            this.DepthHeader_NSEGrid.EnableToolTip = false;
            this.DepthHeader_NSEGrid.ExportFieldDelimiter = ",";
            this.DepthHeader_NSEGrid.FocusSettings.Mode = ((Dapfor.Net.Ui.FocusMode)(Dapfor.Net.Ui.FocusMode.Cell));
            this.DepthHeader_NSEGrid.Hierarchy.ButtonBehaviour = ((Dapfor.Net.Ui.ExpansionButtonBehaviour)(Dapfor.Net.Ui.ExpansionButtonBehaviour.DblClickToOpen));
            this.DepthHeader_NSEGrid.HighlighMode = ((FenbeNor.ObjectFactory.NotifyMode)(FenbeNor.ObjectFactory.NotifyMode.Cell));
            this.DepthHeader_NSEGrid.Highlighting.Enabled = false;
            this.DepthHeader_NSEGrid.Highlighting.Fading = false;
            this.DepthHeader_NSEGrid.LayoutChanged = false;
            this.DepthHeader_NSEGrid.LayoutChangeWarningCaptionResID = null;
            this.DepthHeader_NSEGrid.LayoutChangeWarningResID = null;
            this.DepthHeader_NSEGrid.LayoutFilePath = null;
            this.DepthHeader_NSEGrid.Location = new System.Drawing.Point(2, 26);
            this.DepthHeader_NSEGrid.MatchType = ((FenbeNor.ObjectFactory.SearchMatchType)(FenbeNor.ObjectFactory.SearchMatchType.Normal));
            this.DepthHeader_NSEGrid.Name = "DepthHeader_NSEGrid";
            this.DepthHeader_NSEGrid.NotifyRowChange = false;
            this.DepthHeader_NSEGrid.RegularExpression = null;
            this.DepthHeader_NSEGrid.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.DepthHeader_NSEGrid.SearchField = null;
            this.DepthHeader_NSEGrid.ShowZeroValue = true;
            this.DepthHeader_NSEGrid.Size = new System.Drawing.Size(414, 42);
            this.DepthHeader_NSEGrid.TabIndex = 7;
            this.DepthHeader_NSEGrid.Text = "txGrid1";
            this.DepthHeader_NSEGrid.Threadsafety.AsynchronousUpdates = false;
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Location = new System.Drawing.Point(326, 2);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(33, 20);
            this.cmdRefresh.StyleController = this.txLayoutControl1;
            this.cmdRefresh.TabIndex = 6;
            // txLinkControl1
            // 
            this.txLinkControl1.EditValue = System.Drawing.Color.Empty;
            this.txLinkControl1.Location = new System.Drawing.Point(363, 2);
            this.txLinkControl1.Name = "txLinkControl1";
            this.txLinkControl1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txLinkControl1.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.txLinkControl1.Properties.ShowColorDialog = false;
            this.txLinkControl1.Properties.ShowCustomColors = false;
            this.txLinkControl1.Properties.ShowSystemColors = false;
            this.txLinkControl1.Size = new System.Drawing.Size(50, 20);
            this.txLinkControl1.StyleController = this.txLayoutControl1;
            this.txLinkControl1.TabIndex = 5;
            // 
            // cmbScript
            // 
            this.cmbScript.Location = new System.Drawing.Point(65, 2);
            this.cmbScript.Name = "cmbScript";
            this.cmbScript.Size = new System.Drawing.Size(257, 20);
            this.cmbScript.StyleController = this.txLayoutControl1;
            this.cmbScript.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(827, 70);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmbScript;
            this.layoutControlItem1.CustomizationFormText = "Select Script";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItem1.Text = "Select Script";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txLinkControl1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(361, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(54, 24);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmdRefresh;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(324, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(37, 24);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(415, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(412, 24);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.DepthHeader_NSEGrid;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(418, 46);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.DepthHeader_BSEGrid;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(418, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(409, 46);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // NSEBSEDepthHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "NSEBSEDepthHeader";
            this.Size = new System.Drawing.Size(827, 70);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DepthHeader_BSEGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepthHeader_NSEGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLinkControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.TxScriptSearch cmbScript;
        private DevExpress.XtraGrid.Views.Grid.GridView txScriptSearch1View;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.CommandButton cmdRefresh;
        private FenbeNor.BaseControls.Controls.TxLinkControl txLinkControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private FenbeNor.BaseControls.Controls.TxGrid DepthHeader_BSEGrid;
        private FenbeNor.BaseControls.Controls.TxGrid DepthHeader_NSEGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;


 
    }
}
