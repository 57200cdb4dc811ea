/*
 * Callback signature passing a sender, a thread-safe InstrumentMaster list, and a mode string.
 */
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory
{
    public delegate void MarketWatchScriptLoad(object sender, ThreadSafeBindingList<InstrumentMaster> source, string Mode);
}
