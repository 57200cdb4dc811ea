/*
 * Carries the fields of a strategy payoff request and packs the request-line ones into a query
 * string with PackData. FinderDB and StrategyProfile are held on the object but are not part of
 * the packed string.
 */
using System;
using System.ComponentModel;
using System.Web;

namespace FenbeNor.ObjectFactory.Strategies
{
	[Serializable]
	public class StrategyPayoffRequest : BaseObject
	{
		private string _requestType;
		private string _exchange;
		private string _product;
		private string _symbol;
		private Int64 _strategyID;
		private BindingList<StrategyFinderResponseSpreadout> _finderDB;
		private string _strategyProfile;
		private string _expiryDate;
		/// <summary>
		/// DeviceType is the only field given an initial value; RequestType and the other strings
		/// start as null and pack as empty values.
		/// </summary>
		private string _deviceType = "AW";

		/// <summary>
		/// Hidden from property grids; the BindingList is only stored and passed through here.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public BindingList<StrategyFinderResponseSpreadout> FinderDB
		{
			get { return _finderDB; }
			set { _finderDB = value; }
		}

		public string StrategyProfile
		{
			get { return _strategyProfile; }
			set { _strategyProfile = value; }
		}

		public string RequestType
		{
			get { return _requestType; }
			set { _requestType = value; }
		}

		public String Exchange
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

		public String Product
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

		public String Symbol
		{
			get
			{
				return _symbol;
			}
			set
			{
				_symbol = value;
			}
		}

		public Int64 StrategyID
		{
			get
			{
				return _strategyID;
			}
			set
			{
				_strategyID = value;
			}
		}

		public String ExpiryDate
		{
			get
			{
				return _expiryDate;
			}
			set
			{
				_expiryDate = value;
			}
		}

		public String DeviceType
		{
			get
			{
				return _deviceType;
			}
			set
			{
				_deviceType = value;
			}
		}

		/// <summary>
		/// StrategyID is an Int64, so an unset ID packs as "strategyID=0" rather than failing. As
		/// in the change request, only Symbol is URL-encoded and the other values are inserted as
		/// held.
		/// </summary>
		public String PackData()
		{
			String request = String.Empty;
			// reqType=PAYOFF&exchange=NSE&product=FUTIDX&symbol=NSENIFTY&strategyID=8&expiryDate=20120628&deviceType=AW

			request = "reqType=" + _requestType + "&exchange=" + _exchange + "&product=" + _product + "&symbol=" + HttpUtility.UrlEncode(_symbol) + "&strategyID=" + _strategyID.ToString() + "&expiryDate=" + _expiryDate +"&deviceType=" + _deviceType;	
				
			return request;
		}
	}
}
