/*
 * Enumerates Active as one and InActive as two; zero is unnamed.
 */
namespace FenbeNor.ObjectFactory
{
    public enum ScriptStatus
    {
        Active = 1,
        InActive = 2
    }
}
