using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Xml.Serialization;
using Dapfor.Net.Data;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;

namespace FenbeNor.CacheManager
{
    /// <summary>
    /// One user alert (CacheManager.AlertSettings, saved to UserAlertSettings.xml). A PRICE alert
    /// watches a value of an instrument's market data, an INDEX alert a value of an index; the
    /// value is the property that AlertFactors names (its APIValue, else its DisplayString, e.g.
    /// "IndexValue"). Once SetAlert has attached it, every change of that value that meets
    /// AlertConditions ("Equals", "Is Greater Than" or "Is Lesser Than", compared without case)
    /// against AlertValue raises PropertyChanged with the condition's DisplayString as the property
    /// name. An alert that is not repetitive stops watching after it has fired once.
    /// </summary>
    [Serializable]
    public class AlertEngine : BaseObject, INotifyPropertyChanged
    {
        private FenbenorEnum m_AlertTypes;
        private FenbenorEnum m_AlertFactors;
        private FenbenorEnum m_AlertConditions;
        private double m_AlertValue;
        private string m_AlertDisplayConditions;
        private string m_Exchange;
        private string m_Symbol;
        private string m_Product;
        private bool m_IsCurrency;
        private bool m_IsRepetive;
        /// <summary>
        /// An alert is valid for the day it is made unless the user gives another date;
        /// CacheManager.LoadAlertInformation drops alerts a whole day past their validity.
        /// </summary>
        private DateTime m_Validity = DateTime.Today;
        private InstrumentMaster m_Instrument;
        private IndexStatDetailInfo m_IndexObject;

        /// <summary>
        /// The object whose value is watched, and the property holding that value.
        /// </summary>
        [NonSerialized]
        private INotifyPropertyChanged m_WatchedSource;
        [NonSerialized]
        private PropertyInfo m_WatchedProperty;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #region Properties

        /// <summary>
        /// PRICE or INDEX (DisplayString).
        /// </summary>
        public FenbenorEnum AlertTypes
        {
            get { return m_AlertTypes; }
            set { m_AlertTypes = value; }
        }

        /// <summary>
        /// The alert type's DisplayString, the value of the type picker and of the grid's AlertType
        /// column.
        /// </summary>
        [XmlIgnore]
        [Field("AlertType")]
        public string AlertType
        {
            get { return m_AlertTypes == null ? null : m_AlertTypes.DisplayString; }
        }

        public FenbenorEnum AlertFactors
        {
            get { return m_AlertFactors; }
            set { m_AlertFactors = value; }
        }

        public FenbenorEnum AlertConditions
        {
            get { return m_AlertConditions; }
            set { m_AlertConditions = value; }
        }

        public double AlertValue
        {
            get { return m_AlertValue; }
            set { m_AlertValue = value; }
        }

        /// <summary>
        /// Factor and condition as shown in the grid's Condition column, e.g. "IndexValue Equals".
        /// </summary>
        [Field("AlertCondition")]
        public string AlertDisplayConditions
        {
            get { return m_AlertDisplayConditions; }
            set { m_AlertDisplayConditions = value; }
        }

        public string Exchange
        {
            get { return m_Exchange; }
            set { m_Exchange = value; }
        }

        public string Symbol
        {
            get { return m_Symbol; }
            set { m_Symbol = value; }
        }

        public string Product
        {
            get { return m_Product; }
            set { m_Product = value; }
        }

        public bool IsCurrency
        {
            get { return m_IsCurrency; }
            set { m_IsCurrency = value; }
        }

        public bool IsRepetive
        {
            get { return m_IsRepetive; }
            set { m_IsRepetive = value; }
        }

        public DateTime Validity
        {
            get { return m_Validity; }
            set { m_Validity = value; }
        }

        /// <summary>
        /// The instrument of a PRICE alert.
        /// </summary>
        public InstrumentMaster Instrument
        {
            get { return m_Instrument; }
            set { m_Instrument = value; }
        }

