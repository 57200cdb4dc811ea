/*
 * Fills a one-row header with two colored labels that name the two legs of a spread instrument, as
 * looked up in the instrument master cache. The constructor builds the layout from the designer
 * part; callers then pass an instrument key and side to SetSpreadInfo.
 */
using System.Windows.Forms;
using FenbeNor.ObjectFactory;

namespace FenbeNor.BaseUI.Common
{
    public partial class QuickOrderEntryHeader : DevExpress.XtraEditors.XtraUserControl
    {
        public QuickOrderEntryHeader()
        {
            InitializeComponent();
        }

        public void SetSpreadInfo(string UID, string Side)
        {
            try
            {
                InstrumentMaster iM = null;
                if (FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(UID))
                {
                    iM = FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[UID];
                }

                // Labels change only when UID is cached and both of its spread leg symbols are
                // cached too; otherwise they keep their previous text.
                if (iM != null
                     && FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(iM.StockItemData.UniqSymbolSpread1)
                     && FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(iM.StockItemData.UniqSymbolSpread2))
                {
                    lblBuy.BackColor = System.Drawing.Color.BlueViolet;
                    lblSELL.BackColor = System.Drawing.Color.Red;

                    // Side "BUY" shows leg 1 on the BUY label and leg 2 on the SELL label. Any
                    // other Side, including null or "buy" (the match is case-sensitive), swaps
                    // them.
                    if (Side == "BUY")
                    {
                        lblBuy.Text = "   BUY : " + FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[iM.StockItemData.UniqSymbolSpread1].StockItemData.DisplayName + "   ";
                        lblSELL.Text = "   SELL : " + FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[iM.StockItemData.UniqSymbolSpread2].StockItemData.DisplayName + "   ";
                    }
                    else
                    {
                        lblBuy.Text = "   BUY : " + FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[iM.StockItemData.UniqSymbolSpread2].StockItemData.DisplayName + "   ";
                        lblSELL.Text = "   SELL : " + FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[iM.StockItemData.UniqSymbolSpread1].StockItemData.DisplayName + "   ";
                    }
                }
            }
            catch
            { }
        }
    }
}
