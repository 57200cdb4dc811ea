/*
 * Runs the header of an IPO order entry screen: a one-row watch grid over the cached market-watch
 * selection, plus Client Type, Investor and Payment Mode pickers and a Get Details button. The
 * constructor builds the designer layout, configures the grid from cached settings, applies
 * language captions, binds the two fixed lists and only then attaches the editor handlers. The
 * control itself places no order; it raises OnGetDetailsClick, OnPaymentModeChanged and
 * OnClientTypeChanged for the owning screen and exposes its editors through properties. A client
 * type change rebinds payment modes and toggles a sibling investor-details control found through
 * Parent.
 */
#region Imports

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using FenbeNor.Utilities;

#endregion Imports

namespace FenbeNor.InvestmentBaseUI.IPO
{
    public partial class IPOOrderEntryHeader : DevExpress.XtraEditors.XtraUserControl
    {
        #region Variables

        /// <summary>
        /// Raised for the owning screen; the handlers here pass the editor as sender and null event
        /// args, so subscribers must not read the args of OnPaymentModeChanged or
        /// OnClientTypeChanged.
        /// </summary>
        public event ButtonClick OnGetDetailsClick;
        public event ButtonClick OnPaymentModeChanged;
        public event ButtonClick OnClientTypeChanged;
        /// <summary>
        /// Replaced in LoadIPOWatch with the cached IPO market-watch selection.
        /// </summary>
        private InstrumentMaster ObjSymbol=new InstrumentMaster();
        /// <summary>
        /// Holds grid settings only while LoadIPOWatch runs; its finally block sets this to null.
        /// If the resource file is missing, the lines after the if still read the default instance
        /// created here.
        /// </summary>
        GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();

        #endregion

        #region Constructor

        public IPOOrderEntryHeader()
        {
            InitializeComponent();
            LoadIPOWatch();
            ProcessResources();
            BindClientType();
            // Overrides the designer value false, and is set before BindControl runs.
            cmbInvestor.AllowNewInvestor = true;
            cmbInvestor.BindControl();
            // Both lists are bound, and their EditValue set, before the handlers below are
            // attached, so construction raises no change events; the client-type handler reads
            // Parent, which is not yet set while the constructor runs.
            BindPaymentMode();
            // Aliases the designer grid so BindSelectedRow and outside callers reach it through
            // the public property; if a caller reassigns the property, BindSelectedRow binds that
            // grid instead.
            IPOOEHeaderGrid = this.IPOWatchGrid;
            // Removing before adding keeps exactly one subscription even if this wiring is
            // repeated.
            cmdGetDetails.Click -= new EventHandler(cmdGetDetails_Click);
            cmdGetDetails.Click += new EventHandler(cmdGetDetails_Click);
            this.cmbPaymentMode.EditValueChanged -= new EventHandler(cmbPaymentMode_EditValueChanged);
            this.cmbPaymentMode.EditValueChanged += new EventHandler(cmbPaymentMode_EditValueChanged);
            this.cmbClientType.EditValueChanged -= new EventHandler(cmbClientType_EditValueChanged);
            this.cmbClientType.EditValueChanged += new EventHandler(cmbClientType_EditValueChanged);
        }

