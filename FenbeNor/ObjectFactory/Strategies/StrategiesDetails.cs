/*
 * Describes one options strategy and is filled through its property setters, several of which do
 * more than store a value. MarketType and GraphName load images from CFG\Strategies\Images under
 * the application's startup folder when the file exists. MarketType, PreferedMonth,
 * ProfitPotential and RiskPotential parse the incoming text into an enum and keep that enum's
 * string value instead of the raw text. The two image properties are XmlIgnore, so only the names
 * travel through XML and the images come back through the setters.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace FenbeNor.ObjectFactory.Strategies
{
	public class StrategiesDetails : BaseObject
	{
		private Image _marketTypeImage;
		private long _StrategyID;
		private string _MarketType;
		private string _StrategyName;
		private short _NoOfLegs;
		private string _GraphName;
		private string _StrategyType;
		private string _PreferedMonth;
		private string _ExpiryIndicator;
		private string _ProfitPotential;
		private string _RiskPotential;
		private string _Trend;
		private string _Risk;
		private Image _graphImage;

		/// <summary>
		/// Both lists start empty, so a new object can be read or added to without a null check.
		/// </summary>
		List<StrategyLegDetails> _LegDetails = new List<StrategyLegDetails>();

		List<StrategyHelpText> _HelpText = new List<StrategyHelpText>();
		[XmlIgnore]
		public Image MarketTypeImage
		{
			get
			{
				return _marketTypeImage;
			}
			set
			{
				_marketTypeImage = value;
			}
		}

		public long StrategyID
		{
			get { return _StrategyID; }
			set { _StrategyID = value; }
		}

		public string MarketType
		{
			get { return _MarketType; }
			set
			{
				// A null value is ignored, so the previous market type and image stay in place.
				if (value != null)
				{
					// The file name is the raw value plus ".png", taken before normalization, so
					// the file must be named after the incoming text; if the file is missing, any
					// earlier image is kept.
					if (File.Exists(Application.StartupPath + "\\CFG\\Strategies\\Images\\" + value + ".png"))
					{
						// Image.FromFile keeps the file locked for as long as the Image is alive.
						_marketTypeImage = Image.FromFile(Application.StartupPath + "\\CFG\\Strategies\\Images\\" + value + ".png");
					}
					// The raw text is stored first, so if ParseEnum throws, _MarketType still
					// holds the raw value and the image has already been loaded.
					_MarketType = value;
					StrategyMarketTrend enmMarketTrend = Extensions.ParseEnum<StrategyMarketTrend>(value);
					_MarketType = ((enmMarketTrend)).GetEnumStringValue();
				}
			}
		}

		public string StrategyName
		{
			get { return _StrategyName; }
			set { _StrategyName = value; }
		}

		public short NoOfLegs
		{
			get { return _NoOfLegs; }
			set { _NoOfLegs = value; }
		}

		public string GraphName
		{
			get { return _GraphName; }
			set
			{
				_GraphName = value;
				// Unlike MarketType, the value is used verbatim as the file name including its
				// extension. A null name still clears _GraphName, but the path then points at the
				// folder itself, File.Exists returns false and the old graph image is kept.
				if (File.Exists(Application.StartupPath + "\\CFG\\Strategies\\Images\\" + value))
				{
					_graphImage = Image.FromFile(Application.StartupPath + "\\CFG\\Strategies\\Images\\" + value);
				}
			}
		}

		public string StrategyType
		{
			get { return _StrategyType; }
			set { _StrategyType = value; }
		}

		public string PreferedMonth
		{
			get { return _PreferedMonth; }
			set
			{
				// As with MarketType, null is ignored and the stored text is replaced by the
				// parsed enum's string value.
				if (value != null)
				{
					_PreferedMonth = value;
					StrategyExpiryDate enmExpiryDate = Extensions.ParseEnum<StrategyExpiryDate>(value);
					_PreferedMonth = ((enmExpiryDate)).GetEnumStringValue();
				}
			}
		}

		public string ExpiryIndicator
		{
			get { return _ExpiryIndicator; }
			set { _ExpiryIndicator = value; }
		}

		public string ProfitPotential
		{
			get { return _ProfitPotential; }
			set
			{
				// ProfitPotential and RiskPotential both parse through StrategyPotentials, so they
				// accept the same set of inputs.
				if (value != null)
				{
					_ProfitPotential = value;
					var potential = Extensions.ParseEnum<StrategyPotentials>(value);
					_ProfitPotential = potential.GetEnumStringValue();
				}
			}
		}

		public string RiskPotential
		{
			get { return _RiskPotential; }
			set
			{
				if (value != null)
				{
					_RiskPotential = value;
					var potential = Extensions.ParseEnum<StrategyPotentials>(value);
					_RiskPotential = potential.GetEnumStringValue();
				}
			}
		}

		public string Trend
		{
			get { return _Trend; }
			set { _Trend = value; }
		}

		public string Risk
		{
			get { return _Risk; }
			set { _Risk = value; }
		}


		public List<StrategyLegDetails> LegDetails
		{
			get { return _LegDetails; }
			set { _LegDetails = value; }
		}
		public List<StrategyHelpText> HelpText
		{
			get { return _HelpText; }
			set { _HelpText = value; }
		}

		[XmlIgnore]
		public Image GraphImage
		{
			get
			{
				return _graphImage;
			}
			set
			{
				_graphImage = value;
			}
		}
	}
}
