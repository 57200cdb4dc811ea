// Part of the StockChartX stand-in (stubs/StockChartX): the event argument classes and handler
// delegates of the AxStockChartX wrapper, with the fields that the code reads.
using STOCKCHARTXLib;

namespace AxSTOCKCHARTXLib
{
    public delegate void _DStockChartXEvents_EnumIndicatorEventHandler(object sender, _DStockChartXEvents_EnumIndicatorEvent e);
    public delegate void _DStockChartXEvents_EnumPriceStyleEventHandler(object sender, _DStockChartXEvents_EnumPriceStyleEvent e);
    public delegate void _DStockChartXEvents_EnumSeriesEventHandler(object sender, _DStockChartXEvents_EnumSeriesEvent e);
    public delegate void _DStockChartXEvents_ItemMouseMoveEventHandler(object sender, _DStockChartXEvents_ItemMouseMoveEvent e);
    public delegate void _DStockChartXEvents_ItemRightClickEventHandler(object sender, _DStockChartXEvents_ItemRightClickEvent e);
    public delegate void _DStockChartXEvents_MouseMoveEventHandler(object sender, _DStockChartXEvents_MouseMoveEvent e);
    public delegate void _DStockChartXEvents_OnKeyUpEventHandler(object sender, _DStockChartXEvents_OnKeyUpEvent e);
    public delegate void _DStockChartXEvents_PaintEventHandler(object sender, _DStockChartXEvents_PaintEvent e);

    public class _DStockChartXEvents_EnumIndicatorEvent
    {
        public string indicatorName;
        public _DStockChartXEvents_EnumIndicatorEvent(string indicatorName) { this.indicatorName = indicatorName; }
    }

    public class _DStockChartXEvents_EnumPriceStyleEvent
    {
        public string priceStyleName;
        public _DStockChartXEvents_EnumPriceStyleEvent(string priceStyleName) { this.priceStyleName = priceStyleName; }
    }

    public class _DStockChartXEvents_EnumSeriesEvent
    {
        public string name;
        public _DStockChartXEvents_EnumSeriesEvent(string name) { this.name = name; }
    }

    public class _DStockChartXEvents_ItemMouseMoveEvent
    {
        public string name;
        public _DStockChartXEvents_ItemMouseMoveEvent(string name) { this.name = name; }
    }

    public class _DStockChartXEvents_ItemRightClickEvent
    {
        public ObjectType objectType;
        public string name;
        public int x;
        public int y;
        public _DStockChartXEvents_ItemRightClickEvent(ObjectType objectType, string name, int x, int y)
        {
            this.objectType = objectType;
            this.name = name;
            this.x = x;
            this.y = y;
        }
    }

    public class _DStockChartXEvents_MouseMoveEvent
    {
        public int x;
        public int y;
        public int record;
        public _DStockChartXEvents_MouseMoveEvent(int x, int y, int record)
        {
            this.x = x;
            this.y = y;
            this.record = record;
        }
    }

    public class _DStockChartXEvents_OnKeyUpEvent
    {
        public int nChar;
        public _DStockChartXEvents_OnKeyUpEvent(int nChar) { this.nChar = nChar; }
    }

    public class _DStockChartXEvents_PaintEvent
    {
        public int panel;
        public _DStockChartXEvents_PaintEvent(int panel) { this.panel = panel; }
    }
}
