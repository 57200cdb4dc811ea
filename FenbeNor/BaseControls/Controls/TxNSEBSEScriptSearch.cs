/*
 * Provides a searchable symbol picker over equity instruments, showing rows grouped by exchange in
 * a grid popup and resolving the chosen symbol to its instrument master record. BindControl fills
 * the data source either from a static list built once from the enabled NSE and BSE equity
 * products, or from the given products. OnLoaded builds the default view with a symbol column and
 * an exchange grouping column and applies shared settings through SetView. SetValue pushes search
 * text into the find filter, and GetSelectedRow maps the UniqueSymbol value through the instrument
 * master cache.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using FenbeNor.UIFocusHelper;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.StockMasters;
using Dapfor.Net.Data;

namespace FenbeNor.BaseControls.Controls
{
   public class TxNSEBSEScriptSearch : SearchLookUpEdit
    {
        // One instance of this collection is going to be passed between all TxNSEBSEScriptSearch editors bound without a product list
        // The purpose is to enhance performance
        static private ThreadSafeBindingList<StockInfo> m_DataBinding = new ThreadSafeBindingList<StockInfo>();
        /// <summary>
        /// Popup grid view; null until OnLoaded runs, and replaced by any view passed to SetView.
        /// </summary>
        GridView m_View;
        private GridColumn colName;
        private GridColumn colExchange;
        private System.ComponentModel.IContainer components;
        private bool m_EnableAutoFocus = true;

        public TxNSEBSEScriptSearch()
        {
            
        }

        public void BindControl()
        {
            const string DISPLAYMEMBER = "DisplayName";
            const string VALUEMEMBER = "UniqueSymbol";
            string Exc_Prod = string.Empty;
            // The shared list is built only while it is empty, so the first editor pays for the
            // cache queries and later ones reuse its rows. If both products are disabled it stays
            // empty, and the checks run again on the next call.
            if (m_DataBinding.Count <= 0)
            {
                if (FenbeNor.CacheManager.CacheManager.IsProductEnabled("NSE", "5"))
                {
                    Exc_Prod = "NSE_EQUITY";
                    // The NSE result replaces the shared list itself, and BSE rows are appended to
                    // it below; for example, 3 NSE rows and 2 BSE rows give a shared list of 5
                    // rows.
                    m_DataBinding = FenbeNor.CacheManager.CacheManager.GetStockBindingItems(Exc_Prod, "A", "NR");
                }
                ThreadSafeBindingList<StockInfo> bseBindingList = null;
                if (FenbeNor.CacheManager.CacheManager.IsProductEnabled("BSE", "5"))
                {
                    Exc_Prod = "BSE_EQUITY";
                    bseBindingList = FenbeNor.CacheManager.CacheManager.GetStockBindingItems(Exc_Prod, "A", "NR");
                }
                // Covers a null NSE result so the BSE rows still have a list to go into.
                if (m_DataBinding == null)
                {
                    m_DataBinding = new ThreadSafeBindingList<StockInfo>();
                }
                if (bseBindingList != null)
                {
                    foreach (StockInfo sinfo in bseBindingList)
                    {
                        m_DataBinding.Add(sinfo);
                    }
                }
            }

            // The popup shows DisplayName while EditValue holds UniqueSymbol, which GetSelectedRow
            // uses as the instrument master key.
            base.Properties.DataSource = m_DataBinding;
            base.Properties.DisplayMember = DISPLAYMEMBER;
            base.Properties.ValueMember = VALUEMEMBER;
        }

        //Overlaoded BindControl method, array passed as parameter gives list of respective products to bind the control
        public void BindControl(string[] Exch_Prod)
        {
            const string DISPLAYMEMBER = "DisplayName";
            const string VALUEMEMBER = "UniqueSymbol";
            string Ex_Prod = string.Empty;
            // Unlike the parameterless overload, the rows of the products passed here go into a
            // list of this editor's own, so editors bound to other products keep their rows.
            ThreadSafeBindingList<StockInfo> dataBinding = new ThreadSafeBindingList<StockInfo>();
            // Rows are appended in the array's order of products; an empty array binds an empty
            // list.
            foreach (string st in Exch_Prod)
            {
                Ex_Prod = st;
                ThreadSafeBindingList<StockInfo> bd = null;
                bd = FenbeNor.CacheManager.CacheManager.GetStockBindingItems(Ex_Prod, "A", "NR");
                
                // A null result for any product throws here and stops the loop.
                foreach (StockInfo sinfo in bd)
                {
                    dataBinding.Add(sinfo);
                }
            }
           
            base.Properties.DataSource = dataBinding;
            base.Properties.DisplayMember = DISPLAYMEMBER;
            base.Properties.ValueMember = VALUEMEMBER;
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
            // A find delay of 1 makes the search filter react almost at once as the user types.
            base.Properties.View.OptionsFind.FindDelay = 1;
            // A new view is created on every load, so a view passed to SetView earlier is replaced
            // here. It must exist before InitDefaultView adds columns to it.
            m_View = new GridView();
            base.Properties.NullText = string.Empty;
            // Popup width follows the editor width; OnResize keeps it in step.
            base.Properties.PopupFormSize = new System.Drawing.Size(Width, 0);
            base.Properties.ShowClearButton = false;
            // Contains filtering matches the typed text anywhere in the searched text, not only at
            // its start.
            base.Properties.PopupFilterMode = PopupFilterMode.Contains;
            InitDefaultView();
            SetView(m_View);
        }

        void InitDefaultView()
        {
            colName = new GridColumn();
            colExchange = new GridColumn();
            m_View.Columns.AddRange(new GridColumn[] { colName, colExchange });
            colName.FieldName = "DisplayName";
            colName.Name = "colName";
            colName.OptionsColumn.AllowGroup = DefaultBoolean.False;
            colName.OptionsColumn.ShowInExpressionEditor = false;
            colName.Visible = true;
            colName.VisibleIndex = 0;
            colName.Caption = "Symbol";

            colExchange.FieldName = "ExDestination";
            colExchange.Name = "colExchange";
            colExchange.OptionsColumn.AllowEdit = false;
            colExchange.OptionsColumn.ShowInExpressionEditor = false;
            colExchange.OptionsFilter.AllowAutoFilter = false;
            colExchange.OptionsFilter.AllowFilter = false;
            colExchange.Visible = true;
            colExchange.VisibleIndex = 1;
            // GroupIndex 0 makes Exchange the grouping column, so rows appear under one group per
            // exchange.
            colExchange.GroupIndex = 0;
            colExchange.Caption = "Exchange";
        }

        /// <summary>
        /// Allow developer to handle columns of view
        /// </summary>
        /// <param name="View"></param>
        public void SetView(GridView View)
        {
            m_View = View;
            base.Properties.View = m_View;
            m_View.FixedLineWidth = 1;
            m_View.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            // One grouped column matches the single Exchange grouping set up in InitDefaultView,
            // and AutoExpandAllGroups keeps every exchange group open.
            m_View.GroupCount = 1;
            m_View.OptionsBehavior.AllowFixedGroups = DefaultBoolean.True;
            m_View.OptionsBehavior.AutoExpandAllGroups = true;
            m_View.OptionsBehavior.Editable = false;
            m_View.OptionsCustomization.AllowColumnMoving = false;
            m_View.OptionsMenu.EnableColumnMenu = true;
            m_View.OptionsSelection.EnableAppearanceFocusedCell = false;
            m_View.OptionsView.ShowGroupPanel = false;
            m_View.OptionsView.ShowIndicator = false;

        }
        protected override void OnResize(EventArgs e)
        {
            // Set before the base resize so the popup width matches the new editor width.
            base.Properties.PopupFormSize = new System.Drawing.Size(Width, 0);
            base.OnResize(e);
        }

        public void SetValue(string data)
        {
            try
            {
                // Before OnLoaded, m_View is null, so this call throws and is ignored; errors from
                // the filter are swallowed the same way.
                m_View.ApplyFindFilter(data);
            }
            catch { }
        }

        /// <summary>
        /// Return Selected stock details from script search
        /// </summary>
        /// <returns>InstrumentMaster</returns>
        public InstrumentMaster GetSelectedRow()
        {
            InstrumentMaster ObjParam=null;
            try
            {
                // A null EditValue throws here and the method returns null; an empty key or one
                // not found in the instrument master cache also yields null.
                string sstrKey = this.EditValue.ToString();
                if (sstrKey != null && !string.IsNullOrEmpty(sstrKey))
                {
                    if (FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(sstrKey))
                    {
                        ObjParam = FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[sstrKey];
                    }
                }
            }
            catch { }
            return ObjParam;
        }
        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // The base editor handles the key first, then Enter moves focus to the next
                // control when auto focus is on; errors are swallowed.
                base.OnKeyDown(e);
                if ((e.KeyCode == Keys.Enter) && m_EnableAutoFocus)
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
