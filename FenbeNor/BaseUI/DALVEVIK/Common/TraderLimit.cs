/*
 * Shows one trader-limit record, read-only, in a property grid under an exchange picker and a
 * product picker. The constructor keeps the caller's binding list and chooses a layout file. It
 * then selects the first exchange and fills the product picker from the cache for that exchange.
 * On load or on a refresh click, FetchData builds a request for the chosen product, clears the
 * list and passes the request to the OperationCompleted handler. When the handler changes the
 * list, the first item is put into the grid, on the grid's own thread if needed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using FenbeNor.BaseUI.Common;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;
using FenbeNor.Interfaces;
using DevExpress.XtraEditors;
using System.IO;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.BaseUI.DALVEVIK.Properties;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    public partial class TraderLimit : XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// FetchData raises this with the request manager and the tag "TRADER_LIMIT_REQUEST"; if
        /// nothing subscribes, no request is built or sent.
        /// </summary>
        public event OperationCompeled OperationCompleted;
        /// <summary>
        /// Shared list that the request handler fills; this control listens to its ListChanged
        /// event and displays only element 0.
        /// </summary>
        private BindingList<BaseObject> m_DataBind;
        private string m_sRequestType;
        /// <summary>
        /// File name looked up under CFG\Layout in the startup folder; its layout is restored into
        /// the grid only if the file exists.
        /// </summary>
        private string _layoutFile = "Grid_TaderLimit.xml";
        public string RequestType
        {
            get
            {
                return m_sRequestType;
            }
            set
            {
                m_sRequestType = value;
            }
        }
        #region Constructer

        public TraderLimit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The clicked menu item's name becomes the request type passed on with every request.
        /// DataSource is kept only when that name is "MNU_TRADERLIMIT". A null or empty LayoutFile
        /// falls back to the default file name. RequestObject is not read here.
        /// </summary>
        public TraderLimit(BindingList<BaseObject> DataSource, BaseObject RequestObject, DevExpress.XtraBars.ItemClickEventArgs e, string LayoutFile = "")
            : this()
        {
            m_sRequestType = e.Item.Name;

            // bind data to property grid
            if (e.Item.Name == "MNU_TRADERLIMIT")
            {
                this.m_DataBind = DataSource;
            }

            if (string.IsNullOrEmpty(LayoutFile))
            {
                _layoutFile = "Grid_TaderLimit.xml";
            }
            else
            {
                _layoutFile = LayoutFile;
            }

            InitializeControls();
        }

        #endregion

        #region Events

        private void TraderLimit_Load(object sender, EventArgs e)
        {
            FetchData();
        }

        #endregion

        #region  My Methods

        /// <summary>
        /// The exchange has to be selected before the products are looked up, because the product
        /// cache is keyed by the exchange combo's displayed text.
        /// </summary>
        private void InitializeControls()
        {
            try
            {
                // Empties the grid so nothing shows until the first reply arrives.
                this.SetDataObject(null);

                cmbExchange.BindControl();
                // Takes the value member of row 0, so the first exchange in the bound list becomes
                // the selection.
                cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0); //not binding display but apivalue

                BindingList<FenbenorEnum> result;
                BindingList<FenbenorEnum> block = new BindingList<FenbenorEnum>();
                // An exchange without a cache entry gets an empty product list instead of an
                // exception.
                if (CacheManager.CacheManager.QueryBookProducts.ContainsKey(cmbExchange.Text))
                {
                    result = CacheManager.CacheManager.QueryBookProducts[cmbExchange.Text];
                }
                else
                {
                    result = new BindingList<FenbenorEnum>();
                }
                // Copies every product except the "ALL" entry, so a request always names one
                // concrete product.
                foreach (FenbenorEnum item in result)
                {
                    if (!item.DisplayString.Equals("ALL"))
                    {
                        block.Add(item);
                    }
                }
                cmbProduct.BindControl(block);
                // Selects the first product that is left after "ALL" is filtered out.
                cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);

                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + _layoutFile))
                {
                    this.pGrdTaderLimit.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + _layoutFile);
                }

                this.pGrdTaderLimit.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
                this.pGrdTaderLimit.OptionsBehavior.Editable = false;
                // Removing the handler before adding it keeps a single subscription if this method
                // runs more than once.
                this.m_DataBind.ListChanged -= new ListChangedEventHandler(m_DataBind_ListChanged);
                this.m_DataBind.ListChanged += new ListChangedEventHandler(m_DataBind_ListChanged);
            }
            catch (Exception ex)
            {
                // Any failure is only logged; the control keeps whatever setup finished before it.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on every list change, including the Clear in FetchData. When the list is empty, the
        /// grid keeps its previous object. The first item goes through an "as" cast, so an item of
        /// another type puts null into the grid.
        /// </summary>
        private void m_DataBind_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (m_DataBind.Count > 0)
            {
                BaseObject baseObject = m_DataBind[0];
                if (baseObject != null)
                {
                    FenbeNor.ObjectFactory.Transactional.TraderLimit traderLimit = baseObject as FenbeNor.ObjectFactory.Transactional.TraderLimit;
                    SetDataObject(traderLimit);
                }
            }
        }

        /// <summary>
        /// The list can be changed off the UI thread, so the update is marshalled through Invoke
        /// when required; BestFit then sizes the columns to the new values.
        /// </summary>
        private void SetDataObject(object Data)
        {
            MethodInvoker method = null;
            try
            {
                if (pGrdTaderLimit.InvokeRequired)
                {
                    pGrdTaderLimit.Invoke(method = delegate
                    {
                        this.pGrdTaderLimit.SelectedObject = Data;
                        this.pGrdTaderLimit.BestFit();
                    });
                }
                else
                {
                    this.pGrdTaderLimit.SelectedObject = Data;
                    this.pGrdTaderLimit.BestFit();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on Load and on each refresh click. The shared list is cleared before it is handed
        /// to the handler, so the reply is not mixed with the old record. The grid still shows the
        /// old object until the list is filled again.
        /// </summary>
        private void FetchData()
        {
            try
            {
                if (OperationCompleted != null)
                {
                    FenbeNor.ObjectFactory.Transactional.TraderLimit traderLimit = new FenbeNor.ObjectFactory.Transactional.TraderLimit();
                    // Topic string that identifies this request type to the API.
                    traderLimit.APITopic = "TRDLIMRQ";
            
                    traderLimit.Product = cmbProduct.SelectedItem.APIValue;
                    m_DataBind.Clear();
                    UIManagerTransactions uiManager = new UIManagerTransactions();
                    uiManager.RequestObject = traderLimit;
                    uiManager.DataBinding = this.m_DataBind;
                    uiManager.RequestType = this.m_sRequestType;
                    // A new id is made for each call, so two refresh clicks send two separate
                    // requests.
                    uiManager.UniqueRequestID = UtilitiesBase.GetUniqueNumber();

                    this.OperationCompleted(uiManager, "TRADER_LIMIT_REQUEST"); 
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region IPersistentWidget 成员
        public void RestoreIDefaultGridLayout()
        {
        }
        public void SaveIGridLayout()
        {
        }

        public bool ShowGridLayoutContextMenu
        {
            get
            {
                // Returning false keeps the grid's layout context menu hidden.
                return false;
            }
        }

        #endregion

        #region IWidget 成员
        public string WidgetClassName
        {
            get
            {
                // Same name the constructor checks before it keeps the data source.
                return "MNU_TRADERLIMIT";
            }
        }

        public string WidgetClassUSymbol
        {
            get
            {
                return string.Empty;
            }
        }
        public void ResetData()
        {

        }
        #endregion

        #region IPersistentWidget 成员


        public void InitializeControl()
        {
        }

        public void LoadInternalLayout(string FileName)
        {

        }

        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {

        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        private string _uiMode;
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

        private string _syncLink;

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
        #region Events

        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            this.FetchData();
        }
        #endregion
    }

}
