/*
 * Shows the detail rows of one mutual fund holding in the top grid and the holding record itself
 * in the vertical grid below it. Data comes in two ways. A caller's binding list raises
 * ListChanged, which makes PopulateGrids read its first item. The header's refresh button builds a
 * UIManagerTransactions request bound to m_DataBind and passes it to OperationCompleted
 * subscribers, and changes to that list make PopulateData read the cached query holding. Both
 * change handlers run their work on the UI thread through Invoke and log exceptions rather than
 * rethrowing them.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Dapfor.Net.Ui;


using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Investments.Transactional;
using FenbeNor.CacheManager;

namespace FenbeNor.InvestmentBaseUI.MF
{
    public partial class HoldingDetail : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Caller-supplied holding list; the constructor replaces it, with null when null is
        /// passed.
        /// </summary>
        private BindingList<BaseObject> _bindingSource = new BindingList<BaseObject>();
        /// <summary>
        /// Kept for the life of the control and cleared on each refresh, so the request and the
        /// grid always share this one instance.
        /// </summary>
        private BindingList<BaseObject> m_DataBind = new BindingList<BaseObject>();
        public HoldingDetail(BindingList<BaseObject> lBindingList, BaseObject lReqObject)
        {
            InitializeComponent();
            InitControl();
            // When the list is null, no handler is attached, so PopulateGrids is never reached by
            // this route.
            _bindingSource = lBindingList;
            if (lBindingList != null)
            {
                // Removing before adding leaves exactly one subscription of this handler on the
                // list.
                _bindingSource.ListChanged -= new ListChangedEventHandler(lBindingList_ListChanged);
                _bindingSource.ListChanged += new ListChangedEventHandler(lBindingList_ListChanged);
            }

            // Set after InitControl, so any header layout restored there runs before the request
            // type is assigned.
            mfTransactionBookHeader1.RequestObjectType = BookType.HoldingsDetailQuery;
        }

        public FenbeNor.BaseControls.Controls.TxLayoutControl Layoutcontrol
        {
            get
            {
                return this.txLayoutControl1;
            }
            set
            {
                txLayoutControl1 = value;
            }
        }

        /// <summary>
        /// Loads the header's own layout from the XML file, then brackets an empty update on the
        /// outer layout control before switching the header into the MNU_MFHOLDING book mode, the
        /// same request type the refresh uses.
        /// </summary>
        public void RestoreOrderBookHeader(string FileName)
        {

            mfTransactionBookHeader1.LayoutControl.RestoreLayoutFromXml(FileName);
            txLayoutControl1.BeginUpdate();
            txLayoutControl1.EndUpdate();
            mfTransactionBookHeader1.ProcessBookMode("MNU_MFHOLDING");

        }

        #region Events
        /// <summary>
        /// Process Completed Event
        /// </summary>
        public event OperationCompeled OperationCompleted = null;
        /// <summary>
        /// Process Completed Event
        /// </summary>
        public event ProgressChangedEventHandler ProcessCompleted = null;

        #endregion

        #region Methods

        /// <summary>
        /// Init Transaction Control
        /// </summary>
        private void InitControl()
        {
            string FilePath = null;

            // Both layout files are optional; when one is missing, the grid keeps its designer
            // settings.
            FilePath = CacheManager.CacheManager.GetLayoutFileName("RestoreHoldingDetail.xml");
            if (File.Exists(FilePath))
            {
                GrdMFDetail.RestoreLayout(FilePath, null);
            }
            FilePath = CacheManager.CacheManager.GetLayoutFileName("MFHoldingDetailVGridView.xml");
            if (File.Exists(FilePath))
            {
                txXtraVGrid1.RestoreLayoutFromXml(FilePath);
            }

            string gridstyleID = null;

            gridstyleID = "MFHoldingsDetail";

            GrdMFDetail.ShowZeroValue = true;
            // Overrides the designer value of ShowNegative, which is true.
            GrdMFDetail.ShowNegative = false;
            GrdMFDetail.Selection.MultipleEnabled = false;

            // Grid settings are applied before the bands are built, because ApplyHoldingDetailBand
            // looks up columns by name in Headers[0].
            CacheManager.CacheManager.ApplyGridSettings(GrdMFDetail, gridstyleID, true);

            GrdMFDetail.Headers[0].StretchMode = Dapfor.Net.Ui.ColumnStretchMode.Columns;

            ApplyHoldingDetailBand();

            // This path is built from the application startup folder, not from the cache manager's
            // layout file lookup.
            if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\CFG\\Layout\\MFHoldingDetailQueryLay.xml"))
            {
                this.RestoreOrderBookHeader(System.Windows.Forms.Application.StartupPath + "\\CFG\\Layout\\MFHoldingDetailQueryLay.xml");
            }

            // Remove-then-add keeps a single refresh subscription.
            mfTransactionBookHeader1.OnRefreshClicked -= new FenbeNor.ObjectFactory.ButtonClick(mfTransactionBookHeader1_OnRefreshClicked);
            mfTransactionBookHeader1.OnRefreshClicked += new FenbeNor.ObjectFactory.ButtonClick(mfTransactionBookHeader1_OnRefreshClicked);
        }

        /// <summary>
        /// Fetches nothing itself: it prepares a request and raises OperationCompleted with the
        /// manager as sender and a caption, and a subscriber is expected to run it. With no
        /// subscriber, the only effect is the cleared grid.
        /// </summary>
        private void mfTransactionBookHeader1_OnRefreshClicked(object sender, EventArgs e)
        {
            UIManagerTransactions lUIManager = null;

            lUIManager = new UIManagerTransactions();
            lUIManager.RequestObject = mfTransactionBookHeader1.RequestObject;
            // On the second and later clicks the ListChanged handler from an earlier click is
            // still attached, so this Clear already runs PopulateData.
            m_DataBind.Clear(); lUIManager.DataBinding = m_DataBind;
            // Temporary binding; PopulateData replaces it with the cached holding's detail list
            // once the list changes.
            GrdMFDetail.DataSource = m_DataBind;
            m_DataBind.ListChanged -= new ListChangedEventHandler(m_DataBind_ListChanged);
            m_DataBind.ListChanged += new ListChangedEventHandler(m_DataBind_ListChanged);
            lUIManager.RequestType = "MNU_MFHOLDING";
            // A fresh number is taken for each request, so every click issues a distinct request.
            lUIManager.UniqueRequestID = FenbeNor.Utilities.UtilitiesBase.GetUniqueNumber();
            if (OperationCompleted != null)
            {
                OperationCompleted(lUIManager, "MF Holding Detail Query");
            }       
        }

        private void m_DataBind_ListChanged(object sender, ListChangedEventArgs e)
        {

            try
            {
                // List changes can come from a worker thread, so the grid update is marshalled
                // onto the control's thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new System.Windows.Forms.MethodInvoker(
                            delegate
                            {
                                this.PopulateData();
                            }));
                }
                else
                {
                    this.PopulateData();
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Populate data into Grids
        /// </summary>
        private void PopulateData()
        {
            try
            {
                // Reads the holding from CacheManager.QueryHoldings, not from m_DataBind; if the
                // cache or the selected book item is null, the exception is logged and the grids
                // stay as they were.
                Holding lHolding = CacheManager.CacheManager.QueryHoldings;
                GrdMFDetail.DataSource = CacheManager.CacheManager.QueryHoldings.HoldingDetailInfoList;

                BindingList<Holding> newList = new BindingList<Holding>();
                // Writes the selected account number onto the shared cached holding object itself.
                lHolding.AccountNo = CacheManager.CacheManager.HoldingBookSelectedItem.AccountNo;
                newList.Add(lHolding);
                // The vertical grid is bound to a list, so the single holding is wrapped in a
                // one-item list.
                txXtraVGrid1.DataSource = newList;
                
            }
            catch (Exception Ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Groups the detail columns under four merged bands 30 high: a blank caption over Date,
        /// NewSchemeValue and NAV, then Subscription, Redemption and Dividend. A missing column
        /// name throws here and is logged, which leaves the bands partly built.
        /// </summary>
        public void ApplyHoldingDetailBand()
        {
            try
            {
                Dapfor.Net.Ui.Header lDetailHeader = GrdMFDetail.Headers[0];

                lDetailHeader.ColumnPanelHeight = 50;
                GrdMFDetail.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ExtraButton;

                Dapfor.Net.Ui.MergedColumn mDetails = lDetailHeader.MergedColums.CreateNew(" ");
                mDetails.Height = 30;
                mDetails.Add(lDetailHeader["Date"]);
                mDetails.Add(lDetailHeader["NewSchemeValue"]);
                mDetails.Add(lDetailHeader["NAV"]);

                mDetails = lDetailHeader.MergedColums.CreateNew("Subscription");
                mDetails.Height = 30;
                mDetails.Add(lDetailHeader["SubsMFUnits"]);
                mDetails.Add(lDetailHeader["SubsAmount"]);

                mDetails = lDetailHeader.MergedColums.CreateNew("Redemption");
                mDetails.Height = 30;
                mDetails.Add(lDetailHeader["RedeemMFUnits"]);
                mDetails.Add(lDetailHeader["RedeemAmount"]);

                mDetails = lDetailHeader.MergedColums.CreateNew("Dividend");
                mDetails.Height = 30;
                mDetails.Add(lDetailHeader["DiviAmount"]);


                // Cleared after the bands are added, so these programmatic edits do not stay
                // flagged in the LayoutChanged property.
                this.GrdMFDetail.LayoutChanged = false;

            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Bind event when holding list changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lBindingList_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new System.Windows.Forms.MethodInvoker(
                            delegate
                            {
                                this.PopulateGrids();
                            }));
                }
                else
                {
                    this.PopulateGrids();
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Populate data into Grids
        /// </summary>
        private void PopulateGrids()
        {
            try
            {
                // An empty list changes nothing. Only the first item is used, and if it is not a
                // Holding the cast gives null, so the exception that follows is logged.
                if (this._bindingSource.Count > 0)
                {
                    Holding lHolding = _bindingSource[0] as Holding;
                    GrdMFDetail.DataSource = lHolding.HoldingDetailInfoList;

                    BindingList<Holding> newList = new BindingList<Holding>();
                    lHolding.AccountNo = CacheManager.CacheManager.HoldingBookSelectedItem.AccountNo;
                    newList.Add(lHolding);
                    txXtraVGrid1.DataSource = newList;
                }
            }
            catch (Exception Ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        #endregion

    }
}
