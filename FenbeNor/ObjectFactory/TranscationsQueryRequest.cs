/*
 * Holds the filter values for a transactions query, such as the download type, date range, symbol,
 * destination, order status and order IDs, with plain get and set properties and no validation.
 * Unset fields stay null, or 0 for the long ones, and any interpretation of them is left to
 * whatever reads this object.
 */
namespace FenbeNor.ObjectFactory
{
	public class TranscationsQueryRequest : BaseObject
	{

		string m_sDownloadType;
		/// <summary>
		/// The last-modified date and time are held as two separate long values, and any long is
		/// accepted for either.
		/// </summary>
		long m_lLastModifiedDate;
		long m_lLastModifiedTime;
		string m_sProduct;
		string m_sCiffCode;
		/// <summary>
		/// No rule ties StartDate to EndDate here, so an inverted or zero range is stored
		/// unchanged.
		/// </summary>
		long m_lStartDate;
		long m_lEndDate;
		string m_sOrderStatus;
		string m_sSymbol;
		string m_sExDestination;
		string m_sCashMargin;

		/// <summary>
		/// The two order ID strings are independent, and either one can be set without the other.
		/// </summary>
		string m_sOrderID;
		string m_sSecondaryOrderID;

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
	}
}
