/*
 * Shows one security's market quote in a WinForms user control. It sends text query requests
 * through RequestHandler.MTASRequest, decodes the JSON replies and shows them in five DevExpress
 * grids. Quote_Load copies the security from Commons.QuoteInput, configures the grids and asks for
 * the main quote; expanding the Historical or Corporate Action group asks for that section, and
 * the refresh button repeats the quote request. Every reply comes back through DllResponse, which
 * routes by request type to a Fetch method that deserializes the text and a Populate method that
 * binds rows on the UI thread. Each request sets the shared Commons.ServerRequest fields and locks
 * the sections, and the reply, a failed send or disposal releases those fields again, so only one
 * pending request is tracked at a time.
 */
#region "Usings"
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraWaitForm;
using FenbeNor.Graph.Utilities;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using FenbeNor.CacheManager;
using static FenbeNor.Graph.Utilities.Preferences;


// QUOTE
using static FenbeNor.Graph.Utilities.JsonObjectsFactory.Quote;

using System.Drawing;
using System.Web.Script.Serialization;
using static FenbeNor.Graph.Utilities.JsonObjectsFactory.HistoricalQuote;
using System.Web;
using static FenbeNor.Graph.Utilities.JsonObjectsFactory.CorporateAction;

#endregion

namespace FenbeNor.Graph.UI
{
    /// <summary>
    /// Quote widget: shows one security's quote, five-level offer and bid books, and on-demand
    /// historical and corporate action sections. All server traffic goes through the shared
    /// Commons.ServerRequest state, so only one request may be in flight at a time across widgets
    /// using it.
    /// </summary>
    public class Quote : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IPersistentWidget 
    {
        #region IPersistentWidget
        /// <summary>
        /// Auto-property holding the workspace name the host assigns; nothing in this class changes
        /// it.
        /// </summary>
        public string WorkspaceName
        {
            get;
            set;
        }

        /// <summary>
        /// Empty body, so the host can call it without effect; this widget builds its state in the
        /// constructor and in Quote_Load instead.
        /// </summary>
        public void InitializeControl()
        {
        }
        /// <summary>
        /// This overload and the other load, reset and save members below have empty bodies, so a
        /// host asking to restore or reset a layout leaves the grids and data exactly as they are.
        /// </summary>
        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }
        public void LoadInternalLayout(string FileName)
        {
        }
        public void ResetData()
        {
        }
        public void RestoreIDefaultGridLayout()
        {
        }
        public void SaveIGridLayout()
        {
        }
        /// <summary>
        /// Returns null rather than a layout string, so whatever the host stores for this widget
        /// holds no internal layout to reload.
        /// </summary>
        public string SaveInternalLayout(params object[] Values)
        {
            return null;
        }
        public string SaveInternalLayout()
        {
            return null;
        }
        /// <summary>
        /// Reporting false tells the host not to offer a grid layout menu, which matches the empty
        /// layout members above.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }
        public string WidgetClassName
        {
            // Fixed class key used to identify this widget type to the workspace host.
            get { return "MTAS_QUOTE"; }
        }
        /// <summary>
        /// The per-instance key is just the control's Name, so two instances with the same Name
        /// share a key.
        /// </summary>
        public string WidgetClassUSymbol
        {
            get
            {
                return this.Name;
            }
        }
        private string _uiMode;
        /// <summary>
        /// Plain get/set over _uiMode with no validation; any string, including null, is stored as
        /// given.
        /// </summary>
        public string UIMode
        {
            get { return _uiMode; }
            set { _uiMode = value; }
        }
        private string _syncLink;
        /// <summary>
        /// Stores the sync link as given, null included, in the same plain way as UIMode.
        /// </summary>
        public string SyncLink
        {
            get { return _syncLink; }
            set { _syncLink = value; }
        }
        #endregion
        /// <summary>
        /// Only builds the designer controls; no shared state is touched and no request is sent
        /// until the Load event runs Quote_Load.
        /// </summary>
        public Quote()
        {
            InitializeComponent();
        }

        #region "Fields"
        /// <summary>
        /// Snapshot of Commons.QuoteInput taken once in Quote_Load; later changes to QuoteInput do
        /// not reach this instance, and refresh re-requests the same security.
        /// </summary>
        string strExchange, strProduct, strSymbol, strFromDate, strToDate;
        #endregion

