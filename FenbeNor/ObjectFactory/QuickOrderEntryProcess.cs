/*
 * Callback signature passing an instrument, a side string, a UID and a depth order item.
 */
namespace FenbeNor.ObjectFactory
{
    public delegate void QuickOrderEntryProcess(BaseObject InstrumentItem, string Side, object UID, BaseObject DepthOrderItem);
}
