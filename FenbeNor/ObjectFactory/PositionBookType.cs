/*
 * Serializable enumeration of two position book kinds, valued zero and one.
 */
using System;

namespace FenbeNor.ObjectFactory
{
    [Serializable]
    public enum PositionBookType
    {
        EquityPosition,
        EquityDerivativePosition
    }
}
