/*
 * Lists nine theme choices as int values running from 0 through 8, with IndexTheme at zero.
 */
namespace FenbeNor.CacheManager
{
    public enum uTheme : int
    {
        IndexTheme = 0,
        MSOffice2010_BLUE = 1,
        MSOffice2010_WHITE = 2,
        MSOffice2010_RED = 3,
        MSOffice2010_Green = 4,
        MSOffice2010_Pink = 5,
        MSOffice2010_Yellow = 6,
        MSOffice2010_Publisher = 7,
        Neutral = 8,
    }
}
