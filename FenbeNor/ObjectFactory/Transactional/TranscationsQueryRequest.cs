/*
 * Carries the parameters of a transactions query as plain settable values. These cover client and
 * office identifiers, product, symbol and order identifiers, status and side filters, a start/end
 * date range, last-seen markers and snapshot identifiers. No member validates, converts or relates
 * any other. Each property reads and writes only its own field, so unset strings stay null and
 * unset long values stay 0. Whoever builds the request decides which fields matter, and whoever
 * reads it must treat null and 0 as "not set".
 */
using Perst;

namespace FenbeNor.ObjectFactory.Transactional
{
    [System.Serializable]
    public class TranscationsQueryRequest : BaseObject
    {
        string m_sClientID;
        string m_sDownloadType;
        /// <summary>
        /// Date and time are kept as separate long values. Nothing here combines them or checks
        /// their form, so the writer and reader must agree on how a date or time is encoded as a
        /// number.
        /// </summary>
        long m_lLastModifiedDate;
        long m_lLastModifiedTime;
        string m_sProduct;
        string m_sCiffCode;
        /// <summary>
        /// StartDate and EndDate are never compared, so a start later than the end is stored as
        /// given.
        /// </summary>
        long m_lStartDate;
        long m_lEndDate;
        string m_sOrderStatus;
        string m_sOrderSubStatus;
        string m_sSymbol;
        string m_sExDestination;
        string m_sCashMargin;
        string m_sOrderID;
        string m_sSecondaryOrderID;
        string m_sPositionType;
        long m_lMKINumber;
        string m_sBoardID;
        string m_sMarginType;
        string m_sLastSecRecv;
        string m_sTradeType;
        string m_sAlgOrderType;
        string m_sAlgExecType;
        string m_sSide;
        string m_sReqType;
        string m_sLastTradeId;
        string m_sParentOrderID;
        string m_sChildOrderID;
        /// <summary>
        /// Declared string despite the m_l prefix this class uses for long fields. These two codes
        /// therefore hold text, and any ordering on them is string ordering: for example, "10"
        /// sorts before "9" ordinally.
        /// </summary>
        string m_lLastParentFenbeNorOrderCode;
        string m_lLastChildFenbeNorOrderCode;
        /// <summary>
        /// The snapshot identifier is paired with a separate date and time, stored the same way as
        /// the other long date and time fields.
        /// </summary>
        string m_sSnapShotID;
        long m_lSnapshotDate;
        long m_lSnapshotTime;
        public string AlgOrderType
        {
            get { return m_sAlgOrderType; }
            set { m_sAlgOrderType = value; }
        }
        public string AlgExecType
        {
            get { return m_sAlgExecType; }
            set { m_sAlgExecType = value; }
        }
        public string Side
        {
            get { return m_sSide; }
            set { m_sSide = value; }
        }
        public string ReqType
        {
            get { return m_sReqType; }
            set { m_sReqType = value; }
        }
        public string LastTradeId
        {
            get { return m_sLastTradeId; }
            set { m_sLastTradeId = value; }
        }
        public string ChildOrderID
        {
            get { return m_sChildOrderID; }
            set { m_sChildOrderID = value; }
        }
        /// <summary>
        /// Returns the string field directly; no conversion to a number happens here or in
        /// LastChildFenbeNorOrderCode.
        /// </summary>
        public string LastParentFenbeNorOrderCode
        {
            get { return m_lLastParentFenbeNorOrderCode; }
            set { m_lLastParentFenbeNorOrderCode = value; }
        }
        public string LastChildFenbeNorOrderCode
        {
            get { return m_lLastChildFenbeNorOrderCode; }
            set { m_lLastChildFenbeNorOrderCode = value; }
        }
        public string ParentOrderID
        {
            get { return m_sParentOrderID; }
            set { m_sParentOrderID = value; }
        }
        public string SnapShotID
        {
            get { return m_sSnapShotID; }
            set { m_sSnapShotID = value; }
        }
        public long SnapshotDate
        {
            get { return m_lSnapshotDate; }
            set { m_lSnapshotDate = value; }
        }   
        public long SnapshotTime
        {
            get { return m_lSnapshotTime; }
            set { m_lSnapshotTime = value; }
        }
        public string ClientID
        {
            get { return m_sClientID; }
            set { m_sClientID = value; }
        }
        public string DownloadType
        {
            get { return m_sDownloadType; }
            set { m_sDownloadType = value; }
        }
        public long LastModifiedDate
        {
            get { return m_lLastModifiedDate; }
            set { m_lLastModifiedDate = value; }
        }
        public long LastModifiedTime
        {
            get { return m_lLastModifiedTime; }
            set { m_lLastModifiedTime = value; }
        }
        public string Product
        {
            get { return m_sProduct; }
            set { m_sProduct = value; }
        }
        public string CiffCode
        {
            get { return m_sCiffCode; }
            set { m_sCiffCode = value; }
        }
        public long StartDate
        {
            get { return m_lStartDate; }
            set { m_lStartDate = value; }
        }
        public string Symbol
        {
            get { return m_sSymbol; }
            set { m_sSymbol = value; }
        }
        public long EndDate
        {
            get { return m_lEndDate; }
            set { m_lEndDate = value; }
        }
        public string OrderStatus
        {
            get { return m_sOrderStatus; }
            set { m_sOrderStatus = value; }
        }
        public string OrderSubStatus
        {
            get { return m_sOrderSubStatus; }
            set { m_sOrderSubStatus = value; }
        }
        public string ExDestination
        {
            get { return m_sExDestination; }
            set { m_sExDestination = value; }
        }
        public string CashMargin
        {
            get { return m_sCashMargin; }
            set { m_sCashMargin = value; }
        }
        public string OrderID
        {
            get { return m_sOrderID; }
            set { m_sOrderID = value; }
        }
        public string SecondaryOrderID
        {
            get { return m_sSecondaryOrderID; }
            set { m_sSecondaryOrderID = value; }
        }
        public string PositionType
        {
            get { return m_sPositionType; }
            set { m_sPositionType = value; }
        }
        /// <summary>
        /// A long defaulting to 0, so an unset MKINumber cannot be told apart from one explicitly
        /// set to 0.
        /// </summary>
        public long MKINumber
        {
            get { return m_lMKINumber; }
            set { m_lMKINumber = value; }
        }
        public string BoardID
        {
            get { return m_sBoardID; }
            set { m_sBoardID = value; }
        }
        public string MarginType
        {
            get { return m_sMarginType; }
            set { m_sMarginType = value; }
        }
        public string LastSecRecv
        {
            get { return m_sLastSecRecv; }
            set { m_sLastSecRecv = value; }
        }
        public string TradeType
        {
            get { return m_sTradeType; }
            set { m_sTradeType = value; }
        }
        /// <summary>
        /// Written in a compact style but works like the other properties: a plain backing field
        /// with no checks.
        /// </summary>
        string _hierarchyLevel;
         public string HierarchyLevel { get { return _hierarchyLevel; }      set {              _hierarchyLevel = value; }}
        string _officeID;
         public string OfficeID { get { return _officeID; }               set {               _officeID = value; }}
        /// <summary>
        /// Separate from ClientID; setting either leaves the other unchanged.
        /// </summary>
        string _lastClientID;
        public string LastClientID { get { return _lastClientID; }           set {        _lastClientID = value; }}
    }
}
