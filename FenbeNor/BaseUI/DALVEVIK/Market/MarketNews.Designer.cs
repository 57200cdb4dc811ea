namespace FenbeNor.BaseUI.DALVEVIK.Market
{
    partial class MarketNews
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txTabAlerts = new FenbeNor.BaseControls.Controls.TxTabControl();
            this.xtbHigh = new DevExpress.XtraTab.XtraTabPage();
            this.xtbMedium = new DevExpress.XtraTab.XtraTabPage();
            this.xtbLow = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txLayoutControl2 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.rtcHigh = new DevExpress.XtraRichEdit.RichEditControl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txLayoutControl3 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.rtcMedium = new DevExpress.XtraRichEdit.RichEditControl();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txLayoutControl4 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.rtcLow = new DevExpress.XtraRichEdit.RichEditControl();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txTabAlerts)).BeginInit();
            this.txTabAlerts.SuspendLayout();
            this.xtbHigh.SuspendLayout();
            this.xtbMedium.SuspendLayout();
            this.xtbLow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl2)).BeginInit();
            this.txLayoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl3)).BeginInit();
            this.txLayoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl4)).BeginInit();
            this.txLayoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.txTabAlerts);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(357, 174);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // txTabAlerts
            // 
            this.txTabAlerts.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
            this.txTabAlerts.Location = new System.Drawing.Point(4, 4);
            this.txTabAlerts.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.txTabAlerts.Name = "txTabAlerts";
            this.txTabAlerts.SelectedTabPage = this.xtbHigh;
            this.txTabAlerts.Size = new System.Drawing.Size(351, 168);
            this.txTabAlerts.TabIndex = 0;
            this.txTabAlerts.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtbHigh,
            this.xtbMedium,
            this.xtbLow});
            this.txTabAlerts.TabStop = false;
            // 
            // xtbHigh
            // 
            this.xtbHigh.Controls.Add(this.txLayoutControl2);
            this.xtbHigh.Name = "xtbHigh";
            this.xtbHigh.Size = new System.Drawing.Size(345, 140);
            this.xtbHigh.Text = "High";
            // 
            // xtbMedium
            // 
            this.xtbMedium.Controls.Add(this.txLayoutControl3);
            this.xtbMedium.Name = "xtbMedium";
            this.xtbMedium.Size = new System.Drawing.Size(343, 138);
            this.xtbMedium.Text = "Medium";
            // 
            // xtbLow
            // 
            this.xtbLow.Controls.Add(this.txLayoutControl4);
            this.xtbLow.Name = "xtbLow";
            this.xtbLow.Size = new System.Drawing.Size(343, 138);
            this.xtbLow.Text = "Low";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 2, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(357, 174);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txTabAlerts;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(355, 172);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // txLayoutControl2
            // 
            this.txLayoutControl2.AllowCustomizationMenu = false;
            this.txLayoutControl2.Controls.Add(this.rtcHigh);
            this.txLayoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl2.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl2.Name = "txLayoutControl2";
            this.txLayoutControl2.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl2.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl2.Root = this.layoutControlGroup2;
            this.txLayoutControl2.Size = new System.Drawing.Size(345, 140);
            this.txLayoutControl2.TabIndex = 0;
            this.txLayoutControl2.Text = "txLayoutControl2";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(345, 140);
            this.layoutControlGroup2.Text = "layoutControlGroup2";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // rtcHigh
            // 
            this.rtcHigh.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.rtcHigh.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rtcHigh.Location = new System.Drawing.Point(2, 2);
            this.rtcHigh.Name = "rtcHigh";
            this.rtcHigh.Options.Bookmarks.Visibility = DevExpress.XtraRichEdit.RichEditBookmarkVisibility.Hidden;
            this.rtcHigh.Options.Fields.HighlightMode = DevExpress.XtraRichEdit.FieldsHighlightMode.Always;
            this.rtcHigh.Options.HorizontalRuler.ShowLeftIndent = false;
            this.rtcHigh.Options.HorizontalRuler.ShowRightIndent = false;
            this.rtcHigh.Options.HorizontalRuler.ShowTabs = false;
            this.rtcHigh.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.rtcHigh.Options.Layout.DraftView.AllowTablesToExtendIntoMargins = false;
            this.rtcHigh.Options.MailMerge.KeepLastParagraph = false;
            this.rtcHigh.Options.TableOptions.GridLines = DevExpress.XtraRichEdit.RichEditTableGridLinesVisibility.Hidden;
            this.rtcHigh.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.rtcHigh.ReadOnly = true;
            this.rtcHigh.Size = new System.Drawing.Size(341, 136);
            this.rtcHigh.TabIndex = 4;
            this.rtcHigh.Views.DraftView.Padding = new System.Windows.Forms.Padding(0);
            this.rtcHigh.Views.SimpleView.Padding = new System.Windows.Forms.Padding(0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.rtcHigh;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(345, 140);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // txLayoutControl3
            // 
            this.txLayoutControl3.AllowCustomizationMenu = false;
            this.txLayoutControl3.Controls.Add(this.rtcMedium);
            this.txLayoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl3.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl3.Name = "txLayoutControl3";
            this.txLayoutControl3.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl3.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl3.Root = this.layoutControlGroup3;
            this.txLayoutControl3.Size = new System.Drawing.Size(343, 138);
            this.txLayoutControl3.TabIndex = 0;
            this.txLayoutControl3.Text = "txLayoutControl3";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(343, 138);
            this.layoutControlGroup3.Text = "layoutControlGroup3";
            this.layoutControlGroup3.TextVisible = false;
            // 
            // rtcMedium
            // 
            this.rtcMedium.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.rtcMedium.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rtcMedium.Location = new System.Drawing.Point(2, 2);
            this.rtcMedium.Name = "rtcMedium";
            this.rtcMedium.Options.Bookmarks.Visibility = DevExpress.XtraRichEdit.RichEditBookmarkVisibility.Hidden;
            this.rtcMedium.Options.Fields.HighlightMode = DevExpress.XtraRichEdit.FieldsHighlightMode.Always;
            this.rtcMedium.Options.HorizontalRuler.ShowLeftIndent = false;
            this.rtcMedium.Options.HorizontalRuler.ShowRightIndent = false;
            this.rtcMedium.Options.HorizontalRuler.ShowTabs = false;
            this.rtcMedium.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.rtcMedium.Options.Layout.DraftView.AllowTablesToExtendIntoMargins = false;
            this.rtcMedium.Options.MailMerge.KeepLastParagraph = false;
            this.rtcMedium.Options.TableOptions.GridLines = DevExpress.XtraRichEdit.RichEditTableGridLinesVisibility.Hidden;
            this.rtcMedium.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.rtcMedium.ReadOnly = true;
            this.rtcMedium.Size = new System.Drawing.Size(339, 134);
            this.rtcMedium.TabIndex = 4;
            this.rtcMedium.Views.DraftView.Padding = new System.Windows.Forms.Padding(0);
            this.rtcMedium.Views.SimpleView.Padding = new System.Windows.Forms.Padding(0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.rtcMedium;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(343, 138);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // txLayoutControl4
            // 
            this.txLayoutControl4.AllowCustomizationMenu = false;
            this.txLayoutControl4.Controls.Add(this.rtcLow);
            this.txLayoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl4.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl4.Name = "txLayoutControl4";
            this.txLayoutControl4.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl4.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl4.Root = this.layoutControlGroup4;
            this.txLayoutControl4.Size = new System.Drawing.Size(343, 138);
            this.txLayoutControl4.TabIndex = 0;
            this.txLayoutControl4.Text = "txLayoutControl4";
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "layoutControlGroup4";
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(343, 138);
            this.layoutControlGroup4.Text = "layoutControlGroup4";
            this.layoutControlGroup4.TextVisible = false;
            // 
            // rtcLow
            // 
            this.rtcLow.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.rtcLow.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rtcLow.Location = new System.Drawing.Point(2, 2);
            this.rtcLow.Name = "rtcLow";
            this.rtcLow.Options.Bookmarks.Visibility = DevExpress.XtraRichEdit.RichEditBookmarkVisibility.Hidden;
            this.rtcLow.Options.Fields.HighlightMode = DevExpress.XtraRichEdit.FieldsHighlightMode.Always;
            this.rtcLow.Options.HorizontalRuler.ShowLeftIndent = false;
            this.rtcLow.Options.HorizontalRuler.ShowRightIndent = false;
            this.rtcLow.Options.HorizontalRuler.ShowTabs = false;
            this.rtcLow.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.rtcLow.Options.Layout.DraftView.AllowTablesToExtendIntoMargins = false;
            this.rtcLow.Options.MailMerge.KeepLastParagraph = false;
            this.rtcLow.Options.TableOptions.GridLines = DevExpress.XtraRichEdit.RichEditTableGridLinesVisibility.Hidden;
            this.rtcLow.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.rtcLow.ReadOnly = true;
            this.rtcLow.Size = new System.Drawing.Size(339, 134);
            this.rtcLow.TabIndex = 4;
            this.rtcLow.Views.DraftView.Padding = new System.Windows.Forms.Padding(0);
            this.rtcLow.Views.SimpleView.Padding = new System.Windows.Forms.Padding(0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.rtcLow;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(343, 138);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // MarketNews
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "MarketNews";
            this.Size = new System.Drawing.Size(357, 174);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txTabAlerts)).EndInit();
            this.txTabAlerts.ResumeLayout(false);
            this.xtbHigh.ResumeLayout(false);
            this.xtbMedium.ResumeLayout(false);
            this.xtbLow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl2)).EndInit();
            this.txLayoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl3)).EndInit();
            this.txLayoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl4)).EndInit();
            this.txLayoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxTabControl txTabAlerts;
        private DevExpress.XtraTab.XtraTabPage xtbHigh;
        private DevExpress.XtraTab.XtraTabPage xtbMedium;
        private DevExpress.XtraTab.XtraTabPage xtbLow;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl2;
        private DevExpress.XtraRichEdit.RichEditControl rtcHigh;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl3;
        private DevExpress.XtraRichEdit.RichEditControl rtcMedium;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl4;
        private DevExpress.XtraRichEdit.RichEditControl rtcLow;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;




    }
}
