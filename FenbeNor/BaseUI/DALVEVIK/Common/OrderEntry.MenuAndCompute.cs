/*
 * Handles several parts of the order entry control: printing the order grid with a page header and
 * footer, building the right-click context menu from menu master entries and routing its clicks to
 * the book-detail handlers, mapping broker-client display names to codes, moving focus on Enter,
 * and the debt-instrument price/yield compute toggles. CreateContextMenu fills the shared
 * m_ImgSmall image list and the popup menu. txGrid_MouseUp then finds items by the MNU_ names
 * given as item Name and shows or hides objPopupMenu. Compute and the three check-box click
 * handlers keep price, yield and effective yield as mutually exclusive inputs.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI.DALVEVIK.Properties;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ResourceManager;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;
using FenbeNor.VersionControler;
using DevExpress.XtraBars;
using Dapfor.Net.Ui;
using System.Drawing.Printing;
using MemoryStream = System.IO.MemoryStream;

#endregion

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    public partial class OrderEntry : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IOrderEntry
    {
        /// <summary>
        /// Rebuilds grdPrint from the rows on screen and opens a print preview for it: landscape,
        /// the column header repeated on every page, and no row selector column.
        /// </summary>
        void BookSettings_OnPrintButtonClicked(object sender, EventArgs e)
        {
            grdPrint.PrintSettings.PageSettings.Landscape = true;
            grdPrint.PrintSettings.PrintHeader = true;
            grdPrint.PrintSettings.RepeatHeader = true;
            grdPrint.PrintSettings.PrintRowSelector = false;
            grdPrint.PrintSettings.RepeatRowSelector = false;
            // grdPrint is cleared first so rows from an earlier print are not printed again next
            // to the current ones.
            grdPrint.Rows.Clear();
            foreach (Row row in txGrid.Rows)
            {
                grdPrint.Rows.Add(row.DataAccessor);
            }
            // The preview dialog is modal and is disposed once it closes.
            using (var printPreviewDialog = new PrintPreviewDialog())
            {
                printPreviewDialog.Document = grdPrint.PrintDocument;
                printPreviewDialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Draws text in the top and bottom page margins. The header rectangle runs from the page
        /// top to the top margin, and Inflate(0, -10) trims 10 pixels from each end. For example,
        /// page Y 0 and margin Y 100 give a rectangle at Y 10 with height 80. Far line alignment
        /// places the text at the bottom of that band, just above the grid.
        /// </summary>
        void OnPrintPage(object sender, PrintGridPageEventArgs e)
        {
            using (StringFormat headerFormat = new StringFormat())
            {
                Rectangle headerRectangle = new Rectangle(e.MarginBounds.X, e.PageBounds.Y, e.MarginBounds.Width, e.MarginBounds.Y - e.PageBounds.Y);
                headerRectangle.Inflate(0, -10);
                headerFormat.LineAlignment = StringAlignment.Far;
                headerFormat.Alignment = StringAlignment.Center;
                // The header shows the Text of the control two levels up the parent chain, or
                // nothing when there is no such control.
                String headerText = this.Parent.Parent != null ? this.Parent.Parent.Text : String.Empty;
                e.Graphics.DrawString(headerText, SystemFonts.MenuFont, SystemBrushes.GrayText, headerRectangle, headerFormat);
            }
            using (StringFormat footerFormat = new StringFormat())
            {
                // The footer band runs from the bottom margin to the page bottom. Near alignment
                // starts the three lines (user code, current time, page X of Y) at the top of the
                // band.
                Rectangle footerRectangle = new Rectangle(e.MarginBounds.X, e.MarginBounds.Bottom, e.MarginBounds.Width, e.PageBounds.Bottom - e.MarginBounds.Bottom);
                footerRectangle.Inflate(0, -10);
                footerFormat.LineAlignment = StringAlignment.Near;
                footerFormat.Alignment = StringAlignment.Center;
                e.Graphics.DrawString(String.Format("Trader ID : {0}\nDateTime : {1}\nPage {2} of {3}", FenbeNor.CacheManager.CacheManager.UserContext.UserCode, DateTime.Now.ToString(), e.PageNumber, e.PagesCount), SystemFonts.MenuFont, SystemBrushes.GrayText, footerRectangle, footerFormat);
            }
        }

        /// <summary>
        /// Builds the popup menu. It loads the small icons into m_ImgSmall, then makes one bar item
        /// per menu master entry, takes the caption and description from the language resource,
        /// sets the shortcut and visibility, and links the item under a parent sub item or straight
        /// into the popup. A child reads its parent's Item from the dictionary, so the parent entry
        /// must already have been processed. An exception in one entry is logged and the loop moves
        /// on; an exception outside the loop ends the build.
        /// </summary>
        public void CreateContextMenu(Dictionary<string, FenbeNorMenuMaster> MenuItem, ref TxBarManager MenuManager, Control CForm, ref TxPopupMenu Menu)
        {
            try
            {
                string strCaption;
                object _item = null;

                MenuManager.Form = CForm;
                Menu.Manager = MenuManager;
                ResourceManager.Manager _objMenuSmallIcons;
                // Captions and descriptions come from the cached language resource, keyed by
                // MenuID and by MenuID plus "_DES".
                _objMenuSmallIcons = CacheManager.CacheManager.LanguageResource;

                // ParentItem and ParentType are declared outside the loop. A button with no
                // ParentMenuID clears the parent type first.
                object ParentItem = "";
                string ParentType = "";

                ResourceManager.Manager objResourceManager = new ResourceManager.Manager();
                // Icons come from the en-US MenuSmallIcons resource under CFG\Resources in the
                // startup folder. If NOOFICONS is missing or not a number, int.Parse throws, the
                // outer catch logs it, and no menu is built.
                objResourceManager.ResourceManager(ResourceTypes.ResourceFile, "MenuSmallIcons", "en-US", Application.StartupPath + "\\CFG\\Resources\\");
                string NoofIcons = objResourceManager.GetString("NOOFICONS");
                int noofiteration = int.Parse(NoofIcons);
                object IconValue;
                // The loop runs from 0 to the count inclusive, so a count of 3 asks for keys
                // _00001 to _00004. At i = 9 the key becomes "_000010". Missing keys are skipped,
                // so each image's position in m_ImgSmall, which ImageIndex refers to, depends on
                // how many earlier keys were found.
                for (int i = 0; i <= noofiteration; i++)
                {
                    IconValue = null;
                    IconValue = objResourceManager.GetObject("_0000" + (i + 1).ToString());

                    if (IconValue != null)
                    {
                        m_ImgSmall.Images.Add((Image)IconValue);
                    }
                }

                MenuManager.Images = m_ImgSmall;
                objResourceManager = null;
                foreach (KeyValuePair<string, FenbeNorMenuMaster> objPgmMenu in MenuItem)
                {
                    try
                    {
                        switch (objPgmMenu.Value.MenuType)
                        {
                            #region Button

                            case MenuTypes.Button:
                                DevExpress.XtraBars.BarButtonItem c1 = new BarButtonItem();
                                //Set item text
                                strCaption = _objMenuSmallIcons.GetString(objPgmMenu.Value.MenuID);
                                // A resource caption replaces Text on the menu master object
                                // itself, so the dictionary entry keeps the localized text after
                                // this call.
                                if (strCaption != null)
                                {
                                    objPgmMenu.Value.Text = strCaption;
                                }

                                //Create bar button item
                                c1.PaintStyle = BarItemPaintStyle.CaptionGlyph;
                                c1.Id = MenuManager.GetNewItemId();
                                c1.Name = objPgmMenu.Value.MenuID;
                                c1.Caption = objPgmMenu.Value.Text;

                                //Set item decription
                                strCaption = _objMenuSmallIcons.GetString(objPgmMenu.Value.MenuID + "_DES");
                                if (strCaption != null)
                                {
                                    objPgmMenu.Value.Decription = strCaption;
                                }

                                c1.Hint = objPgmMenu.Value.Decription;
                                c1.Description = objPgmMenu.Value.Decription;
                                c1.ImageIndex = objPgmMenu.Value.ImageIndex;
                                c1.ImageIndexDisabled = objPgmMenu.Value.ImageIndexDisabled;
                                c1.LargeImageIndex = objPgmMenu.Value.LargeImageIndex;
                                c1.LargeImageIndexDisabled = objPgmMenu.Value.LargeImageIndexDisabled;
                                _item = c1;
                                // The item goes in as object so AssignShortcut can tell buttons
                                // from sub items by their runtime type name.
                                AssignShortcut(objPgmMenu.Value.Shortcut, objPgmMenu.Value.MenuID, ref _item);
                                if (objPgmMenu.Value.Visible)
                                {
                                    c1.Visibility = BarItemVisibility.Always;
                                }
                                else
                                {
                                    c1.Visibility = BarItemVisibility.Never;
                                }
                                objPgmMenu.Value.Item = c1;

                                //for button item
                                ParentType = "";
                                // The button path uses ParentMenuID as it is. An unknown ID throws
                                // KeyNotFoundException, and a parent whose Item is still null
                                // throws on GetType. Either way the inner catch logs it before the
                                // button is added to the manager.
                                if (objPgmMenu.Value.ParentMenuID != null)
                                {
                                    ParentItem = MenuItem[objPgmMenu.Value.ParentMenuID].Item;
                                    ParentType = ParentItem.GetType().Name;
                                }
                                MenuManager.Items.Add((BarButtonItem)objPgmMenu.Value.Item);
                                // A button under a sub item is nested through LinksPersistInfo.
                                // Any other parent, or none, puts it at the top level of the
                                // popup, where PageBeginGrp decides whether a group separator
                                // comes before it.
                                if (ParentType.Equals(SUB_ITEM))
                                {
                                    BarSubItem objMenuItem = (BarSubItem)ParentItem;
                                    objMenuItem.LinksPersistInfo.Add(new LinkPersistInfo((BarButtonItem)objPgmMenu.Value.Item));
                                }
                                else
                                {
                                    Menu.ItemLinks.Add((BarButtonItem)objPgmMenu.Value.Item, objPgmMenu.Value.PageBeginGrp, c1.Description);
                                }
                                // Removing the handler before adding it keeps a single
                                // subscription, so one click never runs ContextMenuItemClick
                                // twice.
                                c1.ItemClick -= ContextMenuItemClick;
                                c1.ItemClick += ContextMenuItemClick;
                                break;

                            #endregion Button

                            #region SubMenu

                            // Unlike the button path, Description is set from the menu master
                            // before the "_DES" lookup, so only Hint gets the localized
                            // description. This path also never adds the item to
                            // MenuManager.Items.
                            case MenuTypes.SubItem:
                                DevExpress.XtraBars.BarSubItem _objSubItem = new BarSubItem();
                                //Set item text
                                strCaption = _objMenuSmallIcons.GetString(objPgmMenu.Value.MenuID);
                                if (strCaption != null)
                                {
                                    objPgmMenu.Value.Text = strCaption;
                                }
                                //Create bar sub item
                                _objSubItem.Id = MenuManager.GetNewItemId();
                                _objSubItem.Name = objPgmMenu.Value.MenuID;
                                _objSubItem.Description = objPgmMenu.Value.Decription;
                                _item = _objSubItem;
                                AssignShortcut(objPgmMenu.Value.Shortcut, objPgmMenu.Value.MenuID, ref _item);
                                if (objPgmMenu.Value.Visible)
                                {
                                    _objSubItem.Visibility = BarItemVisibility.Always;
                                }
                                else
                                {
                                    _objSubItem.Visibility = BarItemVisibility.Never;
                                }
                                _objSubItem.ImageIndex = objPgmMenu.Value.ImageIndex;
                                _objSubItem.ImageIndexDisabled = objPgmMenu.Value.ImageIndexDisabled;
                                _objSubItem.LargeImageIndex = objPgmMenu.Value.LargeImageIndex;
                                _objSubItem.LargeImageIndexDisabled = objPgmMenu.Value.LargeImageIndexDisabled;
                                _objSubItem.Caption = objPgmMenu.Value.Text;
                                //Set item decription
                                strCaption = _objMenuSmallIcons.GetString(objPgmMenu.Value.MenuID + "_DES");
                                if (strCaption != null)
                                {
                                    objPgmMenu.Value.Decription = strCaption;
                                }

                                _objSubItem.Hint = objPgmMenu.Value.Decription;
                                objPgmMenu.Value.Item = _objSubItem;
                                _objSubItem.ItemClick -= ContextMenuItemClick;
                                _objSubItem.ItemClick += ContextMenuItemClick;

                                // The sub item path looks up the parent by the upper-cased ID.
                                // A sub item with no ParentMenuID is linked straight into the popup menu.
                                if (objPgmMenu.Value.ParentMenuID == null)
                                {
                                    Menu.ItemLinks.Add(_objSubItem, objPgmMenu.Value.PageBeginGrp, _objSubItem.Description);
                                }
                                else if (MenuItem.ContainsKey(objPgmMenu.Value.ParentMenuID.ToUpper()))
                                {
                                    ParentItem = MenuItem[objPgmMenu.Value.ParentMenuID.ToUpper()].Item;
                                    ParentType = ParentItem.GetType().Name;

                                    if (ParentType.Equals(SUB_ITEM))
                                    {
                                        BarSubItem objMenuItem = (BarSubItem)ParentItem;
                                        objMenuItem.LinksPersistInfo.Add(new LinkPersistInfo((BarSubItem)objPgmMenu.Value.Item));
                                    }
                                    else
                                    {
                                        Menu.ItemLinks.Add((BarSubItem)objPgmMenu.Value.Item, objPgmMenu.Value.PageBeginGrp, _objSubItem.Description);
                                    }
                                }
                                break;

                            #endregion SubMenu

                            #region ComboBox

                            // Combo box and checked-menu entries are recognized but create no bar
                            // item, so their Item is left unset.
                            case MenuTypes.ComboBox:
                                break;

                            #endregion ComboBox

                            #region CheckMenu

                            case MenuTypes.CheckedMenu:
                                break;

                            #endregion CheckMenu
                        }
                    }
                    catch (Exception exp)
                    {
                        FenbeNor.Utilities.Log4FenbeNor.LogError(exp.ToString());
                    }
                }
            }
            catch (Exception exp)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(exp.ToString());
            }
        }

        /// <summary>
        /// Runs the book-detail action that matches the clicked item's Name. Other names, such as
        /// MNU_COPY_ORDER, do nothing here. Exceptions from the handlers are logged and not passed
        /// on.
        /// </summary>
        void ContextMenuItemClick(System.Object sender, ItemClickEventArgs e)
        {
            try
            {
                if (e.Item.Name == "MNU_HISTORY_ORDER")
                {
                    this.BookDetails_OnHistoryClicked(sender, e);
                }
                if (e.Item.Name == "MNU_MODIFY_ORDER")
                {
                    this.BookDetails_OnModifyClicked(sender, e);
                }
                if (e.Item.Name == "MNU_CANCEL_ORDER")
                {
                    this.BookDetails_OnCancelClicked(sender, e);
                }
                if (e.Item.Name == "MNU_CANCELALL")
                {
                    this.BookDetails_OnCancelAllClicked(sender, e);
                }
            }
            catch (Exception exp)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(exp.ToString());
            }
        }

        /// <summary>
        /// Sets the shortcut on a button or sub item. The configured text is normalized: spaces
        /// removed, commas turned into plus signs, and "0+" dropped, so "Ctrl, 0, F5" becomes
        /// "Ctrl+F5". An entry for this menu name in ShortcutDictonary replaces that result
        /// completely, and its value is used without normalizing.
        /// </summary>
        private void AssignShortcut(string Shortcut, string menuName, ref object Item)
        {
            try
            {
                if (Shortcut != null && !string.IsNullOrEmpty(Shortcut))
                {
                    System.Windows.Forms.KeysConverter _converter = new KeysConverter();
                    System.Windows.Forms.Keys _keyShortCut = System.Windows.Forms.Keys.None;
                    Shortcut = Shortcut.Replace(" ", "").Replace(",", "+").Replace("0+", "");
                    if (FenbeNor.CacheManager.CacheManager.ShortcutDictonary.ContainsKey(menuName))
                    {
                        FenbeNor.CacheManager.CacheManager.ShortcutDictonary.TryGetValue(menuName, out Shortcut);
                    }
                    // If the override is empty, the key stays Keys.None and the item gets an empty
                    // shortcut.
                    if (!string.IsNullOrEmpty(Shortcut))
                    {
                        // A string KeysConverter cannot parse throws, and the catch logs it. The
                        // item then keeps no shortcut.
                        _keyShortCut = (System.Windows.Forms.Keys)_converter.ConvertFromString(Shortcut);
                    }
                    // Only the button and sub item type names are handled. Other item types get no
                    // shortcut.
                    switch (Item.GetType().Name)
                    {
                        case BUTTON_ITEM:
                            ((BarButtonItem)Item).ItemShortcut = new BarShortcut(_keyShortCut);
                            break;

                        case SUB_ITEM:
                            ((BarSubItem)Item).ItemShortcut = new BarShortcut(_keyShortCut);
                            break;
                    }
                    _converter = null;
                }
            }
            catch (Exception exp)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(exp.ToString());
            }
        }

        /// <summary>
        /// A right click on a data row selects that row, scrolls it into view, sets Modify and
        /// Cancel enabled to match the BookDetails buttons, hides Copy, and opens the popup at the
        /// cursor's screen position. A right click on empty grid space closes an open popup. Clicks
        /// on the column header are ignored.
        /// </summary>
        private void txGrid_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    Header header = txGrid.HitTests.HeaderTest(e.Location);
                    if (header == null)
                    {
                        Row row = txGrid.HitTests.RowTest(e.Location);
                        if (row != null)
                        {
                            row.Selected = true;
                            row.EnsureVisible();
                            // The popup is only shown when it is not already open, so an open menu
                            // is not reopened at a new place.
                            if (!objPopupMenu.Visible)
                            {
                                if (ObjMenuManager.Items["MNU_MODIFY_ORDER"] != null)
                                {
                                    ObjMenuManager.Items["MNU_MODIFY_ORDER"].Enabled = BookDetails.ModifyButton.Enabled;
                                }
                                if (ObjMenuManager.Items["MNU_CANCEL_ORDER"] != null)
                                {
                                    ObjMenuManager.Items["MNU_CANCEL_ORDER"].Enabled = BookDetails.CancelButton.Enabled;
                                }
                                if (ObjMenuManager.Items["MNU_COPY_ORDER"] != null)
                                {
                                    ObjMenuManager.Items["MNU_COPY_ORDER"].Enabled = false;
                                    ObjMenuManager.Items["MNU_COPY_ORDER"].Visibility = BarItemVisibility.Never;
                                }
                                objPopupMenu.ShowPopup(MousePosition);
                            }
                        }
                        else
                        {
                            if (objPopupMenu.Visible)
                            {
                                objPopupMenu.HidePopup();
                            }
                        }
                        row = null;
                    }
                    header = null;
                }
            }
            catch (Exception exp)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(exp.ToString());
            }
        }

        /// <summary>
        /// Any mouse press on the grid closes an open popup first. A right click is then reopened
        /// by the MouseUp handler.
        /// </summary>
        private void txGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (objPopupMenu.Visible)
            {
                objPopupMenu.HidePopup();
            }
        }

        /// <summary>
        /// Turns a broker-client display name into its code, ignoring case: "local-foreign" gives
        /// "2". Any other text is returned unchanged.
        /// </summary>
        private string GetBrokerClientAPIValue(string BrokerClient)
        {
            var BrokerClientName = BrokerClient;
            if (BrokerClient.Equals("Local-Local", StringComparison.InvariantCultureIgnoreCase))
            {
                BrokerClientName = "1";
            }
            else if (BrokerClient.Equals("Local-Foreign", StringComparison.InvariantCultureIgnoreCase))
            {
                BrokerClientName = "2";
            }
            else if (BrokerClient.Equals("Foreign-Foreign", StringComparison.InvariantCultureIgnoreCase))
            {
                BrokerClientName = "3";
            }
            return BrokerClientName;
        }

        /// <summary>
        /// The reverse of GetBrokerClientAPIValue, with exact matching: "2" gives "Local-Foreign".
        /// Anything other than "1", "2" or "3" is returned as it is.
        /// </summary>
        private string SetBrokerClientValue(string BrokerClient)
        {
            var SetBrokerClient = BrokerClient;
            if (BrokerClient.Equals("1"))
            {
                SetBrokerClient = "Local-Local";
            }
            else if (BrokerClient.Equals("2"))
            {
                SetBrokerClient = "Local-Foreign";
            }
            else if (BrokerClient.Equals("3"))
            {
                SetBrokerClient = "Foreign-Foreign";
            }
            return SetBrokerClient;
        }

        private void cmbBrokerClient_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnPlaceOrder.Focus();
            }
        }

        /// <summary>
        /// Enter goes to the reference ID box when it is enabled, and otherwise straight to the
        /// place-order button.
        /// </summary>
        private void txtContraBrokerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txtRefID.Enabled)
                {
                    txtRefID.Focus();
                }
                else
                {
                    btnPlaceOrder.Focus();
                }
            }
        }

        private void txtBrokerRef_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnPlaceOrder.Focus();
            }
        }

        /// <summary>
        /// After the cache is cleared, the investor label is set back to its placeholder text.
        /// </summary>
        private void cmdClearInvestorCache_Click(object sender, EventArgs e)
        {
            FenbeNor.CacheManager.CacheManager.OnClearInvestorCacheClick(this);
            lblInvestorName.Text = "Investor ID/Name";
        }

        /// <summary>
        /// Returns the cached UserID for the investor ID, or an empty string when that investor is
        /// not cached.
        /// </summary>
        public string GetInvestorValue(string strInvID)
        {
            string strVal = string.Empty;
            if (FenbeNor.CacheManager.CacheManager.InvestorDetails.ContainsKey(strInvID))
            {
                strVal = FenbeNor.CacheManager.CacheManager.InvestorDetails[strInvID].UserID;
            }
            return strVal;
        }

        public string MarketName { get; set; }

        /// <summary>
        /// Clears the form first, so values entered for the other side are dropped, then sets the
        /// side, the button caption and colour, and puts focus in the quantity box. Returns true
        /// only if every step succeeds; an exception is logged and false is returned.
        /// </summary>
        public bool SwapOrderEntryMode(string Side)
        {
            bool blnStatus = false;
            try
            {
                OnClear();
                this.Side = Side;
                cmbScript.GetSelectedDataRow();
                btnPlaceOrder.Text = Side;
                btnText = "Order Requested ";
                SetButtonBackColor(Side);
                txtQty.Focus();
                blnStatus = true;
            }
            catch (Exception exp)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(exp.ToString());
            }
            return blnStatus;
        }

        /// <summary>
        /// The board check ignores case, but the price type must match exactly. On any other board,
        /// and for non-limit types on spot, the fill type stays editable. Exceptions are swallowed
        /// without logging.
        /// </summary>
        private void ApplySpotValidation()
        {
            try
            {
                if (cmbBoard.Text.ToLower() == "spot")
                {
                    // In the spot market limit orders are fixed to GFD and the fill type is locked
                    if (cmbPriceType.Text == "LMT" || cmbPriceType.Text == "STOPLMT")
                    {
                        cmbFillType.EditValue = "GFD";
                        cmbFillType.Enabled = false;
                    }
                    else
                    {
                        cmbFillType.Enabled = true;
                    }
                }
                else
                {
                    cmbFillType.Enabled = true;
                }
            }
            catch
            {
            }
        }

        private void cmbSettlement_EditValueChanged(object sender, EventArgs e)
        {
            OnSettlementChanged();
        }

        /// <summary>
        /// Compute runs only when chkPrice.Checked reads false inside this handler. The yield and
        /// effective-yield handlers below follow the same rule.
        /// </summary>
        private void chkPrice_Click(object sender, EventArgs e)
        {
            if (!chkPrice.Checked)
            {
                Compute("Price");
            }
        }

        private void chkYield_Click(object sender, EventArgs e)
        {
            if (!chkYield.Checked)
            {
                Compute("Yield");
            }
        }

        private void chkEffYield_Click(object sender, EventArgs e)
        {
            if (!chkEffectYield.Checked)
            {
                Compute("EffYield");
            }
        }

        /// <summary>
        /// Sets yield, effective yield and commission to 0 on every call. It then enables only the
        /// input for the chosen field and unchecks the other two boxes. "Default" is a string case
        /// that restores price mode: price is checked and the yield, fee and commission editors are
        /// locked. The price box stays locked for MKT, STOPMKT and STOP orders. Any other string
        /// only zeroes the three values.
        /// </summary>
        private void Compute(string Compfield)
        {
            cmbYield.EditValue = 0;
            cmbEffectiveYield.EditValue = 0;
            cmbCommission.EditValue = 0;
            switch (Compfield)
            {
                case "Price":
                    {
                        chkEffectYield.Checked = false;
                        chkYield.Checked = false;
                        cmbEffectiveYield.Enabled = false;
                        cmbYield.Enabled = false;
                        txtPrice.Enabled = true;
                    }
                    break;
                case "Yield":
                    {
                        chkEffectYield.Checked = false;
                        chkPrice.Checked = false;
                        cmbEffectiveYield.Enabled = false;
                        txtPrice.Enabled = false;
                        cmbYield.Enabled = true;
                    }
                    break;
                case "EffYield":
                    {
                        chkYield.Checked = false;
                        chkPrice.Checked = false;
                        cmbYield.Enabled = false;
                        txtPrice.Enabled = false;
                        cmbEffectiveYield.Enabled = true;
                    }
                    break;
                case "Default":
                    {
                        chkPrice.Checked = true;
                        chkYield.Checked = false;
                        chkEffectYield.Checked = false;
                        chkPrice.Enabled = true;
                        chkYield.Enabled = true;
                        chkEffectYield.Enabled = true;
                        cmbYield.Enabled = false;
                        cmbEffectiveYield.Enabled = false;
                        cmbCseFees.Enabled = false;
                        cmbCommission.Enabled = false;
                        if (cmbPriceType.Text.Equals("MKT") || cmbPriceType.Text.Equals("STOPMKT") || cmbPriceType.Text.Equals("STOP"))
                        {
                            txtPrice.Enabled = false;
                        }
                        else
                        {
                            txtPrice.Enabled = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Only the true case changes anything. It relabels the price as "Clean Price", shows the
        /// settlement, yield, fee, commission and dirty-price items, and moves the segment item
        /// into customization. The compute section appears only when the ShowComputeOption setting
        /// is on. Passing false leaves the layout as it is.
        /// </summary>
        public virtual void ShowHideDebtLayout(bool _show)
        {
            if (_show)
            {
                cmbProduct.Enabled = true;
                lblPrice.Text = "Clean Price";
                laySettlementType.Visibility = LayoutVisibility.Always;
                layChkPrice.Visibility = LayoutVisibility.Always;
                if (FenbeNor.CacheManager.CacheManager.ApplicationSettings.ShowComputeOption)
                {
                    layCompute.Visibility = LayoutVisibility.Always;
                }
                else
                {
                    layCompute.Visibility = LayoutVisibility.Never;
                }
                layCmbCseFees.Visibility = LayoutVisibility.Always;
                laylblCseFees.Visibility = LayoutVisibility.Always;
                layCmbCommission.Visibility = LayoutVisibility.Always;
                laylblCommission.Visibility = LayoutVisibility.Always;
                laylblYield.Visibility = LayoutVisibility.Always;
                layCmbYield.Visibility = LayoutVisibility.Always;
                layChkYield.Visibility = LayoutVisibility.Always;
                laylblEffYield.Visibility = LayoutVisibility.Always;
                layCmbEffYield.Visibility = LayoutVisibility.Always;
                layChkEffYield.Visibility = LayoutVisibility.Always;
                layDirtyPrice.Visibility = LayoutVisibility.Always;
                lciSegment.HideToCustomization();
            }
        }

        /// <summary>
        /// For Orders rows whose ClientOrderID is "BAS" or whose status is "Waiting for Approval",
        /// puts a check image in the OrderID cell. The right alignment is set on the column
        /// appearance, so it applies to the whole column once set. Grids without an OrderID column
        /// are skipped.
        /// </summary>
        private void PaintObject(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
        {
            Column c = null;
            //Set alignment of the check image
            c = e.Row.Header["OrderID"];
            if (c != null)
            {
                Orders item = e.Row.DataObject as Orders;
                if (item != null)
                {
                    if (item.ClientOrderID == "BAS" || item.OrderStatus == "Waiting for Approval")
                    {
                        c.Appearance.CellImageSettings.Alignment = System.Drawing.ContentAlignment.MiddleRight;
                        e.Row["OrderID"].Image = Properties.Resources.check;
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the item and operation type to OperationCompleted, and does nothing when no one
        /// is subscribed.
        /// </summary>
        void objview_OperationCompleted(BaseObject Item, string Type)
        {
            if (OperationCompleted != null)
            {
                OperationCompleted(Item, Type);
            }
        }

        /// <summary>
        /// The value entered on leaving is divided by 100 and written back, so 25 becomes 0.25. For
        /// any product other than EQUITY, a compute request follows.
        /// </summary>
        private void cmbCommission_Leave(object sender, EventArgs e)
        {
            var comVal = FenbeNor.CacheManager.CacheManager.GetDoubleValue(cmbCommission.EditValue);            
            cmbCommission.EditValue = comVal / 100;

            if (cmbProduct.Text != "EQUITY")
            {
                SendComputeRequest(null);
            }
        }

        /// <summary>
        /// When auto-script is on, selects the first stock in the script list. If the list is empty
        /// or the data source is another type, an exception is thrown and silently caught, and the
        /// selection stays as it was.
        /// </summary>
        public void SetDefaultScript()
        {
            try
            {
                if (FenbeNor.CacheManager.CacheManager.ApplicationSettings.EnableAutoScript)
                {
                    cmbScript.EditValue = (cmbScript.DataSource as Dapfor.Net.Data.ThreadSafeBindingList<FenbeNor.ObjectFactory.StockMasters.StockInfo>)[0];
                }
            }
            catch { }
        }
    }
}
