/*
 * Enumerates part-payment flags X, Y and N, each with StringValue display text.
 */
namespace FenbeNor.ObjectFactory
{
    public enum PartPayment
    {
        [StringValue("Not-Applicable")]
        X,

        [StringValue("Part-Payment")]
        Y,

        [StringValue("Full-Payment")]
        N
    }
}
