/*
 * A DevExpress user control for one cash request: either a withdrawal, or a transfer from the
 * statement header's margin group to another group. The constructor stores the menu item name as
 * the request type, sets up the controls and subscribes to the header's refresh events. A header
 * refresh clears the display and raises ProcessCompleted with a query request. When the caller's
 * bound list changes, its first item is shown in the property grid. Submit checks the amount, asks
 * for confirmation, builds a Transfers object from the header, the radio buttons and the target
 * combo, and raises OperationCompleted. WithDrawMode is set by the radio handlers and read at
 * submit time.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Accounting;
using FenbeNor.ObjectFactory.Transfers;
using FenbeNor.Utilities;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FenbeNor.BaseUI.Common
{
    public partial class CashWithdrawal : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// ProcessCompleted carries the header's refresh query, and OperationCompleted carries the
        /// submitted transfer request, each wrapped in a UIManagerTransactions.
        /// </summary>
        public event ProgressChangedEventHandler ProcessCompleted;
        public event OperationCompeled OperationCompleted;
        public event ButtonClick OnButtonClick;
        public event ItemClickEventHandler CashLinkClicked;
        public event ButtonClick HedderRefreshClicked;

        /// <summary>
        /// The list comes from the caller. Its ListChanged event drives the property grid, and the
        /// same list is passed as DataBinding in every refresh request.
        /// </summary>
        BindingList<BaseObject> m_DataBind;
        BaseObject m_RequestObj;
        String m_sRequestType;

        public String RequestType
        {
            get { return m_sRequestType; }
            set { m_sRequestType = value; }
        }

        public void SetHeaderValues(Object InvestorValue, Object GroupValue)
        {
            this.StatementHeader.SetHeaderValues(InvestorValue, GroupValue);
        }

        /// <summary>
        /// Holds "W" or "G", set by the radio handlers and copied into TransactionType on submit.
        /// It stays empty until a radio button's CheckedChanged handler runs.
        /// </summary>
        String WithDrawMode = String.Empty;
        public CashWithdrawal()
        {
            InitializeComponent();
        }
        public CashWithdrawal(BindingList<BaseObject> DataSource, BaseObject RequestObject, ItemClickEventArgs e)
        {
            try
            {
                // The menu item name is kept before anything else. It identifies the request in
                // every UIManagerTransactions and is returned as WidgetClassName.
                m_sRequestType = e.Item.Name;
                InitializeComponent();
                InitItems();
                // Removing the handler before adding it keeps it from being subscribed twice.
                StatementHeader.OnRefreshClicked -= new ButtonClick(StatementHeader_OnRefreshClicked);
                StatementHeader.OnRefreshClicked += new ButtonClick(StatementHeader_OnRefreshClicked);
                StatementHeader.RefreshButtonClicked += new ButtonClick(StatementHeader_RefreshButtonClicked);
                // Only for this menu name are the data source and request object stored, the
                // header switched to the cash statement book type and the remarks item hidden.
                if (e.Item.Name == "MNU_CASHWITHDRAWAL")
                {
                    m_RequestObj = RequestObject;
                    m_DataBind = DataSource;
                    prpCashTransfer.SelectedObject = null;
                    this.StatementHeader.RequestObjectType = BookType.CashStement;
                    layContRemarks.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                           
                // After this, every change to the bound list refreshes the grid through
                // m_DataBind_ListChanged.
                m_DataBind.ListChanged += new ListChangedEventHandler(m_DataBind_ListChanged);


                // The grouped two-decimal mask is applied only when the investor cache is enabled.
                if (CacheManager.CacheManager.IsInvestorCacheEnabled)
                {
                    txtAmount.SetMask("###,###,#0.00");
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        public void PreSetInvestorID(object InvestorID)
        {
            // A null investor ID leaves the header's investor editor unchanged.
            if (InvestorID != null)
            {
                this.StatementHeader.GetInvestorObject.EditValue = InvestorID;
            }
        }
        public bool InvokeAutoRefresh()
        {
           return this.StatementHeader.AutoRefresh();
        }
        void StatementHeader_RefreshButtonClicked(object sender, EventArgs e)
        {
            // A refresh with no investor selected has nothing to show, so the grid and inputs are
            // cleared.
            if (this.StatementHeader.GetInvestorObject.EditValue == null)
            {
                SetDataObject(null);
            }
        }

        public TxLayoutControl Layoutcontrol
        {
            get { return txLayoutControl1; }
            set { txLayoutControl1 = value; }
        }

        /// <summary>
        /// The group value is saved and blanked, the handler is subscribed, and then the value is
        /// put back. This way the reassignment can raise GroupNameEditValueChanged and fill the
        /// target-group combo. If the group was null, null is written back.
        /// </summary>
        private void CashWithdrawal_Load(object sender, EventArgs e)
        {
            String sGroupValue = null;
            if (this.StatementHeader.GetGroupObject.EditValue != null)
            {
                sGroupValue = this.StatementHeader.GetGroupObject.EditValue.ToString();
                this.StatementHeader.GetGroupObject.EditValue = string.Empty;
            }
            this.StatementHeader.GroupNameEditValueChanged -= new ButtonClick(StatementHeader_EditValueChanged);
            this.StatementHeader.GroupNameEditValueChanged += new ButtonClick(StatementHeader_EditValueChanged);
            this.StatementHeader.GetGroupObject.EditValue = sGroupValue;
        }

        /// <summary>
        /// Fills the target combo with every group in the header's list except the selected one,
        /// compared case-insensitively. For example, with the list {"A","B","C"} and the value "b",
        /// the combo gets {"A","C"} and selects "A". If nothing is left, the combo gets an empty
        /// list and its current value is not changed. The sender must be a LookUpEdit whose
        /// DataSource is a BindingList&lt;string&gt;.
        /// </summary>
        void StatementHeader_EditValueChanged(object sender, EventArgs e)
        {
            LookUpEdit _sLook = sender as LookUpEdit;
            BindingList<string> _bList = new BindingList<string>();
            BindingList<string> _TempList = new BindingList<string>();
            _TempList = _sLook.Properties.DataSource as BindingList<string>;
            for (int _iIndex = 0; _iIndex < _TempList.Count; _iIndex++)
            {
                if (_TempList[_iIndex].ToString().ToLower() != _sLook.EditValue.ToString().ToLower())
                {
                    _bList.Add(_TempList[_iIndex]);
                }
            }
            cmbGroupName.Properties.DataSource = _bList;
            if (_bList.Count > 0)
            {                
                cmbGroupName.EditValue = _bList[0]; 
            }
            _TempList = null;
            _bList = null;
        }

        public void StatementHeaderSettings(String FileName)
        {
            this.StatementHeader.LayoutControl.RestoreLayoutFromXml(FileName);
        }

        public void HideGroupTransfer()
        {
            lciGroupTransfer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }


        void InitItems()
        {
            // Checking the withdrawal option first fires its handler, so the mode starts as "W"
            // with the target group hidden.
            rbtnWithdrawal.Checked = true;
            GridSettingsMaster _MasterLayOut = new GridSettingsMaster();
            try
            {
                StatementHeader.ShowMarginButton(false);
                // Without the English resources file the method returns here. The grid layout,
                // combo binding and Submit handler are then never set up.
                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Language\\English.Resources") == false)
                {
                    return;
                }
                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\\\Grid_CashWithdrawal.xml"))
                {
                    this.prpCashTransfer.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\\\Grid_CashWithdrawal.xml");
                    prpCashTransfer.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
                    prpCashTransfer.OptionsBehavior.Editable = false;
                }
                cmbGroupName.BindControl();
                // Removing the Submit handler before adding it keeps one click from submitting
                // twice.
                cmdSubmit.Click -= new System.EventHandler(this.cmdSubmit_Click);
                cmdSubmit.Click += new System.EventHandler(this.cmdSubmit_Click);
            }
            catch (Exception Ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        private void rbtnWithdrawal_CheckedChanged(object sender, EventArgs e)
        {
            // Only the newly checked button acts. Since both share RadioGroupIndex 1, the mode
            // always matches the last option checked.
            if (rbtnWithdrawal.Checked)
            {
                lciGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                 WithDrawMode = "W";
            }
               
            
         
        }

        private void rbtnGroupTransfer_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnGroupTransfer.Checked)
            {
                lciGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
               WithDrawMode = "G";
            }
               
        }
        void m_DataBind_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                // Only the first element is shown. An item that is not a CashStament becomes null
                // through the as cast and clears the grid.
                if (m_DataBind.Count > 0)
                {
                    object _NewObj = m_DataBind[0];
                    if (_NewObj != null)
                    {
                        CashStament _objBal = _NewObj as CashStament;
                        SetDataObject(_objBal);
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        void SetDataObject(Object Data)
        {
            try
            {
                // List changes may arrive off the UI thread, so the update is marshalled through
                // Invoke. Every call also resets the amount to 0 and clears the remarks. BestFit
                // runs afterwards on the calling thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        prpCashTransfer.SelectedObject = Data;
                        txtAmount.EditValue = 0;
                        txtRemarks.EditValue = String.Empty;
                    }));
                }
                else
                {
                    prpCashTransfer.SelectedObject = Data;
                    txtAmount.EditValue = 0;
                    txtRemarks.EditValue = String.Empty;
                }
                this.prpCashTransfer.BestFit();
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        void StatementHeader_OnRefreshClicked(object sender, EventArgs e)
        {
            try
            {
                // The old statement is cleared before the new query is raised, so stale figures
                // are not shown.
                SetDataObject(null);
                if (ProcessCompleted != null)
                {
                    UIManagerTransactions _UI = new UIManagerTransactions();
                    // The sender must be an AccoutingQueryRequest. Any other type makes the cast
                    // throw, and the error is logged.
                    _UI.RequestObject = (BaseObject)(AccoutingQueryRequest)sender;
                    _UI.DataBinding = m_DataBind;

                    _UI.RequestType = m_sRequestType;
                    _UI.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                    // The progress value carries the header's book type as an int, so the handler
                    // can tell what kind of statement was requested.
                    ProcessCompleted(_UI, new ProgressChangedEventArgs((int)this.StatementHeader.RequestObjectType, new object()));
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        private void cmdSubmit_Click(object sender, EventArgs e)
        {

            // The masked text is parsed as a double; if parsing fails, the amount stays 0. For
            // example, "1,234.00" gives 1234, while "0.50" gives 0.5 and is rejected because it is
            // below 1.
            double dAmount = 0;
            double.TryParse(txtAmount.Text, out dAmount);
            if (dAmount < 1)
            {
                    CacheManager.CacheManager.CustomMessageBox.Show(this,
                    "Please Enter withdrawal amount greater or equal to one (1).",
                    "Withdrawal Amount",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                    return;
            }
          
            if (OperationCompleted != null && dAmount >= 1)
            {
                string sResourseKeyValue = null;
                // The resource is expected in the form "prompt ~ caption". The prompt part is
                // followed by " Rs. " and the amount, and the caption part becomes the dialog
                // title.
                sResourseKeyValue = CacheManager.CacheManager.LanguageResource.GetString("SURE_CASHTRANSFER");
                if (sResourseKeyValue == null)
                {
                    sResourseKeyValue = "Are you sure you want to Transfer ~ Cash Transfer";
                }
                string[] Message = sResourseKeyValue.Split('~');
                if (CacheManager.CacheManager.CustomMessageBox.Show(this,Message[0] + " Rs. " + dAmount, Message[1], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    FenbeNor.ObjectFactory.Transfers.Transfers _obj = new FenbeNor.ObjectFactory.Transfers.Transfers();
                    _obj.ClientID = this.StatementHeader.ClientID;
                    _obj.Amount = dAmount;
                    // The source group number is found in the margin group cache, using the
                    // header's GroupID as the key.
                    _obj.FromGroupNo = CacheManager.CacheManager.ApplicationCache.MarginGroupInfoCacheDict[this.StatementHeader.GroupID].MarginGroupNo;
                    // A group transfer looks up the target by the combo's text. A withdrawal uses
                    // the source group as its own target.
                    if (rbtnGroupTransfer.Checked)
                    {
                        _obj.GroupType = CacheManager.CacheManager.ApplicationCache.MarginGroupInfoCacheDict[cmbGroupName.Text].MarginGroupNo;
                    }
                    else
                    {
                        _obj.GroupType = CacheManager.CacheManager.ApplicationCache.MarginGroupInfoCacheDict[this.StatementHeader.GroupID].MarginGroupNo;
                    }
                    _obj.TransactionType = WithDrawMode;
                    _obj.CurrencyCode = "INR";
                    // The bank and instrument fields are filled with fixed placeholder values that
                    // this request sends as they are.
                    _obj.InvBankAccNo = " ";
                    _obj.BrokerBankAccNo = " ";
                    _obj.BankID = " ";
                    _obj.InFavourOf = " ";
                    _obj.ClearFlag = "Y";
                    _obj.Date = 0;
                    _obj.CashInstType = "DD";
                    _obj.CashRefID = "";
                    _obj.CashSourceID = "";
                    _obj.BranchName = "";
                    _obj.TxnReferenceNo = "";
                    _obj.ResponseCode = 0;
                    // Empty remarks are replaced with a default message so the request always
                    // carries text.
                    if (string.IsNullOrEmpty(txtRemarks.Text))
                    {
                        _obj.ResponseMessage = "Cash Withdrawal Request";
                    }
                    else
                    {
                        _obj.ResponseMessage = txtRemarks.Text;
                    }
                    _obj.APITopic = "CASHTRQ";
                    UIManagerTransactions _UI = new UIManagerTransactions();
                    _UI.RequestObject = _obj;
                    // No result list is attached to the submit request, unlike the refresh query.
                    _UI.DataBinding = null;
                    _UI.RequestType = m_sRequestType;
                    _UI.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                    OperationCompleted(_UI, "Cash Withraw Requested");          
                }
            }
        }

       

        private void prpCashTransfer_MouseClick(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                DevExpress.XtraVerticalGrid.VGridHitInfo info = prpCashTransfer.CalcHitInfo(new Point(e.X, e.Y));
                DevExpress.XtraVerticalGrid.Rows.BaseRow ri = info.Row;
            }
        }
        public String WidgetClassName
        {
            // Uses the menu item name captured in the constructor, so each menu entry gives a
            // different widget name.
            get { return m_sRequestType; }
        }

        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }

        public void RestoreIDefaultGridLayout()
        {
        }

        public void SaveIGridLayout()
        {
        }

        /// <summary>
        /// Nothing in this class sets the field, so the layout context menu is reported as off.
        /// </summary>
        bool showGridLayoutContextMenu = false;
        public bool ShowGridLayoutContextMenu
        {
            get { return showGridLayoutContextMenu; }
        }

        public void ResetData()
        {
            // Clears the grid and resets the amount and remarks through the same path as a list
            // change.
            SetDataObject(null);
        }

        public void InitializeControl()
        {
            // Hands the header's investor editor to the cache manager, which handles the retained
            // investor code for it.
            CacheManager.CacheManager.ProcessRetainInvesterCode (this.StatementHeader.GetInvestorObject);
        }

        public String SaveInternalLayout()
        {
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName)
        {

        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {

        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }


        private String _uiMode;
        private String _syncLink;
        public String UIMode { get { return _uiMode; } set { _uiMode = value; } }
        public String SyncLink { get { return _syncLink; } set { _syncLink = value; } }
    }
}
