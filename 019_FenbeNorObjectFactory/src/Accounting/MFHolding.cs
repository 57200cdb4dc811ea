using System;

namespace FenbeNor.ObjectFactory.Accounting
{
    /// <summary>
    /// Mutual fund holding part of an accounting response (AccountingInfo.MFHolding).
    /// </summary>
    [Serializable]
    public class MFHolding : BaseObject
    {
    }
}
