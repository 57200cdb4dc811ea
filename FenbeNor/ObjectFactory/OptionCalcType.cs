/*
 * Lists option prices and Greeks to calculate, in a mixed-case set followed by an upper-case set.
 */
namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Values follow declaration order from zero.
    /// </summary>
    public enum OptionCalcType
    {
        CallOption,
        PutOption,
        CallDelta,
        PutDelta,
        CallTheta,
        PutTheta,
        Gamma,
        Vega,
        CallRho,
        PutRho,
        /// <summary>
        /// Call (10) and PUT (11) are separate values from CallOption (0) and PutOption (1).
        /// </summary>
        Call,
        PUT,
        Get_Option_Call_Price,
        CALL_VALUE,
        CALL_DELTA,
        GAMMA_VALUE,
        VEGA_VALUE,
        CALL_THETA,
        CALL_RHO,
        PUT_VALUE,
        PUT_DELTA,
        PUT_THETA,
        PUT_RHO
    }
}
