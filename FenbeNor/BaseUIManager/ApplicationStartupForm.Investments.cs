using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using FenbeNor.InvestmentBaseUI;
using FenbeNor.InvestmentBaseUI.IPO;
using FenbeNor.InvestmentBaseUI.MF;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Investments.Transactional;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUIManager
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    public partial class ApplicationStartupForm
    {
        #region Investments

        /// <summary>
        /// The IPO watch of the issues open for bids, once a workspace; its rows open the issue's
        /// depth and application through the menu.
        /// </summary>
        private Control CreateIPOWatch()
        {
            if (FindMenuPanel("IPOWatch", false) != null)
            {
                return null;
            }
            IPOWatch ObjWatch = new IPOWatch();
            ObjWatch.WorkspaceName = CacheManager.ActiveWSName;
            ObjWatch.MarketWatchMenuClicked -= MenuItemClick;
            ObjWatch.MarketWatchMenuClicked += MenuItemClick;
            return ObjWatch;
        }

        /// <summary>
        /// The bids of the issue selected in the IPO watch, whose prices it subscribes to as the
        /// other depths do.
        /// </summary>
        private Control CreateIPOMarketDepth()
        {
            MarketDepth ObjDepth = new MarketDepth(CacheManager.IPOMarketWatchSelectedItem);
            ObjDepth.WorkspaceName = CacheManager.ActiveWSName;
            ObjDepth.ScriptEvent -= ObjMktWatch_ScriptEvent;
            ObjDepth.ScriptEvent += ObjMktWatch_ScriptEvent;
            return ObjDepth;
        }

        /// <summary>
        /// The application of the issue selected in the IPO watch; with none selected the watch
        /// opens to pick one.
        /// </summary>
        private void OpenIPOOrderEntry()
        {
            if (CacheManager.IPOMarketWatchSelectedItem == null)
            {
                DockMenuControl(CreateIPOWatch(), "IPOWatch");
                return;
            }
            IPOOrderEntry ObjEntry = new IPOOrderEntry();
            ObjEntry.SRequestType = "MNU_IPOBUYORDERENTRY";
            ObjEntry.OperationCompleted -= UI_OperationCompleted;
            ObjEntry.OperationCompleted += UI_OperationCompleted;
            DockMenuControl(ObjEntry, "IPOOrderEntry");
        }

        /// <summary>
        /// The NAV watch of the schemes of a fund; a scheme opens the fund order entry on it.
        /// </summary>
        private Control CreateNAVWatch()
        {
            MFMarketWatch ObjWatch = new MFMarketWatch();
            ObjWatch.WorkspaceName = CacheManager.ActiveWSName;
            ObjWatch.MarketWatchMenuClicked -= MenuItemClick;
            ObjWatch.MarketWatchMenuClicked += MenuItemClick;
            return ObjWatch;
        }

        /// <summary>
        /// The fund order entry, on the scheme of the NAV watch when it names one.
        /// </summary>
        private Control CreateMFOrderEntry(MFInstrumentMaster Scheme)
        {
            MFOrderEntry ObjEntry = Scheme == null ? new MFOrderEntry() : new MFOrderEntry(Scheme);
            ObjEntry.RequestType = "MNU_MFORDERENTRY";
            ObjEntry.OperationCompleted -= UI_OperationCompleted;
            ObjEntry.OperationCompleted += UI_OperationCompleted;
            return ObjEntry;
        }

        /// <summary>
        /// The IPO order book, the fund order and systematic books and the fund holdings, by the
        /// menu item's name, once a workspace. Their refresh, details, histories, modifications
        /// and cancellations reach the controller.
        /// </summary>
        private void OpenInvestmentBook(ItemClickEventArgs e)
        {
            string PanelName = e.Item.Name.Substring(4);
            if (FindMenuPanel(PanelName, false) != null)
            {
                return;
            }
            InvTransactionBooks ObjBook = new InvTransactionBooks(new BindingList<BaseObject>(), new InvOrders(), e);
            ObjBook.ProcessCompleted -= InvestmentBook_ProcessCompleted;
            ObjBook.ProcessCompleted += InvestmentBook_ProcessCompleted;
            ObjBook.OperationCompleted -= UI_OperationCompleted;
            ObjBook.OperationCompleted += UI_OperationCompleted;
            ObjBook.OnHistoryRequestRaised -= UI_OperationCompleted;
            ObjBook.OnHistoryRequestRaised += UI_OperationCompleted;
            ObjBook.MarketWatchMenuClicked -= MenuItemClick;
            ObjBook.MarketWatchMenuClicked += MenuItemClick;
            DockMenuControl(ObjBook, PanelName, TransPanel_ClosingPanel);
        }

        /// <summary>
        /// A book's refresh names the book by the BookType it carries, as the controller reads it.
        /// </summary>
        private void InvestmentBook_ProcessCompleted(object sender, ProgressChangedEventArgs e)
        {
            UI_OperationCompleted((BaseObject)sender, ((BookType)e.ProgressPercentage).ToString());
        }

        #endregion
    }
}
