/*
 * Holds four string values for one account record, each stored and returned unchanged through a
 * matching property, with no checks or conversion on any of them.
 */
using FenbeNor.ObjectFactory.Investments.Transactional;

namespace FenbeNor.ObjectFactory.Investments.Transactional
{
	public class DPIDandName : BaseObject
	{
		private string _DPID;
		private string _DPNAME;
		private string _DPACCNo;
		private string _PANID;


		public string PANID
		{
			get { return _PANID; }
			set { _PANID = value; }
		}

		public string DPAccNo
		{
			get { return _DPACCNo; }
			set { _DPACCNo = value; }
		}

		public string DPNAME
		{
			get { return _DPNAME; }
			set { _DPNAME = value; }
		}
		public string DPID
		{
			get { return _DPID; }
			set { _DPID = value; }
		}

	}

}
