namespace FenbeNor.BaseUI.Common
{
    partial class MarketWatchHeader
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
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.ScriptSearch = new FenbeNor.BaseControls.Controls.TxScriptSearch();
            this.btnAdd = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.btnDelete = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.btnSave = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.btnLoad = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.btnBuy = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.btnSell = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.btnOrderBook = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.btnTradeBook = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbLinkColor = new FenbeNor.BaseControls.Controls.TxLinkControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(640, 28);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(640, 28);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // ScriptSearch and the buttons, left to right
            // 
            this.ScriptSearch.Name = "ScriptSearch";
            this.ScriptSearch.Size = new System.Drawing.Size(230, 24);
            this.ScriptSearch.TabIndex = 0;
            this.AddItem(this.ScriptSearch, 0, 0);
            this.AddButtonItem(this.btnAdd, "btnAdd", "Add", 1, 234, new System.EventHandler(this.btnAdd_Click));
            this.AddButtonItem(this.btnDelete, "btnDelete", "Delete", 2, 284, new System.EventHandler(this.btnDelete_Click));
            this.AddButtonItem(this.btnSave, "btnSave", "Save", 3, 334, new System.EventHandler(this.btnSave_Click));
            this.AddButtonItem(this.btnLoad, "btnLoad", "Load", 4, 384, new System.EventHandler(this.btnLoad_Click));
            this.AddButtonItem(this.btnBuy, "btnBuy", "Buy", 5, 434, new System.EventHandler(this.btnBuy_Click));
            this.AddButtonItem(this.btnSell, "btnSell", "Sell", 6, 484, new System.EventHandler(this.btnSell_Click));
            this.AddButtonItem(this.btnOrderBook, "btnOrderBook", "Order Book", 7, 534, new System.EventHandler(this.btnOrderBook_Click));
            this.AddButtonItem(this.btnTradeBook, "btnTradeBook", "Trade Book", 8, 584, new System.EventHandler(this.btnTradeBook_Click));
            // 
            // cmbLinkColor
            // 
            this.cmbLinkColor.EditValue = System.Drawing.Color.White;
            this.cmbLinkColor.Name = "cmbLinkColor";
            this.cmbLinkColor.Size = new System.Drawing.Size(50, 20);
            this.cmbLinkColor.TabIndex = 9;
            this.cmbLinkColor.ToolTip = "Script Synchronize Link";
            this.AddItem(this.cmbLinkColor, 9, 634);
            // 
            // MarketWatchHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "MarketWatchHeader";
            this.Size = new System.Drawing.Size(690, 28);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Puts a control into the header's layout, at x, as item number index.
        /// </summary>
        private void AddItem(System.Windows.Forms.Control control, int index, int x)
        {
            DevExpress.XtraLayout.LayoutControlItem item = new DevExpress.XtraLayout.LayoutControlItem();
            this.txLayoutControl1.Controls.Add(control);
            item.Control = control;
            item.Name = "layoutControlItem" + index;
            item.Location = new System.Drawing.Point(x, 0);
            item.Size = new System.Drawing.Size(control.Width + 4, 28);
            item.TextVisible = false;
            this.layoutControlGroup1.Items.Add(item);
        }

        private void AddButtonItem(FenbeNor.BaseControls.Controls.CommandButton button, string name, string text, int index, int x, System.EventHandler click)
        {
            button.Name = name;
            button.Text = text;
            button.Size = new System.Drawing.Size(46, 20);
            button.TabIndex = index;
            button.Click += click;
            this.AddItem(button, index, x);
        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxScriptSearch ScriptSearch;
        private FenbeNor.BaseControls.Controls.CommandButton btnAdd;
        private FenbeNor.BaseControls.Controls.CommandButton btnDelete;
        private FenbeNor.BaseControls.Controls.CommandButton btnSave;
        private FenbeNor.BaseControls.Controls.CommandButton btnLoad;
        private FenbeNor.BaseControls.Controls.CommandButton btnBuy;
        private FenbeNor.BaseControls.Controls.CommandButton btnSell;
        private FenbeNor.BaseControls.Controls.CommandButton btnOrderBook;
        private FenbeNor.BaseControls.Controls.CommandButton btnTradeBook;
        private FenbeNor.BaseControls.Controls.TxLinkControl cmbLinkColor;
    }
}
