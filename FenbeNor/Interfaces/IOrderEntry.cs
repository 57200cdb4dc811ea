namespace FenbeNor.Interfaces
{
    /// <summary>
    /// Marks an order entry control kept in CacheManager.OrderEntry; callers cast it back to its
    /// own class.
    /// </summary>
    public interface IOrderEntry
    {
    }
}
