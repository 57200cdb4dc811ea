namespace FenbeNor.BaseUI.Common
{
    partial class SplitMarketWatch
    {
        #region Component Designer generated code

        /// <summary>
        /// The watch grid under its header and the options, the split depth and order panel
        /// (layGrpMWSplit) on the right, and the order entry group below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.marketWatchHeader1 = new MarketWatchHeader();
            this.headerOrderBookSettings1 = new HeaderOrderBookSettings();
            this.lblScriptCount = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.MarketWatchGrid = new FenbeNor.BaseControls.Controls.TxGrid();
            this.marketWatchSplit1 = new MarketWatchSplit();
            this.orderEntry1 = new OrderEntry();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layScriptCount = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrpMWSplit = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.OrderEntry = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ObjMenuManager = new FenbeNor.BaseControls.Controls.TxBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.objPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MarketWatchGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObjMenuManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.marketWatchHeader1);
            this.txLayoutControl1.Controls.Add(this.headerOrderBookSettings1);
            this.txLayoutControl1.Controls.Add(this.lblScriptCount);
            this.txLayoutControl1.Controls.Add(this.MarketWatchGrid);
            this.txLayoutControl1.Controls.Add(this.marketWatchSplit1);
            this.txLayoutControl1.Controls.Add(this.orderEntry1);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(1100, 646);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // the controls
            // 
            this.marketWatchHeader1.Name = "marketWatchHeader1";
            this.marketWatchHeader1.Size = new System.Drawing.Size(500, 37);
            this.marketWatchHeader1.TabIndex = 1;
            this.headerOrderBookSettings1.MinimumSize = new System.Drawing.Size(121, 26);
            this.headerOrderBookSettings1.Name = "headerOrderBookSettings1";
            this.headerOrderBookSettings1.Size = new System.Drawing.Size(134, 37);
            this.headerOrderBookSettings1.TabIndex = 2;
            this.lblScriptCount.Name = "lblScriptCount";
            this.lblScriptCount.Size = new System.Drawing.Size(66, 31);
            this.lblScriptCount.StyleController = this.txLayoutControl1;
            this.lblScriptCount.TabIndex = 3;
            this.lblScriptCount.Text = "lblScriptCount";
            this.MarketWatchGrid.Name = "MarketWatchGrid";
            this.MarketWatchGrid.Size = new System.Drawing.Size(700, 486);
            this.MarketWatchGrid.TabIndex = 0;
            this.MarketWatchGrid.Text = "txGrid1";
            this.marketWatchSplit1.Name = "marketWatchSplit1";
            this.marketWatchSplit1.Size = new System.Drawing.Size(_splitWidth, 486);
            this.marketWatchSplit1.TabIndex = 4;
            this.orderEntry1.Name = "orderEntry1";
            this.orderEntry1.Size = new System.Drawing.Size(1094, 66);
            this.orderEntry1.TabIndex = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layScriptCount,
            this.layGrid,
            this.layGrpMWSplit,
            this.OrderEntry});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1100, 646);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4, layoutControlItem3, layScriptCount: the header row
            // 
            this.SetItem(this.layoutControlItem4, "layoutControlItem4", this.marketWatchHeader1, 0, 0, 762, 41);
            this.SetItem(this.layoutControlItem3, "layoutControlItem3", this.headerOrderBookSettings1, 762, 0, 138, 41);
            this.SetItem(this.layScriptCount, "layScriptCount", this.lblScriptCount, 900, 0, 200, 41);
            this.layScriptCount.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // layGrid, and layGrpMWSplit with layoutControlItem2
            // 
            this.SetItem(this.layGrid, "layGrid", this.MarketWatchGrid, 0, 41, 1100 - _splitWidth, 490);
            this.layGrpMWSplit.ExpandButtonVisible = true;
            this.layGrpMWSplit.Expanded = true;
            this.layGrpMWSplit.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layGrpMWSplit.Location = new System.Drawing.Point(1100 - _splitWidth, 41);
            this.layGrpMWSplit.Name = "layGrpMWSplit";
            this.layGrpMWSplit.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpMWSplit.Size = new System.Drawing.Size(_splitWidth, 490);
            this.layGrpMWSplit.Text = "Depth";
            this.SetItem(this.layoutControlItem2, "layoutControlItem2", this.marketWatchSplit1, 0, 0, _splitWidth - 6, 464);
            // 
            // OrderEntry with layoutControlItem1, and emptySpaceItem1
            // 
            this.OrderEntry.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.OrderEntry.ExpandButtonVisible = true;
            this.OrderEntry.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1});
            this.OrderEntry.Location = new System.Drawing.Point(0, 531);
            this.OrderEntry.Name = "OrderEntry";
            this.OrderEntry.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.OrderEntry.Size = new System.Drawing.Size(1100, 115);
            this.OrderEntry.Text = "Order Entry";
            this.SetItem(this.layoutControlItem1, "layoutControlItem1", this.orderEntry1, 0, 0, 1094, 70);
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 70);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1094, 20);
            // 
            // ObjMenuManager and its dock controls, objPopupMenu
            // 
            this.ObjMenuManager.DockControls.Add(this.barDockControlTop);
            this.ObjMenuManager.DockControls.Add(this.barDockControlBottom);
            this.ObjMenuManager.DockControls.Add(this.barDockControlLeft);
            this.ObjMenuManager.DockControls.Add(this.barDockControlRight);
            this.ObjMenuManager.Form = this;
            this.ObjMenuManager.MaxItemId = 0;
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.objPopupMenu.Manager = this.ObjMenuManager;
            this.objPopupMenu.Name = "objPopupMenu";
            // 
            // SplitMarketWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SplitMarketWatch";
            this.Size = new System.Drawing.Size(1100, 646);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MarketWatchGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObjMenuManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objPopupMenu)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Places a control in a layout item at x, y with the given size, caption hidden.
        /// </summary>
        private void SetItem(DevExpress.XtraLayout.LayoutControlItem item, string name, System.Windows.Forms.Control control, int x, int y, int width, int height)
        {
            item.Control = control;
            item.Name = name;
            item.Location = new System.Drawing.Point(x, y);
            item.Size = new System.Drawing.Size(width, height);
            item.TextSize = new System.Drawing.Size(0, 0);
            item.TextToControlDistance = 0;
            item.TextVisible = false;
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControlItem layGrid;
    }
}
