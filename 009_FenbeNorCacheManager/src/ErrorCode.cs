using System;

namespace FenbeNor.CacheManager
{
    /// <summary>
    /// One row of ResponseCodes.xml, the list of server response codes that the Error Codes screen
    /// shows (CacheManager.LoadResponseCodeDB): the code, its severity and its message.
    /// </summary>
    [Serializable]
    public class ErrorCode
    {
        public string ResponseCode { get; set; }

        public string Severity { get; set; }

        public string Message { get; set; }
    }
}
