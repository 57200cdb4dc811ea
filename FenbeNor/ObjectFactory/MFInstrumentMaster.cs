using System;
using System.Collections.Generic;
using Dapfor.Net.Data;
using FenbeNor.ObjectFactory.InvestmentMaster;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// One mutual fund scheme of the MF master files: the scheme record (MFItemData) and its
    /// per-exchange purchase records (GetPMFInsrumentMaster, keyed "EXCHANGE_UNIQUESYMBOL").
    /// key names the exchange record last loaded; PMFItemData is that record, or null.
    /// </summary>
    [Serializable]
    public class MFInstrumentMaster : BaseObject
    {
        private MFMaster m_MFItemData;
        private Dictionary<string, PMFMaster> m_PMFInsrumentMaster;
        private string m_key;

        public MFInstrumentMaster()
            : base()
        {
            m_MFItemData = new MFMaster();
            m_PMFInsrumentMaster = new Dictionary<string, PMFMaster>();
        }

        [CompositeField]
        public MFMaster MFItemData
        {
            get { return m_MFItemData; }
            set { m_MFItemData = value; }
        }

        public Dictionary<string, PMFMaster> GetPMFInsrumentMaster
        {
            get { return m_PMFInsrumentMaster; }
        }

        public string key
        {
            get { return m_key; }
            set { m_key = value; }
        }

        public PMFMaster PMFItemData
        {
            get
            {
                PMFMaster item = null;
                if (m_key != null)
                    m_PMFInsrumentMaster.TryGetValue(m_key, out item);
                return item;
            }
        }
    }
}
