/*
 * Collects an investor, an optional symbol with its exchange and product, and a date range, and
 * turns them into a convert-to-delivery carry-forward query. On refresh the control validates the
 * inputs, fills a TranscationsQueryRequest, clears the list bound to the grid, and raises
 * OperationCompleted with a UIManagerTransactions wrapper that carries both the request and that
 * list. The investor name label is filled from the combo's selection or from CacheManager's
 * ServerDataRecived broadcasts. Grid layout is saved and deleted per workspace through
 * IPersistentWidget. Only the three-argument constructor binds the grid and loads grid settings;
 * the parameterless one wires the investor handler and the symbol search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls;
using FenbeNor.BaseControls.Controls;
using FenbeNor.UIFocusHelper;
using FenbeNor.ObjectFactory;
using System.Windows.Forms;
using FenbeNor.Utilities;
using DevExpress.XtraGrid.Views.Grid;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.CacheManager;
using System.ComponentModel.Design;
using Dapfor.Net.Ui;
using Dapfor.Net.Theming;
using DevExpress.XtraEditors.Controls;
using System.IO;
using FenbeNor.Interfaces;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;
namespace FenbeNor.BaseUI.Common
{
    public partial class CtoDQueryCarryForward : XtraUserControl, IPersistentWidget
    {
        
        /// <summary>
        /// Backing delegate for OperationCompleted. It is null while nothing is subscribed, and
        /// cmdRefresh_Click tests it before building any request.
        /// </summary>
        private OperationCompeled _operationCompleted;
        /// <summary>
        /// Subscriptions are lock-free: each accessor reads the field, builds the new combined
        /// delegate, and retries if another thread replaced the field in between.
        /// </summary>
        public event OperationCompeled OperationCompleted
        {
            add
            {
                OperationCompeled snapshot;
                OperationCompeled current = this._operationCompleted;
                do
                {
                    snapshot = current;
                    OperationCompeled updated = (OperationCompeled) Delegate.Combine(snapshot, value);
                    // CompareExchange returns the value it found; the loop ends only when that
                    // equals the snapshot used to build the new delegate, meaning the write took
                    // effect.
                    current = System.Threading.Interlocked.CompareExchange<OperationCompeled>(ref this._operationCompleted, updated, snapshot);
                }
                while ((object)current != (object)snapshot);
            }
            remove
            {
                OperationCompeled snapshot;
                OperationCompeled current = this._operationCompleted;
                do
                {
                    snapshot = current;
                    // Delegate.Remove returns the snapshot unchanged when value was never
                    // subscribed, so removing an unknown handler leaves the event as it was.
                    OperationCompeled updated = (OperationCompeled) Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<OperationCompeled>(ref this._operationCompleted, updated, snapshot);
                }
                while ((object)current != (object)snapshot);
            }
        }

        private BaseObject m_RequestObj;
      /// <summary>
      /// Copied into each UIManagerTransactions that cmdRefresh_Click builds.
      /// </summary>
      private string m_sRequestType;
      public string RequestType
      {
          get { return m_sRequestType; }
          set { m_sRequestType = value; }
      }
        /// <summary>
        /// Runs before the investor value changes and clears the name label when the combo text is
        /// empty.
        /// </summary>
        private void Investor_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (string.IsNullOrEmpty(this.cmbInvestorID.Text))
            {
                this.lblInvestorName.Text = string.Empty;
            }
        }


        public CtoDQueryCarryForward()
        {
            InitializeComponent();
            // Detaching before attaching leaves exactly one subscription; detaching a handler that
            // is not attached does nothing.
            this.cmbInvestorID.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(Investor_EditValueChanging);
            this.cmbInvestorID.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(Investor_EditValueChanging);
            cmbScriptSearch.ActionObject = cmdRefresh;
            cmbScriptSearch.EnableAutoFocusOverride = true;
        }
        /// <summary>
        /// Starts as an empty list so that Clear in cmdRefresh_Click works even after the
        /// parameterless constructor. The other constructor replaces it with the caller's list.
        /// </summary>
        BindingList<BaseObject> m_DataBind = new BindingList<BaseObject>();

        /// <summary>
        /// Chaining to this() runs InitializeComponent before InitializeControls touches the dates
        /// and the grid. The grid is bound to the caller's own list instance, so rows added to that
        /// list appear in the grid.
        /// </summary>
        public CtoDQueryCarryForward(BindingList<BaseObject> DataSource, TranscationsQueryRequest RequestObject, ItemClickEventArgs e)
            : this()
        {
                InitializeControls();
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                grdCtoD.DataSource = m_DataBind;
                cmbScriptSearch.RemoveIPO();
                this.cmbInvestorID.AllowNewInvestor = true;
                this.cmbInvestorID.BindControl();
                this.cmbInvestorID.ActionObject = cmdRefresh;
                this.cmbInvestorID.EnableAutoFocus = false;
                cmbScriptSearch.BindControl("DisplayName", "UniqueSymbol");
        }

        /// <summary>
        /// Calls the refresh handler only when start is not after end and the investor text has
        /// non-blank content. A true result means the handler was called, not that a request was
        /// sent, since cmdRefresh_Click can still return early. Exceptions are logged and the
        /// result is false.
        /// </summary>
        public bool InvokeAutoRefresh()
        {
            bool refreshed = false;
            try
            {
                // TimeSpan.Days truncates toward zero. A start 2 days after the end gives 2 and
                // blocks the refresh, while a start a few hours after the end gives 0 and passes.
                int iDaysDifference = (this.StartDate.DateTime - this.EndDate.DateTime).Days;
                // The text is trimmed here, so whitespace-only input is rejected, unlike the
                // untrimmed IsNullOrEmpty check in cmdRefresh_Click.
                bool isValidInvestor =  !string.IsNullOrEmpty(((Control)this.cmbInvestorID).Text.Trim());
                if (iDaysDifference <= 0)
                {
                    if (isValidInvestor)
                    {
                        this.cmdRefresh_Click(this.cmdRefresh, EventArgs.Empty);
                        refreshed = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return refreshed;
        }
        private void InitializeControls()
        {
            GridSettingsMaster gridSettingMaster = new GridSettingsMaster();

            try
            {
                // Reapplies the grid theme on every look-and-feel change. The cached grid theme
                // name is matched to KnownTheme ignoring case, and YellowNight is used when no
                // theme is cached.
                this.LookAndFeel.StyleChanged += delegate
                {
                    if (CacheManager.CacheManager.CurrentTheme != null)
                    {
                        KnownTheme currantTheme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                        this.grdCtoD.Theme = Theme.FromKnownTheme(currantTheme);
                    }
                    else
                    {
                        this.grdCtoD.Theme = Theme.YellowNight;
                    }
                };
                // Both dates start at today, a one-day range that passes the start-not-after-end
                // check.
                StartDate.EditValue = DateTime.Today;
                EndDate.EditValue = DateTime.Today;
                // Settings come from the cache under the "Grid_CtoDQuery" key. A saved layout
                // file, if present, is restored first, and the settings below are then applied
                // over it.
                gridSettingMaster = CacheManager.CacheManager.GetGridSettings("Grid_CtoDQuery");
                string sLayoutFileName = CacheManager.CacheManager.GetLayoutFileName("\\Grid_CtoDQuery.xml");
                if (File.Exists(sLayoutFileName))
                {
                    grdCtoD.RestoreLayout(sLayoutFileName, null);
                }
                grdCtoD.EnableLayoutChangeNotification = gridSettingMaster.LayoutChangeWarning;
                grdCtoD.ColumnSettings = gridSettingMaster.ColumnSettings;
                grdCtoD.GridSettings = gridSettingMaster.GridHeaderSettings;
                grdCtoD.PattrenHighlightSettings = gridSettingMaster.PattrenSettings;
                // Zero values are hidden here whatever the cached settings say, while ShowNegative
                // follows them.
                grdCtoD.ShowZeroValue = false;
                grdCtoD.ShowNegative = gridSettingMaster.ShowNegative;
                // The application fonts are used only when both of them are set; otherwise both
                // fonts come from the grid settings.
                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Header header in grdCtoD.Headers)
                    {
                        header.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        header.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Header header in grdCtoD.Headers)
                    {
                        header.Appearance.RowFont = gridSettingMaster.GridFont;
                        header.Appearance.ColumnCaptionFont = gridSettingMaster.GridHeaderFont;
                    }
                }
                grdCtoD.HeaderAutoStrech = gridSettingMaster.HeaderAutoStrech;
                grdCtoD.UpdateHeaderSettings();
                // Needs at least one header. Any exception above this point jumps to the catch and
                // skips the ServerDataRecived subscription below.
                grdCtoD.Headers[0].AdjustColumns(true, true);
                grdCtoD.Headers[0].Configurable = false;
                grdCtoD.Headers[0].StretchMode = ColumnStretchMode.All;
                // Detaching first keeps a single subscription if this method runs again; Dispose
                // detaches it as well.
                CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                CacheManager.CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                gridSettingMaster = null;
            }
        }

         /// <summary>
         /// Reacts only to the "USERNAMP" topic with non-null data. The label is updated only when
         /// the combo text equals the details' UserCode or UserID. Data that is not
         /// EQInvesterDetails becomes null at the cast and throws on the comparison, which is
         /// caught and logged.
         /// </summary>
         void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
         {
             try
             {
                 if (Topic != null && Topic == @"USERNAMP" && Data != null)
                 {
                     EQInvesterDetails investerDetails = Data as EQInvesterDetails;
                     if (this.cmbInvestorID.Text == investerDetails.UserCode || this.cmbInvestorID.Text == investerDetails.UserID)
                     {
                         CacheManager.CacheManager.SetInvestorName(this.cmbInvestorID, this.lblInvestorName, Data as EQInvesterDetails);
                     }
                 }
             }
             catch (Exception ex)
             {
                 Log4FenbeNor.LogError(ex.ToString());
             }
         }


        #region IPersistentWidget Members

         /// <summary>
         /// Does nothing without a workspace. Otherwise it deletes the saved layout file, whose
         /// path is the workspace layout folder joined directly to LayoutFilePath, and closes the
         /// host only when the grandparent's exact type is DockPanel.
         /// </summary>
         public void RestoreIDefaultGridLayout()
         {
             try
             {
                 if (WorkspaceName == null)
                 {
                     return;
                 }
                 if (System.IO.File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdCtoD.LayoutFilePath))
                 {
                     File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdCtoD.LayoutFilePath);
                 }
                 if (this.Parent.Parent != null && this.Parent.Parent.GetType().Equals(typeof(DockPanel)))
                 {
                     ((DockPanel)this.Parent.Parent).Close();
                 }
             }
             catch (Exception ex)
             {
                 Log4FenbeNor.LogError(ex.ToString());
             }
         }
         /// <summary>
         /// Writes the layout only when the grid reports a change, creating the workspace folder
         /// first if needed. The change flag is cleared whether or not anything was written.
         /// </summary>
         public void SaveIGridLayout()
         {
             try
             {
                 if (WorkspaceName == null)
                 {
                     return;
                 }
                 if (grdCtoD.LayoutChanged == true)
                 {
                     if (!Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                     {
                         Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                     }
                     grdCtoD.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdCtoD.LayoutFilePath);
                 }
                 grdCtoD.LayoutChanged = false;
             }
             catch (Exception ex)
             {
                 Log4FenbeNor.LogError(ex.ToString());
             }
         }        

        public string WorkspaceName
        {
            get;
            set;
        }
        public bool ShowGridLayoutContextMenu
        {
            get { return true; }
        }
        /// <summary>
        /// Fixed identifier returned for this widget class.
        /// </summary>
        public string WidgetClassName { get { return "CTODQUERYCARRYFORWARD"; } }
 
        #endregion

        private void HeaderCtoD_OnRefreshClick(object sender, EventArgs e)
        {
        }

        private void CtoDQueryCarryForward_Load(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        /// The raw EditValue text of the symbol search, or an empty string when no symbol is
        /// chosen.
        /// </summary>
        public string WidgetClassUSymbol
        {
            get
            {
                string sSymbol = String.Empty;
                if (this.cmbScriptSearch.EditValue != null)
                    sSymbol = this.cmbScriptSearch.EditValue.ToString();
              

                return sSymbol;
                
            }
        }

        /// <summary>
        /// Names longer than 55 characters are cut to their first 55 characters plus "...", with
        /// the full name kept in the tooltip; a 60-character name shows 58 characters. A null
        /// SelectedItem leaves the label empty.
        /// </summary>
        private void cmbInvestorID_EditValueChanged(object sender, EventArgs e)
        {
            lblInvestorName.Text = string.Empty;
            lblInvestorName.ToolTip = null;
            if (this.cmbInvestorID.SelectedItem != null)
            {
                string sUserName = CacheManager.CacheManager.GetDisplayValue(this.cmbInvestorID.SelectedItem);
                if (sUserName != null && sUserName.Length > 55)
                {
                    lblInvestorName.ToolTip = sUserName;
                    lblInvestorName.Text = string.Format("{0}...", sUserName.Substring(0, 55));
                }
                else
                    lblInvestorName.Text = sUserName;
            }
        }

        /// <summary>
        /// With no OperationCompleted subscriber the method does nothing, not even validation
        /// messages.
        /// </summary>
        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (_operationCompleted!=null)
                {
                    TranscationsQueryRequest requestObject = new TranscationsQueryRequest();
                    // A null EditValue and empty text both get the same warning and return focus
                    // to the investor combo.
                    if (this.cmbInvestorID.EditValue == null)
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Enter the Investor ID.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.cmbInvestorID.Focus();
                        return;
                    }
                    else if (string.IsNullOrEmpty(this.cmbInvestorID.Text))
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Enter the Investor ID.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.cmbInvestorID.Focus();
                        return;
                    }
                    int iDaysDifference = 0;
                    // Same truncating day difference as InvokeAutoRefresh. Any positive value,
                    // meaning the start is at least a whole day after the end, stops the request.
                    iDaysDifference = (this.StartDate.DateTime - this.EndDate.DateTime).Days;

                    if (iDaysDifference > 0)
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Start Date is greater than end date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // The null checks above ensure EditValue is set here, so ClientID is its
                    // string form.
                    requestObject.ClientID = this.cmbInvestorID.EditValue != null ? this.cmbInvestorID.EditValue.ToString() : string.Empty;

                    string[] arsysmbol=null;
                    if (this.cmbScriptSearch.EditValue != null && this.cmbScriptSearch.EditValue.ToString() != string.Empty)
                    {
                        // The symbol is the third '-' separated piece; "A-B-C-D" gives "C". A
                        // value with fewer than three pieces throws IndexOutOfRangeException,
                        // which is logged, and no request is sent.
                        arsysmbol = this.cmbScriptSearch.EditValue.ToString().Split('-');
                        
                        requestObject.Symbol = arsysmbol[2];
                    }
                    else
                    {
                        requestObject.Symbol = "";
                    }
                    requestObject.Product = this.cmbScriptSearch.ProductControl.EditValue != null ? this.cmbScriptSearch.ProductControl.EditValue.ToString() : string.Empty;
                   
                    // The product is looked up in the cache only when both exchange and product
                    // values are set; otherwise the raw product text set above is kept.
                    FenbenorEnum prodType = (this.cmbScriptSearch.ExchangeControl.EditValue != null && this.cmbScriptSearch.ProductControl.EditValue != null) ? CacheManager.CacheManager.GetProduct(this.cmbScriptSearch.ExchangeControl.EditValue.ToString(), this.cmbScriptSearch.ProductControl.EditValue.ToString()) : null; 
                    if (prodType != null)
                    {
                        requestObject.Product = prodType.APIValue;
                    }
                    requestObject.CiffCode = "ES";
                    // ExDestination is the selected exchange's APIValue and stays empty unless
                    // both the exchange value and selection are set.
                    if (this.cmbScriptSearch.ExchangeControl.EditValue != null && this.cmbScriptSearch.ExchangeControl.SelectedItem != null)
                    {
                        requestObject.ExDestination = this.cmbScriptSearch.ExchangeControl.SelectedItem.APIValue;
                    }
                    else
                    {
                        requestObject.ExDestination = string.Empty;
                    }
                    requestObject.LastModifiedDate = 0;
                    requestObject.LastModifiedTime = 0;
                    // Each date is packed into a number of four-digit year, two-digit month and
                    // two-digit day, so numeric order matches date order.
                    requestObject.StartDate = Convert.ToInt64(((DateTime)this.StartDate.EditValue).ToString("yyyyMMdd"));
                    requestObject.EndDate = Convert.ToInt64(((DateTime)this.EndDate.EditValue).ToString("yyyyMMdd"));
                    requestObject.APITopic = "CTODQRYQ";
                    // Clearing the list shared with the grid drops the previous results before the
                    // new request goes out.
                    m_DataBind.Clear();
                    UIManagerTransactions RequestBase = new UIManagerTransactions();
                    // Each request gets a fresh unique ID from UtilitiesBase along with the shared
                    // result list and the configured RequestType.
                    RequestBase.RequestObject = requestObject; RequestBase.DataBinding = m_DataBind; RequestBase.RequestType = m_sRequestType; RequestBase.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                    // Subscribers are called synchronously on this thread, with the wrapper and a
                    // fixed operation name.
                    _operationCompleted(RequestBase, "Convert_to_Delivery_Carry_Forward_Request");
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public void ResetData()
        {
        }

        #region IPersistentWidget Members

        /// <summary>
        /// Hands the investor combo to the cache, which applies any retained investor code.
        /// </summary>
        public void InitializeControl()
        {
            CacheManager.CacheManager.ProcessRetainInvesterCode(this.cmbInvestorID);
        }

        /// <summary>
        /// No internal layout is kept, so both save overloads return an empty string and both loads
        /// ignore their input.
        /// </summary>
        public string SaveInternalLayout() { return string.Empty; }

        public void LoadInternalLayout(string FileName) { }

        public void LoadInternalLayout(string FileName, params object[] Values) { }
        public string SaveInternalLayout(params object[] Values) { return string.Empty; }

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

        private string _uiMode;
        private string _syncLink;
        #endregion

        /// <summary>
        /// The static ServerDataRecived event is detached whatever the disposing flag is, so the
        /// cache holds no reference to this control afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
