/*
 * Adds to StrategyFinderResponse a Response dictionary that maps string keys to lists of
 * StrategyFinderResponseSpreadout rows; it has no initializer here, so it is null until assigned.
 */
using System.Collections.Generic;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory.Strategies
{
    public partial class StrategyFinderResponse : BaseObject
    {
      #region Private Member Variables - Add New Variables Here

      private SerializableDictionary<string, List<StrategyFinderResponseSpreadout>> _response;

      public SerializableDictionary<string, List<StrategyFinderResponseSpreadout>>  Response
      {
        get { return _response; }
        set { _response = value; }
      }
      #endregion

    }
}
