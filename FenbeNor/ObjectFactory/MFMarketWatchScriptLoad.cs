/*
 * Callback signature passing a sender, a Dapfor thread-safe list of MFInstrumentMaster, and a mode
 * string.
 */
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory
{
    public delegate void MFMarketWatchScriptLoad(object sender, ThreadSafeBindingList<MFInstrumentMaster> source, string Mode);
}
