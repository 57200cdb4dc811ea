namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// Exchange codes, page titles and product codes that the screens compare names and combo
    /// values against.
    /// </summary>
    public static class Constants
    {
        public const string EMPTY_STRING = "";

        public const string EX_NSE = "NSE";
        public const string EX_BSE = "BSE";
        public const string EX_MCX = "MCX";
        public const string EX_MCXSX = "MCX-SX";
        public const string EX_NCDEX = "NCDEX";
        public const string EX_CSESL = "CSE-SL";

        public const string TITLE_EQUITY = "EQUITY";
        public const string TITLE_FUTOPT = "FUTOPT";
        public const string TITLE_CURFUT = "CURFUT";
        public const string TITLE_OPTCUR = "OPTCUR";
        public const string TITLE_FUTCOM = "FUTCOM";

        public const string PRODUCT_OPTSTK = "OPTSTK";
        public const string PRODUCT_OPTIDX = "OPTIDX";
    }
}
