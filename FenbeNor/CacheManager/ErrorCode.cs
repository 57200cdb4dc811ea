using System;

namespace FenbeNor.CacheManager
{
    /// <summary>
    /// One row of ResponseCodes.xml, the list of server response codes that the Error Codes screen
    /// shows (CacheManager.LoadResponseCodeDB) in its ResponseCode and Description columns.
    /// </summary>
    [Serializable]
    public class ErrorCode
    {
        public string ResponseCode { get; set; }

        public string Description { get; set; }
    }
}
