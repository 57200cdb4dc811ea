/*
 * Enumerates eight investor states, with None last at value seven.
 */
namespace FenbeNor.ObjectFactory
{
    public enum InvestorStatus
    {
        New,
        Active,
        Suspended,
        Frozen,
        Dormant,
        Deleted,
        InActive,
        None
    }
}
