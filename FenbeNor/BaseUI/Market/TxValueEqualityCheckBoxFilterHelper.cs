using System.Collections.Generic;
using Dapfor.Net.Filters;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.BaseUI.Market
{
    /// <summary>
    /// A check-box filter for one column of a grid that starts with the given values checked
    /// (shown) or unchecked (hidden); values not in the list stay shown.
    /// </summary>
    public class TxValueEqualityCheckBoxFilterHelper : ValueEqualityCheckBoxFilter
    {
        public TxValueEqualityCheckBoxFilterHelper(Dictionary<string, bool> checkedValues, TxGrid grid, int column)
        {
            foreach (KeyValuePair<string, bool> value in checkedValues)
            {
                SetChecked(value.Key, value.Value);
            }
        }
    }
}
