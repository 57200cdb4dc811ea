/*
 * Shows a market depth view for one instrument and lets a maintainer see how it is painted, linked
 * and torn down. The buy and sell grid paint handlers change only the shown text of zero-priced
 * equity quotes. A lookup in the shared instrument master cache drives both the spread header
 * setup and the teardown. Dispose first unsubscribes the instrument shown in the selected tab. It
 * then removes the saved internal layout file, drops its references, disposes the child controls
 * and finally calls the base class.
 */
#region USING DIRECTIVES

using System;
using System.Windows.Forms;

using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.Interfaces;
using FenbeNor.ResourceManager;




using FenbeNor.ObjectFactory.MarketDetails;

using System.ComponentModel;

using Dapfor.Net.Data;
#endregion

namespace FenbeNor.BaseUI.Common
{
	public partial class StripMarketDepth : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
	{
		#region CONTROL EVENTS

		/// <summary>
		/// Only e.Text changes, never the cell value. A bid price of 0 with a positive bid size on
		/// a non-spread EQUITY instrument shows "ATO" for NSE, or "MKT" for BSE and MCX-SX. Any
		/// other exchange keeps the default text. Because a failed TryParse also leaves 0, a value
		/// that does not parse is treated the same as a zero price.
		/// </summary>
		private void grdBuy_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
		{
			try
			{
				if (e.Cell.Value != null)
				{
					double lngValue = 0;
					double.TryParse(e.Cell.Value.ToString(), out lngValue);
					if (_insItem != null)
					{

						// The && order puts the cast last. So the row is read as BidPriceInfo only
						// for the bid price column with a zero price. If the row holds another
						// type, the cast yields null and the property access throws into the catch
						// below.
						if (_insItem.StockItemData.Product == "EQUITY" && e.Cell.Column.Id.Equals("MDEntryBidPx") && lngValue == 0 && (e.Cell.Row.DataObject as BidPriceInfo).MDEntryBidSize > 0 && !_insItem.StockItemData.IsSpreadContract)
						{
							if (_insItem.StockItemData.ExDestination == "NSE")
							{
								e.Text = "ATO";
							}
							else if (_insItem.StockItemData.ExDestination == "BSE")
							{
								e.Text = "MKT";
							}
							else if (_insItem.StockItemData.ExDestination == "MCX-SX")
							{
								e.Text = "MKT";
							}

						}
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions are logged so that painting goes on with the grid's default text.
				Log4FenbeNor.LogError(ex.ToString());
			}
		}

        /// <summary>
        /// Does the same as grdBuy_PaintCell for the sell side, using the MDEntryOfferPx column and
        /// MDEntryOfferSize instead.
        /// </summary>
        private void grdSell_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
		{
			try
			{
				if (e.Cell.Value != null)
				{
					double lngValue = 0;
					double.TryParse(e.Cell.Value.ToString(), out lngValue);
					if (_insItem != null)
					{
						if (_insItem.StockItemData.Product == "EQUITY" && e.Cell.Column.Id.Equals("MDEntryOfferPx") && lngValue == 0 && (e.Cell.Row.DataObject as OfferPriceInfo).MDEntryOfferSize > 0 && !_insItem.StockItemData.IsSpreadContract)
						{
							if (_insItem.StockItemData.ExDestination == "NSE")
							{
								e.Text = "ATO";
							}
							else if (_insItem.StockItemData.ExDestination == "BSE")
							{
								e.Text = "MKT";
							}
							else if (_insItem.StockItemData.ExDestination == "MCX-SX")
							{
								e.Text = "MKT";
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
		}
        #endregion
        #region PUBLIC MEMBERS
        public string SaveInternalLayout()
        {
            string strFileName = string.Empty;
            return strFileName;
        }
        public void LoadInternalLayout(string FileName)
        {

        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {

        }
        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }
        public string UIMode
		{
			get
			{
				return _uiMode;
			}
			set
			{
				_uiMode = value;
			}
		}

		/// <summary>
		/// Each read reloads the value from the header's link text, so that text is the source of
		/// truth. The setter writes both the field and the header.
		/// </summary>
		public string SyncLink
		{
			get
			{
				_syncLink = this.nMarketDepthHeader.LinkWindows.Text;
				return _syncLink;
			}
			set
			{
				_syncLink = value;
				this.nMarketDepthHeader.LinkWindows.Text = _syncLink;
			}
		}
		
		/// <summary>
		/// Calls the menu click handler directly with null event args, so that handler must not
		/// read its event argument.
		/// </summary>
		public void InvokeBuyOrderEntry()
		{
			mnuBuyOrder_ItemClick(this, null);
		}
		public void InvokeSellOrderEntry()
		{
			mnuSellOrder_ItemClick(this, null);
		}
		
		/// <summary>
		/// An unknown UID only collapses the order entry header. A spread contract sets up the
		/// header for the BUY side and expands it. Any other instrument collapses the header. Each
		/// branch restores its own details layout only when that XML file exists, and it sets
		/// _grpDetailsText only in that case.
		/// </summary>
		private void SetSpreadSymbol(string UID)
		{
			try
			{
				if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(UID))
				{
					if (CacheManager.CacheManager.GetInstrumentMaster[UID].StockItemData.IsSpreadContract)
					{
						OrderEntryHeader.SetSpreadInfo(UID, "BUY");
						layGroupOEHeader.Expanded = true;
                        if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\SpreadDepthDetails.xml"))
                        {
                            marketDepthDetails1.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\SpreadDepthDetails.xml");
                            _grpDetailsText = "Details";
                        }
					}
					else
					{
						layGroupOEHeader.Expanded = false;
                        if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\DepthDetails.xml"))
                        {
                            marketDepthDetails1.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\DepthDetails.xml");
                            _grpDetailsText = "Details";
                        }
					}
				}
				else
				{
					layGroupOEHeader.Expanded = false;
				}
			}
			catch(Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
		}
		
		
		/// <summary>
		/// Binds only when both total quantity layout items are always visible and an instrument is
		/// loaded. The labels bind to TotalBuyQty and TotalSellQty of the instrument's volume info.
		/// </summary>
		private void SetLabelDataBind()
		{
			try
			{
				if (lcTotalBuyQty.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always && lcTotalSellQty.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always && _insItem != null)
				{
					// Clearing first keeps a repeated call from adding a second binding for the
					// same Text property, which WinForms rejects.
					lblTotalBuyQty.DataBindings.Clear();
					lblTotalSellQty.DataBindings.Clear();
					lblTotalBuyQty.DataBindings.Add("Text", _insItem.MarketItemData.VolumeInfo, "TotalBuyQty", false);
					lblTotalSellQty.DataBindings.Add("Text", _insItem.MarketItemData.VolumeInfo, "TotalSellQty", false);
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
		}
        /// <summary>
        /// With auto script enabled, selects the first entry of the script combo's list. If the
        /// data source is not that list type, the as-cast gives null and the indexer throws. The
        /// empty catch swallows this and any other failure, and the selection stays as it was.
        /// </summary>
        public void SetDefaultScript()
        {
            try
            {
                if (CacheManager.CacheManager.ApplicationSettings.EnableAutoScript)
                {
                    this.nMarketDepthHeader.ScriptCombo.EditValue = (this.nMarketDepthHeader.ScriptCombo.DataSource as ThreadSafeBindingList<FenbeNor.ObjectFactory.StockMasters.StockInfo>)[0];
                }
            }
            catch { }
        }
		/// <summary>
		/// All cleanup inside the DesignMode guard runs in one try block. A failure there skips the
		/// rest of that cleanup, but the components disposal and base.Dispose below still run.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            try
            {
                if (!DesignMode)
                {
                    if (UnLoadScriptsHandlers != null)
                    {
                        ThreadSafeBindingList<InstrumentMaster> itemNew = new ThreadSafeBindingList<InstrumentMaster>();
                        if (tabStripDepth.SelectedTabPage.Tag != null)
                        {
                            // The tab Tag holds the instrument key as its first '|'-separated
                            // part. For example, "ABC|NSE" gives the key "ABC". The unload is
                            // raised only if that key is still in the cache.
                            string[] keys = tabStripDepth.SelectedTabPage.Tag.ToString().Split('|');
                            if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(keys[0]))
                            {
                                itemNew.Add(CacheManager.CacheManager.GetInstrumentMaster[keys[0]]);
                            }
                        }
                        if (itemNew.Count > 0)
                        {
                            UnLoadScriptsHandlers.Invoke(this, itemNew, "UnloadLoadWatchDepth");
                        }
                    }
                    // The internal layout file is kept when a logoff was requested or a cancel
                    // flag is set. Otherwise it is deleted when the control closes.
                    if (this.WorkspaceName != null && !CacheManager.CacheManager.LogoffRequested && !CacheManager.CacheManager.blCXLButtonPressed && !CacheManager.CacheManager.UIManager.blCXLButtonPressed)
                    {
                        string strIntFileName = CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + this._internalLayoutFileName;
                        if (System.IO.File.Exists(strIntFileName))
                        {
                            System.IO.File.Delete(strIntFileName);
                        }
                    }
                    this.BidInfo = null;
                    this.OfferInfo = null;
                    this.ObjHistory = null;
                    this._insItem = null;
                    this._rowMenuOrderEntry = null;
                    this._rowBuyOrderEntry = null;
                    this._rowSellOrderEntry = null;
                    this.objPopupMenu.Dispose();
                    this.objPopupMenu = null;
                    this.ObjMenuManager.Dispose();
                    this.ObjMenuManager = null;
                    this._marketDepthBidItem = null;
                    this._marketDepthOfferItem = null;
                    tabStripDepth.Dispose();
                    pageDefault.Dispose();
                    layMain.Dispose();
                    layMainGroup.Dispose();
                    marketDepthDetails1.Dispose();
                    lcMDD.Dispose();
                    lcGrpDetails.Dispose();
                    depthOrderEntry.Dispose();
                    layoutControlItem3.Dispose();
                    lcGrpOrderEntry.Dispose();
                    grdBuy.Dispose();
                    grdSell.Dispose();
                    this.nMarketDepthHeader.Dispose();
                    layScript.Dispose();
                    txNavBar.Dispose();
                    navBarGroup1.Dispose();
                    navBarGroupControlContainer1.Dispose();
                    grdHistroy.Dispose();
                    layoutControlItem2.Dispose();
                    layoutControlItem4.Dispose();
                    layoutControlItem5.Dispose();
                    txContextMenu.Dispose();
                    txBarMenuManager.Dispose();
                    barDockControlTop.Dispose();
                    barDockControlBottom.Dispose();
                    barDockControlLeft.Dispose();
                    barDockControlRight.Dispose();
                    contextImageCollection.Dispose();
                    // Event handlers are released only after the children are disposed, as the
                    // last step of the guarded block.
                    ReleaseEventHandlers();
                }
            }
            catch
            {
            }
            // Sits outside the try, so the designer components are released even when the runtime
            // cleanup above failed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
			
		}

		
		#endregion
	}
}
