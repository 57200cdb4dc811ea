/*
 * A filter header with a symbol search, an investor combo, start and end date pickers and a
 * refresh button, arranged in a DevExpress layout control. Each editor's EditValueChanged handler
 * copies its value into the matching property, and each property setter writes back to its editor,
 * so the two stay in step in both directions. On load the symbol and investor editors are bound,
 * and refresh clicks are forwarded to OnRefreshClick subscribers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.BaseUI.Common
{
    public partial class CtoDHeader : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Raised with the button as sender on every refresh button click, including clicks
        /// triggered by DoRefreshClick.
        /// </summary>
        public event EventHandler OnRefreshClick;

        public void DoRefreshClick()
        {
            // Goes through the button's own click path, so subscribers see the same event as for a
            // user click.
            this.cmdRefresh.PerformClick();
        }

        public CtoDHeader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Because a parameterless constructor also exists, a call with no arguments binds to that
        /// one and runs no ShowHideControls. This constructor runs only when at least one argument
        /// is passed.
        /// </summary>
        public CtoDHeader(bool ShowScriptSearch = true, bool ShowInvestorID = true, bool ShowStartDate = true, bool ShowEndDate = true, bool ShowRefresh = true)
            : this()
        {
            ShowHideControls(ShowScriptSearch, ShowInvestorID, ShowStartDate, ShowEndDate, ShowRefresh);
        }

        private void CtoDHeader_Load(object sender, EventArgs e)
        {
            this.MyScriptSearch.BindControl("DisplayName", "UniqueSymbol");
            this.MyInvestorID.BindControl();

            MyInvestorID.ActionObject = this.cmdRefresh;
        }

        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            // With no subscribers a click does nothing.
            if (OnRefreshClick != null)
                OnRefreshClick(sender, e);
        }

        private object _ScriptSearch;
        public object ScriptSearch
        {
            get { return _ScriptSearch; }
            // The field is stored before the editor is written, so the EditValueChanged handler
            // this write triggers reads back the same value.
            set
            {
                _ScriptSearch = value;
                this.MyScriptSearch.EditValue = _ScriptSearch;
            }
        }

        private object _InvestorID;
        public object InvestorID
        {
            get { return _InvestorID; }
            set
            {
                _InvestorID = value;
                this.MyInvestorID.EditValue = _InvestorID;
            }
        }

        private object _StartDate;
        public object StartDate
        {
            get { return _StartDate; }
            set
            {
                _StartDate = value;
                this.MyStartDate.EditValue = _StartDate;
            }
        }

        private object _EndDate;
        public object EndDate
        {
            get { return _EndDate; }
            set
            {
                _EndDate = value;
                this.MyEndDate.EditValue = _EndDate;
            }
        }

        /// <summary>
        /// Keeps ScriptSearch matching what the user picked, so the getter reflects the UI.
        /// </summary>
        private void MyScriptSearch_EditValueChanged(object sender, EventArgs e)
        {
            this.ScriptSearch = this.MyScriptSearch.EditValue;
        }

        private void MyInvestorID_EditValueChanged(object sender, EventArgs e)
        {
            this.InvestorID = this.MyInvestorID.EditValue;
        }

        private void MyStartDate_EditValueChanged(object sender, EventArgs e)
        {
            this.StartDate = this.MyStartDate.EditValue;

        }

        private void MyEndDate_EditValueChanged(object sender, EventArgs e)
        {
            this.EndDate = this.MyEndDate.EditValue;
        }

        /// <summary>
        /// This only hides items, and a true argument leaves that item as it is. So
        /// ShowHideControls(false) followed by ShowHideControls() still leaves the symbol search
        /// hidden.
        /// </summary>
        public void ShowHideControls(bool ShowScriptSearch = true, bool ShowInvestorID = true, bool ShowStartDate = true, bool ShowEndDate = true, bool ShowRefresh = true)
        {
            if (!ShowScriptSearch)
                this.lciMyScriptSearch.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            if (!ShowInvestorID)
                this.lciMyInvestorID.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            if (!ShowStartDate)
                this.lciMyStartDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            if (!ShowEndDate)
                this.lciMyEndDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            if (!ShowRefresh)
                this.lciCmdRefresh.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        }

    }
}
