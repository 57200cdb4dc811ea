namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    partial class OrderEntry : DevExpress.XtraEditors.XtraUserControl
    {
        private System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[a-zA-Z0-9. -]*");
        private int _TranHeight = 135;
        private int _MoreHeight = 40; 
        private string btnText = "Order Requested ";
        private System.ComponentModel.BindingList<FenbeNor.ObjectFactory.BaseObject> m_DataBind = new System.ComponentModel.BindingList<FenbeNor.ObjectFactory.BaseObject>();
        private System.ComponentModel.BindingList<FenbeNor.ObjectFactory.BaseObject> m_HistoryDataBind = new System.ComponentModel.BindingList<FenbeNor.ObjectFactory.BaseObject>();
        private bool blnModifyAborted = true;
        private bool _doBuySellChange = true;
        private DevExpress.Utils.ImageCollection m_ImgSmall = new DevExpress.Utils.ImageCollection(true);
        private FenbeNor.BaseControls.Controls.TxGrid grdPrint = new FenbeNor.BaseControls.Controls.TxGrid();
        private bool _sendHoldingRequest = true;
        private string _matchString = string.Empty;
        private string _columnID = "ClientID";

        public event FenbeNor.ObjectFactory.ScriptOperations ScriptEvent;
        public event FenbeNor.ObjectFactory.OperationCompeled LinkWindow;
        public int ParentHeight
        {
            get
            {
                return _parentHeight;
            }
            set
            {
                _parentHeight = value;
            }
        }
        public string OEKey
        {
            get
            {
                return _oEKey;
            }
            set
            {
                _oEKey = value;
            }
        }
        #region Events Raising
        public event FenbeNor.ObjectFactory.ScriptChanged SelectionChanged;
        public event FenbeNor.ObjectFactory.ButtonClick PriceTypeClick;
        public event DevExpress.XtraBars.ItemClickEventHandler OELinkClicked;
        public event FenbeNor.ObjectFactory.OperationCompeled OperationCompleted;
        public event System.ComponentModel.ProgressChangedEventHandler ProcessCompleted;
        #endregion
        #region Properties
        public string LinkColor
        {
            get { return cmbLinkColor.Text; }
        }
        public FenbeNor.ObjectFactory.BaseObject RequestObject
        {
            get
            {
                return m_RequestObj;
            }
            set
            {
                m_RequestObj = value;
            }
        }
        public bool IsOrderModifyMode
        {
            get
            {
                return _IsOrderModifyMode;
            }
            set
            {
                _IsOrderModifyMode = value;
            }
        }
        public string RequestType
        {
            get { return m_sRequestType; }
            set { m_sRequestType = value; }
        }
        #endregion
    }
}
