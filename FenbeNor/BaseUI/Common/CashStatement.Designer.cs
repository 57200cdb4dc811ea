namespace FenbeNor.BaseUI.Common
{
    partial class CashStatement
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashStatement));
            this.MySharedImageCollection = new DevExpress.Utils.SharedImageCollection(this.components);
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.propGrdCashSummary = new FenbeNor.BaseControls.Controls.TxPropertyGridControl();
            this.lblDisclaimer = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.grdCashDetails = new FenbeNor.BaseControls.Controls.TxGrid();
            this.statementHeader1 = new FenbeNor.BaseUI.Common.StatementHeader();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.MySharedImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propGrdCashSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCashDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // MySharedImageCollection
            // 
            this.MySharedImageCollection.ImageSource.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("MySharedImageCollection.ImageSource.ImageStream")));
            this.MySharedImageCollection.ImageSource.Images.SetKeyName(0, "application_link.png");
            this.MySharedImageCollection.ImageSource.Images.SetKeyName(1, "world_link.png");
            this.MySharedImageCollection.ParentControl = this;
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.propGrdCashSummary);
            this.txLayoutControl1.Controls.Add(this.lblDisclaimer);
            this.txLayoutControl1.Controls.Add(this.grdCashDetails);
            this.txLayoutControl1.Controls.Add(this.statementHeader1);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(758, 191, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(461, 497);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // propGrdCashSummary
            // 
            this.propGrdCashSummary.Location = new System.Drawing.Point(5, 95);
            this.propGrdCashSummary.Name = "propGrdCashSummary";
            this.propGrdCashSummary.Size = new System.Drawing.Size(451, 231);
            this.propGrdCashSummary.TabIndex = 1;
            this.propGrdCashSummary.TabStop = false;
            this.propGrdCashSummary.MouseClick += new System.Windows.Forms.MouseEventHandler(this.propGrdCashSummary_MouseClick);
            // 
            // lblDisclaimer
            // 
            this.lblDisclaimer.Location = new System.Drawing.Point(2, 482);
            this.lblDisclaimer.Name = "lblDisclaimer";
            this.lblDisclaimer.Size = new System.Drawing.Size(47, 13);
            this.lblDisclaimer.StyleController = this.txLayoutControl1;
            this.lblDisclaimer.TabIndex = 1;
            this.lblDisclaimer.Text = "Disclaimer";
            // 
            // grdCashDetails
            // 
            this.grdCashDetails.Appearance.HorizontalLines = true;
            this.grdCashDetails.Appearance.VerticalLines = true;
            this.grdCashDetails.DataConnection.AllowNew = false;
            this.grdCashDetails.EnableBaloonToolTip = true;
            this.grdCashDetails.EnableLayoutChangeNotification = false;
            this.grdCashDetails.EnableOneTimeSort = false;
            this.grdCashDetails.EnablePattrenNotification = false;
            this.grdCashDetails.EnableToolTip = false;
            this.grdCashDetails.ExportFieldDelimiter = ",";
            this.grdCashDetails.ExportFieldWrapper = "\"";
            this.grdCashDetails.FocusSettings.Mode = ((Dapfor.Net.Ui.FocusMode)(1));
            this.grdCashDetails.HeaderAutoStrech = false;
            this.grdCashDetails.HideHeaderMenu = false;
            this.grdCashDetails.HideScroolBars = false;
            this.grdCashDetails.Hierarchy.ButtonBehaviour = ((Dapfor.Net.Ui.ExpansionButtonBehaviour)(2));
            this.grdCashDetails.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.ByColor;
            this.grdCashDetails.Highlighting.Enabled = false;
            this.grdCashDetails.Highlighting.Fading = false;
            this.grdCashDetails.LayoutChanged = false;
            this.grdCashDetails.LayoutChangeWarningCaptionResID = null;
            this.grdCashDetails.LayoutChangeWarningResID = null;
            this.grdCashDetails.LayoutFilePath = null;
            this.grdCashDetails.Location = new System.Drawing.Point(5, 360);
            this.grdCashDetails.MatchType = FenbeNor.ObjectFactory.SearchMatchType.ANYWHERE;
            this.grdCashDetails.Name = "grdCashDetails";
            this.grdCashDetails.NotifyRowChange = false;
            this.grdCashDetails.RegularExpression = null;
            this.grdCashDetails.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdCashDetails.SearchField = null;
            this.grdCashDetails.ShowNegative = true;
            this.grdCashDetails.ShowZeroValue = true;
            this.grdCashDetails.Size = new System.Drawing.Size(451, 115);
            this.grdCashDetails.TabIndex = 2;
            this.grdCashDetails.TabStop = false;
            this.grdCashDetails.Text = "txGrid2";
            this.grdCashDetails.Threadsafety.AsynchronousUpdates = false;
            // 
            // statementHeader1
            // 
            this.statementHeader1.ClientID = "";
            this.statementHeader1.GroupID = "";
            this.statementHeader1.Location = new System.Drawing.Point(2, 2);
            this.statementHeader1.MarginGroupNo = 0;
            this.statementHeader1.Name = "statementHeader1";
            this.statementHeader1.RequestBookType = FenbeNor.ObjectFactory.BookType.NORMAL;
            this.statementHeader1.RequestObject = null;
            this.statementHeader1.RequestObjectType = FenbeNor.ObjectFactory.BookType.NORMAL;
            this.statementHeader1.Size = new System.Drawing.Size(457, 67);
            this.statementHeader1.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.splitterItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(461, 497);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.statementHeader1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 71);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 71);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(461, 71);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lblDisclaimer;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 480);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(461, 17);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroup2.ExpandButtonVisible = true;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 71);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(461, 260);
            this.layoutControlGroup2.Text = "Cash Summary";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.propGrdCashSummary;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(455, 235);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroup3.ExpandButtonVisible = true;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 336);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(461, 144);
            this.layoutControlGroup3.Text = "Cash Details";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.grdCashDetails;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(455, 119);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(0, 331);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(461, 5);
            // 
            // CashStatement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "CashStatement";
            this.Size = new System.Drawing.Size(461, 497);
            ((System.ComponentModel.ISupportInitialize)(this.MySharedImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propGrdCashSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCashDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private StatementHeader statementHeader1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.Label lblDisclaimer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private FenbeNor.BaseControls.Controls.TxGrid grdCashDetails;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.Utils.SharedImageCollection MySharedImageCollection;
        private FenbeNor.BaseControls.Controls.TxPropertyGridControl propGrdCashSummary;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
    }
}
