/*
 * Provides a searchable lookup over the cache manager's option-chain instrument list, shown in a
 * grid popup grouped by exchange. BindControl attaches the ThreadSafeBindingList and sets the
 * display and value members, which default to DisplayName and UniqueSymbol. When the editor loads,
 * OnLoaded builds a new GridView with Symbol and Exchange columns and installs it through SetView,
 * which also sets grouping and read-only behaviour. SetValue applies a find filter to that view,
 * and GetSelectedRow resolves EditValue to an InstrumentMaster through the cache's
 * GetInstrumentMaster dictionary. Return moves focus to the next control while EnableAutoFocus is
 * true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dapfor.Net.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.StockMasters;

namespace FenbeNor.BaseControls.Controls
{
    public class TxOptionChainScriptSearch : SearchLookUpEdit
    {
        private System.ComponentModel.IContainer components;

        #region .Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// Null until OnLoaded runs and replaced whenever SetView is called; SetValue filters
        /// whichever view is held here at the time.
        /// </summary>
        GridView m_View = null;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colExchange;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        private bool m_EnableAutoFocus = true;
        public TxOptionChainScriptSearch()
        { }
        private ThreadSafeBindingList<StockInfo> m_DataBinding = null;
        public void BindControl(string DisplayMember = "DisplayName", string ValueMember = "UniqueSymbol")
        {
            m_DataBinding = FenbeNor.CacheManager.CacheManager.GetInstrumentMasterDataBindingListOptionChain();
            this.Properties.DataSource = m_DataBinding;
            this.Properties.DisplayMember = DisplayMember;
            this.Properties.ValueMember = ValueMember;
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
            // FindDelay, in milliseconds, is set on the view assigned at this point, which is
            // before SetView installs m_View.
            this.Properties.View.OptionsFind.FindDelay = 1;
            m_View = new GridView();
            this.Properties.NullText = string.Empty;
            // Popup width follows the editor's width with a height of 0; OnResize repeats this so
            // the width keeps matching after a resize.
            this.Properties.PopupFormSize = new Size(this.Width, 0);
            this.Properties.ShowClearButton = false;
            this.Properties.PopupFilterMode = PopupFilterMode.Contains;
            // InitDefaultView must run before SetView, because it adds the columns to m_View that
            // SetView's GroupCount of 1 then groups by.
            this.InitDefaultView();
            SetView(m_View);
        }

        private void InitDefaultView()
        {
            //========== Define Column ==========//          
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExchange = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colName, colExchange});

            this.colName.FieldName = "DisplayName";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colName.OptionsColumn.ShowInExpressionEditor = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Caption = "Symbol";

            this.colExchange.FieldName = "ExDestination";
            this.colExchange.Name = "colExchange";
            this.colExchange.OptionsColumn.AllowEdit = false;
            this.colExchange.OptionsColumn.ShowInExpressionEditor = false;
            this.colExchange.OptionsFilter.AllowAutoFilter = false;
            this.colExchange.OptionsFilter.AllowFilter = false;
            this.colExchange.Visible = true;
            this.colExchange.VisibleIndex = 1;
            // GroupIndex 0 makes Exchange the grouping column, so rows appear under one group per
            // ExDestination value, and SetView's AutoExpandAllGroups expands those groups.
            this.colExchange.GroupIndex = 0;
            this.colExchange.Caption = "Exchange";            
            
        }
        /// <summary>
        /// Public so callers can supply another view; because it overwrites m_View, later SetValue
        /// calls filter the view that was set last.
        /// </summary>
        public void SetView(GridView View)
        {
            m_View = View;
            this.Properties.View = m_View;
            m_View.FixedLineWidth = 1;
            m_View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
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
            this.Properties.PopupFormSize = new Size(this.Width, 0);
            base.OnResize(e);
        }
        public void SetValue(string data)
        {
            try
            {
                // Searches the popup grid for the given text; any exception, including one raised
                // while m_View is still null, is discarded.
                m_View.ApplyFindFilter(data);
            }
            catch { }
        }
        public InstrumentMaster GetSelectedRow()
        {
            InstrumentMaster row = null;
            try
            {
                // A null EditValue throws here and the catch returns null; otherwise the key must
                // be non-empty and present in the cache's instrument dictionary, or the method
                // returns null.
                string key = this.EditValue.ToString();
                if (key != null && !string.IsNullOrEmpty(key) && FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(key))
                {
                    row = CacheManager.CacheManager.GetInstrumentMaster[key];
                }
            }
            catch { }
            return row;
        }
        public bool EnableAutoFocus
        {
            get
            {
                return m_EnableAutoFocus;
            }
            set
            {
                m_EnableAutoFocus = value;
            }
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                // The editor handles the key first, and focus moves on only for Return while
                // auto-focus is enabled; exceptions are discarded.
                if (e.KeyCode == Keys.Return && m_EnableAutoFocus) { TxProcessControlAutoFocus.ProcessSelectNextControl(this); }
            }
            catch
            {
                ;
            }
        }
    }
}
