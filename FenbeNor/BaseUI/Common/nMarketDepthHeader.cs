/*
 * Header strip for a market-depth view: a symbol search box, refresh, buy, sell, statistics,
 * add-symbols and remove-all buttons, and a link-colour picker. The control acts on none of these
 * itself; it raises events so the host can act, passing the selected InstrumentMaster's exchange
 * product and unique symbol. The constructor builds the designer layout, then InitializeControls
 * loads images and wires handlers. Picking a symbol stores it in
 * CacheManager.MarketDepthSelectedItem and, while FireRefreshEvent is true, runs the refresh path
 * that raises OnRefreshButtonClicked. FillSelectedRow sets a symbol without that refresh by
 * clearing the flag around the assignment.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Dapfor.Net.Ui;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenbeNor.UIFocusHelper;


namespace FenbeNor.BaseUI.Common
{
    public partial class nMarketDepthHeader : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Read by ScriptSearch_EditValueChanged: when false, a new combo value still updates the
        /// cache but does not raise OnRefreshButtonClicked.
        /// </summary>
        private bool _fireRefreshEvent = true;
        public bool FireRefreshEvent
        {
            get { return _fireRefreshEvent; }
            set { _fireRefreshEvent = value; }
        }
        public event AddButtonClick OnRefreshButtonClicked;
        public event OperationCompeled OperationCompleted;
        public event BuySellButtonClicked OnBuyButtonClicked;
        public event BuySellButtonClicked OnSellButtonClicked;

        public event ButtonClick OnRemoveAllButtonClicked;

        public event MarketwatchDeleted LinkChanged;
        /// <summary>
        /// Raised after the add-symbols dialog reports its selection, with the chosen items and an
        /// error code passed by reference that starts at 0.
        /// </summary>
        public event InstrumentSelectedCount ScriptCountValidate;

        /// <summary>
        /// Raised by the statistics button with arguments that make it look like a menu item click.
        /// </summary>
        public event ItemClickEventHandler InstrumentDetailsClicked;
        /// <summary>
        /// Instrument Master Object Corresponding to Selected Script in the combo BOX
        /// </summary>
        InstrumentMaster ObjSelected = null;


        #region "Constructor"
        public nMarketDepthHeader()
        {
            // InitializeComponent must run first because InitializeControls uses the controls it
            // creates.
            InitializeComponent();
            InitializeControls();
        }
        #endregion

        #region "Resource File Update"

        /// <summary>
        /// These properties give the host direct access to the inner controls, for example to set
        /// text or read the link colour.
        /// </summary>
        public TxScriptSearch ScriptCombo { get { return this.ScriptSearch; } }
        public TxLinkControl LinkWindows { get { return this.cmbLinkColor; } }
        public CommandButton RemoveAllButton { get { return this.btnRemoveAll; } }
        public CommandButton InstrumentStatistics { get { return this.btnInstrumentStatistics; } }
        public CommandButton ScriptSelect { get { return this.btnScriptSelect; } }

        #endregion

        #region RestoreLayout
        /// <summary>
        /// Loads the inner layout control's arrangement from an XML file. Any error is logged and
        /// swallowed, so a missing or bad file leaves the designer layout in place.
        /// </summary>
        public void RestoreLayout(string FileName)
        {
            try
            {
                txLayoutControl1.RestoreLayoutFromXml(FileName);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region InitializeControls
        private void InitializeControls()
        {
            try
            {
                // Skipped in design mode, so the designer never binds the search box or reads the
                // shared cache.
                if (!this.DesignMode)
                {
                    //Set the ScriptCombo with Default Board Type
                    ScriptCombo.BindControl(true, new object[] { AppConstants.SCRIPTCOMBODEFAULTBOARDTYPE, "NR" });


                    Image Image = null;
                    Image Buy = null;
                    Image Sell = null;
                    Image InstrumentStatistics = null;
                    Image AddScrip = null;
                    Image RemoveAllScrip = null;

                    //Load the Static Images to the Respective Buttons.
                    if (CacheManager.CacheManager.GridImageResource != null)
                    {
                        // Refresh, buy and sell images come from the shared grid image resource
                        // and are set only when it exists; otherwise these three buttons keep
                        // their designer look. The BUY and SELL tags repeat the designer values.
                        Image = CacheManager.CacheManager.GridImageResource.GetImage("refresh");
                        Depth_Refresh.ShowToolTips = true;
                        Depth_Refresh.ToolTip = "Refresh";
                        Depth_Refresh.Image = Image;
                        Depth_Refresh.ImageLocation = ImageLocation.MiddleCenter;
                        Depth_Refresh.Text = "";

                        Buy = CacheManager.CacheManager.GridImageResource.GetImage("nav_redo_green");
                        btnDepthBuy.ShowToolTips = true;
                        btnDepthBuy.ToolTip = "Buy";
                        btnDepthBuy.Image = Buy;
                        btnDepthBuy.ImageLocation = ImageLocation.MiddleCenter;
                        btnDepthBuy.Text = "";
                        btnDepthBuy.Tag = "BUY";

                        Sell = CacheManager.CacheManager.GridImageResource.GetImage("nav_up_red");
                        btnDepthSell.ShowToolTips = true;
                        btnDepthSell.ToolTip = "Sell";
                        btnDepthSell.Image = Sell;
                        btnDepthSell.ImageLocation = ImageLocation.MiddleCenter;
                        btnDepthSell.Text = "";
                        btnDepthSell.Tag = "SELL";
                    }

                    // These three buttons use images embedded in the project resources, so they
                    // get images even when the grid image resource is null.
                    InstrumentStatistics = Properties.Resources.Instrument_State;
                    btnInstrumentStatistics.ShowToolTips = true;
                    btnInstrumentStatistics.ToolTip = "Instrument Statistics";
                    btnInstrumentStatistics.Image = InstrumentStatistics;
                    btnInstrumentStatistics.ImageLocation = ImageLocation.MiddleCenter;
                    btnInstrumentStatistics.Text = "";
                    btnInstrumentStatistics.Tag = "INSSTAT";

                    AddScrip = Properties.Resources.Add_Script;
                    btnScriptSelect.ShowToolTips = true;
                    btnScriptSelect.ToolTip = "Add Symbols";
                    btnScriptSelect.Image = AddScrip;
                    btnScriptSelect.ImageLocation = ImageLocation.MiddleCenter;
                    btnScriptSelect.Text = "";
                    btnScriptSelect.Tag = "ADDSCRIP";

                    RemoveAllScrip = Properties.Resources.Close_all;
                    btnRemoveAll.ShowToolTips = true;
                    btnRemoveAll.ToolTip = "Remove All Symbols";
                    btnRemoveAll.Image = RemoveAllScrip;
                    btnRemoveAll.ImageLocation = ImageLocation.MiddleCenter;
                    btnRemoveAll.Text = "";
                    btnRemoveAll.Tag = "RMVALLSCRIP";

                    //Set the Tool Tip for Link Window
                    cmbLinkColor.ToolTip = "Script Synchronize Link";

                    //Add the button Click event to respective buttons.
                    btnDepthBuy.Click -= new EventHandler(btnDepthBuy_Click);
                    // Removing before adding keeps one subscription per handler. The designer
                    // already subscribed btnDepthBuy_Click and btnDepthSell_Click, so the removal
                    // drops that one and the addition restores it: net count one, not two.
                    btnDepthBuy.Click += new EventHandler(btnDepthBuy_Click);
                    btnDepthSell.Click -= new EventHandler(btnDepthSell_Click);
                    btnDepthSell.Click += new EventHandler(btnDepthSell_Click);
                    btnScriptSelect.Click -= new EventHandler(btnScriptSelect_Click);
                    btnScriptSelect.Click += new EventHandler(btnScriptSelect_Click);
                    btnInstrumentStatistics.Click -=new EventHandler(btnInstrumentStatistics_Click);
                    btnInstrumentStatistics.Click +=new EventHandler(btnInstrumentStatistics_Click);
                    btnRemoveAll.Click -= new EventHandler(btnRemoveAll_Click);
                    btnRemoveAll.Click += new EventHandler(btnRemoveAll_Click);

                    ScriptCombo.ActionObject = this.Depth_Refresh;
                    // This handler is wired here, not in the designer, so selection-driven refresh
                    // only works outside design mode.
                    ScriptCombo.EditValueChanged -=new EventHandler(ScriptSearch_EditValueChanged);
                    ScriptCombo.EditValueChanged +=new EventHandler(ScriptSearch_EditValueChanged);
                }
            }

            catch (Exception ex)
            {
                // An exception at any step is logged and the remaining setup steps are skipped,
                // leaving later buttons without images or handlers.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion
        #region Event Raisers
        private void ScriptSearch_EditValueChanged(Object sender, EventArgs e)
        {
            // The cache is updated on every change, even when the refresh below is suppressed.
            CacheManager.CacheManager.MarketDepthSelectedItem = ScriptCombo.GetSelectedRow();
            if (FireRefreshEvent)
                this.Depth_Refresh_Click(sender, e);

        }
        #endregion
        #region "Refresh button Click"
        /// <summary>
        /// Public so the host can trigger a refresh directly. It re-reads the selected row into
        /// ObjSelected and raises the event only when both a row and a subscriber exist; otherwise
        /// it does nothing.
        /// </summary>
        public void Depth_Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                ObjSelected = ScriptCombo.GetSelectedRow();
                
                if (ObjSelected != null && this.OnRefreshButtonClicked != null)
                {
                    this.OnRefreshButtonClicked(ObjSelected.StockItemData.Exchange_Product, ObjSelected.StockItemData.UniqueSymbol);
                    return;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Sets the combo to the instrument's unique symbol without raising a refresh. The flag is
        /// set back to true afterwards, not to its earlier value, so a host that had set
        /// FireRefreshEvent to false finds it true again. A null instrument changes nothing.
        /// </summary>
        public void FillSelectedRow(InstrumentMaster ObjInsMaster)
        {
            if (ObjInsMaster != null)
            {
                _fireRefreshEvent = false;
                ScriptCombo.EditValue = ObjInsMaster.StockItemData.UniqueSymbol;
                _fireRefreshEvent = true;
            }
        }
        #endregion
        #region "Buy Button Click"
        private void btnDepthBuy_Click(object sender, EventArgs e)
        {
            if (this.OnBuyButtonClicked != null)
            { 
                // The string passed matches the button's Tag value set earlier.
                this.OnBuyButtonClicked(sender, "BUY");
            }
        }
        #endregion
        #region "Sell Button Click"
        private void btnDepthSell_Click(object sender, EventArgs e)
        {
            if (this.OnSellButtonClicked != null)
            {
                // Mirrors the buy handler, passing "SELL".
                this.OnSellButtonClicked(sender, "SELL");
            }

        }

        private void DepthHeaderGrid_SelectionChanged(object sender, GridRowEventArgs e)
        {
            Row ObjRow = null;
            ObjRow = e.Row;
            // The row's DataObject is cast directly, so it must be an InstrumentMaster or the cast
            // throws.
            CacheManager.CacheManager.DepthSelectedItem = (InstrumentMaster)ObjRow.DataObject;
        }

        #endregion

        #region "colour Link Drop down Close"
        /// <summary>
        /// Empty text or "None" re-enables the search box, buy, sell, add-symbols and remove-all
        /// controls. Any other colour disables them unless the Exchange list has exactly one entry
        /// shown as "CSE"; in that case they are left as they are. Refresh and statistics are never
        /// touched. LinkChanged is raised in every case with the picker's text.
        /// </summary>
        private void cmbLinkColor_EditValueChanged(object sender, EventArgs e)
        {
            // This will prevent for enabling of controls for other exchanges
            if (string.IsNullOrEmpty(cmbLinkColor.Text) || cmbLinkColor.Text == "None") //This is for resetting the links
            {

                layoutControlItem1.Control.Enabled = true;
                layoutControlItem3.Control.Enabled = true;
                layoutControlItem4.Control.Enabled = true;
                layoutControlItem7.Control.Enabled = true;
                layoutControlItem8.Control.Enabled = true;

            }
            else
            {
                bool isEnable = false;
                try
                {
                    if (CacheManager.CacheManager.Exchange != null && CacheManager.CacheManager.Exchange.Count >= 1)
                    {
                        // Single returns true for exactly one match; zero matches or two or more
                        // throw, and the catch below turns that into false. Example: entries "CSE"
                        // and "CSE" would throw, so the controls get disabled.
                        isEnable = ((CacheManager.CacheManager.Exchange.Where(c => c.DisplayString.Equals("CSE")).Select(c => true)).Single());
                    }
                }
                catch (System.Exception)
                {
                    isEnable = false;

                }

                if (!isEnable)
                {
                    layoutControlItem1.Control.Enabled = false;
                    layoutControlItem3.Control.Enabled = false;
                    layoutControlItem4.Control.Enabled = false;
                    layoutControlItem7.Control.Enabled = false;
                    layoutControlItem8.Control.Enabled = false;
                }
            }

            if(LinkChanged != null)
            {
                this.LinkChanged(cmbLinkColor.Text);
            }
        }
        #endregion

        #region "Script Select Button Click"

        
        /// <summary>
        /// Hosts an InstrumentSelect in a fixed-size dialog TxForm, shown modally with this control
        /// as owner. If called off the UI thread, the dialog is shown through Invoke on this
        /// control's thread.
        /// </summary>
        private void btnScriptSelect_Click(object sender, EventArgs e)
        {
            InstrumentSelect InstrumentSelectObj;
            try
            {
                InstrumentSelectObj = new InstrumentSelect(InstrumentSelectionSource.MDS25_Grid);
                InstrumentSelectObj.ScriptSelctionCompleted -= new InstrumentSelected(InstrumentScriptSelctionCompleted);
                InstrumentSelectObj.ScriptSelctionCompleted += new InstrumentSelected(InstrumentScriptSelctionCompleted);
                TxForm ObjForm = new TxForm();
                // Widened by 100 pixels before the form is sized from it, so the form takes the
                // wider size.
                InstrumentSelectObj.Width += 100;
                ObjForm.Size = new System.Drawing.Size(InstrumentSelectObj.Width, InstrumentSelectObj.Height);
                ObjForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                ObjForm.MinimizeBox = false;
                ObjForm.MaximizeBox = false;
                ObjForm.Controls.Add(InstrumentSelectObj);
                InstrumentSelectObj.Dock = DockStyle.Fill;
                ObjForm.KeyPreview = true;
                // KeyPreview lets the form see ESC even when a child control has focus.
                ObjForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                ObjForm.StartPosition = FormStartPosition.CenterScreen;
                ObjForm.ShowInTaskbar = false;
                ObjForm.Text = "Instrument Add";
                // Sets Location explicitly from the primary screen's working area, in addition to
                // StartPosition.
                CenterToScreen(ObjForm);
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate()
                    {
                        ObjForm.ShowDialog(this);
                    });
                }
                else
                {
                    ObjForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Forwards the dialog's selection to the host through ScriptCountValidate; with no
        /// subscriber nothing happens. Errors thrown by the handler are logged.
        /// </summary>
        private void InstrumentScriptSelctionCompleted(System.Collections.Generic.IList<InstrumentMaster> Items)
        {
            Int32 ErrorCode = 0;
            try
            {
                if (ScriptCountValidate != null)
                {
                    ScriptCountValidate(Items, ref ErrorCode);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        private void CenterToScreen(Form Item)
        {
            // Uses only the working area's width and height. Example: a 1920x1040 working area and
            // a 600x400 form give location (660, 320).
            Item.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width / 2) - Item.Width / 2, (Screen.PrimaryScreen.WorkingArea.Height / 2) - Item.Height / 2);
        }
        /// <summary>
        /// Closing form on ESC keypress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObjForm_KeyUp(object sender, KeyEventArgs e)
        {
            // Keys other than ESC and a null sender are ignored; closing and the focus change that
            // follows are left to ApplicationFocus.ProcessFormClosureFocus.
            try
            {
                if (sender != null)
                {
                    if (e.KeyCode == Keys.Escape)
                    {
                        ApplicationFocus.ProcessFormClosureFocus(sender);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Unlike FillSelectedRow this leaves FireRefreshEvent alone, so when the value changes and
        /// the flag is true, OnRefreshButtonClicked is raised.
        /// </summary>
        public void SetScript(InstrumentMaster ObjInsMaster)
        {
            try
            {
                if (ObjInsMaster != null)
                {
                    ScriptCombo.EditValue = ObjInsMaster.StockItemData.UniqueSymbol;
                }
            }
            catch (Exception ex)
            {


                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion


        #region Instrument DetailsClick


        /// <summary>
        /// Runs only when the combo has a value. A new BarButtonItem named MNU_INSTRUMENTDETAILS
        /// carries the selected instrument in its Tag, which is null if the row is not an
        /// InstrumentMaster. The event is invoked without a null check, so with no subscriber it
        /// throws and the exception is logged.
        /// </summary>
        private void btnInstrumentStatistics_Click(object sender, EventArgs e)
        {
            try
            {
                if (ScriptCombo.EditValue != null)
                {
                    BarButtonItem btnCreateNew = new BarButtonItem();
                    ItemClickEventArgs New_e = new ItemClickEventArgs(btnCreateNew, null);
                    New_e.Item.Name = "MNU_INSTRUMENTDETAILS";
                    New_e.Item.Tag = ScriptCombo.GetSelectedRow() as InstrumentMaster;
                    (InstrumentDetailsClicked as ItemClickEventHandler).Invoke(sender, New_e);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        
        #endregion

        #region "Remove All Button Click"
        /// <summary>
        /// The confirmation appears only when there is a subscriber, defaults to No (Button2), and
        /// the event is raised only on Yes.
        /// </summary>
        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            //Confirmation on remove all
            if (OnRemoveAllButtonClicked != null
                && CacheManager.CacheManager.CustomMessageBox.Show(this, "Do you want to remove all un-selected tab(s)", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.OnRemoveAllButtonClicked(sender,e);
            }
        }
        #endregion

    }
}
