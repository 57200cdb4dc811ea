using System.Windows.Forms;

namespace FenbeNor.Utilities
{
    /// <summary>
    /// Stand-in for the terminal's DDE server (service "FENBENOR", which Excel links such as
    /// =FENBENOR|'symbol'!'column' read). DDE is a Windows-only protocol and no DDE library is
    /// served here, so this plain class registers no service and answers no link; the program
    /// creates it and keeps it in CacheManager.DDEServer.
    /// </summary>
    public class FenbeNorDDEServer
    {
        public FenbeNorDDEServer(string ServiceName, Form Owner)
        {
        }
    }
}
