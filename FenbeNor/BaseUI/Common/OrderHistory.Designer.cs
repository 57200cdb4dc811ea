using BaseControls = FenbeNor.BaseControls;
using FenbeNor.BaseControls.Controls;
using DevExpress.XtraLayout;
namespace FenbeNor.BaseUI.Common
{
    partial class OrderHistory
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Grid_OrderHistory = new BaseControls.Controls.TxGrid();
            this.txLayoutControl1 = new BaseControls.Controls.TxLayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();

            ((System.ComponentModel.ISupportInitialize)(this.Grid_OrderHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();

            this.SuspendLayout();
            // 
            // Grid_OrderHistory
            //             
            this.Grid_OrderHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_OrderHistory.EnableBaloonToolTip = true;
            this.Grid_OrderHistory.EnableLayoutChangeNotification = true;
            this.Grid_OrderHistory.EnablePattrenNotification = false;
            this.Grid_OrderHistory.EnableToolTip = false;
            this.Grid_OrderHistory.ExportFieldDelimiter = ",";
            this.Grid_OrderHistory.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.CheckBoxes;
            this.Grid_OrderHistory.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.RowChange;
            this.Grid_OrderHistory.Highlighting.Enabled = false;
            this.Grid_OrderHistory.LayoutChanged = false;
            this.Grid_OrderHistory.LayoutChangeWarningCaptionResID = null;
            this.Grid_OrderHistory.LayoutChangeWarningResID = null;
            this.Grid_OrderHistory.LayoutFilePath = null;
            this.Grid_OrderHistory.Location = new System.Drawing.Point(0, 0);
            this.Grid_OrderHistory.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartsWith;
            this.Grid_OrderHistory.Name = "Grid_OrderHistory";
            this.Grid_OrderHistory.NotifyRowChange = false;
            this.Grid_OrderHistory.RegularExpression = null;
            this.Grid_OrderHistory.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.Grid_OrderHistory.SearchField = null;
            this.Grid_OrderHistory.Size = new System.Drawing.Size(600, 101);
            this.Grid_OrderHistory.TabIndex = 1;
            this.Grid_OrderHistory.Text = "txGrid1";

            // 
            // _txLayoutControl1
            // 
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(600, 101);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(600, 101);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // OrderHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Grid_OrderHistory);
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "OrderHistory";
            this.Size = new System.Drawing.Size(600, 101);

            ((System.ComponentModel.ISupportInitialize)(this.Grid_OrderHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            this.ResumeLayout(false); 
        }
        #endregion
        private BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private TxGrid Grid_OrderHistory;            
    } 
}
