/*
 * A panel that shows circuit filter rows in a grid, with an exchange picker and a refresh button
 * above it. The second constructor keeps the menu item name as the request type and, for
 * MNU_CIRCUITFILTERTRACKER only, the caller's list. It then runs InitializeControls, which wires
 * the handlers, binds the grid to that list, narrows the exchange picker and applies cached grid
 * settings and fonts. Refresh clears the same list and raises OperationCompleted with a
 * UIManagerTransactions that carries the chosen exchange and that list, so the event handler fills
 * the grid. Apart from UIMode and SyncLink, which only store values, the IPersistentWidget members
 * do nothing or return fixed values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.Utilities;
using FenbeNor.Interfaces;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using Dapfor.Net.Theming;
using Dapfor.Net.Ui;

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// Derives from XtraUserControl, which supplies the LookAndFeel whose StyleChanged event
    /// InitializeControls uses to re-theme the grid.
    /// </summary>
    public class CircuitFilterTracker : XtraUserControl, IPersistentWidget
    {
        #region EventDeclaration

        public event ProgressChangedEventHandler ProcessCompleted;
        /// <summary>
        /// Raised only by the refresh button, with the transaction object as sender and the fixed
        /// name "CIRCUIT_FILTER_TRACKER_REQUEST" as the second argument.
        /// </summary>
        public event OperationCompeled OperationCompleted;
        public event ItemClickEventHandler CashLinkClicked;
        #endregion

        #region FiedDeclaration

        /// <summary>
        /// One shared list: the grid displays it, and Refresh clears it and passes this same
        /// instance in each transaction for the handler to fill.
        /// </summary>
        BindingList<BaseObject> m_DataBind;
        /// <summary>
        /// Holds the menu item name from the constructor and is copied onto every refresh
        /// transaction's RequestType.
        /// </summary>
        string m_sRequestType = "";

        /// <summary>
        /// Backing fields for UIMode and SyncLink; nothing else in this class reads them.
        /// </summary>
        private string _uiMode;
        private string _syncLink;
        #endregion

        #region Property

        /// <summary>
        /// A new value takes effect on the next refresh; earlier requests keep the value they were
        /// sent with.
        /// </summary>
        public string RequestType
        {
            get { return m_sRequestType; }
            set { m_sRequestType = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Builds only the designer controls; with no call to InitializeControls, the refresh
        /// button has no Click handler and the grid has no data source.
        /// </summary>
        public CircuitFilterTracker()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads e.Item.Name, so e and its Item must be non-null. The name becomes the request type
        /// for any menu item, and InitializeControls runs in every case, even when the list was not
        /// kept.
        /// </summary>
        public CircuitFilterTracker(BindingList<BaseObject> DataSource, BaseObject RequestObject,
            ItemClickEventArgs e)
            : this()
        {
            m_sRequestType = e.Item.Name;
            if (e.Item.Name == "MNU_CIRCUITFILTERTRACKER")
            {
                m_DataBind = DataSource;
            }

            InitializeControls();
        }

        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            // Cached children are released before the designer components and the base class
            // dispose.
            CacheManager.CacheManager.DisposeAllChilds(this);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Layout in pixels: the exchange item covers 0 to 370 on the first 26-pixel row. The
        /// refresh item is pinned to 30 by 26 at x 370. The grid item fills the remaining 400 by
        /// 274 from y 26.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.grdCircuit = new FenbeNor.BaseControls.Controls.TxGrid();
            this.cmdRefresh = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCircuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.grdCircuit);
            this.txLayoutControl1.Controls.Add(this.cmdRefresh);
            this.txLayoutControl1.Controls.Add(this.cmbExchange);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(400, 300);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // grdCircuit
            // 
            this.grdCircuit.Appearance.HorizontalLines = true;
            this.grdCircuit.Appearance.VerticalLines = true;
            this.grdCircuit.DataConnection.AllowNew = false;
            this.grdCircuit.EnableBaloonToolTip = true;
            this.grdCircuit.EnableLayoutChangeNotification = false;
            this.grdCircuit.EnableOneTimeSort = false;
            this.grdCircuit.EnablePattrenNotification = false;
            this.grdCircuit.EnableToolTip = false;
            this.grdCircuit.ExportFieldDelimiter = ",";
            this.grdCircuit.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
            this.grdCircuit.HideHeaderMenu = false;
            this.grdCircuit.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.Hybrid;
            this.grdCircuit.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Number;
            this.grdCircuit.Highlighting.Enabled = false;
            this.grdCircuit.Highlighting.Fading = false;
            this.grdCircuit.LayoutChanged = false;
            this.grdCircuit.LayoutChangeWarningCaptionResID = null;
            this.grdCircuit.LayoutChangeWarningResID = null;
            this.grdCircuit.LayoutFilePath = null;
            this.grdCircuit.Location = new System.Drawing.Point(2, 28);
            this.grdCircuit.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartsWithIgnoreCase;
            this.grdCircuit.Name = "grdCircuit";
            this.grdCircuit.NotifyRowChange = false;
            this.grdCircuit.RegularExpression = null;
            this.grdCircuit.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdCircuit.SearchField = null;
            this.grdCircuit.ShowNegative = true;
            this.grdCircuit.ShowZeroValue = true;
            this.grdCircuit.Size = new System.Drawing.Size(396, 270);
            this.grdCircuit.TabIndex = 2;
            this.grdCircuit.TabStop = false;
            this.grdCircuit.Text = "txGrid1";
            this.grdCircuit.Threadsafety.AsynchronousUpdates = false;
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Image = global::FenbeNor.BaseUI.Properties.Resources.refresh;
            this.cmdRefresh.Location = new System.Drawing.Point(372, 2);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(26, 22);
            this.cmdRefresh.StyleController = this.txLayoutControl1;
            this.cmdRefresh.TabIndex = 1;
            // 
            // cmbExchange
            //
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(53, 2);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(315, 20);
            this.cmbExchange.StyleController = this.txLayoutControl1;
            this.cmbExchange.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(400, 300);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmbExchange;
            this.layoutControlItem1.CustomizationFormText = "Exchange";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(370, 26);
            this.layoutControlItem1.Text = "Exchange";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(47, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmdRefresh;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(370, 0);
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
            this.layoutControlItem3.Control = this.grdCircuit;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(400, 274);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // CircuitFilterTracker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "CircuitFilterTracker";
            this.Size = new System.Drawing.Size(400, 300);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCircuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Component Designer Mapped Fields

        private IContainer components;
        private TxLayoutControl txLayoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private TxGrid grdCircuit;
        private CommandButton cmdRefresh;
        private ExchangeCombo cmbExchange;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        #endregion Component Designer Mapped Fields

        #endregion Component Designer Generated code

        #region Methods

        /// <summary>
        /// Steps run in order inside one try: handlers, grid binding, theme hook, exchange
        /// filtering, layout file, cached settings, fonts and first-header options. An exception
        /// skips every later step, and the control is still shown with whatever was applied.
        /// </summary>
        private void InitializeControls()
        {
            GridSettingsMaster objGridSettingsMaster = new GridSettingsMaster();
            try
            {

                // Removing before adding keeps a single subscription if this setup runs more than
                // once.
                cmdRefresh.Click -= new EventHandler(cmdRefresh_Click);
                cmdRefresh.Click += new EventHandler(cmdRefresh_Click);

                grdCircuit.PaintCell -= new EventHandler<PaintCellEventArgs>(grdCircuit_PaintCell);
                grdCircuit.PaintCell += new EventHandler<PaintCellEventArgs>(grdCircuit_PaintCell);

                // Binding to the shared instance lets rows that the refresh handler later adds to
                // m_DataBind appear in the grid through BindingList change notifications.
                grdCircuit.DataSource = m_DataBind;

                // The grid theme follows the skin only when the style changes; the theme name must
                // parse case-insensitively as a KnownTheme, otherwise Enum.Parse throws inside the
                // handler.
                LookAndFeel.StyleChanged += (s, e) =>
                {
                    if (CacheManager.CacheManager.CurrentTheme != null)
                    {
                        KnownTheme kt = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                        grdCircuit.Theme = Theme.FromKnownTheme(kt);
                    }
                    else
                        grdCircuit.Theme = Theme.YellowNight;
                };
                // BindControl has to fill the combo's DataSource first, because the filtering
                // below reads that list.
                cmbExchange.BindControl();
                BindingList<FenbenorEnum> lstExchange = new BindingList<FenbenorEnum>(); ;
                BindingList<FenbenorEnum> lstEnumCollection = new BindingList<FenbenorEnum>();
                lstEnumCollection = cmbExchange.Properties.DataSource as BindingList<FenbenorEnum>;

                // DataSource must already be a BindingList of FenbenorEnum after BindControl;
                // otherwise the cast gives null, this loop throws, and the remaining grid setup is
                // skipped.
                for (int inx = 0; inx < lstEnumCollection.Count; inx++)
                {
                    // Only the NSE and MCX-SX entries are kept, compared without regard to case.
                    if (lstEnumCollection[inx].DisplayString.ToLower() == "NSE".ToLower() || lstEnumCollection[inx].DisplayString.ToLower() == "MCX-SX".ToLower())
                    {
                        lstExchange.Add(lstEnumCollection[inx]);
                    }
                }


                // Replacing the DataSource leaves only the kept exchanges selectable.
                cmbExchange.Properties.DataSource = lstExchange;
                // Selects the first kept exchange; with no match the list is empty and the value
                // at position 0 is taken from an empty source.
                cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);

                lstEnumCollection = null;
                lstExchange = null;
                // Replaces the empty GridSettingsMaster created at the top with the cached
                // settings stored under the grid's key.
                objGridSettingsMaster=CacheManager.CacheManager.GetGridSettings("Grid_CircuitFilterTracker");

                string strtempfile=CacheManager.CacheManager.GetLayoutFileName("Grid_CircuitFilterTracker.xml");
                // A saved layout file is optional; without one the grid keeps its designer
                // columns.
                if (File.Exists(strtempfile))
                {
                    grdCircuit.RestoreLayout(strtempfile);
                }
                // Column, header and pattern settings are applied after the saved layout so the
                // cached grid settings win over anything stored in the file.
                grdCircuit.ColumnSettings = objGridSettingsMaster.ColumnSettings;
                grdCircuit.GridSettings = objGridSettingsMaster.GridHeaderSettings;
                grdCircuit.PattrenHighlightSettings = objGridSettingsMaster.PattrenSettings;
                // Zero values are always hidden here, whatever the cached settings say.
                grdCircuit.ShowZeroValue = false;
                grdCircuit.ShowNegative = objGridSettingsMaster.ShowNegative;
                // Both application fonts must be set to take priority; if either is missing, both
                // fonts come from the grid settings instead.
                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Header hr in grdCircuit.Headers)
                    {
                        hr.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        hr.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Header hr in grdCircuit.Headers)
                    {
                        hr.Appearance.RowFont = objGridSettingsMaster.GridFont;
                        hr.Appearance.ColumnCaptionFont = objGridSettingsMaster.GridHeaderFont;
                        
                    }
                }
                grdCircuit.HeaderAutoStrech = objGridSettingsMaster.HeaderAutoStrech;
                // Pushes the header settings into the grid before the first header is adjusted
                // below, so the adjustment is made after them.
                grdCircuit.UpdateHeaderSettings();
                // Touches Headers[0] directly, so the grid must have at least one header once
                // settings are applied.
                grdCircuit.Headers[0].Configurable = false;
                // The first header is locked against configuration and stretches its columns
                // uniformly.
                grdCircuit.Headers[0].StretchMode = ColumnStretchMode.Uniform;
             }
            catch (Exception ex)
            {
                // Errors are only logged, so the constructor still completes.
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            { objGridSettingsMaster = null; }
        }
     

        /// <summary>
        /// Builds the request from the current combo value each time it is clicked.
        /// </summary>
        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // m_DataBind is set only when the menu item is MNU_CIRCUITFILTERTRACKER; for any
                // other item it stays null, Clear throws, and the catch below only logs it.
                if (OperationCompleted != null)
                {
                    CircutFilterTrackerInfo objCircutFilterTrackerInfo = new CircutFilterTrackerInfo();
                    // With no exchange selected, the request carries an empty ExDestination
                    // instead of failing.
                    objCircutFilterTrackerInfo.ExDestination = cmbExchange.EditValue != null ? cmbExchange.EditValue.ToString() : string.Empty;
                    // Product is sent as the numeric value of Product.WATCH in decimal form.
                    objCircutFilterTrackerInfo.Product = ((int)Product.WATCH).ToString("d");
                    // MKINumber and APITopic are fixed values set the same way for every refresh.
                    objCircutFilterTrackerInfo.MKINumber = 0;
                    objCircutFilterTrackerInfo.APITopic = "CFTPRICQ";


                    //Clear old records...
                    m_DataBind.Clear();

                    //Create the new request object.
                    UIManagerTransactions objUITransaction = new UIManagerTransactions();
                    objUITransaction.RequestObject = objCircutFilterTrackerInfo;
                    objUITransaction.DataBinding = m_DataBind;         //Setting the data binding object
                    objUITransaction.RequestType = m_sRequestType;
                    // A fresh ID on each click keeps every refresh a separate request, even when
                    // the exchange is unchanged.
                    objUITransaction.UniqueRequestID = UtilitiesBase.GetUniqueNumber();

                    // The transaction carries m_DataBind itself, not a copy, so whoever handles
                    // this event fills the grid by adding to that list. Only handlers subscribed
                    // at this moment see the request; with none attached, Refresh does nothing.
                    OperationCompleted(objUITransaction, "CIRCUIT_FILTER_TRACKER_REQUEST"); //Coz network request is involved, so call event  
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Runs while cells are painted and only sets e.Image; the cell text is left as it is.
        /// </summary>
        void grdCircuit_PaintCell(object sender, PaintCellEventArgs e)
        {
            // Cells with no column are skipped; the arrow is drawn only in the Indicator column.
            if (e.Cell.Column != null)
            {
                switch (e.Cell.Column.Id)
                {
                    case "Indicator":
                        // Limits are matched on cell text, so the arrow appears only when
                        // TradePrice is formatted exactly like the limit value; a price equal in
                        // value but shown with other precision gets no arrow.
                        if (e.Cell.Row["TradePrice"].Text.ToLower() == e.Cell.Row["UpperCktLimit"].Text.ToLower())
                        {
                            // Upper limit is tested first, so when both limits show the same text
                            // as TradePrice the up arrow wins. Example: TradePrice "105.00" and
                            // UpperCktLimit "105.00" give arrow_up.
                            e.Image = Properties.Resources.arrow_up;
                        }
                        else if (e.Cell.Row["TradePrice"].Text.ToLower() == e.Cell.Row["LowerCktLimit"].Text.ToLower())
                        {
                            e.Image = Properties.Resources.arrow_down;
                        }
                        // Cells in any other column fall through with no image.
                        break;
                }
            }
        }

        #endregion

        #region IPersistentWidget Members

        /// <summary>
        /// The IPersistentWidget layout members below do nothing; this panel keeps its layout
        /// through the grid settings cache and the layout file read on startup.
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {

        }
        public void SaveIGridLayout()
        {
        }
        /// <summary>
        /// Whether to show grid layout context menu(Restore, Save)
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }
        public string WidgetClassName
        {
            // A fixed identifier that does not depend on RequestType or the menu item used to open
            // the panel.
            get { return "CIRCUITFILTERTRACKER"; }
        }

        public string WidgetClassUSymbol
        {
            // Always empty, since the panel is not tied to a single symbol.
            get { return string.Empty; }
        }

        /// <summary>
        /// Does nothing; rows are removed only when Refresh clears the shared list.
        /// </summary>
        public void ResetData()
        {
            
        }

        /// <summary>
        /// Has an empty body; the actual setup is the private InitializeControls called from the
        /// constructor.
        /// </summary>
        public void InitializeControl()
        {
            
        }

        /// <summary>
        /// Returns an empty string, so there is no internal layout to store.
        /// </summary>
        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        /// <summary>
        /// Ignores the file name; nothing is loaded.
        /// </summary>
        public void LoadInternalLayout(string FileName)
        {
        }

        /// <summary>
        /// Ignores both the file name and the extra values.
        /// </summary>
        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }

        /// <summary>
        /// Returns an empty string whatever values are passed.
        /// </summary>
        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }
                
        /// <summary>
        /// Stored as given, with no check or side effect.
        /// </summary>
        public string UIMode
        {
            get
            {
                return _uiMode;
            }
            set
            {
                _uiMode = value;
            }
        }
        /// <summary>
        /// Stored as given, with no check or side effect.
        /// </summary>
        public string SyncLink
        {
            get
            {
                return _syncLink;
            }
            set
            {
                _syncLink = value;
            }
        }

        #endregion
    }
}
