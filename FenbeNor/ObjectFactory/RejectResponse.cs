/*
 * Enumerates cancel and modify rejects, with None at value two.
 */
namespace FenbeNor.ObjectFactory
{
    public enum RejectResponse
    {
        OrdCancel,
        OrdModify,
        None
    }
}
