/*
 * Holds a quote setting, a symbol with a threshold and a spread percentage, which the constructor
 * sets to null, 0 and 0, the same values the fields would default to.
 */
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory.Transactional
{
  public class QuoteInfo
  {
    private string _symbol;
    private double _threshold;
    private double _spreadPc;

    public double SpreadPc
    {
      get { return _spreadPc; }
      set { _spreadPc = value; }
    }
    public double Threshold
    {
      get { return _threshold; }
      set { _threshold = value; }
    }
    public string Symbol
    {
      get { return _symbol; }
      set { _symbol = value; }
    }

    public QuoteInfo()
    {
      _symbol = null;
      _threshold = 0;
      _spreadPc = 0;
    }
  }
}
