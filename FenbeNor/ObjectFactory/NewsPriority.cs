/*
 * Enumerates news priorities: None is zero, then High to Low run one to three.
 */
namespace FenbeNor.ObjectFactory
{
    public enum NewsPriority
    {
        None=0,
        High = 1,
        Medium = 2,
        Low = 3

    }
}
