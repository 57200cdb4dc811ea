/*
 * Enumerates seven order sub-status values, with None last at six.
 */
namespace FenbeNor.ObjectFactory
{
    public enum OrderSubStatus
    {
        ReqCancel,
        ReqFrozen,
        ReqBulkDelete,
        Modify,
        BulkDelete,
        Cancel,
        None
    }
}
