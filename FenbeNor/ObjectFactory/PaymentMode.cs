/*
 * Enumerates six payment modes, implicitly valued zero through five.
 */
namespace FenbeNor.ObjectFactory
{
    public enum PaymentMode
    {
        BankTransfer,
        TradingAccount,
        Cheque,
        DD,
        EscrowBankTrans ,
        NotApplicable
    }
}
