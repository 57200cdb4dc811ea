/*
 * Callback signature whose data, topic and UID arguments all default to null.
 */
namespace FenbeNor.ObjectFactory
{
    public delegate  void ServerDataRecivedCompleted(object Data = null, string Topic = null,string UID = null);
}
