using System;

namespace FenbeNor.ObjectFactory.Transactional
{
    /// <summary>
    /// One derivative margin row of a detailed margin response (DetailedMarginInfo).
    /// </summary>
    [Serializable]
    public class DerivativeMarginInfo : BaseObject
    {
    }
}
