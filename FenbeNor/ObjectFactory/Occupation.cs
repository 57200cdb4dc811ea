/*
 * Enumerates occupation codes as single letters, each mapped to a readable label through its
 * StringValue attribute.
 */
namespace FenbeNor.ObjectFactory
{
    public enum Occupation
    {
        [StringValue("Employed")]
        E,

        [StringValue("Self Employed")]
        S,

        [StringValue("Business")]
        B,

        [StringValue("Professional")]
        P,

        [StringValue("House Wife")]
        H,

        [StringValue("Otherse")]
        O
        
    }
}
