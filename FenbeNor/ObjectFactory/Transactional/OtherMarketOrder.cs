/*
 * Holds other-market order data: sequence range, date, mode, subject and record counts, plus two
 * BaseObject lists. The order list behind OtherMarketOrderList is static, so every instance reads,
 * adds to and clears the same list; the mismatch list belongs to each instance.
 * AddOtherMarketOrder stamps each item with the adding instance's SequenceNo, so SequenceNo should
 * be set before items are added.
 */
using System.ComponentModel;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory.Transactional
{
    public class OtherMarketOrder : BaseObject
    {
        public BindingList<FenbeNor.ObjectFactory.BaseObject> OtherMarketOrderMismatchList
        {
            get { return _otherMarketOrderMismatchList; }
            set { _otherMarketOrderMismatchList = value; }
        }
        /// <summary>
        /// The getter and setter act on the static list, so assigning here replaces the list that
        /// every instance sees.
        /// </summary>
        public BindingList<FenbeNor.ObjectFactory.BaseObject> OtherMarketOrderList
        {
            get { return _otherMarketOrderInfoList; }
            set { _otherMarketOrderInfoList = value; }
        }
        /// <summary>
        /// Null items are skipped silently. The item's own SequenceNo is overwritten with this
        /// object's value, so an item added through two objects keeps the number from the later
        /// one.
        /// </summary>
        public void AddOtherMarketOrder(OtherMarketPrice Item)
        {
            if (Item != null)
            {
                Item.SequenceNo = SequenceNo;
                _otherMarketOrderInfoList.Add(Item);
            }
        }
        /// <summary>
        /// Clears the shared static list, removing entries that any instance added; the mismatch
        /// list is left untouched.
        /// </summary>
        public void ClearList()
        {
            _otherMarketOrderInfoList.Clear();
        }
        /***Defining Fields Starts Here...***/

        private short _shSubjectId;
        private string _sMode;
        private string _sEndOfBlock;
        private long _lStartSequnceNUM;
        private long _lEndSequnceNUM;
        private long _lLastSequnceNUM;
        private long _lDate;

        private short _shNoOfRecords;

        /***Defining Fields Ends Here...***/

        private string _sMDEntryType;
        private long _lSequenceNo;
        public static BindingList<FenbeNor.ObjectFactory.BaseObject> _otherMarketOrderInfoList = new BindingList<FenbeNor.ObjectFactory.BaseObject>();
        /// <summary>
        /// Belongs to each instance and is created empty; nothing in this class adds to it, so it
        /// is filled only through its property.
        /// </summary>
        private BindingList<FenbeNor.ObjectFactory.BaseObject> _otherMarketOrderMismatchList = new BindingList<FenbeNor.ObjectFactory.BaseObject>();
        /// <summary>
        /// Starts at 1, so NoOfSeqRecords reports one until it is set.
        /// </summary>
        private short _shNoOfSeqRecords=1;

        /***Defining Properties Starts Here...***/
        public short SubjectId
        {
            get { return _shSubjectId; }
            set { _shSubjectId = value; }
        }
        public string Mode
        {
            get { return _sMode; }
            set { _sMode = value; }
        }
        public string EndOfBlock
        {
            get { return _sEndOfBlock; }
            set { _sEndOfBlock = value; }
        }
        public long StartSequnceNUM
        {
            get { return _lStartSequnceNUM; }
            set { _lStartSequnceNUM = value; }
        }
        public long EndSequnceNUM
        {
            get { return _lEndSequnceNUM; }
            set { _lEndSequnceNUM = value; }
        }
        public long LastSequnceNUM
        {
            get { return _lLastSequnceNUM; }
            set { _lLastSequnceNUM = value; }
        }
        public long Date
        {
            get { return _lDate; }
            set { _lDate = value; }
        }

        public short NoOfRecords
        {
            get { return _shNoOfRecords; }
            set { _shNoOfRecords = value; }
        }

        /***Defining Properties Ends Here...***/

        public string MDEntryType
        {
            get { return _sMDEntryType; }
            set { _sMDEntryType = value; }
        }
        public long SequenceNo
        {
            get { return _lSequenceNo; }
            set { _lSequenceNo = value; }
        }

        public short NoOfSeqRecords
        {
            get { return _shNoOfSeqRecords; }
            set { _shNoOfSeqRecords = value; }
        }
    }
}
