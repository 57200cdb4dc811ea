namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    /// <summary>
    /// Names that the bulk order entry compares its combo values against; each member's name is
    /// the text the combo holds.
    /// </summary>
    public static class GlobalConstants
    {
        public enum Exchange { BSE }
        public enum SegmentType { DELIVERY }
        public enum OrderSide { SELL }
    }
}
