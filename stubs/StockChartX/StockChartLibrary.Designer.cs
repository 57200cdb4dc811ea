// Part of the StockChartX stand-in (stubs/StockChartX): the enums of the STOCKCHARTXLib interop that the code uses.
// Moved here from the BaseUI part (006); its [TypeIdentifier] attributes are gone, since with them
// the compiler takes the enums for embedded interop types and hides them from the assemblies that reference this one.
namespace STOCKCHARTXLib {
    using System.Runtime.InteropServices;

    /// <summary>
    ///    SeriesType Enumeration
    /// </summary>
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

        otSeries = 700,

        otCandleSeries = 701,

        otOHLCBarSeries = 702,

        otHLCBarSeries = 703,

        otIndicatorSeries = 704,

        otTrendLineWithText = 605,

        otEllipseWithText = 606,

        otRectangleWithText = 607,

        esSeries = otSeries,

        esSeriesIndicator = otIndicatorSeries,

        esSeriesComparison = 705,

        esSeriesSimboleComparison = 706,

        esCustomIndicator = 707,

        esObject = otTrendLineWithText,

        esObjectSYMBOL = otSymbolObject,

        esObjectTEXT = otTextObject,
    }

    /// <summary>
    ///   DataType 枚举
    /// </summary>
    [Guid("F24237D5-3AD4-436D-9555-94EF8CCE00D6")]
    public enum DataType {

        dtPoints = 1,

        dtPercent = 2,

        dtNullValue = -987654321,
    }

    /// <summary>
    ///   Indicator enumeration
    /// </summary>
    public enum Indicator {

        indMACD = 1,

        indMACDHistogram = 2,

        indVIDYA = 3,
    }
}
