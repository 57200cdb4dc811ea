/*
 * This partial class handles the market watch's Buy and Sell header buttons, a password check for
 * investor sessions, setup of the rating column and menu labels, quick-order-entry callbacks, the
 * right-click menu, and adding instruments within a script limit. Most actions do not do the work
 * here. They set CacheManager.OrderVerb, or rename the clicked menu item, and then raise
 * _onQuickOrderEntry, _marketWatchMenuClicked, _processCompleted or _loadScript for a listener.
 * These methods share CacheManager.MarketWatchSelectedItem, m_SelectedItem, ObjSymbol (the list
 * bound to the grid) and _onShowAlert. ProcessAddScript sets _onShowAlert so that the Escape
 * handler on the add-instrument dialog ignores the key while an alert is open. Most handlers catch
 * exceptions and log them instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Drawing.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using Dapfor.Net.Ui;
using Dapfor.Net.Data;
using FenbeNor;
using FenbeNor.DataLayer;
using FenbeNor.ObjectFactory;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Graph.Utilities;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory.Transactional;
namespace FenbeNor.BaseUI.Common
{
	using CacheManager = global::FenbeNor.CacheManager.CacheManager;

	public partial class MarketWatch : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IMarketwatch, FenbeNor.Interfaces.IPersistentWidget
	{
		#region SetupOrderEntry
		/// <summary>
		/// Sell does nothing when the cached selection is in the SPOT instrument group or is an IPO
		/// product. Otherwise it passes the password check. It then sets the SELL verb and raises
		/// quick order entry for m_SelectedItem, or tells the user to select a row. The SPOT and
		/// IPO checks read CacheManager.MarketWatchSelectedItem, while the order itself uses
		/// m_SelectedItem.
		/// </summary>
		void Header_OnSellButtonClicked(object sender, EventArgs e)
		{
			try
			{
				// InstrumentGroup is tested for null before Equals, so a selection without a group
				// goes on to the order path instead of throwing.
				if(CacheManager.MarketWatchSelectedItem != null && CacheManager.MarketWatchSelectedItem.StockItemData.InstrumentGroup != null&& CacheManager.MarketWatchSelectedItem.StockItemData.InstrumentGroup.Equals("SPOT"))
				{
					return;
				}
				
				if(CacheManager.MarketWatchSelectedItem != null&& CacheManager.MarketWatchSelectedItem.StockItemData.Product =="IPO")
				{
					return;

				}

			if(IsPasswordAuthenticated())
            {
			

				 string strNoItemSelectedMessageDetail;
				 string[] strNoItemSelectedMessageArray;
                if (m_SelectedItem != null)
                {

                    // The verb is stored in the cache before the event is raised, so a listener
                    // can read it back from CacheManager as well as from the string argument.
                    CacheManager.OrderVerb = FenbeNor.ObjectFactory.OrderVerb.SELL;
                    if (_onQuickOrderEntry != null)
                    {
                        _onQuickOrderEntry(m_SelectedItem, FenbeNor.ObjectFactory.OrderVerb.SELL.ToString(), null, null);
                    }

                }
                else
                {
                    // Resource strings hold "message~caption". Splitting the default gives [0]
                    // "Select Row From Marketwatch" and [1] "Marketwatch Selection". A resource
                    // with no '~' makes index [1] throw, and the catch below logs it, so no box
                    // appears.
                    strNoItemSelectedMessageDetail = CacheManager.LanguageResource.GetString("MSGMWSELECTION");
                    if (strNoItemSelectedMessageDetail == null) // Default Message Will be shown
                    {
                        strNoItemSelectedMessageDetail = "Select Row From Marketwatch~Marketwatch Selection";
                    }
                    strNoItemSelectedMessageArray = strNoItemSelectedMessageDetail.Split('~');
                    CacheManager.CustomMessageBox.Show(this, strNoItemSelectedMessageArray[0], strNoItemSelectedMessageArray[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
				
				
			}
			catch (Exception eException)
			{
				Log4FenbeNor.LogError(eException.ToString());
			}

		}

		/// <summary>
		/// Buy works like Sell with one difference: an IPO selection is sent to the IPO buy screen
		/// through the menu event. That path returns before IsPasswordAuthenticated, so IPO buys
		/// are never gated here. The IPO check here reads m_SelectedItem, not the cached selection.
		/// </summary>
		void Header_OnBuyButtonClicked(object sender, EventArgs e)
		{
			try
			{
				if (CacheManager.MarketWatchSelectedItem != null && CacheManager.MarketWatchSelectedItem.StockItemData.InstrumentGroup != null && CacheManager.MarketWatchSelectedItem.StockItemData.InstrumentGroup.Equals("SPOT"))
				{
					return;
				}

				if (m_SelectedItem != null && m_SelectedItem.StockItemData.Product == "IPO")
				{
					if (_marketWatchMenuClicked != null)
					{
						// A throwaway BarButtonItem carries the menu name, so the listener can
						// dispatch on e.Item.Name exactly as it would for a real context-menu
						// click. The link argument is null.
						DevExpress. XtraBars. BarButtonItem btnBuyItem = new DevExpress. XtraBars. BarButtonItem();
						DevExpress.XtraBars.ItemClickEventArgs eMnuItem = new DevExpress.XtraBars.ItemClickEventArgs(btnBuyItem, null);
						eMnuItem.Item.Name = "MNU_IPOBUYORDERENTRY";
						_marketWatchMenuClicked(this, eMnuItem);
						return;
					}
					// If no menu listener is attached, an IPO buy is dropped and does not fall
					// through to normal order entry.
					return;
				}

                if (IsPasswordAuthenticated())
                {

                    string strNoItemSelectedMessageDetail;
                    string[] strNoItemSelectedMessageArray;

                    if (m_SelectedItem != null)
                    {

                        CacheManager.OrderVerb = FenbeNor.ObjectFactory.OrderVerb.BUY;

                        if (_onQuickOrderEntry != null)
                        {
                            _onQuickOrderEntry(m_SelectedItem, FenbeNor.ObjectFactory.OrderVerb.BUY.ToString(), null, null);
                        }



                    }
                    else
                    {
                        strNoItemSelectedMessageDetail = CacheManager.LanguageResource.GetString("MSGMWSELECTION");
                        if (strNoItemSelectedMessageDetail == null) // Default Message Will be shown
                        {
                            strNoItemSelectedMessageDetail = "Select Row From Marketwatch~Marketwatch Selection";
                        }
                        strNoItemSelectedMessageArray = strNoItemSelectedMessageDetail.Split('~');
                        CacheManager.CustomMessageBox.Show(this, strNoItemSelectedMessageArray[0], strNoItemSelectedMessageArray[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }				
			}
			catch (Exception eException)
			{
				Log4FenbeNor.LogError(eException.ToString());
			}
		}

        /// <summary>
        /// Only an investor session that is not yet authenticated is prompted; every other case
        /// returns true at once. Success is judged by reading CacheManager.IsAuthenticated again
        /// after the modal dialog closes, not by the dialog result. So the hosted
        /// PasswordAuthentication control must set that flag for the check to pass.
        /// </summary>
        bool IsPasswordAuthenticated()
        {
            if (!CacheManager.IsAuthenticated && CacheManager.IsInvestor)
            {
                string[] strNoItemSelectedMessageArray = null;
                string strNoItemSelectedMessageDetail = null;

                TxForm objPasswordAuthentication = new TxForm();
                objPasswordAuthentication.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                PasswordAuthentication objPWDAuthentication = new PasswordAuthentication();
                objPasswordAuthentication.Controls.Add(objPWDAuthentication);
                objPWDAuthentication.Dock = DockStyle.Fill;
                objPasswordAuthentication.ControlBox = false;
                // The borderless host form is 40 pixels wider than the control it docks and has a
                // fixed height of 90.
                objPasswordAuthentication.Size = new Size(objPWDAuthentication.Width+40, 90);
                objPasswordAuthentication.StartPosition = FormStartPosition.CenterScreen;
                objPasswordAuthentication.ShowDialog();

                if (CacheManager.IsAuthenticated)
                {
                    return true;
                }

                strNoItemSelectedMessageDetail = CacheManager.LanguageResource.GetString("PWD_AUTHENTICATION");
                if (strNoItemSelectedMessageDetail == null) // Default Message Will be shown
                {
                    strNoItemSelectedMessageDetail = "Authorization Required To View This Screen~Password Authentication";
                }
                strNoItemSelectedMessageArray = strNoItemSelectedMessageDetail.Split('~');
                CacheManager.CustomMessageBox.Show(this, strNoItemSelectedMessageArray[0], strNoItemSelectedMessageArray[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // On failure the user sees the "authorization required" message, and the caller
                // drops the order.
                return false;
            }
            return true;
        }
		#endregion
		#region IntRatings
		/// <summary>
		/// Handlers are removed before they are added. Removing a delegate that is not attached
		/// does nothing, so calling this method more than once still leaves a single subscription.
		/// </summary>
		private void IntRatings()
		{
			orderEntry1.OnDepthOrderClicked -= new FenbeNor.ObjectFactory.PlaceOrderButtonclick(orderEntry1_OnDepthOrderClicked);
			orderEntry1.OnDepthOrderClicked += new FenbeNor.ObjectFactory.PlaceOrderButtonclick(orderEntry1_OnDepthOrderClicked);
			orderEntry1.ScriptChanged -= new FenbeNor.ObjectFactory.ScriptChanged(QuickOrderEntry_ScriptChanged);
			orderEntry1.ScriptChanged += new FenbeNor.ObjectFactory.ScriptChanged(QuickOrderEntry_ScriptChanged);

			try
			{
			m_ArrowUpGreen = CacheManager.GridImageResource.GetImage("arrow_up_green");
			m_ArrowDownRed = CacheManager.GridImageResource.GetImage("arrow_down_red");
        
			// One rating editor instance is shared by the StockRating column of every header.
			// In-place editing is turned off on the grid as a whole.
			TxRatingEditor objTxRating = new TxRatingEditor();
			objTxRating.InitRatings();
			this.MarketWatchGrid.EditInPlace.Enabled = false;

			foreach (Header item in this.MarketWatchGrid.Headers)
			{
				if (item["StockRating"] != null)
				{
					item["StockRating"].Editor = objTxRating;
				}
			}
			m_StartGray = CacheManager.GridImageResource.GetImage("star_grey");
			m_StartYellow = CacheManager.GridImageResource.GetImage("star_yellow");
			}
			catch (Exception eException)
			{
				Log4FenbeNor.LogError(eException.ToString());
			}
		}
		#endregion
		#region MultilingualRightClick
		/// <summary>
		/// Loads the captions for the historical chart and About menu entries. English defaults are
		/// used when a resource key is missing.
		/// </summary>
		private void AssignMutilingualtoRightClick()
		{ 
            try
                {
             
                m_HistoricalChart = CacheManager.LanguageResource.GetString("MNU_TITLEHISTORICALCHART");
                m_About = CacheManager.LanguageResource.GetString("MNU_TITLEABOUT");
                 if (m_About == null)
                {
                    m_About = "About";
                }
                if (m_HistoricalChart == null)
                {
                    m_HistoricalChart = "Historical Chart";
                }
                }
                catch(Exception eException)
                {
                    Log4FenbeNor.LogError(eException.ToString());
                }
		}
		#endregion
      
        #region QuickOrderEntry Events

        /// <summary>
        /// When the quick order entry switches instrument, the header is refreshed with that
        /// instrument and the entry's current side. Items that are not InstrumentMaster are
        /// ignored.
        /// </summary>
        void QuickOrderEntry_ScriptChanged(object sender, FenbeNor.ObjectFactory.BaseObject Item)
        {
            if (Item != null)
                    {
                        FenbeNor.ObjectFactory.InstrumentMaster objInstrument = Item as FenbeNor.ObjectFactory.InstrumentMaster;
                        if(objInstrument != null)
                        {
					SetHeaderInfo(objInstrument, this.orderEntry1.Side);
				}
			}
        }

        /// <summary>
        /// Forwards an order placed from the depth view to the _processCompleted listener, with
        /// fixed status text.
        /// </summary>
        void orderEntry1_OnDepthOrderClicked(object sender, Orders Item)
        {
			if (_processCompleted != null)
			{
				_processCompleted(Item,"Order Requested ");
				
			}
        }
	#endregion
	#region ContextMenuItemClick
		/// <summary>
		/// Dispatches context-menu clicks by e.Item.Name. Editing items (add, remove, save, save
		/// as) are ignored on a volatile watch. Save, export, header and theme actions run on
		/// CacheManager.ActiveMarketwatch, which may not be this instance. Most other items are
		/// renamed and passed to _marketWatchMenuClicked. Renaming changes the BarItem itself, so
		/// the new name stays on the item for later clicks.
		/// </summary>
		void ContextMenuItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				if(CacheManager.ActiveMarketwatch != null && (CacheManager.ActiveMarketwatch as  MarketWatch).IsVolatile)
				{
					if(e.Item.Name == "MNU_ADDSCRIPT" || e.Item.Name == "MNU_INSTRUMENTADD" || e.Item.Name == "MNU_REMOVESCRIPT" || e.Item.Name == "MNU_SAVE" || e.Item.Name == "MNU_SAVEAS")
						return;
				}

				string strNoItemSelectedMessageDetail = null;
				string[] strNoItemSelectedMessageArray = null;
				if (e.Item.Name == "MNU_REMOVESCRIPT"&&CacheManager.ActiveMarketwatch != null)
				{
					(CacheManager.ActiveMarketwatch as  MarketWatch).MarketwatchDelete();
				}
				if (e.Item.Name == "MNU_SAVE"&&CacheManager.ActiveMarketwatch != null)
				{
					(CacheManager.ActiveMarketwatch as  MarketWatch).MarketwatchSave(true, false);
				}
				if (e.Item.Name == "MNU_SAVEAS"&&CacheManager.ActiveMarketwatch != null)
				{
					(CacheManager.ActiveMarketwatch as  MarketWatch).MarketwatchSaveAs();
				}

				if (e.Item.Name == "MNU_EXPORT" && CacheManager.ActiveMarketwatch != null)
				{
					(CacheManager.ActiveMarketwatch as MarketWatch).MarketwatchExport();
				}

                if (e.Item.Name == "MNU_EXPORT_LIVE" && CacheManager.ActiveMarketwatch != null)
                {
                    // The lambda reads ActiveMarketwatch when the thread runs, not at click time.
                    // The apartment state must be set before Start. As a background thread it does
                    // not keep the process alive on exit.
                    ThreadStart objTs = new ThreadStart(() =>
                    {
                        (CacheManager.ActiveMarketwatch as MarketWatch).MarketwatchExportRealTime();
                    });

                    Thread LiveExportThread = new Thread(objTs);
                    LiveExportThread.SetApartmentState(ApartmentState.STA);
                    LiveExportThread.IsBackground = true;

                    LiveExportThread.Start();
                }
				if (e.Item.Name == "MNU_MARKETSTATISTICS")
				{
                    if (_marketWatchMenuClicked != null)
                    {
                        e.Item.Name = "MNU_MARKETSTATISTICS";
                        _marketWatchMenuClicked(sender, e);
                    }				
				}

                if (e.Item.Name == "MNU_INDEXGRAPH")
                {
                    if (_marketWatchMenuClicked != null)
                    {
                        e.Item.Name = "MNU_INDEXGRAPH";
                        _marketWatchMenuClicked(sender, e);
                    }
				}
				if (e.Item.Name == "MNU_ADDSCRIPT" && CacheManager.ActiveMarketwatch != null)
                {
                    // Builds a fixed-size modal dialog around the instrument picker, 100 pixels
                    // wider than the picker's default. Picks come back through
                    // InstrumentScriptSelctionCompleted.
                    InstrumentSelect objInstrumentSelect = new InstrumentSelect(InstrumentSelectionSource.MarketWatch);
                    objInstrumentSelect.ScriptSelctionCompleted += new InstrumentSelected(InstrumentScriptSelctionCompleted);
                    TxForm ObjForm = new TxForm();
                    objInstrumentSelect.Width += 100;
                    ObjForm.Size = new Size(objInstrumentSelect.Width, objInstrumentSelect.Height);
					ObjForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog; 
                    ObjForm.MinimizeBox = false;
                    ObjForm.MaximizeBox = false;
                    ObjForm.Controls.Add(objInstrumentSelect);
                    objInstrumentSelect.Dock = DockStyle.Fill;
                    // KeyPreview lets the form see Escape before the focused child does, so
                    // ObjForm_KeyPress can close it.
                    ObjForm.KeyPreview= true;
                    ObjForm.KeyPress += new KeyPressEventHandler(ObjForm_KeyPress);
                    ObjForm.StartPosition = FormStartPosition.CenterScreen;
					ObjForm.ShowInTaskbar = false;
					ObjForm.Text = CacheManager.LanguageResource.GetString("TITLE_INSTRUMENTADD");
                    CenterToScreen(ObjForm);
                    // ShowDialog is marshalled to the UI thread when the click arrives from
                    // another thread.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate
                        {
                            ObjForm.ShowDialog(this);
                        }));
                    }
                    else
                    {
                    ObjForm.ShowDialog(this);
                    }

                    objInstrumentSelect = null;
                    ObjForm = null;
                    // Returning after the dialog closes stops any later menu branch from running
                    // for this click.
                    return;
                }
                else if (e.Item.Name == "MNU_INSTRUMENTADD" && CacheManager.ActiveMarketwatch != null)
					{
						(CacheManager.ActiveMarketwatch as  MarketWatch).ShowQuickAddScript();
					}

					if (e.Item.Name == "MNU_SHOWHIDEHEADER" && CacheManager.ActiveMarketwatch != null)
					{
						(CacheManager.ActiveMarketwatch as  MarketWatch).ShowHideHeader();
					}
					if (e.Item.Name == "MNU_THEMEEDITOR" && CacheManager.ActiveMarketwatch != null)
					{
						(CacheManager.ActiveMarketwatch as  MarketWatch).ShowThemEditor();
					}

					// The placeholder row is inserted at the list position equal to the first
					// selected row's VisibleIndex. That matches the data order only when no column
					// is sorted, which is why sorting must be cleared first.
					if (e.Item.Name == "MNU_EMPTYROW")
					{
						if (IsGridSorted())
						{

							strNoItemSelectedMessageDetail = CacheManager.LanguageResource.GetString("MSGCLEARGRIDSORTING");
							if (strNoItemSelectedMessageDetail == null) // Default Message Will be shown
							{
								strNoItemSelectedMessageDetail = "Clear the sorting on the grid and then try again~Warning";
							}
							strNoItemSelectedMessageArray = strNoItemSelectedMessageDetail.Split('~');

							CacheManager.CustomMessageBox.Show(this, strNoItemSelectedMessageArray[0], strNoItemSelectedMessageArray[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							return;
						}

						List<Row> lstSelectedRows = new List<Row>(MarketWatchGrid.Selection);
						if (lstSelectedRows.Count > 0)
						{
							// The DUMMYLINE placeholder is a blank instrument. GetDummyLineCount
							// lets the script limit in ProcessAddScript leave it out of the count.
							FenbeNor.ObjectFactory.InstrumentMaster objInstrument = new InstrumentMaster();
							objInstrument.StockItemData.UniqueSymbol = "DUMMYLINE";
							objInstrument.StockItemData.Exchange_Product = "DUMMY_DUMMY";

							// If the first selected row is at visible index 3, the placeholder
							// goes in at 3, the old row moves to 4, and row 3 is selected and
							// scrolled into view.
							ObjSymbol.Insert(lstSelectedRows[0].VisibleIndex, objInstrument);

							MarketWatchGrid.Rows[lstSelectedRows[0].VisibleIndex].Selected = true;
							MarketWatchGrid.Rows[lstSelectedRows[0].VisibleIndex].EnsureVisible();
						}
					}
					// For a SPOT selection, every branch below (depth, orders, charts,
					// calculators) is skipped. The actions above still run.
					if(CacheManager.MarketWatchSelectedItem != null && CacheManager.MarketWatchSelectedItem.StockItemData.InstrumentGroup != null&& CacheManager.MarketWatchSelectedItem.StockItemData.InstrumentGroup.Equals("SPOT"))
					{
						return;
					}

					// Both depth items are resolved from the current selection. An IPO product is
					// sent as IPO_MARKETDEPTH with Tag "MW"; anything else as MNU_MARKETDEPTH.
					if (e.Item.Name == "MNU_MARKETDEPTH" || e.Item.Name == "IPO_MARKETDEPTH")
					{
						if (_marketWatchMenuClicked != null)
						{
							if (CacheManager.MarketWatchSelectedItem != null && CacheManager.MarketWatchSelectedItem.StockItemData.Product == "IPO")
							{
								e.Item.Name = "IPO_MARKETDEPTH";
								e.Item.Tag = "MW";
							}
							else
							{
								e.Item.Name = "MNU_MARKETDEPTH";
							}
							
							_marketWatchMenuClicked(sender, e);
						}
				
					}

					// Exchange depth is offered only when the selected item's ExDestination is NSE
					// or BSE.
					if (e.Item.Name == "MNU_NSEBSEDEPTH" && m_SelectedItem != null)
					{
						if (m_SelectedItem.StockItemData.ExDestination.Equals("NSE") || m_SelectedItem.StockItemData.ExDestination.Equals("BSE"))
						{
							if (_marketWatchMenuClicked != null)
							{
								e.Item.Name = "MNU_NSEBSEDEPTH";
								_marketWatchMenuClicked(sender, e);
							}
						}
					}
				if (e.Item.Name == "MNU_OPTIONCHAIN")
				{
					if (_marketWatchMenuClicked != null)
					{
						e.Item.Name = "MNU_OPTIONCHAIN";
						_marketWatchMenuClicked(sender, e);
					}
				}

				// Trace for MNU_BUY with a listener: it is renamed to MNU_BUYORDERENTRY (or
				// MNU_IPOBUYORDERENTRY) and raised once. The name is then reset to
				// MNU_BUYORDERENTRY, so the later MNU_BUY test for another market's buy no longer
				// matches and is not raised.
				if (e.Item.Name == "MNU_BUY" || e.Item.Name == "MNU_BUYORDERENTRY")
                {
                    if (_marketWatchMenuClicked != null)
                    {
                        e.Item.Name = "MNU_BUYORDERENTRY";
                        if (CacheManager.MarketWatchSelectedItem != null && CacheManager.MarketWatchSelectedItem.StockItemData.Product == "IPO")
						{
							e.Item.Name = "MNU_IPOBUYORDERENTRY";
						}
                        _marketWatchMenuClicked(sender, e);
                    e.Item.Name = "MNU_BUYORDERENTRY";

                    }
                }
                // For MNU_SELL with a listener, the rename to MNU_SELLORDERENTRY likewise stops
                // the other-market sell branch below from matching. IPO items are not checked
                // here.
                if (e.Item.Name == "MNU_SELL" || e.Item.Name == "MNU_SELLORDERENTRY")
                {
                    if (_marketWatchMenuClicked != null)
                    {
                        e.Item.Name = "MNU_SELLORDERENTRY";
                        _marketWatchMenuClicked(sender, e);
                        e.Item.Name = "MNU_SELLORDERENTRY";

                    }
                }

                // This branch fires for MNU_BUY only when no listener rewrote the name above. With
                // no listener it raises nothing anyway.
                if (e.Item.Name == "MNU_BUY" || e.Item.Name == "MNU_OTHERMARKETBUYORDERENTRY")
                {
                    if (_marketWatchMenuClicked != null)
                    {
                        e.Item.Name = "MNU_OTHERMARKETBUYORDERENTRY";
                        _marketWatchMenuClicked(sender, e);
                        e.Item.Name = "MNU_OTHERMARKETBUYORDERENTRY";

                    }
                }
                if (e.Item.Name == "MNU_SELL" || e.Item.Name == "MNU_OTHERMARKETSELLORDERENTRY")
                {
                    if (_marketWatchMenuClicked != null)
                    {
                        e.Item.Name = "MNU_OTHERMARKETSELLORDERENTRY";
                        _marketWatchMenuClicked(sender, e);
                        e.Item.Name = "MNU_OTHERMARKETSELLORDERENTRY";

                    }
                }

				
				if(e.Item.Name == "MNU_PRICEGRAPH")
				{
					if (_marketWatchMenuClicked != null)
					{
						e.Item.Name = "MNU_PRICEGRAPH";
						_marketWatchMenuClicked(sender, e);
					}			
				}
				// The Tag carries the selected symbol to the listener. With no selection, the Tag
				// keeps whatever value it had from an earlier click.
				if (e.Item.Name == "NSE_HISTORICALCHART")
				{
					if (_marketWatchMenuClicked != null)
					{
						e.Item.Name = "NSE_HISTORICALCHART";
						if (m_SelectedItem != null)
						{
							e.Item.Tag = m_SelectedItem.StockItemData.ExchangeSymbol;
						}

						_marketWatchMenuClicked(sender, e);
					}
				}
				if (e.Item.Name == "MNU_INSTRUMENTDETAILS")
				{
					if (_marketWatchMenuClicked != null)
					{
						e.Item.Name = "MNU_INSTRUMENTDETAILS";
						_marketWatchMenuClicked(sender, e);
					}			
				}
				if (e.Item.Name == "BSE_ABOUT")
				{
					if (_marketWatchMenuClicked != null)
					{
						e.Item.Name = "BSE_ABOUT";
						if (m_SelectedItem != null)
						{
							e.Item.Tag = m_SelectedItem.StockItemData.UniqueSymbolAPI;
						}

						_marketWatchMenuClicked(sender, e);
					}
				}

				if (e.Item.Name == "NSE_ABOUT")
				{
					if (_marketWatchMenuClicked != null)
					{
						e.Item.Name = "NSE_ABOUT";

						if (m_SelectedItem != null)
						{
							e.Item.Tag = m_SelectedItem.StockItemData.ExchangeSymbol;
						}
						_marketWatchMenuClicked(sender, e);
					}
				}
				if (e.Item.Name == "MNU_MARKETMOVEMENT")
				{
					if (_marketWatchMenuClicked != null)
					{
						e.Item.Name = "MNU_MARKETMOVEMENT";
						_marketWatchMenuClicked(sender, e);
					}
				}
				
				if (e.Item.Name == "MNU_OPTIONPRICINGCALCULATOR")
				{
					if (_marketWatchMenuClicked != null)
					{
						e.Item.Name = "MNU_OPTIONPRICINGCALCULATOR";
						_marketWatchMenuClicked(sender, e);
					}
				}
				if (e.Item.Name == "MNU_OPTIONVOLATILITYCALCULATOR")
				{
					if (_marketWatchMenuClicked != null)
					{
						e.Item.Name = "MNU_OPTIONVOLATILITYCALCULATOR";
						_marketWatchMenuClicked(sender, e);
					}
				}

				// The MTAS chart items are dispatched only when the selected product is EQUITY.
				if ((m_SelectedItem != null && m_SelectedItem.StockItemData.Product.Equals("EQUITY")))
				{
					if (e.Item.Name == "MNU_MTAS_HISTORICALCHART")
					{
						if (_marketWatchMenuClicked != null)
						{
							e.Item.Name = "MNU_MTAS_HISTORICALCHART";
							_marketWatchMenuClicked(sender, e);
						}
					}
					
					if (e.Item.Name == "MNU_MTAS_STREAMCHART")
					{
						if (_marketWatchMenuClicked != null)
						{
							e.Item.Name = "MNU_MTAS_STREAMCHART";
							_marketWatchMenuClicked(sender, e);
						}
					}
					if (e.Item.Name == "MNU_MTAS_STOCK_VS_INDEX")
					{
						if (_marketWatchMenuClicked != null)
						{
							e.Item.Name = "MNU_MTAS_STOCK_VS_INDEX";
							_marketWatchMenuClicked(sender, e);
						}
					}	
				}
			}
			catch (Exception eException)
			{
				Log4FenbeNor.LogError(eException.ToString());
			}
		}

		/// <summary>
		/// Escape closes the add-instrument dialog through ApplicationFocus. It is ignored while
		/// _onShowAlert is true, so dismissing the "already exists" alert with Escape does not also
		/// close the dialog.
		/// </summary>
		private void ObjForm_KeyPress(object sender, KeyPressEventArgs e)
        {
          try
          {
				if (sender != null && e.KeyChar == (char)Keys.Escape && !this._onShowAlert)
					{
						ApplicationFocus.ProcessFormClosureFocus(sender);
					}	             
          }
          catch (Exception eException)
			{
				Log4FenbeNor.LogError(eException.ToString());
			}
        }

		
		/// <summary>
		/// Returns true if any column in any header has a sort direction. The break leaves only the
		/// inner loop, but the result stays true. On an exception the error is logged and false is
		/// returned.
		/// </summary>
		bool IsGridSorted()
		{
			bool bRetVal = false;
			try
			{
				foreach (Header eColumnHeader  in MarketWatchGrid.Headers)
				{

					foreach (Column eCell in eColumnHeader)
					{
						if (eCell.SortDirection != SortDirection.None)
						{
							bRetVal = true;
							break;
						}
					}
				}
			
			}
			catch (Exception eException)
			{
				Log4FenbeNor.LogError(eException.ToString());
			}
			return bRetVal;
		}
		#endregion
		/// <summary>
		/// Process Add Script
		/// </summary>
		/// <param name="Items">Items</param>
		public void ProcessAddScript(IList<FenbeNor.ObjectFactory.InstrumentMaster> Items)
		{
			try
			{				
				// intInstrumentFound is reset here and never incremented in this method. After the
				// loop it is compared with intInstrumentSelected as the number of picks that were
				// already in the watch.
				intInstrumentSelected = Items.Count;
				intInstrumentFound = 0;
				int intMaxAppScriptCount = 0;
				string strDetails = null;
				string[] strDetailsArray = null;
				try
				{
					ThreadSafeBindingList<FenbeNor.ObjectFactory.InstrumentMaster> lstItem = new ThreadSafeBindingList<FenbeNor.ObjectFactory.InstrumentMaster>();

					int intSelectedItemCount = 0;
					if(ObjSymbol != null)
					{
						intSelectedItemCount = ObjSymbol.Count-GetDummyLineCount();
					}

					
					// Room left is the limit minus real rows. Example: a limit of 50 and 48 rows,
					// 3 of them dummy lines, gives 50 - 45 = 5.
					intMaxAppScriptCount = CacheManager.MarketwatchScriptCount - intSelectedItemCount;

					if (intMaxAppScriptCount <= 0)
					{
						strDetails = CacheManager.LanguageResource.GetString("MSGMWMAXSCRIPTADD");
						if (strDetails == null) // Default Message Will be shown
						{
							strDetails = "Max script(s) added in the watch~Warning";
						}
						strDetailsArray = strDetails.Split('~');
						CacheManager.CustomMessageBox.Show(this, strDetailsArray[0], strDetailsArray[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						// The early returns skip the Focus call at the end of the method, so they
						// set focus themselves.
						MarketWatchGrid.Focus();
						return;
					}
					// With 5 free slots and 8 picks, the default text reads "You can add only 5
					// script(s), but you have selected 8 script(s) If you want to add first 5
					// script then press YES", with caption [4] "Warning". Yes goes on, and the
					// loop stops when the limit is reached.
					if (Items.Count > intMaxAppScriptCount)
					{

						strDetails = CacheManager.LanguageResource.GetString("MSGMWYOUCANADD");
						if (strDetails == null)
						{
							strDetails = "You can add only~script(s), but you have selected~script(s)\nIf you want to add first~script then press YES~Warning";
						}
						strDetailsArray = strDetails.Split('~');
						string strAlertMessage = string.Format("{0} {1} {2} {3} {4} {5} {6}", strDetailsArray[0], intMaxAppScriptCount.ToString(), strDetailsArray[1], intInstrumentSelected.ToString(), strDetailsArray[2], CacheManager.MarketwatchScriptCount - intSelectedItemCount, strDetailsArray[3]);

						if (CacheManager.CustomMessageBox.Show(this, strAlertMessage, strDetailsArray[4], MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
						{
							MarketWatchGrid.Focus();
							return;
						}
					}

					string strNewAddeadRow = null;
					// Duplicates are skipped. The first new instrument goes in at the first
					// selected row's data-source index. The selection is then cleared, so the next
					// new instruments find no selection and are appended at the end.
					foreach (FenbeNor.ObjectFactory.InstrumentMaster eInstrument in Items)
					{
						if (!ScriptAlreadyFound(eInstrument))
						{
							List<Row> lstSelectedRows = new List<Row>(MarketWatchGrid.Selection);
							if (lstSelectedRows.Count > 0)
							{
								MarketWatchGrid.Selection.Clear();
								ObjSymbol.Insert(lstSelectedRows[0].DataSourceIndex, eInstrument);
								strNewAddeadRow = eInstrument.StockItemData.UniqueSymbol;
							}
							else
							{
								// ObjSymbol is created here only on the append path; the insert
								// path expects the list to exist already.
								if (ObjSymbol == null)
								{
									ObjSymbol = new ThreadSafeBindingList<FenbeNor.ObjectFactory.InstrumentMaster>();
								}
								ObjSymbol.Add(eInstrument);
							}
							lstItem.Add(eInstrument);

							// Adding stops once the non-blank row count reaches the limit. The
							// selection list above is rebuilt on each pass.
							if (ObjSymbol.Count - GetDummyLineCount() >= CacheManager.MarketwatchScriptCount)
							{
								break;
							}
						}
					}
					// The list is bound to the grid again after the changes. LocateRowUniqueSymbol
					// receives a symbol only when an instrument was inserted at a selection;
					// otherwise it gets null.
					MarketWatchGrid.DataSource = ObjSymbol;

					LocateRowUniqueSymbol(strNewAddeadRow);

					// Only instruments actually added reach the _loadScript listener, tagged
					// "LoadWatch".
					if (lstItem.Count > 0)
					{
						if (_loadScript != null)
						{
							_loadScript(this, lstItem, "LoadWatch");
						}
						lstItem.Clear();
					}

					// With one pick that was already present, _onShowAlert is raised for the
					// length of the alert. With several picks, a partial overlap shows counts.
					// Example: 5 selected and 2 found show selected 5, found 2, added 3. A full
					// overlap shows the "already exists" message.
					if (intInstrumentSelected <= 1)
					{
						if (intInstrumentFound == intInstrumentSelected)
						{
							_onShowAlert = true; 

							strDetails = CacheManager.LanguageResource.GetString("Symbol Already Exist ");
							if (strDetails == null) // Default Message Will be shown
							{
								strDetails = "Symbol Already Exists~Marketwatch Selection";
							}
							strDetailsArray = strDetails.Split('~');
							CacheManager.CustomMessageBox.Show(this, strDetailsArray[0], strDetailsArray[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
					else
					{
						if (intInstrumentFound > 0 && intInstrumentFound != intInstrumentSelected)
						{
							strDetails = CacheManager.LanguageResource.GetString("MSGMWSELECT");
							if (strDetails == null) // Default Message Will be shown
							{
								strDetails = "Symbol selected\t: {0}\nSymbol found\t\t: {1}\nSymbol added\t\t: {2}~Warning";
							}
							strDetailsArray = strDetails.Split('~');
							CacheManager.CustomMessageBox.Show(this, string.Format(strDetailsArray[0], intInstrumentSelected, intInstrumentFound, (intInstrumentSelected - intInstrumentFound)), strDetailsArray[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						else if (intInstrumentFound == intInstrumentSelected)
						{
							strDetails = CacheManager.LanguageResource.GetString("Symbol Already Exist ");
							if (strDetails == null) // Default Message Will be shown
							{
								strDetails = "Symbol Already Exists~Marketwatch Selection";
							}
							strDetailsArray = strDetails.Split('~');
							CacheManager.CustomMessageBox.Show(this, strDetailsArray[0], strDetailsArray[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
					// The flag is also cleared in both catch blocks, so a failure never leaves
					// Escape suppressed on the dialog.
					_onShowAlert = false;
				}
				catch (Exception eException)
				{
					_onShowAlert = false;
					Log4FenbeNor.LogError(eException.ToString());
				}
			}
			catch (Exception eException)
			{
				_onShowAlert = false;
				Log4FenbeNor.LogError(eException.ToString());
			}
			MarketWatchGrid.Focus();
		}
	}
}
