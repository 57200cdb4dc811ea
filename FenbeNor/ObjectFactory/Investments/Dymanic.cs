/*
 * Carries three length-and-value pairs, for a fund, a scheme and a new scheme, as plain settable
 * state on a BaseObject. Each property reads or writes only its own backing field, so setting a
 * value leaves its paired length unchanged and callers must keep each pair consistent themselves.
 */
using System;
using System.ComponentModel;
namespace FenbeNor.ObjectFactory.Investments
{
    public class Dymanic : BaseObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Each length is a short, so it stays within -32768 to 32767, and nothing here compares it
        /// with the length of its string.
        /// </summary>
        short m_shFundLength;
        string m_sFundValue;
        short m_shSchemeLength;
        string m_sSchemeValue;
        short m_shNewSchemeLength;
        string m_sNewSchemeValue;
        public short SchemeLength
        {
            get
            {
                return m_shSchemeLength;
            }
            set
            {
                m_shSchemeLength = value;
            }
        }
        public string SchemeValue
        {
            get
            {
                return m_sSchemeValue;
            }
            set
            {
                m_sSchemeValue = value;
            }
        }
        public short NewSchemeLength
        {
            get
            {
                return m_shNewSchemeLength;
            }
            set
            {
                m_shNewSchemeLength = value;
            }
        }
        public string NewSchemeValue
        {
            get
            {
                return m_sNewSchemeValue;
            }
            set
            {
                m_sNewSchemeValue = value;
            }
        }
        public short FundLength
        {
            get
            {
                return m_shFundLength;
            }
            set
            {
                m_shFundLength = value;
            }
        }
        public string FundValue
        {
            get
            {
                return m_sFundValue;
            }
            set
            {
                m_sFundValue = value;
            }
        }
        #region Implementation of the INotifyPropertyChanged interface
        /// <summary>
        /// Marks the event's backing delegate field as not serialized, so handlers attached to
        /// PropertyChanged are left out when the object passes through a formatter that honours
        /// this attribute.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
