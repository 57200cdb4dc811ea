/*
 * Enumerates recovery subjects with explicit values two through six.
 */
namespace FenbeNor.ObjectFactory
{
    public  enum RecoverySubjectId
    {
        Oddlot=2,
        Ticker=3,
        Auction=4,
        Bulk=5,
        Foreign=6
    }
}
