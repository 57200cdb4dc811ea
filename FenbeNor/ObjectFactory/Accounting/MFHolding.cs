using System;

namespace FenbeNor.ObjectFactory.Accounting
{
    /// <summary>
    /// Mutual fund holding part of an accounting response (AccountingInfo.MFHolding): a scheme's units held in the
    /// DP account, as MFHoldingDetailInfo holds them.
    /// </summary>
    [Serializable]
    public class MFHolding : MFHoldingDetailInfo
    {
    }
}
