/*
 * A user control whose designer part places a header above four grids in one layout; this part
 * keeps two thread-safe lists, one of bid entries and one of offer entries.
 */
using System.Windows.Forms;
using FenbeNor.ObjectFactory.MarketDetails;
using Dapfor.Net.Data;
using FenbeNor.CacheManager;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.BaseUI.Common
{
    public partial class NSEBSEDepth : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Created with the instance, so both lists exist before the constructor body runs.
        /// </summary>
        private ThreadSafeBindingList<BidPriceInfo> BidInfo = new ThreadSafeBindingList<BidPriceInfo>();
        private ThreadSafeBindingList<OfferPriceInfo> OfferInfo = new ThreadSafeBindingList<OfferPriceInfo>();

        public NSEBSEDepth()
        {
            // Must come first so the header and grids exist before LoadHeader runs.
            InitializeComponent();

            LoadHeader();
        }

        private void LoadHeader()
        {
        }
    }
}
