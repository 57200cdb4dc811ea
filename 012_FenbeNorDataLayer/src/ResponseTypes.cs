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
}