        #region "Destroy"
        /// <summary>
        /// DoEvents and the short sleep let pending UI messages be pumped before the components are
        /// torn down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(10);
            // components stays null because InitializeComponent never creates a container, so this
            // branch is skipped and the child controls are released through base.Dispose instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose raises the Disposed event, which at runtime runs Quote_Disposed and
            // releases the shared request fields.
            base.Dispose(disposing);
        }
        #endregion

        #region "Events"
        /// <summary>
        /// Setup runs only at runtime so the designer never touches Commons or sends a request;
        /// ResizeItems runs in both modes so the overlaid header controls are placed in the
        /// designer too.
        /// </summary>
        private void Quote_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                #region "Defaults"
                // Counts opened quote widgets in shared state; nothing here decrements it.
                Commons.QuoteInput.QuoteCount = Commons.QuoteInput.QuoteCount + 1;
                // Exchange and product go only into the quote and historical requests, the from
                // and to dates only into the corporate action request, and the symbol into all
                // three.
                strExchange = Commons.QuoteInput.Exchange;
                strProduct = Commons.QuoteInput.Product;
                strSymbol = Commons.QuoteInput.Symbol;
                strFromDate = Commons.QuoteInput.FromDate;
                strToDate = Commons.QuoteInput.ToDate;
                #endregion

                #region events
                // Handlers are attached here rather than in InitializeComponent so they exist only
                // outside design mode.
                this.Disposed += Quote_Disposed;
                // Load and Resize are wired in InitializeComponent; the refresh click and group
                // expand handlers are added only here, once per load.
                btnRefreshUpdate.Click += btnRefreshUpdate_Click;
                // The layout control raises this event for each of its groups, Offer and Bid
                // included; the handler picks out the Historical and Corporate Action groups by
                // Name.
                MyLayoutControl.GroupExpandChanged += MyLayoutControl_GroupExpandChanged;
                #endregion

                #region Grid Options
                // QUOTE
                //----------------------------------------------------------------------------
                GridView gridViewOffer = (GridView)gridOffer.MainView;
                // The same four preference flags from Preferences.XtraOptions drive menus, group
                // panel, editing, the row indicator and column moving on every grid, so one
                // preference change alters all five views alike.
                gridViewOffer.OptionsMenu.EnableColumnMenu = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsMenu;
                gridViewOffer.OptionsMenu.EnableGroupPanelMenu = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsMenu;
                gridViewOffer.OptionsMenu.EnableFooterMenu = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsMenu;
                gridViewOffer.OptionsView.ShowGroupPanel = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsView;
                gridViewOffer.OptionsBehavior.Editable = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsBehavior;
                gridViewOffer.OptionsView.ShowIndicator = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsView;
                gridViewOffer.OptionsCustomization.AllowColumnMoving = FenbeNor.Graph.Utilities.Preferences.XtraOptions.XGridOptionsCustomization;

                // The bid view takes the same settings as the offer view, with no extra options.
                GridView gridViewBid = (GridView)gridBid.MainView;
                gridViewBid.OptionsMenu.EnableColumnMenu = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsMenu;
                gridViewBid.OptionsMenu.EnableGroupPanelMenu = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsMenu;
                gridViewBid.OptionsMenu.EnableFooterMenu = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsMenu;
                gridViewBid.OptionsView.ShowGroupPanel = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsView;
                gridViewBid.OptionsBehavior.Editable = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsBehavior;
                gridViewBid.OptionsView.ShowIndicator = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsView;
                gridViewBid.OptionsCustomization.AllowColumnMoving = FenbeNor.Graph.Utilities.Preferences.XtraOptions.XGridOptionsCustomization;

                // The corporate action view takes the shared settings; its column headers are left
                // at the designer default, so its generated column captions stay visible.
                GridView gridViewCA = (GridView)gridCA.MainView;
                gridViewCA.OptionsMenu.EnableColumnMenu = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsMenu;
                gridViewCA.OptionsMenu.EnableGroupPanelMenu = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsMenu;
                gridViewCA.OptionsMenu.EnableFooterMenu = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsMenu;
                gridViewCA.OptionsView.ShowGroupPanel = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsView;
                gridViewCA.OptionsBehavior.Editable = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsBehavior;
                gridViewCA.OptionsView.ShowIndicator = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsView;
                gridViewCA.OptionsCustomization.AllowColumnMoving = FenbeNor.Graph.Utilities.Preferences.XtraOptions.XGridOptionsCustomization;
                // Lets corporate action rows grow to fit the multi-line Purpose memo editor set up
                // in PopulateCorporateAction.
                gridViewCA.OptionsView.RowAutoHeight = true;
                #endregion

                #region "Quote"
                // The quote and historical views hold Tabular label/value rows, so they also tie
                // header visibility to the behavior flag, unlike the offer, bid and corporate
                // action views.
                GridView gridViewQuote = (GridView)gridQuote.MainView;
                gridViewQuote.OptionsMenu.EnableColumnMenu = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsMenu;
                gridViewQuote.OptionsMenu.EnableGroupPanelMenu = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsMenu;
                gridViewQuote.OptionsMenu.EnableFooterMenu = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsMenu;
                gridViewQuote.OptionsView.ShowGroupPanel = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsView;
                gridViewQuote.OptionsBehavior.Editable = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsBehavior;
                // Header visibility reuses the behavior flag, so the quote grid's headers follow
                // the same preference as editability.
                gridViewQuote.OptionsView.ShowColumnHeaders = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsBehavior;
                gridViewQuote.OptionsView.ShowIndicator = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsView;
                gridViewQuote.OptionsCustomization.AllowColumnMoving = FenbeNor.Graph.Utilities.Preferences.XtraOptions.XGridOptionsCustomization;

                // The historical view gets exactly the settings of the quote view above.
                GridView gridViewHistory = (GridView)gridHistorical.MainView;
                gridViewHistory.OptionsMenu.EnableColumnMenu = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsMenu;
                gridViewHistory.OptionsMenu.EnableGroupPanelMenu = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsMenu;
                gridViewHistory.OptionsMenu.EnableFooterMenu = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsMenu;
                gridViewHistory.OptionsView.ShowGroupPanel = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsView;
                gridViewHistory.OptionsBehavior.Editable = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsBehavior;
                gridViewHistory.OptionsView.ShowColumnHeaders = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsBehavior;
                gridViewHistory.OptionsView.ShowIndicator = FenbeNor.Graph.Utilities.Preferences.XtraOptions.xGridOptionsView;
                gridViewHistory.OptionsCustomization.AllowColumnMoving = FenbeNor.Graph.Utilities.Preferences.XtraOptions.XGridOptionsCustomization;

                // group collapsible
                lcgHistorical.Expanded = false;
                // Both optional sections start collapsed; their data is requested only when the
                // user expands them, through MyLayoutControl_GroupExpandChanged.
                lblHistoricalTime.Visible = false;
                // The expand handler is already attached here; if collapsing raises
                // GroupExpandChanged, the handler sees Expanded false and sends nothing.
                lcgCA.Expanded = false;
                lblCaTime.Visible = false;
                
                #endregion

                #region "Request"
                // The main quote is the only section fetched on load.
                RequestQuote();
                #endregion
            }
            ResizeItems();
        }
  
        /// <summary>
        /// Clears the shared request gate on teardown so a request left pending by this widget does
        /// not block others forever, and drops the callback registered for the current request
        /// type.
        /// </summary>
        private void Quote_Disposed(object sender, EventArgs e)
        {
            // Complete must be set before Type is cleared; DisposeDelegate still needs the current
            // Type to find the registered callback.
            Commons.ServerRequest.Complete = true;
            Commons.ServerRequest.Info = null;
            FenbeNor.DataLayer.RequestHandler.DisposeDelegate(new string[] { Commons.ServerRequest.Type });
            Commons.ServerRequest.Type = null;
        }
            
        private void btnRefreshUpdate_Click(object sender, EventArgs e)
        {
            // Unlike the group expands, this path does not check Commons.ServerRequest.Complete
            // first; during this widget's own pending request the button is disabled by
            // EnableControls(false), which keeps it from resending.
            RequestQuote();
        }

        /// <summary>
        /// Only an expand triggers a fetch; collapsing a group does nothing and keeps the grid's
        /// last data. Every expand fetches again, there is no caching.
        /// </summary>
        private void MyLayoutControl_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            try
            {
                // Names are compared with exact, case-sensitive Equals, so renaming either group
                // in the designer stops its data from loading without any error.
                if (e.Group.Name.Equals("lcgHistorical"))
                {
                    if (e.Group.Expanded)
                    {
                        // Shared gate: if any request is still pending the expand is refused with
                        // a message, and the group stays open but empty or stale until the user
                        // collapses and expands again.
                        if (!Commons.ServerRequest.Complete)
                        {
                            FenbeNor.Utilities.Log4FenbeNor.LogInformation(Commons.ServerRequest.Info + " >> A request is in Progress...");
                            // The box title is the Info label of whichever request holds the
                            // shared fields, e.g. "Quote" while a quote request is pending.
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Please wait! A request is in Progress...", Commons.ServerRequest.Info, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // The returned flag is not needed here because RequestHistoricalQuote
                        // already shows its own error box and restores state when the send fails.
                        RequestHistoricalQuote();
                    }
                }
                else if (e.Group.Name.Equals("lcgCA"))
                {
                    if (e.Group.Expanded)
                    {
                        if (!Commons.ServerRequest.Complete)
                        {
                            FenbeNor.Utilities.Log4FenbeNor.LogInformation(Commons.ServerRequest.Info + " >> A request is in Progress...");
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Please wait! A request is in Progress...", Commons.ServerRequest.Info, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // As in the historical branch, a failed send is reported and cleaned up
                        // inside RequestCorporateAction.
                        RequestCorporateAction();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the group keeps its expanded state.
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
                return;
            }
        }

        private void Quote_Resize(object sender, EventArgs e)
        {
            // Called on every size change, in the designer too, because Resize is wired in
            // InitializeComponent rather than in Quote_Load.
            ResizeItems();
        }
        #endregion

        /// <summary>
        /// The refresh button and time labels are not layout items; they float over the group
        /// headers and must be repositioned by hand on every resize.
        /// </summary>
        private void ResizeItems()
        {
            // The 20 px tall button sits 2 px below the Quote group's top edge, so for a group at
            // Top 0 it spans 2 to 22 inside the header.
            btnRefreshUpdate.Top = lcgQuote.Bounds.Top + 2;
            // Right-aligns the button in the Quote header with a 2 px margin. For a 550 px wide
            // group and a 24 px button, Left = 550 - 24 - 2 = 524. Math.Abs keeps the result
            // non-negative when the control is narrower than the button.
            btnRefreshUpdate.Left = Math.Abs(lcgQuote.Bounds.Width - btnRefreshUpdate.Width - 2);

            // The 13 px label starts 6 px down, so its middle at 12.5 lines up with the button's
            // middle at 12 (2 + 20 / 2).
            lblUpdateTime.Top = lcgQuote.Bounds.Top + 6;
            // Each time label sits 200 px left of the refresh button, e.g. 524 - 200 = 324, so all
            // three labels share one column.
            lblUpdateTime.Left = Math.Abs(btnRefreshUpdate.Left - 200);

            // Each label follows its own group's Top, so when the Quote or Historical group
            // changes height the labels below move with their headers.
            lblHistoricalTime.Top = lcgHistorical.Bounds.Top + 6;
            lblHistoricalTime.Left = Math.Abs(btnRefreshUpdate.Left - 200);

            lblCaTime.Top = lcgCA.Bounds.Top + 6;
            lblCaTime.Left = Math.Abs(btnRefreshUpdate.Left - 200);
        }

        /// <summary>
        /// Callback registered with RequestHandler for every request type this widget sends. It may
        /// arrive off the UI thread, which is why every UI update it reaches goes through Invoke.
        /// Data is UTF-8 JSON bytes only when DataType is 0 and Valid is true; anything else is
        /// reported as a binary error.
        /// </summary>
        public void DllResponse(Object Data, Int16 Len, string ReqType, bool Valid, int DataType)
        {
            byte[] RawData;
            // Starts empty so the finally block can log a value even when the data branch is
            // skipped or the decode throws.
            string strData = string.Empty;
            try
            {
                if (DataType == 0 && Valid)
                {
                    // The whole array is decoded; Len is written to the log below but is not used
                    // to trim the bytes.
                    RawData = (byte[])Data;
                    strData = System.Text.Encoding.UTF8.GetString(RawData);
                    
                    // ReqType is matched case-insensitively against the handler type passed to
                    // MTASRequest (QUOTE, QUOTEHISTORY, QUOTECA), not against the reqType sent to
                    // the server. A type matching none of them is ignored apart from the finally
                    // block.
                    if (ReqType.ToLower() == "QUOTE".ToLower())
                    {
                        // On success FetchQuote has already filled the grids and re-enabled the
                        // controls through PopulateQuote, so only logging remains here.
                        if (FetchQuote(strData))
                            FenbeNor.Utilities.Log4FenbeNor.LogInformation("End FetchQuote.");
                        else
                        {
                            FenbeNor.Utilities.Log4FenbeNor.LogInformation("ERROR in FetchQuote!");
                            // On a failed parse the Populate method never runs, so controls must
                            // be re-enabled here or the widget stays locked.
                            EnableControls(true);
                        }
                    }
                    else if (ReqType.ToLower() == "QUOTEHISTORY".ToLower())
                    {
                        // Same pattern as the quote branch, with PopulateHistoricalQuote doing the
                        // re-enable on success.
                        if (FetchHistoricalQuote(strData))
                            FenbeNor.Utilities.Log4FenbeNor.LogInformation("End FetchHistoricalQuote.");
                        else
                        {
                            FenbeNor.Utilities.Log4FenbeNor.LogInformation("ERROR in FetchHistoricalQuote!");
                            EnableControls(true);
                        }
                    }
                    else if (ReqType.ToLower() == "QUOTECA".ToLower())
                    {
                        // Same pattern again; an empty corporate action list still counts as
                        // success here.
                        if (FetchCorporateAction(strData))
                            FenbeNor.Utilities.Log4FenbeNor.LogInformation("End FetchCorporateAction.");
                        else
                        {
                            FenbeNor.Utilities.Log4FenbeNor.LogInformation("ERROR in FetchCorporateAction!");
                            EnableControls(true);
                        }
                    }
                    

                }
                else
                {
                    // The error description is built elsewhere from the DataType code and a
                    // caption that includes this control's Text.
                    Commons.GetBinaryErrDesc(this, DataType, "Response: " + this.Text);
                    EnableControls(true);
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
                // Leaving through return still runs the finally block, so the shared fields are
                // released on this path too.
                return;
            }
            finally
            {
                // Always releases the shared gate, even after an exception, so later requests and
                // group expands are not refused.
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;
             
                // Logs the whole response body, so large payloads grow the log accordingly.
                FenbeNor.Utilities.Log4FenbeNor.LogInformation(string.Format("DllResponse received web-params: {0}, Len={1}, ReqType={2}, Valid={3}, DataType={4}",
                                                                strData, Len, ReqType, Valid, DataType));

                // Hides the shared progress panel on this control, whichever grid it was shown on.
                Commons.DoProgressPanel(this, MyProgressPanel, false);
            }
        }

        #region "Methods"

        /// <summary>
        /// One progress panel reused for all three grids; DoProgressPanel moves it to the grid
        /// being loaded.
        /// </summary>
        private ProgressPanel MyProgressPanel = new ProgressPanel();
        #region "Quote"
      
                
        /// <summary>
        /// Sends the main quote request. The returned flag is only whether the send succeeded; data
        /// arrives later in DllResponse. Controls stay disabled until a response is handled or the
        /// send fails.
        /// </summary>
        private bool RequestQuote()
        {
            
            // The panel is shown before anything else, so the failure branch below has to hide it
            // again.
            Commons.DoProgressPanel(gridQuote, MyProgressPanel, true, "", "Loading Quote ...");
            FenbeNor.Utilities.Log4FenbeNor.LogInformation("Start RequestQuote...");

            bool success = false;
            
            // Marks the shared gate busy before sending, so an expand that fires during the send
            // is already refused.
            Commons.ServerRequest.Complete = false;
            // Info becomes the title of the "request in progress" box that other expands show, and
            // the prefix of their log entry.
            Commons.ServerRequest.Info = "Quote";
            // Type is the key Quote_Disposed hands to DisposeDelegate if the widget closes before
            // the reply arrives.
            Commons.ServerRequest.Type = "QUOTE";
            
            // A new delegate is created for each request and bound to this instance, so the reply
            // is handled by the widget that asked for it.
            FenbeNor.DataLayer.RequestHandler.ClientCallback client = new FenbeNor.DataLayer.RequestHandler.ClientCallback(DllResponse);
            
            // Only the symbol is URL-encoded; exchange and product are inserted as they are.
            string encodedSymbol = HttpUtility.UrlEncode(strSymbol);

            // Example: a symbol "A&B" is encoded as "A%26B" and a space becomes "+", so the symbol
            // cannot split the query or add fields to it.
            string webParams = "reqType=QUOTE&exchange=" + strExchange + "&product=" + strProduct + "&symbol=" + encodedSymbol + "&deviceType=AW&sendResponseFormat=JSON";
            // The second argument is the handler type echoed back as ReqType in DllResponse.
            success = FenbeNor.DataLayer.RequestHandler.MTASRequest(webParams, "QUOTE", client);

            if (success)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + webParams);
                // Controls are locked only once the send has succeeded; the progress panel stays
                // up until DllResponse's finally block hides it.
                EnableControls(false);
            }
            else
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Error in sending request to server! Please retry with valid connection.", "Request Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                FenbeNor.Utilities.Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + webParams);
                // This branch undoes each setup step above by hiding the panel, unlocking the
                // sections and releasing the shared fields, so the next expand or refresh is not
                // refused.
                Commons.DoProgressPanel(gridQuote, MyProgressPanel, false);
                EnableControls(true);
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;
            }

            // The load, refresh and expand callers discard this value; the user has already been
            // told of a failed send.
            return success;
        }

        /// <summary>
        /// Parses a QUOTE response. It returns false on a missing quoteResp or on any exception,
        /// including an empty strData, whose Substring(0, 1) throws and is caught here.
        /// </summary>
        private bool FetchQuote(string strData)
        {
            bool success = false;

            // JavaScriptSerializer's default MaxJsonLength caps the input at 2097152 characters; a
            // longer body throws and ends in the catch below.
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            FenbeNor.Graph.Utilities.JsonObjectsFactory.Quote.RootObject objQuote;

            try
            {
                // A body that does not open with a brace gets one prepended before deserializing.
                if (strData.Substring(0, 1) != "{")
                {
                    strData = '{' + strData;
                }

                // Members of RootObject with no matching key in the text keep their default
                // values, which is how a reply without quoteResp ends up null for the check below.
                objQuote = serializer.Deserialize<FenbeNor.Graph.Utilities.JsonObjectsFactory.Quote.RootObject>(strData);

                // A body without quoteResp is treated as a server error message and passed to
                // GetJsonErrDesc.
                if (objQuote.quoteResp != null)
                {
                    // success is set only after PopulateQuote returns, so an exception while
                    // filling the grids is reported as a failed fetch.
                    PopulateQuote(objQuote);
                    success = true;
                }
                else
                {
                    // The error helper receives the text after any brace was prepended, not the
                    // plain decoded body.
                    Commons.GetJsonErrDesc(this, strData, "FetchQuote");
                    success = false;
                }
            }
            catch (Exception ex)
            {
                // The log entry joins the message and the stack trace, while the user sees a fixed
                // message box, not the exception text.
                FenbeNor.Utilities.Log4FenbeNor.LogError("Exception in FetchQuote: " + ex.Message + ex.StackTrace);
                if (this.InvokeRequired)
                {
                    MethodInvoker methodInvoker = delegate
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchQuote!", "FetchQuote", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    };
                    // The error box is shown on the UI thread, because this method runs on the
                    // callback thread.
                    this.Invoke(methodInvoker);
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchQuote!", "FetchQuote", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Builds the quote grid as rows of four label/value pairs. It uses only the first element
        /// of quoteResp; an empty list throws, and that exception is caught in FetchQuote.
        /// </summary>
        private void PopulateQuote(FenbeNor.Graph.Utilities.JsonObjectsFactory.Quote.RootObject objQuote)
        {
            // Invoke waits until the UI thread has run the whole method, and an exception raised
            // there is rethrown on this thread, into FetchQuote's catch.
            if (this.InvokeRequired)
            {
                this.Invoke(new SetQuoteDelegate(PopulateQuote), new object[] { objQuote });
                return;
            }

            int _Index = 0;

            // A new list replaces the data source on each refresh, so earlier rows are dropped,
            // not merged.
            BindingList<Tabular> QuoteBindingList = new BindingList<Tabular>();

            // Quantities use "#,#0", so 1234567 shows as "1,234,567"; prices use "#,#0.00", so
            // 1234.5 shows as "1,234.50". Both follow the current culture's separators.
            QuoteBindingList.Add(new Tabular("Symbol",
                objQuote.quoteResp[_Index].symbol,
                "Total Buy Qty.",
                string.Format("{0:#,#0}", objQuote.quoteResp[_Index].totalbuyqty),
                "Total Sell Qty.",
                string.Format("{0:#,#0}", objQuote.quoteResp[_Index].totalsellqty),
                "Total Qty.",
                string.Format("{0:#,#0}", objQuote.quoteResp[_Index].totalqty)));

            // Prices here and below get two decimals, while counts such as quantities and trades
            // get none; e.g. 12.5 shows as "12.50" and 1200 as "1,200".
            QuoteBindingList.Add(new Tabular("Open",
                string.Format("{0:#,#0.00}", objQuote.quoteResp[_Index].open),
                "Close",
                string.Format("{0:#,#0.00}", objQuote.quoteResp[_Index].close),
                "High",
                string.Format("{0:#,#0.00}", objQuote.quoteResp[_Index].high),
                "Low",
                string.Format("{0:#,#0.00}", objQuote.quoteResp[_Index].low)));

            // LTT is turned into text by Commons.MakeDateTimeString in its "StdTime" mode instead
            // of by a number format.
            QuoteBindingList.Add(new Tabular("LTP",
                string.Format("{0:#,#0.00}", objQuote.quoteResp[_Index].ltp),
                "LTQ",
                string.Format("{0:#,#0}", objQuote.quoteResp[_Index].ltq),
                "LTT",
                Commons.MakeDateTimeString(objQuote.quoteResp[_Index].ltt.ToString(), "StdTime"),
                "Avg. Price",
                string.Format("{0:#,#0.00}", objQuote.quoteResp[_Index].avgprice)));

            // Open interest values are shown with two decimals, like prices.
            QuoteBindingList.Add(new Tabular("Low Open Int.",
                string.Format("{0:#,#0.00}", objQuote.quoteResp[_Index].lowOpenintrest),
                "High Open Int.",
                string.Format("{0:#,#0.00}", objQuote.quoteResp[_Index].highOpenintrest),
                "Upper Circuit Limit",
                string.Format("{0:#,#0.00}", objQuote.quoteResp[_Index].upperCircuitLimit),
                "Lower Circuit Limit",
                string.Format("{0:#,#0.00}", objQuote.quoteResp[_Index].lowerCircuitLimit)));

            QuoteBindingList.Add(new Tabular("Open Interest",
                string.Format("{0:#,#0.00}", objQuote.quoteResp[_Index].openintrest),
                "YCP",
                string.Format("{0:#,#0.00}", objQuote.quoteResp[_Index].ycp),
                "Week 52 Low",
                string.Format("{0:#,#0.00}", objQuote.quoteResp[_Index].week52Low),
                "Week 52 High",
                string.Format("{0:#,#0.00}", objQuote.quoteResp[_Index].week52High)));

            QuoteBindingList.Add(new Tabular("Ever Open Low Int.",
                string.Format("{0:#,#0.00}", objQuote.quoteResp[_Index].everopenlowinterest),
                "Ever Open High Int.",
                string.Format("{0:#,#0.00}", objQuote.quoteResp[_Index].everopenhighinterest),
                "Today's Total Trades",
                string.Format("{0:#,#0}", objQuote.quoteResp[_Index].todaystotaltrades),
                "Today's Total Traded Value ",
                string.Format("{0:#,#0.00}", objQuote.quoteResp[_Index].todaystotaltadedValue)));

            // The last row has a single pair; the empty strings keep all eight columns bound.
            QuoteBindingList.Add(new Tabular("Exchange",
                objQuote.quoteResp[_Index].exchange,
                "", "", "", "", "", ""));

            // The grid builds its columns from Tabular's property names, Key1 through Value4.
            gridQuote.DataSource = QuoteBindingList;

            // Five fixed levels, level 1 first, taken from the numbered offer fields; the grid
            // shows them in list order unless the user sorts.
            BindingList<Record> OfferBindingList = new BindingList<Record>();
            OfferBindingList.Add(new Record(objQuote.quoteResp[_Index].offerorder1, objQuote.quoteResp[_Index].offerqty1, objQuote.quoteResp[_Index].offerprice1));
            OfferBindingList.Add(new Record(objQuote.quoteResp[_Index].offerorder2, objQuote.quoteResp[_Index].offerqty2, objQuote.quoteResp[_Index].offerprice2));
            OfferBindingList.Add(new Record(objQuote.quoteResp[_Index].offerorder3, objQuote.quoteResp[_Index].offerqty3, objQuote.quoteResp[_Index].offerprice3));
            OfferBindingList.Add(new Record(objQuote.quoteResp[_Index].offerorder4, objQuote.quoteResp[_Index].offerqty4, objQuote.quoteResp[_Index].offerprice4));
            OfferBindingList.Add(new Record(objQuote.quoteResp[_Index].offerorder5, objQuote.quoteResp[_Index].offerqty5, objQuote.quoteResp[_Index].offerprice5));
            gridOffer.DataSource = OfferBindingList;

            // The column names here must match the Record property names, because the grid
            // generates its columns from them. A rename would make Columns[...] return null.
            GridView gv = (GridView)gridOffer.MainView;
            // Formats change only what is displayed, and the cells keep their double values, so
            // sorting and filtering stay numeric; e.g. 1500 shows as "1,500" under Order and 99.5
            // as "99.50" under Price.
            gv.Columns["Order"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gv.Columns["Order"].DisplayFormat.FormatString = "#,#0";
            gv.Columns["Quantity"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gv.Columns["Quantity"].DisplayFormat.FormatString = "#,#0";
            gv.Columns["Price"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gv.Columns["Price"].DisplayFormat.FormatString = "#,#0.00";

            // Bid levels are built the same way from the numbered bid fields, level 1 first.
            BindingList<Record> BidBindingList = new BindingList<Record>();
            BidBindingList.Add(new Record(objQuote.quoteResp[_Index].bidorder1, objQuote.quoteResp[_Index].bidqty1, objQuote.quoteResp[_Index].bidprice1));
            BidBindingList.Add(new Record(objQuote.quoteResp[_Index].bidorder2, objQuote.quoteResp[_Index].bidqty2, objQuote.quoteResp[_Index].bidprice2));
            BidBindingList.Add(new Record(objQuote.quoteResp[_Index].bidorder3, objQuote.quoteResp[_Index].bidqty3, objQuote.quoteResp[_Index].bidprice3));
            BidBindingList.Add(new Record(objQuote.quoteResp[_Index].bidorder4, objQuote.quoteResp[_Index].bidqty4, objQuote.quoteResp[_Index].bidprice4));
            BidBindingList.Add(new Record(objQuote.quoteResp[_Index].bidorder5, objQuote.quoteResp[_Index].bidqty5, objQuote.quoteResp[_Index].bidprice5));
            gridBid.DataSource = BidBindingList;

            // The bid grid gets the same column formats as the offer grid, looked up by the same
            // Record property names.
            GridView gv1 = (GridView)gridBid.MainView;
            gv1.Columns["Order"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gv1.Columns["Order"].DisplayFormat.FormatString = "#,#0";
            gv1.Columns["Quantity"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gv1.Columns["Quantity"].DisplayFormat.FormatString = "#,#0";
            gv1.Columns["Price"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gv1.Columns["Price"].DisplayFormat.FormatString = "#,#0.00";

            // Local clock time of when the data was shown, not the server time, formatted without
            // padding, e.g. 5/3 and then 24-hour time.
            lblUpdateTime.Text = "Last updated: " + DateTime.Now.ToString("d/M/yyyy HH:mm:ss");
            FenbeNor.Utilities.Log4FenbeNor.LogInformation("Complete: Populate Quote");
            // Unlocking here rather than in DllResponse means the sections become usable only
            // after all three grids are filled.
            EnableControls(true);
        }
        #endregion

        #region "Quote History"
        /// <summary>
        /// Historical statistics request. The server reqType is QUOTEHIS while the handler type is
        /// QUOTEHISTORY; DllResponse routes on the latter.
        /// </summary>
        private bool RequestHistoricalQuote()
        {

            // The panel goes on the historical grid, the section the user just expanded.
            Commons.DoProgressPanel(gridHistorical, MyProgressPanel, true, "", "Loading Historical ...");
            FenbeNor.Utilities.Log4FenbeNor.LogInformation("Start RequestHistoricalQuote...");

            bool success = false;

            Commons.ServerRequest.Complete = false;
            Commons.ServerRequest.Info = "Quote - Historical";
            // Stored so that Quote_Disposed can drop this request's callback by the same key.
            Commons.ServerRequest.Type = "QUOTEHISTORY";

            FenbeNor.DataLayer.RequestHandler.ClientCallback client = new FenbeNor.DataLayer.RequestHandler.ClientCallback(DllResponse);

            string encodedSymbol = HttpUtility.UrlEncode(strSymbol);

            // The query differs from the quote request only in reqType, so the same exchange,
            // product and encoded symbol are sent.
            string webParams = "reqType=QUOTEHIS&exchange=" + strExchange + "&product=" + strProduct + "&symbol=" + encodedSymbol + "&deviceType=AW&sendResponseFormat=JSON";
            success = FenbeNor.DataLayer.RequestHandler.MTASRequest(webParams, "QUOTEHISTORY", client);

            if (success)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + webParams);
                // Locks every section, including Quote and the order books, while the historical
                // reply is pending.
                EnableControls(false);
            }
            else
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Error in sending request to server! Please retry with valid connection.", "Request Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                FenbeNor.Utilities.Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + webParams);
                // Mirrors the quote request's failure branch, hiding the panel on the historical
                // grid instead.
                Commons.DoProgressPanel(gridHistorical, MyProgressPanel, false);
                EnableControls(true);
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;
            }

            return success;
        }

        /// <summary>
        /// Same steps as FetchQuote for the historical reply: brace prefix, deserialize, then
        /// populate if quoteHistoricalResp is present; it returns false when that list is absent or
        /// any step throws, an empty body included.
        /// </summary>
        private bool FetchHistoricalQuote(string strData)
        {
            bool success = false;

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            FenbeNor.Graph.Utilities.JsonObjectsFactory.HistoricalQuote.RootObject objHistoricalQuote;

            try
            {
                if (strData.Substring(0, 1) != "{")
                {
                    strData = '{' + strData;
                }

                objHistoricalQuote = serializer.Deserialize<FenbeNor.Graph.Utilities.JsonObjectsFactory.HistoricalQuote.RootObject>(strData);

                if (objHistoricalQuote.quoteHistoricalResp != null)
                {
                    PopulateHistoricalQuote(objHistoricalQuote);
                    success = true;
                }
                else
                {
                    // A reply without quoteHistoricalResp is passed to the error helper under the
                    // FetchHistoricalQuote caption.
                    Commons.GetJsonErrDesc(this, strData, "FetchHistoricalQuote");
                    success = false;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError("Exception in FetchHistoricalQuote: " + ex.Message + ex.StackTrace);
                if (this.InvokeRequired)
                {
                    MethodInvoker methodInvoker = delegate
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchHistoricalQuote!", "FetchHistoricalQuote", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    };
                    this.Invoke(methodInvoker);
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchHistoricalQuote!", "FetchHistoricalQuote", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Uses only the first quoteHistoricalResp element; an empty list throws, and that
        /// exception is caught in FetchHistoricalQuote.
        /// </summary>
        private void PopulateHistoricalQuote(FenbeNor.Graph.Utilities.JsonObjectsFactory.HistoricalQuote.RootObject objHistoricalQuote)
        {
            // Like PopulateQuote, this re-runs itself on the UI thread and returns, and Invoke
            // blocks the callback thread until the grid is filled.
            if (this.InvokeRequired)
            {
                this.Invoke(new SetHistoricalQuoteDelegate(PopulateHistoricalQuote), new object[] { objHistoricalQuote });
                return;
            }

            int _Index = 0;

            // Five rows of four label/value pairs, replacing any earlier historical data.
            BindingList<Tabular> HistoricalQuoteBindingList = new BindingList<Tabular>();

            // The text fields Symbol, Product, Exchange and Unique Symbol fill the first pair of
            // the first four rows; the other pairs hold week, month, year and till-date figures.
            HistoricalQuoteBindingList.Add(new Tabular("Symbol",
                objHistoricalQuote.quoteHistoricalResp[_Index].symbol,
                "Week Hi. Price",
                string.Format("{0:#,#0.00}", objHistoricalQuote.quoteHistoricalResp[_Index].weekHighPrice),
                "Month Hi. Price",
                string.Format("{0:#,#0.00}", objHistoricalQuote.quoteHistoricalResp[_Index].monthHighPrice),
                "Year Low Price",
                string.Format("{0:#,#0.00}", objHistoricalQuote.quoteHistoricalResp[_Index].yearLowPrice)));

            HistoricalQuoteBindingList.Add(new Tabular("Product",
                objHistoricalQuote.quoteHistoricalResp[_Index].product,
                "Week Low Price",
                string.Format("{0:#,#0.00}", objHistoricalQuote.quoteHistoricalResp[_Index].weekLowPrice),
                "Month Low Price",
                string.Format("{0:#,#0.00}", objHistoricalQuote.quoteHistoricalResp[_Index].monthLowPrice),
                "Year Tot. Vol.",
                string.Format("{0:#,#0}", objHistoricalQuote.quoteHistoricalResp[_Index].yearTotVolume)));

            HistoricalQuoteBindingList.Add(new Tabular("Exchange",
                objHistoricalQuote.quoteHistoricalResp[_Index].exchange,
                "Week Tot. Vol.",
                string.Format("{0:#,#0}", objHistoricalQuote.quoteHistoricalResp[_Index].weekTotVolume),
                "Month Tot. Vol.",
                string.Format("{0:#,#0}", objHistoricalQuote.quoteHistoricalResp[_Index].monthTotVolume),
                "Year Tot. Val.",
                string.Format("{0:#,#0.00}", objHistoricalQuote.quoteHistoricalResp[_Index].yearTotValue)));

            HistoricalQuoteBindingList.Add(new Tabular("Unique Symbol",
                objHistoricalQuote.quoteHistoricalResp[_Index].uniqueSymbol,
                "Week Tot. Val.",
                string.Format("{0:#,#0.00}", objHistoricalQuote.quoteHistoricalResp[_Index].weekTotValue),
                "Month Tot. Val.",
                string.Format("{0:#,#0.00}", objHistoricalQuote.quoteHistoricalResp[_Index].monthTotValue),
                "Till Dt. Hi. Price",
                string.Format("{0:#,#0.00}", objHistoricalQuote.quoteHistoricalResp[_Index].tillDateHighPrice)));

            // Volumes use no decimals and prices and values use two, the same rule as in the quote
            // grid.
            HistoricalQuoteBindingList.Add(new Tabular("Week 52 Hi. Price",
                string.Format("{0:#,#0.00}", objHistoricalQuote.quoteHistoricalResp[_Index].week52HighPrice),
                "Week 52 Low Price",
                string.Format("{0:#,#0.00}", objHistoricalQuote.quoteHistoricalResp[_Index].week52LowPrice),
                "Year Hi. Price",
                string.Format("{0:#,#0.00}", objHistoricalQuote.quoteHistoricalResp[_Index].yearHighPrice),
                "Till Dt. Low Price",
                string.Format("{0:#,#0.00}", objHistoricalQuote.quoteHistoricalResp[_Index].tillDateLowPrice)));

          
            // Unlike the quote grid, every pair here is filled, so no padding row is needed.
            gridHistorical.DataSource = HistoricalQuoteBindingList;

            // The time part is zero-padded, so 9:05:07 shows as 09:05:07, while day and month are
            // not padded.
            lblHistoricalTime.Text = "Last updated: " + DateTime.Now.ToString("d/M/yyyy HH:mm:ss");
            FenbeNor.Utilities.Log4FenbeNor.LogInformation("Complete: Populate Quote");
            // The re-enable here releases the lock that was set when the expand sent the request.
            EnableControls(true);
        }
        #endregion

        #region "Corporate Action"
        /// <summary>
        /// Corporate actions are requested by symbol and the From/To dates captured at load;
        /// exchange and product are not sent.
        /// </summary>
        private bool RequestCorporateAction()
        {

            // The panel covers the corporate action grid while the reply is pending.
            Commons.DoProgressPanel(gridCA, MyProgressPanel, true, "", "Loading CorporateAction ...");
            FenbeNor.Utilities.Log4FenbeNor.LogInformation("Start RequestCorporateAction...");

            bool success = false;

            Commons.ServerRequest.Complete = false;
            Commons.ServerRequest.Info = "Quote - Corporate Action";
            // As in the other requests, Quote_Disposed uses this key to drop the callback if the
            // widget closes first.
            Commons.ServerRequest.Type = "QUOTECA";

            FenbeNor.DataLayer.RequestHandler.ClientCallback client = new FenbeNor.DataLayer.RequestHandler.ClientCallback(DllResponse);

            string encodedSymbol = HttpUtility.UrlEncode(strSymbol);

            // The dates are inserted unencoded, in whatever text form Commons.QuoteInput held at
            // load, so every corporate action request covers the same range.
            string webParams = "reqType=CAVIEW&symbol=" + encodedSymbol + "&recFromDate=" + strFromDate + "&recToDate=" + strToDate + "&deviceType=AW&sendResponseFormat=JSON";
            success = FenbeNor.DataLayer.RequestHandler.MTASRequest(webParams, "QUOTECA", client);

            if (success)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + webParams);
                // Locks all sections until the reply arrives.
                EnableControls(false);
            }
            else
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Error in sending request to server! Please retry with valid connection.", "Request Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                FenbeNor.Utilities.Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + webParams);
                // Same failure clean-up as the other requests, hiding the panel on the corporate
                // action grid.
                Commons.DoProgressPanel(gridCA, MyProgressPanel, false);
                EnableControls(true);
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;
            }

            return success;
        }

        /// <summary>
        /// Builds the full row list before touching the UI, so only the finished list is marshalled
        /// to the UI thread. A present but empty CorporateAction list is a success and shows an
        /// empty grid.
        /// </summary>
        private bool FetchCorporateAction(string strData)
        {
            bool success = false;

            BindingList<RecordCA> CABindingList = new BindingList<RecordCA>();
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            FenbeNor.Graph.Utilities.JsonObjectsFactory.CorporateAction.RootObject objCorporateAction;

            try
            {
                if (strData.Substring(0, 1) != "{")
                {
                    strData = '{' + strData;
                }

                
                objCorporateAction = serializer.Deserialize<FenbeNor.Graph.Utilities.JsonObjectsFactory.CorporateAction.RootObject>(strData);

                // A null list, whether the key was absent or null, is treated as an error reply;
                // an empty list skips the loop and binds no rows.
                if (objCorporateAction.CorporateAction != null)
                {
                    for (int i = 0; i < objCorporateAction.CorporateAction.Count; i++)
                    {
                        // Each server entry becomes one row of ExDate, RecDate, CaType and
                        // Purpose, kept in server order with no sorting and no date parsing.
                        CABindingList.Add(new RecordCA(objCorporateAction.CorporateAction[i].exDate, objCorporateAction.CorporateAction[i].recDate, 
                            objCorporateAction.CorporateAction[i].caType, objCorporateAction.CorporateAction[i].purpose));
                    }

                    // success follows PopulateCorporateAction, so a failure while binding, such as
                    // a column lookup that returns null, lands in the catch.
                    PopulateCorporateAction(CABindingList);
                    success = true;
                }
                else
                {
                    // The error helper gets two extra arguments here that the quote and historical
                    // calls do not pass.
                    Commons.GetJsonErrDesc(this, strData, "FetchCorporateAction", true, "");
                    success = false;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError("Exception in FetchCorporateAction: " + ex.Message + ex.StackTrace);
                if (this.InvokeRequired)
                {
                    MethodInvoker methodInvoker = delegate
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchCorporateAction!", "FetchCorporateAction", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    };
                    this.Invoke(methodInvoker);
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchCorporateAction!", "FetchCorporateAction", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Runs on the UI thread through Invoke, then binds the prebuilt rows, fixes three column
        /// widths and gives Purpose a wrapping memo editor.
        /// </summary>
        private void PopulateCorporateAction(BindingList<RecordCA> CaBindingList)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetCorporateActionDelegate(PopulateCorporateAction), new object[] { CaBindingList });
                return;
            }

            // Binding generates columns from the RecordCA property names, which the lookups below
            // depend on.
            gridCA.DataSource = CaBindingList;

            GridView gv1 = (GridView)gridCA.MainView;

            // ExDate, RecDate and CaType get 100 px each; Purpose keeps its own width and holds
            // the wrapped text.
            gv1.Columns["ExDate"].Width = 100;
            gv1.Columns["RecDate"].Width = 100;
            gv1.Columns["CaType"].Width = 100;

            // A new memo editor is added on every populate, so repeated expands accumulate
            // repository items.
            RepositoryItemMemoEdit memoEdit = new RepositoryItemMemoEdit();

            gridCA.RepositoryItems.Add(memoEdit);

            // A memo editor lets long Purpose text wrap; together with RowAutoHeight the row grows
            // to fit it.
            gv1.Columns["Purpose"].ColumnEdit = memoEdit;

            // Stamps the local time once the rows are bound, in the same format as the other
            // sections.
            lblCaTime.Text = "Last updated: " + DateTime.Now.ToString("d/M/yyyy HH:mm:ss");
            FenbeNor.Utilities.Log4FenbeNor.LogInformation("Complete: Populate Quote");
            // Re-enabling last keeps the sections locked while the grid is being rebuilt.
            EnableControls(true);
        }
        #endregion

        /// <summary>
        /// Delegate types for Control.Invoke; each matches the signature of the populate method it
        /// re-enters on the UI thread.
        /// </summary>
        private delegate void SetQuoteDelegate(FenbeNor.Graph.Utilities.JsonObjectsFactory.Quote.RootObject objQuote);
        private delegate void SetHistoricalQuoteDelegate(FenbeNor.Graph.Utilities.JsonObjectsFactory.HistoricalQuote.RootObject objHistoricalQuote);
        private delegate void SetCorporateActionDelegate(BindingList<RecordCA> CaBindingList);

        /// <summary>
        /// Delegate that EnableControls uses to re-enter itself through Invoke.
        /// </summary>
        private delegate void DoEnableControls(bool _Enabled);
        /// <summary>
        /// Locks or unlocks all sections together while a request is pending. It is safe to call
        /// from the callback thread because it re-invokes itself on the UI thread.
        /// </summary>
        private void EnableControls(bool _Enabled)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DoEnableControls(EnableControls), new object[] { _Enabled });
                return;
            }

            // The button and all five groups are switched together, so the Offer and Bid sections
            // also lock while a historical or corporate action reply is pending.
            btnRefreshUpdate.Enabled = _Enabled;
            lcgQuote.Enabled = _Enabled;
            lcgBid.Enabled = _Enabled;
            lcgOffer.Enabled = _Enabled;
            lcgHistorical.Enabled = _Enabled;
            lcgCA.Enabled = _Enabled;
        }

        #endregion

        #region "Component Designer generated code"
        /// <summary>
        /// Designer container; InitializeComponent never creates one, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The layout control hosts the five grids; the refresh button and time labels are siblings
        /// of it on the user control, not layout items.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl MyLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl gridQuote;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.GridControl gridOffer;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.GridControl gridBid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.GridControl gridHistorical;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.GridControl gridCA;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup lcgQuote;
        private DevExpress.XtraLayout.LayoutControlGroup lcgOffer;
        private DevExpress.XtraLayout.LayoutControlGroup lcgBid;
        private DevExpress.XtraLayout.LayoutControlGroup lcgHistorical;
        private DevExpress.XtraLayout.LayoutControlGroup lcgCA;
        private DevExpress.XtraEditors.LabelControl lblUpdateTime;
        private DevExpress.XtraEditors.LabelControl lblHistoricalTime;
        private DevExpress.XtraEditors.LabelControl lblCaTime;
        private DevExpress.XtraEditors.SimpleButton btnRefreshUpdate;

        /// <summary>
        /// Builds the grids inside a root layout group: Quote across the top at 550 x 138, Offer
        /// and Bid side by side at 275 px each, then Historical and Corporate Action. The refresh
        /// button and three labels are added to the user control before the layout control, which
        /// places them above it in z-order, and ResizeItems keeps them over the group headers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Quote));
            this.MyLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.gridCA = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridHistorical = new DevExpress.XtraGrid.GridControl();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridBid = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridOffer = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridQuote = new DevExpress.XtraGrid.GridControl();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgQuote = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgOffer = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgBid = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgHistorical = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgCA = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblUpdateTime = new DevExpress.XtraEditors.LabelControl();
            this.lblHistoricalTime = new DevExpress.XtraEditors.LabelControl();
            this.lblCaTime = new DevExpress.XtraEditors.LabelControl();
            this.btnRefreshUpdate = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.MyLayoutControl)).BeginInit();
            this.MyLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistorical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOffer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridQuote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgQuote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOffer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgBid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgHistorical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // MyLayoutControl
            // 
            this.MyLayoutControl.Controls.Add(this.gridCA);
            this.MyLayoutControl.Controls.Add(this.gridHistorical);
            this.MyLayoutControl.Controls.Add(this.gridBid);
            this.MyLayoutControl.Controls.Add(this.gridOffer);
            this.MyLayoutControl.Controls.Add(this.gridQuote);
            this.MyLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MyLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.MyLayoutControl.Name = "MyLayoutControl";
            this.MyLayoutControl.Root = this.layoutControlGroup1;
            this.MyLayoutControl.Size = new System.Drawing.Size(550, 550);
            this.MyLayoutControl.TabIndex = 0;
            this.MyLayoutControl.Text = "layoutControl1";
            // 
            // gridCA
            // 
            this.gridCA.Location = new System.Drawing.Point(5, 437);
            this.gridCA.MainView = this.gridView3;
            this.gridCA.Name = "gridCA";
            this.gridCA.Size = new System.Drawing.Size(540, 108);
            this.gridCA.TabIndex = 91;
            this.gridCA.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.gridCA;
            this.gridView3.Name = "gridView3";
            // 
            // gridHistorical
            // 
            this.gridHistorical.Location = new System.Drawing.Point(5, 300);
            this.gridHistorical.MainView = this.gridView5;
            this.gridHistorical.Name = "gridHistorical";
            this.gridHistorical.Size = new System.Drawing.Size(540, 108);
            this.gridHistorical.TabIndex = 93;
            this.gridHistorical.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView5});
            // 
            // gridView5
            // 
            this.gridView5.GridControl = this.gridHistorical;
            this.gridView5.Name = "gridView5";
            // 
            // gridBid
            // 
            this.gridBid.Location = new System.Drawing.Point(280, 162);
            this.gridBid.MainView = this.gridView2;
            this.gridBid.Name = "gridBid";
            this.gridBid.Size = new System.Drawing.Size(265, 109);
            this.gridBid.TabIndex = 32;
            this.gridBid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridBid;
            this.gridView2.Name = "gridView2";
            // 
            // gridOffer
            // 
            this.gridOffer.Location = new System.Drawing.Point(5, 162);
            this.gridOffer.MainView = this.gridView1;
            this.gridOffer.Name = "gridOffer";
            this.gridOffer.Size = new System.Drawing.Size(265, 109);
            this.gridOffer.TabIndex = 32;
            this.gridOffer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridOffer;
            this.gridView1.Name = "gridView1";
            // 
            // gridQuote
            // 
            this.gridQuote.Location = new System.Drawing.Point(5, 24);
            this.gridQuote.MainView = this.gridView4;
            this.gridQuote.Name = "gridQuote";
            this.gridQuote.Size = new System.Drawing.Size(540, 109);
            this.gridQuote.TabIndex = 91;
            this.gridQuote.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView4});
            // 
            // gridView4
            // 
            this.gridView4.GridControl = this.gridQuote;
            this.gridView4.Name = "gridView4";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgQuote,
            this.lcgOffer,
            this.lcgBid,
            this.lcgHistorical,
            this.lcgCA});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(550, 550);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcgQuote
            // 
            this.lcgQuote.CustomizationFormText = "Quote";
            this.lcgQuote.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.lcgQuote.Location = new System.Drawing.Point(0, 0);
            this.lcgQuote.Name = "lcgQuote";
            this.lcgQuote.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgQuote.Size = new System.Drawing.Size(550, 138);
            this.lcgQuote.Text = "Quote";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridQuote;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(544, 113);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // lcgOffer
            // 
            this.lcgOffer.CustomizationFormText = "Offer";
            this.lcgOffer.ExpandButtonVisible = true;
            this.lcgOffer.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.lcgOffer.Location = new System.Drawing.Point(0, 138);
            this.lcgOffer.Name = "lcgOffer";
            this.lcgOffer.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgOffer.Size = new System.Drawing.Size(275, 138);
            this.lcgOffer.Text = "Offer";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridOffer;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(269, 113);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // lcgBid
            // 
            this.lcgBid.CustomizationFormText = "Bid";
            this.lcgBid.ExpandButtonVisible = true;
            this.lcgBid.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.lcgBid.Location = new System.Drawing.Point(275, 138);
            this.lcgBid.Name = "lcgBid";
            this.lcgBid.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgBid.Size = new System.Drawing.Size(275, 138);
            this.lcgBid.Text = "Bid";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gridBid;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(269, 113);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // lcgHistorical
            // 
            this.lcgHistorical.CustomizationFormText = "Historical data";
            this.lcgHistorical.ExpandButtonVisible = true;
            this.lcgHistorical.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.lcgHistorical.Location = new System.Drawing.Point(0, 276);
            this.lcgHistorical.Name = "lcgHistorical";
            this.lcgHistorical.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgHistorical.Size = new System.Drawing.Size(550, 137);
            this.lcgHistorical.Text = "Historical data";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gridHistorical;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(544, 112);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // lcgCA
            // 
            this.lcgCA.CustomizationFormText = "Corporate Action";
            this.lcgCA.ExpandButtonVisible = true;
            this.lcgCA.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.lcgCA.Location = new System.Drawing.Point(0, 413);
            this.lcgCA.Name = "lcgCA";
            this.lcgCA.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgCA.Size = new System.Drawing.Size(550, 137);
            this.lcgCA.Text = "Corporate Action";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.gridCA;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(544, 112);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // lblUpdateTime
            // 
            this.lblUpdateTime.Location = new System.Drawing.Point(203, 5);
            this.lblUpdateTime.Name = "lblUpdateTime";
            this.lblUpdateTime.Size = new System.Drawing.Size(67, 13);
            this.lblUpdateTime.TabIndex = 90;
            this.lblUpdateTime.Text = "Last updated:";
            // 
            // lblHistoricalTime
            // 
            this.lblHistoricalTime.Location = new System.Drawing.Point(203, 281);
            this.lblHistoricalTime.Name = "lblHistoricalTime";
            this.lblHistoricalTime.Size = new System.Drawing.Size(67, 13);
            this.lblHistoricalTime.TabIndex = 91;
            this.lblHistoricalTime.Text = "Last updated:";
            // 
            // lblCaTime
            // 
            this.lblCaTime.Location = new System.Drawing.Point(203, 418);
            this.lblCaTime.Name = "lblCaTime";
            this.lblCaTime.Size = new System.Drawing.Size(67, 13);
            this.lblCaTime.TabIndex = 92;
            this.lblCaTime.Text = "Last updated:";
            // 
            // btnRefreshUpdate
            // 
            this.btnRefreshUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshUpdate.Image")));
            this.btnRefreshUpdate.Location = new System.Drawing.Point(523, 3);
            this.btnRefreshUpdate.Name = "btnRefreshUpdate";
            this.btnRefreshUpdate.Size = new System.Drawing.Size(24, 20);
            this.btnRefreshUpdate.TabIndex = 93;
            this.btnRefreshUpdate.ToolTip = "Refresh";
            // 
            // Quote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRefreshUpdate);
            this.Controls.Add(this.lblCaTime);
            this.Controls.Add(this.lblHistoricalTime);
            this.Controls.Add(this.lblUpdateTime);
            this.Controls.Add(this.MyLayoutControl);
            this.Name = "Quote";
            this.Size = new System.Drawing.Size(550, 550);
            this.Load += new System.EventHandler(this.Quote_Load);
            this.Resize += new System.EventHandler(this.Quote_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.MyLayoutControl)).EndInit();
            this.MyLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistorical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOffer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridQuote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgQuote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOffer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgBid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgHistorical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region "Structs"
        #region "Record"
        /// <summary>
        /// One order book level: order count, quantity and price as doubles. The property names are
        /// the grid column names.
        /// </summary>
        public class Record
        {
            /// <summary>
            /// Backing fields are set only in the constructor, so a row cannot change once it is
            /// bound.
            /// </summary>
            private double _Order;
            private double _Quantity;
            private double _Price;
            /// <summary>
            /// Takes values in column order Order, Quantity, Price, matching the numbered order,
            /// qty and price fields that PopulateQuote passes.
            /// </summary>
            public Record(double Order, double Quantity
                    , double Price)
            {
                _Order = Order;
                _Quantity = Quantity;
                _Price = Price;
            }
            /// <summary>
            /// The read-only properties named Order, Quantity and Price become the grid columns
            /// that PopulateQuote formats by those names.
            /// </summary>
            public double Order
            {
                get { return _Order; }
            }
            public double Quantity
            {
                get { return _Quantity; }
            }
            public double Price
            {
                get { return _Price; }
            }
        }
        #endregion

        #region "Record for Corporate Action"
        /// <summary>
        /// Read-only corporate action row; the dates are kept as the strings the server sent,
        /// without parsing.
        /// </summary>
        public class RecordCA
        {
            /// <summary>
            /// Backing fields for the four columns, set only in the constructor.
            /// </summary>
            private string _ExDate;
            private string _RecDate;
            private string _CaType;
            private string _Purpose;
            /// <summary>
            /// The argument order ExDate, RecDate, CaType, Purpose matches the order in which
            /// FetchCorporateAction passes exDate, recDate, caType and purpose.
            /// </summary>
            public RecordCA(string ExDate, string RecDate
                    , string CaType, string Purpose)
            {
                _ExDate = ExDate;
                _RecDate = RecDate;
                _CaType = CaType;
                _Purpose = Purpose;
            }
            /// <summary>
            /// The property names double as the column names PopulateCorporateAction looks up.
            /// </summary>
            public string ExDate
            {
                get { return _ExDate; }
            }
            public string RecDate
            {
                get { return _RecDate; }
            }
            public string CaType
            {
                get { return _CaType; }
            }
            /// <summary>
            /// Purpose is the column that gets the memo editor, so long text wraps there.
            /// </summary>
            public string Purpose
            {
                get { return _Purpose; }
            }
        }
        #endregion

        #region "Tabular"
        /// <summary>
        /// One display row of four label/value pairs, all preformatted strings so the grid shows
        /// them as given.
        /// </summary>
        public class Tabular
        {
            /// <summary>
            /// Eight backing fields, assigned only in the constructor.
            /// </summary>
            private string _Key1, _Key2, _Key3, _Key4, _Value1, _Value2, _Value3, _Value4;

            /// <summary>
            /// Properties are declared key then value for each pair, matching the constructor's
            /// argument order.
            /// </summary>
            public string Key1
            {
                get { return _Key1; }
            }
            public string Value1
            {
                get { return _Value1; }
            }
            public string Key2
            {
                get { return _Key2; }
            }
            public string Value2
            {
                get { return _Value2; }
            }
            public string Key3
            {
                get { return _Key3; }
            }
            public string Value3
            {
                get { return _Value3; }
            }
            public string Key4
            {
                get { return _Key4; }
            }
            public string Value4
            {
                get { return _Value4; }
            }

            /// <summary>
            /// Arguments come in label/value pairs; PopulateQuote passes empty strings for unused
            /// pairs, and null values are stored as given.
            /// </summary>
            public Tabular(string Key1, string Value1
                    , string Key2, string Value2
                    , string Key3, string Value3
                    , string Key4, string Value4)
            {
                _Key1 = Key1;
                _Value1 = Value1;

                _Key2 = Key2;
                _Value2 = Value2;

                _Key3 = Key3;
                _Value3 = Value3;

                _Key4 = Key4;
                _Value4 = Value4;
            }
        }
        #endregion
        #endregion
    }
}
