/*
 * Callback signature passing a BaseObject sender and a topic string.
 */
namespace FenbeNor.ObjectFactory
{
    public delegate  void ProcessIncomingBuffer(BaseObject sender, string Topic);
}