        /// <summary>
        /// Each call adds another StyleChanged handler, and the theme is applied only when the
        /// style later changes, not here.
        /// </summary>
        public void LoadIPOWatch()
        {
            try
            {
                //Define and set the color
                LookAndFeel.StyleChanged += (s, e) =>
                {

                    if (CacheManager.CacheManager.CurrentTheme != null)
                    {
                        // The cached grid theme name is parsed ignoring case; a name that is not a
                        // KnownTheme member makes Enum.Parse throw.
                        Dapfor.Net.Theming.KnownTheme knownTheme = (Dapfor.Net.Theming.KnownTheme)Enum.Parse(typeof(Dapfor.Net.Theming.KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                        this.IPOWatchGrid.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(knownTheme);
                    }
                    else
                        this.IPOWatchGrid.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                };
                // Cached settings, resources and the saved layout are applied only when the
                // English resource file exists under the startup folder; otherwise the grid keeps
                // its designer values apart from the lines after this block.
                if (System.IO.File.Exists(Application.StartupPath + @"\CFG\Language\English.Resources"))
                {
                    m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("IPOOrderADDWatch");

                    // Overrides the designer setting, so zero values are hidden whenever this
                    // branch runs.
                    IPOWatchGrid.ShowZeroValue = false;
                    IPOWatchGrid.ShowNegative = m_GridSettingMaster.ShowNegative;
                    Manager objManager = new Manager();
                    // Loads the base configuration resources before the saved layout file is
                    // restored below.
                    objManager.ResourceManager(ResourceTypes.BaseConfig, "English", "en-US", Application.StartupPath + @"\CFG\Language\");
                    IPOWatchGrid.RestoreLayout(Application.StartupPath + @"\CFG\Layout\IPOOrderADDWatch_Grid.XML", null);
                    IPOWatchGrid.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                    IPOWatchGrid.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                    IPOWatchGrid.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                    IPOWatchGrid.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                    IPOWatchGrid.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                    IPOWatchGrid.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                    IPOWatchGrid.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                    IPOWatchGrid.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
                    IPOWatchGrid.SearchField = m_GridSettingMaster.SearchField;
                    IPOWatchGrid.SearchType = m_GridSettingMaster.SearchType;
                    IPOWatchGrid.MatchType = m_GridSettingMaster.MatchType;
                    this.IPOWatchGrid.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                    this.IPOWatchGrid.Highlighting.Color = m_GridSettingMaster.HighlightColor;
                    IPOWatchGrid.NotifyRowChange = m_GridSettingMaster.NotifyRowChange;
                    IPOWatchGrid.Appearance.HorizontalLines = true;
                    IPOWatchGrid.Appearance.VerticalLines = true;
                    IPOWatchGrid.Appearance.HorizontalLinesColor = Color.DarkGray;
                    IPOWatchGrid.Appearance.VerticalLinesColor = Color.DarkGray;
                    IPOWatchGrid.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                    // Applies the header settings assigned above; the fixed-column count then goes
                    // to Headers[0], the single header the designer adds.
                    IPOWatchGrid.UpdateHeaderSettings();
                    IPOWatchGrid.Headers[0].FixedColumns.Count = m_GridSettingMaster.FixedColumns;
                }
                this.IPOWatchGrid.Selection.MultipleEnabled = false;
                IPOWatchGrid.EnableOneTimeSort = m_GridSettingMaster.EnableOneTimeSort;
                IPOWatchGrid.DragAndDrop.Enabled = m_GridSettingMaster.DragAndDrop;
                IPOWatchGrid.AllowDrop = m_GridSettingMaster.DragAndDrop;
                ObjSymbol = CacheManager.CacheManager.IPOMarketWatchSelectedItem;
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            finally { m_GridSettingMaster = null; }
        }

        #endregion

        #region Properties

        public TxGrid IPOOEHeaderGrid { get; set; }
        public TxLookUpEdit ClientType { get { return cmbClientType; } }
        public InvestorCombo Investor { get { return cmbInvestor; } }
        public InvestorCombo ClientID { get { return cmbInvestor; } }
        public TxLookUpEdit PaymentMode { get { return cmbPaymentMode; } }
        #endregion

        #region Events

        /// <summary>
        /// Raises OnPaymentModeChanged before OnGetDetailsClick, so subscribers see the current
        /// payment mode before details are requested; the button's own sender and args go to
        /// OnGetDetailsClick.
        /// </summary>
        private void cmdGetDetails_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.OnPaymentModeChanged != null)
                    OnPaymentModeChanged(this.cmbPaymentMode, null);

                // Compares against the literal list entry from BindClientType; renaming an entry
                // there means changing this test and the one in the client-type handler.
                if (cmbClientType.Text == "UnRegistered")
                    cmbInvestor.EditValue = null;


                if (OnGetDetailsClick != null)
                    OnGetDetailsClick(sender, e);
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// DevExpress raises EditValueChanged for programmatic changes too, so rebinding in
        /// BindPaymentMode can reach this handler.
        /// </summary>
        private void cmbPaymentMode_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.OnPaymentModeChanged != null)
                    OnPaymentModeChanged(this.cmbPaymentMode, null);

            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Any failure is logged and leaves the editors unchanged with no events raised, e.g. no
        /// parent yet or no sibling investor-details control, where First throws.
        /// </summary>
        private void cmbClientType_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                
                // The applicant details shown are those of the investor details that stand beside
                // this header in the order entry's layout.
                IPOOrderEntryInvestorDetails objIPOOrderEntryInvestorDetails = this.Parent.Controls.OfType<IPOOrderEntryInvestorDetails>().First();
                // Registered keeps the investor and payment pickers usable and offers both payment
                // modes; any other text disables them, hides the applicant details and limits
                // payment to Cheque/DD.
                if (cmbClientType.Text == "Registered")
                {
                    cmdGetDetails.Text = "Get Details";
                    cmbInvestor.Enabled = true;
                    // Clearing the investor on both paths forces a fresh selection after every
                    // client type change.
                    cmbInvestor.EditValue = null;
                    cmbPaymentMode.Enabled = true;
                    objIPOOrderEntryInvestorDetails.ApplicantDetails.Visible = true;
                    BindPaymentMode();
                }
                else
                {
                    cmdGetDetails.Text = "Enter Details";
                    this.cmbInvestor.EditValue = null;
                    cmbInvestor.Enabled = false;
                    cmbPaymentMode.Enabled = false;
                    objIPOOrderEntryInvestorDetails.ApplicantDetails.Visible = false;
                    BindPaymentMode("UnRegistered");
                }
                // Raised after rebinding so subscribers see the new payment list and value; since
                // BindPaymentMode can already have raised OnPaymentModeChanged through the editor,
                // subscribers may get it twice.
                if (this.OnClientTypeChanged != null)
                    OnClientTypeChanged(this.cmbClientType, null);

                if (this.OnPaymentModeChanged != null)
                    OnPaymentModeChanged(this.cmbPaymentMode, null);
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only two fixed strings, so two drop-down rows show both without scrolling and the hidden
        /// text editor makes the control pick-only.
        /// </summary>
        private void BindClientType()
        {
            BindingList<string> ClientType = new BindingList<string>();
            ClientType.Add("Registered");
            ClientType.Add("UnRegistered");
            this.cmbClientType.Properties.DataSource = ClientType;
            this.cmbClientType.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cmbClientType.Properties.PopupFormMinSize = new Size(10, 10);
            this.cmbClientType.Properties.PopupWidth = 0;
            this.cmbClientType.Properties.ShowFooter = false;
            this.cmbClientType.Properties.ShowHeader = false;
            this.cmbClientType.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            this.cmbClientType.Properties.AutoSearchColumnIndex = 0;
            this.cmbClientType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbClientType.Properties.DropDownRows = 2;
            // Initialises the editor against the new data source before the default value is
            // assigned, so Registered matches a list row.
            this.cmbClientType.Properties.ForceInitialize();
            this.cmbClientType.EditValue = "Registered";
        }

        /// <summary>
        /// Null offers both modes; UnRegistered offers only Cheque/DD; any other non-null string
        /// leaves the list empty.
        /// </summary>
        private void BindPaymentMode(string PaymentType = null)
        {
            BindingList<string> GetPaymentModes = new BindingList<string>();
            if(PaymentType!=null)
            {
                if(PaymentType=="UnRegistered")
                {
                    GetPaymentModes.Add("Cheque/DD");
                }
            }
            else
            {
                GetPaymentModes.Add("Cheque/DD");
                GetPaymentModes.Add("Investment A/C");
            }


            this.cmbPaymentMode.Properties.DataSource = GetPaymentModes;
            this.cmbPaymentMode.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cmbPaymentMode.Properties.PopupFormMinSize = new Size(10, 10);
            this.cmbPaymentMode.Properties.PopupWidth = 0;
            this.cmbPaymentMode.Properties.ShowFooter = false;
            this.cmbPaymentMode.Properties.ShowHeader = false;
            this.cmbPaymentMode.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            this.cmbPaymentMode.Properties.AutoSearchColumnIndex = 0;
            this.cmbPaymentMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbPaymentMode.Properties.DropDownRows = 2;
            this.cmbPaymentMode.Properties.ForceInitialize();
            // Selects the first row, e.g. Cheque/DD for both lists built above, so a rebind always
            // resets the payment mode instead of keeping the old choice.
            this.cmbPaymentMode.EditValue = this.cmbPaymentMode.Properties.GetDataSourceValue(this.cmbPaymentMode.Properties.ValueMember, 0);
            
        }
        
        /// <summary>
        /// Each caption is replaced only when its key returns a value, so a missing key keeps the
        /// designer text, and nothing changes when no language resource is cached.
        /// </summary>
        private void ProcessResources()
        {
            try
            {
                string Value = null;
                // Keys must match the resource entries exactly as written here, including
                // IPOREATILVALUE.
                if (CacheManager.CacheManager.LanguageResource != null)
                {
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOISSUENAME")) != null)
                    {
                        this.layIssueName.Text = Value;
                    }
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOISSUETYPE")) != null)
                    {
                        this.layIssueType.Text = Value;
                    }
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOSTARTDATE")) != null)
                    {
                        this.layStartDate.Text = Value;
                    }
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOENDDATE")) != null)
                    {
                        this.layEndDate.Text = Value;
                    }
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOFLOORPRICE")) != null)
                    {
                        this.layFloorPrice.Text = Value;
                    }
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOCAPPRICE")) != null)
                    {
                        this.layCapPrice.Text = Value;
                    }
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOLOTSIZE")) != null)
                    {
                        this.layLotSize.Text = Value;
                    }
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPODISCOUNT")) != null)
                    {
                        this.layDiscount.Text = Value;
                    }
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOMINQTY")) != null)
                    {
                        this.layMinQty.Text = Value;
                    }
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOREATILVALUE")) != null)
                    {
                        this.layRetailValue.Text = Value;
                    }
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOENDCUTOFFTIME")) != null)
                    {
                        this.layEndCutOffTime.Text = Value;
                    }
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOCLIENTTYPE")) != null)
                    {
                        this.layClientType.Text = Value;
                    }
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOCLIENTID")) != null)
                    {
                        this.layInvestor.Text = Value;
                    }
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOPAYMENTMODE")) != null)
                    {
                        this.layPaymentMode.Text = Value;
                    }
                    // This caption lasts only until a client type change, which sets the button
                    // text directly.
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOGETDETAILS")) != null)
                    {
                        this.cmdGetDetails.Text = Value;
                    }
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOADDRESSINFO")) != null)
                    {
                        this.layAddressInformations.Text = Value;
                    }
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOADDRESSNAME")) != null)
                    {
                        this.layName.Text = Value;
                    }
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOJOINTNAME1")) != null)
                    {
                        this.layJointName1.Text = Value;
                    }
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOJOINTNAME2")) != null)
                    {
                        this.layJointName2.Text = Value;
                    }
                    if ((Value = CacheManager.CacheManager.LanguageResource.GetString("IPOADDRESS")) != null)
                    {
                        this.layAddress.Text = Value;
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Reads the cache at call time, so the grid shows whatever market-watch item is selected
        /// then, bound through IPOOEHeaderGrid.
        /// </summary>
        private void BindSelectedRow()
        {
            this.IPOOEHeaderGrid.DataSource = CacheManager.CacheManager.IPOMarketWatchSelectedItem;
        }

        #endregion
    }
}
