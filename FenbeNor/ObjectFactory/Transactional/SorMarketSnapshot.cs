/*
 * Models a three-level snapshot tree. A SorMarketSnapshotParent carrying a parent order ID, side,
 * date and time holds SorMarketSnapshot entries. Each entry holds SorMarketSnapshotInfo rows that
 * name an exchange, product and symbol with numeric values, and each row holds
 * SorMarketSnapshotData items. Each level creates its own child list in its constructor and
 * exposes it only through a getter, so callers fill or empty it through the Add and Clear methods
 * or through the list itself. Every level also carries EndOfBlock and NoOfRecords without a Field
 * attribute, and keeps PropertyChanged subscribers in a delegate left out of serialization.
 */
using System;
using System.ComponentModel;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory.Transactional
{
    /// <summary>
    /// Marks the type for field-based serialization, which follows the _snapshot list into the
    /// SorMarketSnapshot items it holds.
    /// </summary>
    [Serializable()]
    public class SorMarketSnapshotParent : BaseObject, INotifyPropertyChanged 
    {

        #region Fields

        private string _endOfBlock;
        private short _noOfRecords;
        private string _parentOrderID;
        private string _side;
        private long _snapshotDate;
        private long _snapshotTime;
        /// <summary>
        /// Created once in the constructor and never reassigned, so code that keeps the reference
        /// returned by Snapshot still sees later additions and clears.
        /// </summary>
        private BindingList<SorMarketSnapshot> _snapshot;

        #endregion

        #region Constructors

        /// <summary>
        /// Only the string fields and the record count get explicit starting values. _snapshotDate
        /// and _snapshotTime stay at the long default of 0 until set.
        /// </summary>
        public SorMarketSnapshotParent()
        {
            // initialize collection
            _snapshot = new BindingList<SorMarketSnapshot>();

            // initialize properties
            _endOfBlock = string.Empty;
            // -9999 lies inside the Int16 range of -32768 to 32767, so the int literal converts to
            // short without a cast.
            _noOfRecords = -9999;
            _parentOrderID = string.Empty;
            _side = string.Empty;
        }


        #endregion

        #region Properties

        /// <summary>
        /// Getter only, so the list itself cannot be swapped out. Callers can still add, remove or
        /// clear items on it directly, which goes around AddSnapshot.
        /// </summary>
        public BindingList<SorMarketSnapshot> Snapshot
        {
            get { return _snapshot; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// BindingList raises ListChanged with ItemAdded here, which lets a view bound to Snapshot
        /// react to the new entry.
        /// </summary>
        public void AddSnapshot(SorMarketSnapshot snapshot)
        {
            _snapshot.Add(snapshot);
        }

        /// <summary>
        /// Clear on a BindingList raises one ListChanged Reset rather than one event per removed
        /// item.
        /// </summary>
        public void ClearSnapshot()
        {
            _snapshot.Clear();
        }

        #endregion

        #region Properties

        public string EndOfBlock
        {
            get
            {
                return _endOfBlock;
            }
            set
            {
                _endOfBlock = value;
            }
        }

        /// <summary>
        /// Exposed as Int16, the same type as the short field. Nothing limits the value, and the
        /// constructor starts it at -9999.
        /// </summary>
        public Int16 NoOfRecords
        {
            get
            {
                return _noOfRecords;
            }
            set
            {
                _noOfRecords = value;
            }
        }

        /// <summary>
        /// Unlike EndOfBlock and NoOfRecords above, each property from here on carries a Field
        /// attribute with its own name.
        /// </summary>
        [Field("ParentOrderID")]
        public string ParentOrderID
        {
            get
            {
                return _parentOrderID;
            }
            set
            {
                _parentOrderID = value;
            }
        }


        [Field("SnapshotDate")]  
        public long SnapshotDate
        {
            get
            {
                return _snapshotDate;
            }
            set
            {
                _snapshotDate = value;
            }
        }

        [Field("SnapshotTime")]  
        public long SnapshotTime
        {
            get
            {
                return _snapshotTime;
            }
            set
            {
                _snapshotTime = value;
            }
        }

        [Field("Side")]
        public string Side
        {
            get
            {
                return _side;
            }
            set
            {
                _side = value;
            }
        }


        #endregion

        #region Events

        /// <summary>
        /// Left out of serialization, so subscribers are not written out with the tree. After
        /// deserialization the delegate is null until something subscribes again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler changed;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        /// <summary>
        /// The null check matters because with no subscribers the delegate is null, and invoking it
        /// would throw.
        /// </summary>
        private void Notify(string property)
        {
            if (changed != null)
                changed(this, new PropertyChangedEventArgs(property));
        }

        #endregion

    }
    
    /// <summary>
    /// Middle level of the tree. It has the same layout as the parent, but SnapShotID replaces
    /// ParentOrderID and Side, and its list holds SorMarketSnapshotInfo rows.
    /// </summary>
    [Serializable()]
    public class SorMarketSnapshot : BaseObject, INotifyPropertyChanged
    {

        #region Fields

        private string _endOfBlock;
        private short _noOfRecords;
        private string _snapShotID;
        private long _snapshotDate;
        private long _snapshotTime;

        /// <summary>
        /// Owned by this snapshot and created in the constructor, so SnapshotInfo never returns
        /// null.
        /// </summary>
        private BindingList<SorMarketSnapshotInfo> _snapshotInfo;


        #endregion

        #region Constructors

        public SorMarketSnapshot()
        {
            // initialize collection
            _snapshotInfo = new BindingList<SorMarketSnapshotInfo>();

            // initialize properties
            _endOfBlock = string.Empty;
            // Uses the same starting record count as the parent level, and _snapshotDate and
            // _snapshotTime again stay at 0.
            _noOfRecords = -9999;
            _snapShotID = string.Empty;

        }

        #endregion

        #region Properties

        /// <summary>
        /// Getter only. Items can still be changed through the returned list without going through
        /// AddSnapshotInfo.
        /// </summary>
        public BindingList<SorMarketSnapshotInfo> SnapshotInfo
        {
            get { return _snapshotInfo; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adding through the BindingList raises ListChanged, so a bound view of SnapshotInfo picks
        /// up the new row.
        /// </summary>
        public void AddSnapshotInfo(SorMarketSnapshotInfo snapshotInfo)
        {
            _snapshotInfo.Add(snapshotInfo);
        }

        public void ClearSnapshotInfo()
        {
            _snapshotInfo.Clear();
        }

        #endregion

        #region Properties

        public string EndOfBlock
        {
            get
            {
                return _endOfBlock;
            }
            set
            {
                _endOfBlock = value;
            }
        }

        public Int16 NoOfRecords
        {
            get
            {
                return _noOfRecords;
            }
            set
            {
                _noOfRecords = value;
            }
        }

        /// <summary>
        /// The Field name keeps the capital S in SnapShotID, unlike SnapshotDate and SnapshotTime.
        /// Any lookup by name must match this spelling exactly.
        /// </summary>
        [Field("SnapShotID")]
        public string SnapShotID
        {
            get
            {
                return _snapShotID;
            }
            set
            {
                _snapShotID = value;
            }
        }

        [Field("SnapshotDate")]
        public long SnapshotDate
        {
            get
            {
                return _snapshotDate;
            }
            set
            {
                _snapshotDate = value;
            }
        }

        [Field("SnapshotTime")]
        public long SnapshotTime
        {
            get
            {
                return _snapshotTime;
            }
            set
            {
                _snapshotTime = value;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Same arrangement as the parent: subscribers are excluded from serialization and are gone
        /// after a round trip.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler changed;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        private void Notify(string property)
        {
            if (changed != null)
                changed(this, new PropertyChangedEventArgs(property));
        }

        #endregion

    }

    /// <summary>
    /// Innermost level shown here. Each row names an exchange, product and symbol, holds numeric
    /// values, and owns a list of SorMarketSnapshotData items.
    /// </summary>
    [Serializable()]
    public class SorMarketSnapshotInfo : BaseObject, INotifyPropertyChanged 
    {
        #region Fields

        private string _endOfBlock;
        private short _noOfRecords;
        private string _exchange;
        private string _product;
        private string _uniqueSymbol;
        private double _ltp;
        private double _wap;
        private long _volume;
        private double _turnover;
        private long _totalQuantity;
        private BindingList<SorMarketSnapshotData> _snapshotData;

        #endregion

        #region Constructors

        /// <summary>
        /// Every numeric field gets a starting value here, unlike the two upper levels, whose date
        /// and time fields stay at 0.
        /// </summary>
        public SorMarketSnapshotInfo()
        {
            // initialize collection
            _snapshotData = new BindingList<SorMarketSnapshotData>();

            // initialize properties
            _endOfBlock = string.Empty;
            _noOfRecords = -9999;
            _exchange = string.Empty;
            _product = string.Empty;
            _uniqueSymbol = string.Empty;
            // -9999999999.0 is a whole number below 2^53, so a double stores it exactly, and a
            // comparison with the same literal matches.
            _ltp = -9999999999.0;
            _wap = -9999999999.0;
            // -9999999999 is below the Int32 minimum of -2147483648, so the literal is already
            // typed long and needs no suffix to fit _volume.
            _volume = -9999999999;
            _turnover = -9999999999.0;
            _totalQuantity = -9999999999;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Created in the constructor and never replaced, so callers can keep this reference while
        /// AddSnapshotData and ClearSnapshotData change its contents.
        /// </summary>
        public BindingList<SorMarketSnapshotData> SnapshotData
        {
            get { return _snapshotData; }
        }

        #endregion

        #region Methods

        public void AddSnapshotData(SorMarketSnapshotData snapshotData)
        {
            _snapshotData.Add(snapshotData);
        }

        public void ClearSnapshotData()
        {
            _snapshotData.Clear();
        }

        #endregion

        #region Properties

        public string EndOfBlock
        {
            get
            {
                return _endOfBlock;
            }
            set
            {
                _endOfBlock = value;
            }
        }

        public Int16 NoOfRecords
        {
            get
            {
                return _noOfRecords;
            }
            set
            {
                _noOfRecords = value;
            }
        }

        [Field("Exchange")]
        public string Exchange
        {
            get
            {
                return _exchange;
            }
            set
            {
                _exchange = value;
            }
        }

        [Field("Product")] 
        public string Product
        {
            get
            {
                return _product;
            }
            set
            {
                _product = value;
            }
        }

        [Field("UniqueSymbol")]
        public string UniqueSymbol
        {
            get
            {
                return _uniqueSymbol;
            }
            set
            {
                _uniqueSymbol = value;
            }
        }

        [Field("LTP")] //ltp
        public double LTP
        {
            get
            {
                return _ltp;
            }
            set
            {
                _ltp = value;
            }
        }

        [Field("WAP")]
        public double WAP
        {
            get
            {
                return _wap;
            }
            set
            {
                _wap = value;
            }
        }


        /// <summary>
        /// The property name differs from its backing field: TotalVolume reads and writes _volume,
        /// and TotalTurnover below does the same with _turnover.
        /// </summary>
        [Field("TotalVolume")] //volume
        public long TotalVolume
        {
            get
            {
                return _volume;
            }
            set
            {
                _volume = value;
            }
        }


        [Field("TotalTurnover")] //turnover
        public double TotalTurnover
        {
            get
            {
                return _turnover;
            }
            set
            {
                _turnover = value;
            }
        }

        [Field("TotalQuantity")]
        public long TotalQuantity
        {
            get
            {
                return _totalQuantity;
            }
            set
            {
                _totalQuantity = value;
            }
        }

        #endregion

        #region Events

        [NonSerialized]
        private PropertyChangedEventHandler changed;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        /// <summary>
        /// The null check lets the method run safely when nothing has subscribed, including after
        /// deserialization, when the delegate is reset to null.
        /// </summary>
        private void Notify(string property)
        {
            if (changed != null)
                changed(this, new PropertyChangedEventArgs(property));
        }

        #endregion
    }

  
}