        /// <summary>
        /// The index of an INDEX alert.
        /// </summary>
        public IndexStatDetailInfo IndexObject
        {
            get { return m_IndexObject; }
            set { m_IndexObject = value; }
        }

        #endregion

        #region SetAlert

        /// <summary>
        /// Watches the factor's value in the instrument's market data: the market data itself or
        /// the first of its parts (trade, bid, offer, high, low...) that has a property of that
        /// name.
        /// </summary>
        public void SetAlert(InstrumentMaster Item)
        {
            m_Instrument = Item;
            INotifyPropertyChanged objSource = null;
            if (Item != null && Item.MarketItemData != null)
            {
                objSource = FindSource(Item.MarketItemData);
                if (objSource == null)
                {
                    foreach (PropertyInfo objPart in Item.MarketItemData.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    {
                        if (objPart.GetIndexParameters().Length == 0 && typeof(INotifyPropertyChanged).IsAssignableFrom(objPart.PropertyType))
                        {
                            objSource = FindSource(objPart.GetValue(Item.MarketItemData, null));
                            if (objSource != null)
                                break;
                        }
                    }
                }
            }
            Watch(objSource);
        }

        /// <summary>
        /// Watches the factor's value of the index ("IndexValue").
        /// </summary>
        public void SetAlert(IndexStatDetailInfo Item)
        {
            m_IndexObject = Item;
            Watch(FindSource(Item));
        }

        /// <summary>
        /// The name of the watched property: the factor's APIValue, or its DisplayString when the
        /// APIValue is empty.
        /// </summary>
        private string FactorName
        {
            get
            {
                if (m_AlertFactors == null)
                    return null;
                return string.IsNullOrEmpty(m_AlertFactors.APIValue) ? m_AlertFactors.DisplayString : m_AlertFactors.APIValue;
            }
        }

        /// <summary>
        /// Returns Item when it notifies changes and has a readable property named by the factor.
        /// </summary>
        private INotifyPropertyChanged FindSource(object Item)
        {
            INotifyPropertyChanged objSource = Item as INotifyPropertyChanged;
            string strFactor = FactorName;
            if (objSource == null || string.IsNullOrEmpty(strFactor))
                return null;

            PropertyInfo objProperty = Item.GetType().GetProperty(strFactor, BindingFlags.Public | BindingFlags.Instance);
            return objProperty != null && objProperty.CanRead && objProperty.GetIndexParameters().Length == 0 ? objSource : null;
        }

        /// <summary>
        /// Stops watching the previous source, if any, and starts watching the new one.
        /// </summary>
        private void Watch(INotifyPropertyChanged Source)
        {
            if (m_WatchedSource != null)
                m_WatchedSource.PropertyChanged -= Source_PropertyChanged;

            m_WatchedSource = Source;
            m_WatchedProperty = Source == null ? null : Source.GetType().GetProperty(FactorName, BindingFlags.Public | BindingFlags.Instance);
            if (m_WatchedSource != null)
                m_WatchedSource.PropertyChanged += Source_PropertyChanged;
        }

        private void Source_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (m_WatchedProperty == null || e == null || e.PropertyName != m_WatchedProperty.Name)
                return;

            double dblValue;
            try
            {
                dblValue = Convert.ToDouble(m_WatchedProperty.GetValue(sender, null), CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return;
            }

            if (IsConditionMet(dblValue))
            {
                if (!m_IsRepetive)
                    Watch(null);

                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(m_AlertConditions.DisplayString));
            }
        }

        /// <summary>
        /// Compares a watched value with AlertValue by the alert's condition; an unknown or missing
        /// condition is never met.
        /// </summary>
        private bool IsConditionMet(double Value)
        {
            if (m_AlertConditions == null || m_AlertConditions.DisplayString == null)
                return false;

            switch (m_AlertConditions.DisplayString.ToLower())
            {
                case "equals":
                    return Value == m_AlertValue;
                case "is greater than":
                    return Value > m_AlertValue;
                case "is lesser than":
                    return Value < m_AlertValue;
                default:
                    return false;
            }
        }

        #endregion
    }
}
