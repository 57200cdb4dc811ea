using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : RibbonForm, IMessageFilter, IUIManager
    {
        /// <summary>
        /// Backing field of IUIManager.MarketWatchLoad; the instruments a watch is to load are
        /// handed on through it.
        /// </summary>
        private MarketWatchScriptLoad _marketWatchLoad;

        /// <summary>
        /// Runs the menu item whose shortcut is the key pressed on another window of the terminal,
        /// as the same key on the main window would. A key that is no enabled item's shortcut does
        /// nothing.
        /// </summary>
        private void PerformRibbonMenuClick(KeyEventArgs e)
        {
            try
            {
                BarManagerItems items = CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI ? barManager.Items : ribbon.Items;
                foreach (BarItem item in items)
                {
                    if (item.Enabled && item.ItemShortcut != null && item.ItemShortcut.Key == e.KeyData)
                    {
                        e.Handled = true;
                        item.PerformClick();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The price graph's entire day graph: the web price chart of the instrument the graph
        /// sends (its name and exchange in slots 1 and 3), in a browser window.
        /// </summary>
        private void StockGraph_EntireDayGraph(object sender, EventArgs e)
        {
            ObjStatement_MarginLinksClicked("PRICEGRAPHWEB", sender as object[]);
        }

        /// <summary>
        /// The index graph's entire day graph: the web index chart of the index the graph sends.
        /// </summary>
        private void StockGraph_EntireDayIndexGraph(object sender, EventArgs e)
        {
            ObjStatement_MarginLinksClicked("INDEXGRAPHWEB", sender as object[]);
        }
    }
}
