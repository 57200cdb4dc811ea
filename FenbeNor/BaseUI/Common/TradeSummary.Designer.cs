using DevExpress.Utils;
using System.Windows.Forms;

namespace FenbeNor.BaseUI.Common
{
    public partial class TradeSummary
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
            CacheManager.CacheManager.DisposeAllChilds(this);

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
            this.txGridTradeSummary = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txGridTradeSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.txGridTradeSummary);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(719, 181);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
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
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(719, 181);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // txGridTradeSummary
            // 
            this.txGridTradeSummary.DataConnection.AllowNew = false;
            this.txGridTradeSummary.EnableBaloonToolTip = true;
            this.txGridTradeSummary.EnableLayoutChangeNotification = false;
            this.txGridTradeSummary.EnableOneTimeSort = false;
            this.txGridTradeSummary.EnablePattrenNotification = false;
            this.txGridTradeSummary.EnableToolTip = false;
            this.txGridTradeSummary.ExportFieldDelimiter = ",";
            this.txGridTradeSummary.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
            this.txGridTradeSummary.HideHeaderMenu = false;
            this.txGridTradeSummary.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.FirstColumn;
            this.txGridTradeSummary.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.CellNotify;
            this.txGridTradeSummary.Highlighting.Enabled = false;
            this.txGridTradeSummary.Highlighting.Fading = false;
            this.txGridTradeSummary.LayoutChanged = false;
            this.txGridTradeSummary.LayoutChangeWarningCaptionResID = null;
            this.txGridTradeSummary.LayoutChangeWarningResID = null;
            this.txGridTradeSummary.LayoutFilePath = null;
            this.txGridTradeSummary.Location = new System.Drawing.Point(4, 4);
            this.txGridTradeSummary.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Full;
            this.txGridTradeSummary.Name = "txGridTradeSummary";
            this.txGridTradeSummary.NotifyRowChange = false;
            this.txGridTradeSummary.RegularExpression = null;
            this.txGridTradeSummary.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.txGridTradeSummary.SearchField = null;
            this.txGridTradeSummary.ShowZeroValue = true;
            this.txGridTradeSummary.Size = new System.Drawing.Size(711, 173);
            this.txGridTradeSummary.TabIndex = 0;
            this.txGridTradeSummary.Threadsafety.AsynchronousUpdates = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txGridTradeSummary;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(715, 177);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // TradeSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "TradeSummary";

            this.Size = new System.Drawing.Size(719, 181);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txGridTradeSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }
 
        #endregion
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.TxGrid txGridTradeSummary;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
