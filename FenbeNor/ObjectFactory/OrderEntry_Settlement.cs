/*
 * Enumerates two settlement codes tagged with NORMAL and EARLY display text.
 */
namespace FenbeNor.ObjectFactory
{
    public enum OrderEntry_Settlement
    {
        [StringValue("NORMAL")]
        DE,

        [StringValue("EARLY")]
        DN,
    }
}
