/*
 * Enumerates payout mechanisms, with None last at value three.
 */
namespace FenbeNor.ObjectFactory
{
    public enum PayoutMechanism
    {
        Cheque,
        DD,
        ECS,
        None
    }
}
