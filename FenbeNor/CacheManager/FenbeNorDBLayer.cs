namespace FenbeNor.CacheManager
{
    /// <summary>
    /// The cache's handle on the application's database layer. CacheManager creates one for
    /// general reads (DBLayer) and one set aside for menu reads; nothing is read through it yet, so
    /// it holds no members.
    /// </summary>
    public class FenbeNorDBLayer
    {
    }
}
