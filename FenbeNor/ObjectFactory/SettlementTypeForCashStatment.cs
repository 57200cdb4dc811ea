/*
 * Shares the first six SettlementTy codes and their values, but None here is 18, not 6.
 */
namespace FenbeNor.ObjectFactory
{
    public enum SettlementTypeForCashStatment
    {
        Fs,
        Op,
        So,
        Io,
        En,
        Et,
        EQBK,
        FOBK,
        Cs,
        Ce,
        Cdbk,
        Ds,
        Cobk,
        Is,
        Ie,
        Co,
        Cl,
        Ca,
        None
    }
}
