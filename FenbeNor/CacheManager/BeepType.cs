/*
 * Names beep sounds by unsigned 32-bit codes; SimpleBeep sets every bit.
 */
namespace FenbeNor.CacheManager
{
    public enum BeepType : uint
    {
        SimpleBeep = 0xffffffff,
        OK = 0x00000000,
        Question = 0x00000020,
        Exclamation = 0x00000030,
        Asterisk = 0x00000040,
    }
}
