namespace FenbeNor.BaseControls.Controls
{
    partial class IndexMonitor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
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
            this.txPopupMenuIndex = new FenbeNor.BaseControls.Controls.TxPopupMenu(this.components);
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
            this.txBarManagerIndex = new FenbeNor.BaseControls.Controls.TxBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.txPopupMenuIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txBarManagerIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // txPopupMenuIndex
            // 
            this.txPopupMenuIndex.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem2)});
            this.txPopupMenuIndex.Manager = this.txBarManagerIndex;
            this.txPopupMenuIndex.Name = "txPopupMenuIndex";
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "barCheckItem1";
            this.barCheckItem1.Id = 0;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // barCheckItem2
            // 
            this.barCheckItem2.Caption = "barCheckItem2";
            this.barCheckItem2.Id = 1;
            this.barCheckItem2.Name = "barCheckItem2";
            // 
            // txBarManagerIndex
            // 
            this.txBarManagerIndex.DockControls.Add(this.barDockControlTop);
            this.txBarManagerIndex.DockControls.Add(this.barDockControlBottom);
            this.txBarManagerIndex.DockControls.Add(this.barDockControlLeft);
            this.txBarManagerIndex.DockControls.Add(this.barDockControlRight);
            this.txBarManagerIndex.Form = this;
            this.txBarManagerIndex.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barCheckItem1,
            this.barCheckItem2});
            this.txBarManagerIndex.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(163, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 32);
            this.barDockControlBottom.Size = new System.Drawing.Size(163, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 32);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(163, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 32);
            // 
            // IndexMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "IndexMonitor";
            this.Size = new System.Drawing.Size(163, 32);
            ((System.ComponentModel.ISupportInitialize)(this.txPopupMenuIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txBarManagerIndex)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TxPopupMenu txPopupMenuIndex;
        private TxBarManager txBarManagerIndex;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem2;
    }
}
