/*
 * Enumerates payment periods as two-letter codes, each with a StringValue label, ending with NA.
 */
namespace FenbeNor.ObjectFactory
{
    public enum PaymentPeriod
    {
        [StringValue("Quarterly")]
        QT,

        [StringValue("Bi-Annual")]
        BA,

        [StringValue("Annual")]
        AN,

        [StringValue("Monthly")]
        MO,

        [StringValue("Not Applicable")]
        NA

    }
}
