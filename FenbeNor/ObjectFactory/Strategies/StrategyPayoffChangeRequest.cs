/*
 * Holds the values of a strategy payoff change request, and PackData joins them into a query
 * string. Product starts as "EQUITY" and RequestType as "PAYOFFCQ", and callers can overwrite
 * both.
 */
using System;
using System.Web;

namespace FenbeNor.ObjectFactory.Strategies
{
	public class StrategyPayoffChangeRequest : BaseObject
	{
		private string _legValues;
		private string _netValue;
		private string _strategyID;
		private string _symbol;
		private string _exchange;
		private string _product = "EQUITY";
		private string _requestType = "PAYOFFCQ";

		public string LegValues
		{
			get { return _legValues; }
			set { _legValues = value; }
		}


		public string NetValue
		{
			get { return _netValue; }
			set { _netValue = value; }
		}

		public string Product
		{
			get { return _product; }
			set { _product = value; }
		}

		public string RequestType
		{
			get { return _requestType; }
			set { _requestType = value; }
		}

		public string StrategyID
		{
			get { return _strategyID; }
			set { _strategyID = value; }
		}

		public string Symbol
		{
			get { return _symbol; }
			set { _symbol = value; }
		}

		public string Exchange
		{
			get { return _exchange; }
			set { _exchange = value; }
		}
		/// <summary>
		/// Only Symbol goes through HttpUtility.UrlEncode; all other values are appended exactly as
		/// held. For example, with the defaults, Exchange "E", Symbol "A B", StrategyID "7",
		/// NetValue "1" and LegValues "2", the result is
		/// "reqType=PAYOFFCQ&amp;exchange=E&amp;product=EQUITY&amp;symbol=A+B&amp;strategyID=7&amp;netValue=1&amp;legValues=2".
		/// </summary>
		public String PackData()
		{
			String request = String.Empty;
			// StrategyID must be set before this call, because ToString is called on the string
			// field and a null field throws; other null fields just become empty values.
			request = "reqType=" + _requestType + "&exchange=" + _exchange + "&product=" + _product + "&symbol=" + HttpUtility.UrlEncode(_symbol) + "&strategyID=" + _strategyID.ToString() + "&netValue=" + _netValue + "&legValues=" + _legValues;
			return request;
		}




	}
}
