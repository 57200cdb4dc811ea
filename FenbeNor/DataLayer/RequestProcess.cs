namespace FenbeNor.DataLayer
{
    /// <summary>
    /// An entry of RequestHandler.RequestQueue, the list of pending MTAS requests that initHandler
    /// resets. Nothing puts entries in it: only one request is in flight at a time.
    /// </summary>
    public class RequestProcess
    {
    }
}
