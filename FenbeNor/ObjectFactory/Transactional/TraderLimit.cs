/*
 * Stores trading limits for a product: per-order and per-day quantity and value caps, day-level
 * caps on buy, sell, net and gross traded value, the matching current cumulative figures, and the
 * last-modified date and time. All instances share one static BindingList of BaseObject. It is
 * reached through the public field or the TraderLimitInfoList property. AddTraderLimit appends to
 * it and ClearTimeInSalesList empties it. Nothing here compares the current figures against the
 * caps; the class only holds the values.
 */
using System;
using FenbeNor.BaseControls;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.Transactional
{
   public  class TraderLimit : BaseObject
    {
       #region Member Variables
        /// <summary>
        /// Static and public, so every instance and any other code see the same list. As a
        /// BindingList, it raises ListChanged on each add or clear for anything bound to it.
        /// </summary>
        public static BindingList<BaseObject>  m_TraderLimitInfoList = new BindingList<BaseObject>();
        private Int64 m_lLastModifiedDate;
        private Int64 m_lLastModifiedTime;
        private Int16 m_shNoOfProducts;
        private string m_sProduct;
        private string m_sCashMargin;
        /// <summary>
        /// The per-order and per-day caps are Int64, but the running value CurrCumVal and the
        /// day-level trade value fields are double.
        /// </summary>
        private Int64 m_lMaxQtyPerOrder;
        private Int64 m_lMaxQtyPerDay;
        private Int64 m_lMaxValPerOrder;
        private Int64 m_lMaxValPerDay;
        private Int64 m_lCurrCumQty;
        private double m_lCurrCumVal;
        private double _maxBuyTradeValPerDay;
        private double _maxSellTradeValPerDay;
        private double _maxNetTradeValPerDay;
        private double _maxGrossTradeValPerDay;
        private double _currCumBuyTradeVal;
        private double _currCumSellTradeVal;
        private double _currCumNetTradeVal;
        private double _currCumGrossTradeVal;
     
       
       #endregion

       /// <summary>
       /// The setter replaces the list for every instance. Anything that kept a reference to the
       /// old list still holds that old list.
       /// </summary>
       public BindingList<BaseObject> TraderLimitInfoList
       {
           get { return m_TraderLimitInfoList; }
           set { m_TraderLimitInfoList = value; }
       }
       public Int64 LastModifiedDate
            {
                set { m_lLastModifiedDate = value; }
                get { return m_lLastModifiedDate; }
            }
       public Int64 LastModifiedTime
            {
                set { m_lLastModifiedTime = value; }
                get { return m_lLastModifiedTime; }
            }

       /// <summary>
       /// Int16 limits this count to 32767.
       /// </summary>
       public Int16 NoOfProducts
            {
                set { m_shNoOfProducts = value; }
                get { return m_shNoOfProducts; }
            }

       public string Product
            {
                set { m_sProduct = value; }
                get { return m_sProduct; }
            }
       public string CashMargin
            {
                set { m_sCashMargin = value; }
                get { return m_sCashMargin; }
            }
       public Int64 MaxQtyPerOrder
            {
                set { m_lMaxQtyPerOrder = value; }
                get { return m_lMaxQtyPerOrder; }
            }
       public Int64 MaxQtyPerDay
            {
                set { m_lMaxQtyPerDay = value; }
                get { return m_lMaxQtyPerDay; }
            }
       public Int64 MaxValPerOrder
            {
                set { m_lMaxValPerOrder = value; }
                get { return m_lMaxValPerOrder; }
            }
       public Int64 MaxValPerDay
            {
                set { m_lMaxValPerDay = value; }
                get { return m_lMaxValPerDay; }
            }
       public Int64 CurrCumQty
            {
                get { return m_lCurrCumQty; }
                set { m_lCurrCumQty = value; }
            }
       public double CurrCumVal
            {
                get { return m_lCurrCumVal; }
                set { m_lCurrCumVal = value; }
            }

       /// <summary>
       /// Appends to the static list, so a limit added through one instance is visible through
       /// every other instance.
       /// </summary>
       public void AddTraderLimit(TraderLimit lTraderLimit)
       {
           m_TraderLimitInfoList.Add(lTraderLimit);
       }

       /// <summary>
       /// Despite its name, this empties the shared trader limit list, removing entries added
       /// through any instance.
       /// </summary>
       public void ClearTimeInSalesList()
       {
           m_TraderLimitInfoList.Clear();
       }

       /// <summary>
       /// The buy, sell, net and gross caps and their current values are independent fields. Net
       /// and gross are stored as given, not derived from buy and sell.
       /// </summary>
       public double MaxBuyTradeValPerDay
       {
           get { return _maxBuyTradeValPerDay; }
           set { _maxBuyTradeValPerDay = value; }
       }

       public double MaxSellTradeValPerDay
       {
           get { return _maxSellTradeValPerDay; }
           set { _maxSellTradeValPerDay = value; }
       }

       public double MaxNetTradeValPerDay
       {
           get { return _maxNetTradeValPerDay; }
           set { _maxNetTradeValPerDay = value; }
       }

       public double MaxGrossTradeValPerDay
       {
           get { return _maxGrossTradeValPerDay; }
           set { _maxGrossTradeValPerDay = value; }
       }

       public double CurrCumBuyTradeVal
       {
           get { return _currCumBuyTradeVal; }
           set { _currCumBuyTradeVal = value; }
       }

       public double CurrCumSellTradeVal
       {
           get { return _currCumSellTradeVal; }
           set { _currCumSellTradeVal = value; }
       }

       public double CurrCumNetTradeVal
       {
           get { return _currCumNetTradeVal; }
           set { _currCumNetTradeVal = value; }
       }

       public double CurrCumGrossTradeVal
       {
           get { return _currCumGrossTradeVal; }
           set { _currCumGrossTradeVal = value; }
       }
    }
}
