/*
 * Declares an empty BaseObject subtype that adds no members of its own.
 */
namespace FenbeNor.ObjectFactory
{
    class ErrorResponse : BaseObject
    {
        
    }
}
