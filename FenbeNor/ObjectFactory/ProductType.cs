/*
 * Enumerates Trading, Other and None, valued zero to two.
 */
namespace FenbeNor.ObjectFactory
{
    public enum ProductType
    {
        Trading, 
        Other, 
        None
    }
}
