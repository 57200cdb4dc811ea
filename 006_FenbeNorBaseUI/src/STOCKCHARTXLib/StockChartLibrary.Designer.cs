namespace STOCKCHARTXLib {
    using System.Runtime.InteropServices;

    /// <summary>
    ///    SeriesType Enumeration
    /// </summary>
    [TypeIdentifier("6556e667-f828-4d0e-af3e-c0fc768796cc", "STOCKCHARTXLib.SeriesType")]
    [Guid("F24289D5-3AD6-436D-9555-94EF8CCE00D6")]
    public enum SeriesType {

        stLineChart = 502,

        stVolumeChart = 503,

        stStockBarChart = 500,

        stStockBarChartHLC = 506,

        stCandleChart = 501,
    }

    /// <summary>
    ///   ScaleType 枚举
    /// </summary>
    [Guid("F24289D5-3AD6-436D-7355-94EF8CCE00D6")]
    [TypeIdentifier("6556e667-f828-4d0e-af3e-c0fc768796cc", "STOCKCHARTXLib.ScaleType")]
    public enum ScaleType {

        stLinearScale = 1,

        stSemiLogScale = 2,

        stAlignLeft = 1,

        stAlignRight = 2,
    }

    /// <summary>
    ///   对象类型枚举
    /// </summary>
    [Guid("F24289D5-3AD6-436D-9355-94EF8CCE00D6")]
    [TypeIdentifier("6556e667-f828-4d0e-af3e-c0fc768796cc", "STOCKCHARTXLib.ObjectType")]
    public enum ObjectType {

        otTextObject = 504,

        otStaticTextObject = 510,

        otSymbolObject = 505,

        otTrendLineObject = 604,

        otLineStudyObject = 604,

        otLineObject = 601,

        otBuySymbolObject = 1,

        otSellSymbolObject = 2,

        otExitSymbolObject = 3,

        otExitLongSymbolObject = 5,

        otExitShortSymbolObject = 6,

        otSignalSymbolObject = 7,

        otLineChart = 502,

        otVolumeChart = 503,

        otStockBarChart = 500,

        otStockBarChartHLC = 506,

        otCandleChart = 501,

        otIndicator = 497,
    }

    /// <summary>
    ///   DataType 枚举
    /// </summary>
    [TypeIdentifier("6556e667-f828-4d0e-af3e-c0fc768796cc", "STOCKCHARTXLib.DataType")]
    [Guid("F24237D5-3AD4-436D-9555-94EF8CCE00D6")]
    public enum DataType {

        dtPoints = 1,

        dtPercent = 2,

        dtNullValue = -987654321,
    }
}
