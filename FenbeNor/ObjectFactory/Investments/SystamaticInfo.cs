/*
 * Holds the settings of one periodic investment plan as plain mutable properties. These are a
 * payment frequency and transaction type as strings, an investment day as a short, an enrolment
 * window as two long values, a cheque count with first and last cheque numbers, and a destination
 * account number. Every property is a bare get/set over its backing field, with no validation,
 * conversion or change notification. A PropertyChanged event is also exposed, and its subscriber
 * list is updated with a lock-free compare-and-swap loop.
 */
using System;
using System.ComponentModel;


namespace FenbeNor.ObjectFactory.Investments
{
    public class SystamaticInfo : BaseObject, INotifyPropertyChanged
    {
        private string m_sPaymentFrequency;
        /// <summary>
        /// Stored as a short with no range check, so whatever the caller sets is kept as given.
        /// </summary>
        private short m_shInvestmentDate;
        /// <summary>
        /// The enrolment start and end are kept as raw long values; nothing here converts them to
        /// dates or checks that the start precedes the end.
        /// </summary>
        private long m_lEnrolStartDate;
        private long m_lEnrolEndDate;
        /// <summary>
        /// Not derived from or checked against the start and end cheque numbers; the three values
        /// are set independently.
        /// </summary>
        private short m_shNoOfCheques;
        private string m_sStartChequeNo;
        private string m_sEndChequeNo;
        private string m_sToMfAccNo;
        private string m_sTxnType;


        public string PaymentFrequency
        {
            get
            {
                return m_sPaymentFrequency;
            }
            set
            {
                m_sPaymentFrequency = value;
            }
        }

        public short InvestmentDate
        {
            get
            {
                return m_shInvestmentDate;
            }
            set
            {
                m_shInvestmentDate = value;
            }
        }

        public long EnrolStartDate
        {
            get
            {
                return m_lEnrolStartDate;
            }
            set
            {
                m_lEnrolStartDate = value;
            }
        }

        public long EnrolEndDate
        {
            get
            {
                return m_lEnrolEndDate;
            }
            set
            {
                m_lEnrolEndDate = value;
            }
        }

        public short NoOfCheques
        {
            get
            {
                return m_shNoOfCheques;
            }
            set
            {
                m_shNoOfCheques = value;
            }
        }

        public string StartChequeNo
        {
            get
            {
                return m_sStartChequeNo;
            }
            set
            {
                m_sStartChequeNo = value;
            }
        }

        public string EndChequeNo
        {
            get
            {
                return m_sEndChequeNo;
            }
            set
            {
                m_sEndChequeNo = value;
            }
        }

        public string ToMfAccNo
        {
            get
            {
                return m_sToMfAccNo;
            }
            set
            {
                m_sToMfAccNo = value;
            }
        }

        public string TxnType
        {
            get
            {
                return m_sTxnType;
            }
            set
            {
                m_sTxnType = value;
            }
        }

        #region Implementation of INotifyPropertyChanged
        /// <summary>
        /// NonSerialized keeps the subscriber delegates out of any binary serialization of this
        /// object.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler original;
                PropertyChangedEventHandler current = _propertyChanged;
                // Reads the current list and builds a combined copy. The copy is swapped in only
                // if no other thread replaced the list meanwhile; otherwise the loop retries with
                // the newer list, so no concurrent subscription is lost.
                do
                {
                    original = current;
                    var updated = (PropertyChangedEventHandler)Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, updated, original);
                }
                while ((object)current != (object)original);
            }
            // Mirrors add but uses Delegate.Remove; removing a handler that was never added leaves
            // the list unchanged.
            remove
            {
                PropertyChangedEventHandler original;
                PropertyChangedEventHandler current = _propertyChanged;
                do
                {
                    original = current;
                    var updated = (PropertyChangedEventHandler)Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, updated, original);
                }
                while ((object)current != (object)original);
            }
        }
        #endregion
    }
}
