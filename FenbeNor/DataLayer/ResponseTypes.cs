namespace FenbeNor.DataLayer
{
    /// <summary>
    /// The data type that RequestHandler hands to a request's callback with an unpacked reply
    /// (an ArrayList of rows, or a strategy object); the callers test it as 1. A raw reply is
    /// handed over as 0, and an error as its error code.
    /// </summary>
    public enum ResponseTypes
    {
        CommonResponse = 1
    }

    /// <summary>
    /// The data type of an unpacked reply as the strategy payoff viewer tests it.
    /// </summary>
    public enum GTDependencyFlags
    {
        GT_BINARY_FILE = (int)ResponseTypes.CommonResponse
    }

    /// <summary>
    /// The data type of an unpacked reply as the strategy finder tests it.
    /// </summary>
    public enum ProcessingCode
    {
        SYMB_SET32_STRUCT = (int)ResponseTypes.CommonResponse
    }
}
