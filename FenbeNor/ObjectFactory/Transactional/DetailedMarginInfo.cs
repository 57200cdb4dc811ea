/*
 * Holds margin details for one margin type and product: record counts, one derivative and one
 * equity margin object, and two lists of margin entries. Both lists are static fields, so every
 * DetailedMarginInfo shares them. Adding or clearing through one instance changes what all others
 * see. The Add and Clear methods all work on those shared lists.
 */
using System;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.Transactional
{
    [System.Serializable]
    public class DetailedMarginInfo : BaseObject
    {
        string m_sMarginType;
        long m_lMKINumber;
        string m_sEndOfBlock;
        short m_shNoOfRecords;
        string m_sProduct;
        string m_sTradeType;
        short m_shCountofRecords;
        DerivativeMarginInfo m_DerivativeMarginInfo;
        EquityMarginInfo m_EquityMarginInfo;
        /// <summary>
        /// Static fields belong to the type, so BinaryFormatter-style serialization of an instance
        /// does not carry these lists with it.
        /// </summary>
        public  static BindingList<BaseObject> m_EquityMarginInfoList = new BindingList<BaseObject>();
        public  static BindingList<BaseObject> m_EquityMarginShorSellInfoList = new BindingList<BaseObject>();
        public BindingList<BaseObject> EquityMarginInfoList
        {
            get { return m_EquityMarginInfoList; }
            // Replacing the list here replaces it for every instance, not just this one.
            set { m_EquityMarginInfoList = value; }
        }
        public BindingList<BaseObject> EquityMarginShorSellInfoList
        {
            get { return m_EquityMarginShorSellInfoList; }
            set { m_EquityMarginShorSellInfoList = value; }
        }
        public DerivativeMarginInfo DerivativeMarginInfo
        {
            get { return m_DerivativeMarginInfo; }
            set { m_DerivativeMarginInfo = value; }
        }
        public EquityMarginInfo EquityMarginInfo
        {
            get { return m_EquityMarginInfo; }
            set { m_EquityMarginInfo = value; }
        }
        public string MarginType
        {
            get { return m_sMarginType; }
            set { m_sMarginType = value; }
        }
        public long MKINumber
        {
            get { return m_lMKINumber; }
            set { m_lMKINumber = value; }
        }
        public string EndOfBlock
        {
            get { return m_sEndOfBlock; }
            set { m_sEndOfBlock = value; }
        }
        /// <summary>
        /// NoOfRecords and CountofRecords are separate stored values; neither is kept in step with
        /// the list counts.
        /// </summary>
        public short NoOfRecords
        {
            get { return m_shNoOfRecords; }
            set { m_shNoOfRecords = value; }
        }
        public string Product
        {
            get { return m_sProduct; }
            set { m_sProduct = value; }
        }
        public string TradeType
        {
            get { return m_sTradeType; }
            set { m_sTradeType = value; }
        }
        public short CountofRecords
        {
            get { return m_shCountofRecords; }
            set { m_shCountofRecords = value; }
        }
        /// <summary>
        /// Appends to the shared list exposed as EquityMarginInfoList; the DerivativeMarginInfo
        /// property is not touched.
        /// </summary>
        public void AddDerivativeMarginDetail(DerivativeMarginInfo lDerivativeMarginInfo)
        {
            m_EquityMarginInfoList.Add(lDerivativeMarginInfo);
        }
        /// <summary>
        /// This method and ClearEquityMarginDetailInfo empty the same shared list. The short-sell
        /// list is emptied only by ClearEquityMarginShorSellInfo.
        /// </summary>
        public void ClearDerivativeMarginDetailList()
        {
            m_EquityMarginInfoList.Clear();
        }
        public void ClearEquityMarginDetailInfo()
        {
            m_EquityMarginInfoList.Clear();
        }
        public void ClearEquityMarginShorSellInfo()
        {
            m_EquityMarginShorSellInfoList.Clear();
        }
    }
}
