/*
 * Holds two unsigned 32-bit fields, one for a size and one for a time.
 */
namespace FenbeNor.CacheManager
{
    public struct LASTINPUTINFO
    {
        public uint cbSize;
        public uint dwTime;
    }
}
