/*
 * Holds three string filter values for a viewer.
 */
namespace FenbeNor.ObjectFactory.Strategies {
	public class ViewerFilterData : BaseObject {
		public string MarketTrend { get; set; }
		public string ProfitPotential { get; set; }
		public string RiskPotential { get; set; }
	}
}
