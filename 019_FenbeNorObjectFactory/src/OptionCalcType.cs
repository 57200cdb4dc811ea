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
        PutRho
    }
}
