/*
 * Enumerates payment frequencies as letter codes; through StringValue, A is labelled Yearly and F
 * FortNightly.
 */
namespace FenbeNor.ObjectFactory
{
    public enum PaymentFrequency
    {
        [StringValue("Weekly")]
        W,

        [StringValue("Monthly")]
        M,

        [StringValue("Quarterly")]
        Q,

        [StringValue("Halfyearly")]
        H,

        [StringValue("Yearly")]
        A,

        [StringValue("FortNightly")]
        F

    }
}
