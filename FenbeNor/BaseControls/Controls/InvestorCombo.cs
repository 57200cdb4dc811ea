using System.ComponentModel;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// The investor picker of the order and book screens: the grid lookup TxInvestorComboEx
    /// (callers also use it through that type), created by the designers inside their components
    /// container.
    /// </summary>
    public class InvestorCombo : TxInvestorComboEx
    {
        public InvestorCombo()
        {
        }

        public InvestorCombo(IContainer container)
        {
            container.Add(this);
        }
    }
}
