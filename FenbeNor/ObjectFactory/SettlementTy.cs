/*
 * Enumerates six settlement codes plus None, implicitly valued zero to six.
 */
namespace FenbeNor.ObjectFactory
{
    public enum SettlementTy
    {
        Fs, 
        Op, 
        So, 
        Io, 
        En, 
        Et,
        None
    }
}
