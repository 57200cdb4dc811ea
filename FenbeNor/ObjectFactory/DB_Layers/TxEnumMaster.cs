/*
 * Holds serializable lookup lists. Some are flat BindingList<FenbenorEnum> collections; others are
 * SerializableDictionary maps from a string key to such a list. There is also a two-level
 * data-type map and a map of plain string sub-status lists. Almost every member is a get/set
 * pass-through, so callers fill and replace the collections directly. The only logic,
 * ProcessExchangeToBindingList, builds the list behind ExchangeBinding from the Exchange
 * dictionary, filtered by each entry's Active flag. It does this only while that list is empty, so
 * Exchange must be populated before the first call. Later changes to Exchange show up only after
 * ExchangeBinding is cleared or replaced.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using FenbeNor.Interfaces;
using FenbeNor.CacheManager;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    [Serializable]
    public class TxEnumMaster : BaseObject
    {
        /// <summary>
        /// Starts empty and is filled lazily by ProcessExchangeToBindingList; it is exposed through
        /// ExchangeBinding, not Exchange. The designer attribute marks its contents, not the
        /// reference, for designer serialization.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        private BindingList<FenbenorEnum> m_ObjExchange = new BindingList<FenbenorEnum>();

        /// <summary>
        /// Each keyed map sends a string key to a list of entries; the meaning of the key is set by
        /// the code that fills it. All start empty and non-null, but their setters accept any
        /// value, including null.
        /// </summary>
        private SerializableDictionary<string, BindingList<FenbenorEnum>> m_ObjProduct = new SerializableDictionary<string, BindingList<FenbenorEnum>>();
        private SerializableDictionary<string, BindingList<FenbenorEnum>> m_ObjFillType = new SerializableDictionary<string, BindingList<FenbenorEnum>>();
        private SerializableDictionary<string, BindingList<FenbenorEnum>> m_ObjPriceType = new SerializableDictionary<string, BindingList<FenbenorEnum>>();
        private SerializableDictionary<string, BindingList<FenbenorEnum>> m_ObjBoard = new SerializableDictionary<string, BindingList<FenbenorEnum>>();
        private SerializableDictionary<string, BindingList<FenbenorEnum>> m_ObjSegment = new SerializableDictionary<string, BindingList<FenbenorEnum>>();
        private SerializableDictionary<string, BindingList<FenbenorEnum>> m_ObjSettlement = new SerializableDictionary<string, BindingList<FenbenorEnum>>();
        /// <summary>
        /// Sub-statuses are kept as plain strings, not as FenbenorEnum entries like the other lists.
        /// </summary>
        private SerializableDictionary<string,  BindingList<string>> m_ObjOrderSubStatus = new SerializableDictionary<string, BindingList<string>>();
        /// <summary>
        /// Two-level lookup: a string key selects an inner map, which then maps a FenbeNorDataTypes
        /// value to its TxDataType.
        /// </summary>
        private SerializableDictionary<string, SerializableDictionary<FenbeNorDataTypes, TxDataType>> m_DataTypeMaster = new SerializableDictionary<string, SerializableDictionary<FenbeNorDataTypes, TxDataType>>();
        /// <summary>
        /// Unlike the other collections, this one is not initialized, so Exchange returns null
        /// until assigned. A ProcessExchangeToBindingList call made before then fails inside its
        /// try block and leaves ExchangeBinding unchanged.
        /// </summary>
        private SerializableDictionary<string, FenbenorEnum> m_ExchangeDictonary;
        private BindingList<FenbenorEnum> m_ObjOrderStatus = new BindingList<FenbenorEnum>();

        private SerializableDictionary<string, BindingList<FenbenorEnum>> m_ObjQueryBookProducts = new SerializableDictionary<string, BindingList<FenbenorEnum>>();

        private SerializableDictionary<string, BindingList<FenbenorEnum>> m_ObjBoardType = new SerializableDictionary<string, BindingList<FenbenorEnum>>();

        /// <summary>
        /// Flat lists with no key, each exposed unchanged by the property of the same stem.
        /// </summary>
        private BindingList<FenbenorEnum> _alertTypes = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> _alertPriority = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> _alertFactors = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> _alertConditions = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> _optionTypes = new BindingList<FenbenorEnum>();      

        #region ENUMS

        /// <summary>
        /// Flat lists backing the properties in the PROPERTIES region. m_ObjSettlementType is
        /// exposed as SettlementData, and m_ObjBoardData as BoardData; both are separate from the
        /// keyed Settlement and Board maps.
        /// </summary>
        private BindingList<FenbenorEnum> m_ObjIPOOrderStatus = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> m_ObjPaymentOption = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> m_ObjClientType = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> m_ObjMFTransactionType = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> m_ObjMFSeries = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> m_ObjMFModifyType = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> m_ObjDeliveryMode = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> m_ObjBoardData = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> m_ObjSettlementType = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> m_ObjDepthUpDownFlag = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> m_ObjSORType = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> m_ObjSOROrderStatus = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> m_ObjSOROrderSubStatus = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> m_ObjSORVerb = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> m_ObjMFFrequency = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> _hierarchy = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> _MFOrderStatus = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> _MFSysOrderStatus = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> _MFTxnTypeStatus = new BindingList<FenbenorEnum>();
        private BindingList<FenbenorEnum> _basketPriceType = new BindingList<FenbenorEnum>();
        /// <summary>
        /// Keyed like Segment and FillType but held in separate instances, so filling one does not
        /// fill the other.
        /// </summary>
        private SerializableDictionary<string, BindingList<FenbenorEnum>> _basketSegment = new SerializableDictionary<string, BindingList<FenbenorEnum>>();
        private SerializableDictionary<string, BindingList<FenbenorEnum>> _basketFillType = new SerializableDictionary<string, BindingList<FenbenorEnum>>();
        #endregion

        /// <summary>
        /// A flat list, unlike the keyed BasketSegment and BasketFillType maps beside it.
        /// </summary>
        public BindingList<FenbenorEnum> BasketPriceType
        {
            get { return _basketPriceType; }
            set { _basketPriceType = value; }
        }

        public SerializableDictionary<string, BindingList<FenbenorEnum>> BasketSegment
        {
            get { return _basketSegment; }
            set { _basketSegment = value; }
        }

        public SerializableDictionary<string, BindingList<FenbenorEnum>> BasketFillType
        {
            get { return _basketFillType; }
            set { _basketFillType = value; }
        }

        public BindingList<FenbenorEnum> AlertPriority
        {
            get { return _alertPriority; }
            set { _alertPriority = value; }
        }

        public BindingList<FenbenorEnum> MFTxnTypeStatus
        {
            get { return _MFTxnTypeStatus; }
            set { _MFTxnTypeStatus = value; }
        }

        public BindingList<FenbenorEnum> MFSysOrderStatus
        {
            get { return _MFSysOrderStatus; }
            set { _MFSysOrderStatus = value; }
        }

        public BindingList<FenbenorEnum> MFOrderStatus
        {
            get { return _MFOrderStatus; }
            set { _MFOrderStatus = value; }
        }

        public BindingList<FenbenorEnum> AlertConditions
        {
            get { return _alertConditions; }
            set { _alertConditions = value; }
        }

        public BindingList<FenbenorEnum> AlertFactors
        {
            get { return _alertFactors; }
            set { _alertFactors = value; }
        }

        public BindingList<FenbenorEnum> AlertTypes
        {
            get { return _alertTypes; }
            set { _alertTypes = value; }
        }

        public BindingList<FenbenorEnum> OptionTypes
        {
            get { return _optionTypes; }
            set { _optionTypes = value; }
        }

        public SerializableDictionary<string, BindingList<FenbenorEnum>> QueryBookProducts
        {
            get { return m_ObjQueryBookProducts; }
            set { m_ObjQueryBookProducts = value; }
        }

        public SerializableDictionary<string, BindingList<FenbenorEnum>> BoardType
        {
            get { return m_ObjBoardType; }
            set { m_ObjBoardType = value; }
        }

        /// <summary>
        /// Replacing this map swaps the whole outer lookup; existing references to the old inner
        /// maps stay valid but are detached from it.
        /// </summary>
        public SerializableDictionary<string, SerializableDictionary<FenbeNorDataTypes, TxDataType>> DataTypeMaster
        {
            get { return m_DataTypeMaster; }
            set { m_DataTypeMaster = value; }
        }

        /// <summary>
        /// Source data for ProcessExchangeToBindingList. Assigning a new dictionary does not
        /// rebuild ExchangeBinding while that list still has items.
        /// </summary>
        public SerializableDictionary<string, FenbenorEnum> Exchange
        {
            get
            {
                return m_ExchangeDictonary;
            }
            set { m_ExchangeDictonary = value; }
        }

        public BindingList<FenbenorEnum> OrderStatus
        {
            get { return m_ObjOrderStatus; }
            set { m_ObjOrderStatus = value; }
        }

        #region PROPERTIES

        public BindingList<FenbenorEnum> SORType
        {
            get { return m_ObjSORType; }
            set { m_ObjSORType = value; }
        }

        public BindingList<FenbenorEnum> SORVerb
        {
            get { return m_ObjSORVerb; }
            set { m_ObjSORVerb = value; }
        }

        public BindingList<FenbenorEnum> SOROrderStatus
        {
            get { return m_ObjSOROrderStatus; }
            set { m_ObjSOROrderStatus = value; }
        }

        /// <summary>
        /// Holds FenbenorEnum entries, unlike OrderSubStatus, which holds strings keyed per string.
        /// </summary>
        public BindingList<FenbenorEnum> SOROrderSubStatus
        {
            get { return m_ObjSOROrderSubStatus; }
            set { m_ObjSOROrderSubStatus = value; }
        }

        public BindingList<FenbenorEnum> IPOOrderStatus
        {
            get { return m_ObjIPOOrderStatus; }
            set { m_ObjIPOOrderStatus = value; }
        }

        public BindingList<FenbenorEnum> PaymentOption
        {
            get { return m_ObjPaymentOption; }
            set { m_ObjPaymentOption = value; }
        }

        public BindingList<FenbenorEnum> ClientType
        {
            get { return m_ObjClientType; }
            set { m_ObjClientType = value; }
        }

        public BindingList<FenbenorEnum> BoardData
        {
            get { return m_ObjBoardData; }
            set { m_ObjBoardData = value; }
        }

        public BindingList<FenbenorEnum> Hierarchy
        {
            get { return _hierarchy; }
            set { _hierarchy = value; }
        }

        /// <summary>
        /// Returns the flat m_ObjSettlementType list, not the keyed Settlement map.
        /// </summary>
        public BindingList<FenbenorEnum> SettlementData
        {
            get { return m_ObjSettlementType; }
            set { m_ObjSettlementType = value; }
        }

        public BindingList<FenbenorEnum> DepthUpDownFlag
        {
            get { return m_ObjDepthUpDownFlag; }
            set { m_ObjDepthUpDownFlag = value; }
        }

        public BindingList<FenbenorEnum> MFTransactionType
        {
            get { return m_ObjMFTransactionType; }
            set { m_ObjMFTransactionType = value; }
        }

        public BindingList<FenbenorEnum> MFFrequency
        {
            get { return m_ObjMFFrequency; }
            set { m_ObjMFFrequency = value; }
        }

        public BindingList<FenbenorEnum> MFSeries
        {
            get { return m_ObjMFSeries; }
            set { m_ObjMFSeries = value; }
        }

        public BindingList<FenbenorEnum> MFModifyType
        {
            get { return m_ObjMFModifyType; }
            set { m_ObjMFModifyType = value; }
        }

        public BindingList<FenbenorEnum> DeliveryMode
        {
            get { return m_ObjDeliveryMode; }
            set { m_ObjDeliveryMode = value; }
        }


        #endregion PROPERTIES
        /// <summary>
        /// Does nothing while ExchangeBinding already has items, whatever Status is passed. For
        /// example, with exchange A active and B inactive, a first call with the default Active
        /// gives [A]; a later call with InActive still leaves [A]. If the filter matches nothing,
        /// the list stays empty and the next call filters again. A null list also passes the guard
        /// and is rebuilt.
        /// </summary>
        public void ProcessExchangeToBindingList(ActiveEnums  Status=ActiveEnums.Active)
        {
            if(m_ObjExchange != null && m_ObjExchange.Count > 0)
            {
                return;
            }
            // Any exception, such as a null m_ExchangeDictonary or an entry with a null Value, is
            // swallowed. Because the result is assigned only after ToList completes, m_ObjExchange
            // then keeps its previous list.
            try
            {
                // All takes every value, Active keeps values whose Active flag is true, and
                // InActive keeps the rest. Items follow the dictionary's enumeration order. A
                // Status not matched by any case leaves m_ObjExchange unchanged.
                switch (Status)
                {

                    case ActiveEnums.All:
                        // Each branch assigns a new BindingList instead of filling the old one, so
                        // controls bound to the previous instance see no new items and must read
                        // ExchangeBinding again.
                        m_ObjExchange = new BindingList<FenbenorEnum>(m_ExchangeDictonary.Select((Op) => Op.Value).ToList());
                        break;
                    case ActiveEnums.Active:
                        m_ObjExchange = new BindingList<FenbenorEnum>(m_ExchangeDictonary.Where((ObjSelect) => ObjSelect.Value.Active).Select((ObjSelect) => ObjSelect.Value).ToList());
                        break;
                    case ActiveEnums.InActive:
                        m_ObjExchange = new BindingList<FenbenorEnum>(m_ExchangeDictonary.Where((ObjSelect) => !ObjSelect.Value.Active).Select((ObjSelect) => ObjSelect.Value).ToList());
                        break;
                } 
            }
            catch
            { }
            
        }

        /// <summary>
        /// Setting this to null or an empty list lets the next ProcessExchangeToBindingList call
        /// rebuild it, possibly with a different filter.
        /// </summary>
        public BindingList<FenbenorEnum> ExchangeBinding
        {
            get { return m_ObjExchange; }
            set { m_ObjExchange = value; }
        }

        /// <summary>
        /// Product, FillType, PriceType, Board, Settlement and Segment are pass-throughs to their
        /// keyed maps, so callers add keys and lists directly.
        /// </summary>
        public SerializableDictionary<string, BindingList<FenbenorEnum>> Product
        {
            get { return m_ObjProduct; }
            set { m_ObjProduct = value; }
        }

        public SerializableDictionary<string, BindingList<FenbenorEnum>> FillType
        {
            get { return m_ObjFillType; }
            set { m_ObjFillType = value; }
        }

        public SerializableDictionary<string, BindingList<FenbenorEnum>> PriceType
        {
            get { return m_ObjPriceType; }
            set { m_ObjPriceType = value; }
        }

        public SerializableDictionary<string, BindingList<FenbenorEnum>> Board
        {
            get { return m_ObjBoard; }
            set { m_ObjBoard = value; }
        }

        public SerializableDictionary<string, BindingList<FenbenorEnum>> Settlement
        {
            get { return m_ObjSettlement; }
            set { m_ObjSettlement = value; }
        }

        public SerializableDictionary<string, BindingList<FenbenorEnum>> Segment
        {
            get { return m_ObjSegment; }
            set { m_ObjSegment = value; }
        }

        /// <summary>
        /// Values are string lists, unlike the FenbenorEnum lists used by the other keyed properties.
        /// </summary>
        public SerializableDictionary<string, BindingList<string>> OrderSubStatus
        {
            get { return m_ObjOrderSubStatus; }
            set { m_ObjOrderSubStatus = value; }
        }
    }
}
