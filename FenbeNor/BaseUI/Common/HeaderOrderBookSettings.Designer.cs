namespace FenbeNor.BaseUI.Common
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    /// <summary>
    /// Control for Order book settings
    /// </summary>
    public class HeaderOrderBookSettings : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Layout Control
        /// </summary>
        public FenbeNor.BaseControls.Controls.TxLayoutControl LayoutControl
        {
            get { return this.txLayoutControl1; }
            set { this.txLayoutControl1 = value; }
        }
        /// <summary>
        /// Check Status
        /// </summary>
        private FenbeNor.ObjectFactory.CheckStatChanged checkStatChanged;
        /// <summary>
        /// On Check Status Changed
        /// </summary>
        public event FenbeNor.ObjectFactory.CheckStatChanged OnCheckStatusChanged
        {
            add
            {
                this.checkStatChanged = (FenbeNor.ObjectFactory.CheckStatChanged)System.Delegate.Combine(this.checkStatChanged, value);
            }
            remove
            {
                this.checkStatChanged = (FenbeNor.ObjectFactory.CheckStatChanged)System.Delegate.Remove(this.checkStatChanged, value);
            }
        }
        /// <summary>
        /// Export Button Clicked
        /// </summary>
        private FenbeNor.ObjectFactory.ButtonClick exportButtonClicked;
        /// <summary>
        /// On Export Button Clicked
        /// </summary>
        public event FenbeNor.ObjectFactory.ButtonClick OnExportButtonClicked
        {
            add
            {
                this.exportButtonClicked = (FenbeNor.ObjectFactory.ButtonClick)System.Delegate.Combine(this.exportButtonClicked, value);
            }
            remove
            {
                this.exportButtonClicked = (FenbeNor.ObjectFactory.ButtonClick)System.Delegate.Remove(this.exportButtonClicked, value);
            }
        }
        /// <summary>
        /// Print Button Clicked
        /// </summary>
        private FenbeNor.ObjectFactory.ButtonClick printButtonClicked;
        /// <summary>
        /// On Print Button Clicked
        /// </summary>
        public event FenbeNor.ObjectFactory.ButtonClick OnPrintButtonClicked
        {
            add
            {
                this.printButtonClicked = (FenbeNor.ObjectFactory.ButtonClick)System.Delegate.Combine(this.printButtonClicked, value);
            }
            remove 
            {
                this.printButtonClicked = (FenbeNor.ObjectFactory.ButtonClick)System.Delegate.Remove(this.printButtonClicked, value);
            }
        }
        /// <summary>
        /// Copy
        /// </summary>
        private FenbeNor.ObjectFactory.ButtonClick copyOrderClicked;
        /// <summary>
        /// On Copy Order Clicked
        /// </summary>
        public event FenbeNor.ObjectFactory.ButtonClick OnCopyOrderClicked
        {
            add
            {
                this.copyOrderClicked = (FenbeNor.ObjectFactory.ButtonClick)System.Delegate.Combine(this.copyOrderClicked, value);
            }
            remove
            {
                this.copyOrderClicked = (FenbeNor.ObjectFactory.ButtonClick)System.Delegate.Remove(this.copyOrderClicked, value);
            }
        }
        /// <summary>
        /// All Trades Clicked
        /// </summary>
        private FenbeNor.ObjectFactory.ButtonClick allTradesClicked;
        /// <summary>
        /// On All Trades Clicked
        /// </summary>
        public event FenbeNor.ObjectFactory.ButtonClick OnAllTradesClicked
        {
            add
            {
                this.allTradesClicked = (FenbeNor.ObjectFactory.ButtonClick)System.Delegate.Combine(this.allTradesClicked, value);
            }
            remove
            {
                this.allTradesClicked = (FenbeNor.ObjectFactory.ButtonClick)System.Delegate.Remove(this.allTradesClicked, value);
            }
        }
        /// <summary>
        /// Split
        /// </summary>
        public FenbeNor.BaseControls.Controls.CheckBox ChkSplit
        {
            get
            {
                return this.chkSplitBook;
            }
        }
        /// <summary>
        /// All Trades
        /// </summary>
        public FenbeNor.BaseControls.Controls.CheckBox ChkAllTrades
        {
            get
            {
                return this.chkShowAllTrades;
            }
        }
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Tool tip controller
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxToolTipController _toolTip = new FenbeNor.BaseControls.Controls.TxToolTipController();
        /// <summary>
        /// Initializes a new instance of the <see cref="HeaderOrderBookSettings"/> class.
        /// </summary>
        public HeaderOrderBookSettings()
        {
            this.InitializeComponent();
            if(!this.DesignMode)
            {
                System.Drawing.Image image1 = null;
                image1 = FenbeNor.CacheManager.CacheManager.GridImageResource.GetImage("Export");
                FenbeNor.CacheManager.CacheManager.GridImageResource.GetImage("document_pulse");
                if (image1 != null)
                {
                    this.cmdExport.Image = image1;
                }

                this.cmdExport.ShowToolTips = true;
                this.cmdExport.ToolTip = "Export";
                this.cmdExport.Text = string.Empty;

                ////business rule need to disable for dealer
                if(FenbeNor.CacheManager.CacheManager.ApplicationSettings.DisableForDealer)
                {
                    if(!FenbeNor.CacheManager.CacheManager.IsInvestor)
                    {
                        this.cmdExport.Enabled = false;
                    }
                }

                this.cmdPrint.ShowToolTips = true;
                this.cmdPrint.ToolTip = "Print";
                this.cmdPrint.Text = string.Empty;
                this.chkShowAllTrades.Text = "Show All Trades";
                string copyOrder = CacheManager.CacheManager.LanguageResource.GetString("ORDERCOPY");
                this.cmdCopy.ShowToolTips = true;
                if (copyOrder != null)
                {
                    this.cmdCopy.ToolTip = copyOrder.Replace("&", "");
                }
                this.cmdCopy.Text = copyOrder;
                this.cmdPrint.Click -=new System.EventHandler(this.CmdPrint_Click);
                this.cmdPrint.Click +=new System.EventHandler(this.CmdPrint_Click);
                this.cmdExport.Click -=new System.EventHandler(this.CmdExport_Click);
                this.cmdExport.Click +=new System.EventHandler(this.CmdExport_Click);
                this.cmdCopy.Click -=new System.EventHandler(this.CmdCopy_Click);
                this.cmdCopy.Click += new System.EventHandler(this.CmdCopy_Click);
                this.chkSplitBook.CheckedChanged -=new System.EventHandler(this.ChkSplitBook_CheckedChanged);
                this.chkSplitBook.CheckedChanged +=new System.EventHandler(this.ChkSplitBook_CheckedChanged);
                this.chkShowAllTrades.CheckedChanged -=new System.EventHandler(this.ChkShowAllTrades_CheckedChanged);
                this.chkShowAllTrades.CheckedChanged +=new System.EventHandler(this.ChkShowAllTrades_CheckedChanged);

                this.ResetToolTips();
                this.txLayoutControl1.MouseMove += new MouseEventHandler(NewOrder_MouseMove);
                this.txLayoutControl1.MouseLeave += new EventHandler(NewOrder_MouseLeave);
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the ChkShowAllTrades control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ChkShowAllTrades_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allTradesClicked != null)
            {
                this.allTradesClicked(sender, e);
            }
        }
        /// <summary>
        /// Handles the MouseLeave event of the layout control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void NewOrder_MouseLeave(object sender, EventArgs e)
        {
            ////reset the control
            this._toolTip.ActiveButton = null;
        }
        /// <summary>
        /// Handles the MouseMove event of the layout control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void NewOrder_MouseMove(object sender, MouseEventArgs e)
        {
            this._toolTip.ActiveButton = this._toolTip.FindToolTipControl(e.Location);
        }
        private void ChkSplitBook_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkSplitBook.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                if (this.checkStatChanged != null)
                {
                    this.checkStatChanged(true);
                }
            }

            if (this.chkSplitBook.CheckState == System.Windows.Forms.CheckState.Unchecked)
            {
                if (this.checkStatChanged != null)
                {
                    this.checkStatChanged(false);
                }
            }
        }

        /// <summary>
        /// Handles the <see cref="E:Click" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CmdExport_Click(object sender, System.EventArgs e)
        {
            if (this.exportButtonClicked != null)
            {
                this.exportButtonClicked(sender, e);
            }
        }
        /// <summary>
        /// Handles the <see cref="E:Click" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CmdPrint_Click(object sender, System.EventArgs e)
        {
            if (this.printButtonClicked != null)
            {
                this.printButtonClicked(sender, e);
            }
        }
        /// <summary>
        /// Handles the Click event of the CmdCopy control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CmdCopy_Click(object sender, System.EventArgs e)
        {
            if (this.copyOrderClicked != null)
            {
                this.copyOrderClicked(sender, e);
            }
        }
        /// <summary>
        /// Resets the tool tips.
        /// </summary>
        public void ResetToolTips()
        {
            try
            {
                this._toolTip.ToolTipControls.Clear();
               
                if (this.cmdExport.Visible)
                {
                    this._toolTip.ToolTipControls.Add(this.cmdExport);
                }
                if (this.cmdPrint.Visible)
                {
                     this._toolTip.ToolTipControls.Add(this.cmdPrint);
                }
                if (this.cmdCopy.Visible)
                {
                     this._toolTip.ToolTipControls.Add(this.cmdCopy);
                }
            }
            catch (System.Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            FenbeNor.CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.lblStatusCount = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmdCopy = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.chkShowAllTrades = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.chkSplitBook = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.cmdPrint = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdExport = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowAllTrades.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSplitBook.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.lblStatusCount);
            this.txLayoutControl1.Controls.Add(this.cmdCopy);
            this.txLayoutControl1.Controls.Add(this.chkShowAllTrades);
            this.txLayoutControl1.Controls.Add(this.chkSplitBook);
            this.txLayoutControl1.Controls.Add(this.cmdPrint);
            this.txLayoutControl1.Controls.Add(this.cmdExport);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(42, 139, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(121, 26);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // lblStatusCount
            // 
            this.lblStatusCount.Location = new System.Drawing.Point(111, 2);
            this.lblStatusCount.Name = "lblStatusCount";
            this.lblStatusCount.Size = new System.Drawing.Size(89, 22);
            this.lblStatusCount.StyleController = this.txLayoutControl1;
            this.lblStatusCount.TabIndex = 5;
            this.lblStatusCount.Text = "count";
            // 
            // cmdCopy
            // 
            this.cmdCopy.Image = global::FenbeNor.BaseUI.Properties.Resources.order1;
            this.cmdCopy.Location = new System.Drawing.Point(61, 2);
            this.cmdCopy.Name = "cmdCopy";
            this.cmdCopy.Size = new System.Drawing.Size(27, 22);
            this.cmdCopy.StyleController = this.txLayoutControl1;
            this.cmdCopy.TabIndex = 4;
            // 
            // chkShowAllTrades
            // 
            this.chkShowAllTrades.EnableAutoFocus = true;
            this.chkShowAllTrades.Location = new System.Drawing.Point(128, 2);
            this.chkShowAllTrades.Name = "chkShowAllTrades";
            this.chkShowAllTrades.Properties.Caption = "Show All Trades";
            this.chkShowAllTrades.Size = new System.Drawing.Size(145, 19);
            this.chkShowAllTrades.StyleController = this.txLayoutControl1;
            this.chkShowAllTrades.TabIndex = 3;
            // 
            // chkSplitBook
            // 
            this.chkSplitBook.EnableAutoFocus = true;
            this.chkSplitBook.Location = new System.Drawing.Point(61, 2);
            this.chkSplitBook.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.chkSplitBook.Name = "chkSplitBook";
            this.chkSplitBook.Properties.Caption = "Split";
            this.chkSplitBook.Size = new System.Drawing.Size(63, 19);
            this.chkSplitBook.StyleController = this.txLayoutControl1;
            this.chkSplitBook.TabIndex = 2;
            // 
            // cmdPrint
            // 
            this.cmdPrint.Image = global::FenbeNor.BaseUI.Properties.Resources.print;
            this.cmdPrint.Location = new System.Drawing.Point(31, 2);
            this.cmdPrint.MaximumSize = new System.Drawing.Size(20, 20);
            this.cmdPrint.MinimumSize = new System.Drawing.Size(25, 20);
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Size = new System.Drawing.Size(25, 20);
            this.cmdPrint.StyleController = this.txLayoutControl1;
            this.cmdPrint.TabIndex = 1;
            // 
            // cmdExport
            // 
            this.cmdExport.Image = global::FenbeNor.BaseUI.Properties.Resources.export;
            this.cmdExport.Location = new System.Drawing.Point(2, 2);
            this.cmdExport.MaximumSize = new System.Drawing.Size(20, 20);
            this.cmdExport.MinimumSize = new System.Drawing.Size(25, 20);
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Size = new System.Drawing.Size(25, 20);
            this.cmdExport.StyleController = this.txLayoutControl1;
            this.cmdExport.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(126, 26);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmdExport;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(29, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(29, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(29, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmdPrint;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(29, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chkSplitBook;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(59, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(67, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(67, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(67, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.chkShowAllTrades;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(126, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(149, 26);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.lblStatusCount;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(109, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(32, 17);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(93, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // HeaderOrderBookSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.MinimumSize = new System.Drawing.Size(121, 26);
            this.Name = "HeaderOrderBookSettings";
            this.Size = new System.Drawing.Size(69, 26);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkShowAllTrades.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSplitBook.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.CheckBox chkSplitBook;
        private FenbeNor.BaseControls.Controls.CommandButton cmdPrint;
        private FenbeNor.BaseControls.Controls.CommandButton cmdExport;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private FenbeNor.BaseControls.Controls.CommandButton cmdCopy;
        private FenbeNor.BaseControls.Controls.CheckBox chkShowAllTrades;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private FenbeNor.BaseControls.Controls.Label lblStatusCount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    }
}
