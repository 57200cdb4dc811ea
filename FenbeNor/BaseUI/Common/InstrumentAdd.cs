/*
 * Lets the user pick an exchange, product and instrument, then raises OnAddButtonClicked with that
 * instrument's key so a host can add it. Value changes cascade down the boxes. A new exchange
 * rebinds the products, and a new product decides which layout items show and rebinds the symbols.
 * A new symbol, expiry or type refills the lists below it from cache lists keyed by strings built
 * from the selected row. On Add, the boxes are validated and either the row's own key or a
 * derivative key found in the cache is sent. Shared state lives in static CacheManager members and
 * in ObjSelected, which each handler reads again from the symbol box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.BaseControls.Enums;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Utilities;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using FenbeNor.ObjectFactory.StockMasters;

namespace FenbeNor.BaseUI.Common
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    public partial class InstrumentAdd : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the row picked in the symbol box. Each handler reads it again from that box before
        /// use, so a stale value is never acted on.
        /// </summary>
        InstrumentMaster ObjSelected;
        private Dapfor.Net.Data.ThreadSafeBindingList<FenbeNor.ObjectFactory.StockMasters.StockInfo> m_DataBinding =
            new Dapfor.Net.Data.ThreadSafeBindingList<StockInfo>();
        /// <summary>
        /// Passed as the board argument when bond and bill symbols are bound. No shown code assigns
        /// it after this initializer.
        /// </summary>
        private string BOARD = "NR";
        InstrumentSelectionSource _searchSource;
        /// <summary>
        /// Raised with two values: the selected row's exchange-product, and either its unique
        /// symbol or the value cached for a derivative key. With no subscriber nothing is sent and
        /// the fields are not cleared.
        /// </summary>
        public event AddButtonClick OnAddButtonClicked;

        /// <summary>
        /// The value-change handlers are wired inside InitializeComponent. Every programmatic value
        /// set below therefore already runs them.
        /// </summary>
        public InstrumentAdd()
        {
            try
            {
                InitializeComponent();
                // At design time the layout is built but nothing reads the caches or binds data.
                if (DesignMode)
                {
                    return;
                }
                // Removing the handler before adding it keeps exactly one subscription, so one
                // click raises one add.
                cmdAdd.Click -= cmdAdd_Click;
                cmdAdd.Click += cmdAdd_Click;
                // Exchanges must be bound before any exchange value can be chosen, and the product
                // list is built from that choice.
                cmbExchange.BindControl();
                // Setting the exchange here also runs the exchange handler, which rebinds products
                // and picks the first one. The lines after it then rebind and set the product this
                // constructor wants, so the final product is the one chosen here.
                if (CacheManager.MarketWatchSelectedItem != null)
                {
                    // Starts on the exchange and product of the row selected in the market watch,
                    // so the user adds into the same market without reselecting.
                    cmbExchange.EditValue = CacheManager.MarketWatchSelectedItem.StockItemData.ExDestination;
                    // The product list depends on the exchange text, so it must be bound after the
                    // exchange value is set and before the product value is.
                    cmbProduct.BindControl(cmbExchange.Text, true);
                    // Setting the product runs the product handler, which shows the right layout
                    // items and binds the symbol list for this product.
                    cmbProduct.EditValue = CacheManager.MarketWatchSelectedItem.StockItemData.Product;
                }
                else
                {
                    // With no market watch selection, the first exchange and then its first
                    // product are used as defaults.
                    cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);
                    cmbProduct.BindControl(cmbExchange.Text, true);
                    // GetDataSourceValue with index 0 reads the value member of the first row.
                    // With one exchange and products A and B, the exchange handler and these lines
                    // both settle on A.
                    cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);
                }
                // Applies the shared popup settings to the expiry, type and strike lookups once,
                // before any data is bound to them.
                BindExpiryControl();
                BindTypeControl();
                BindPriceControl();
            }
            catch (Exception ex)
            {
                // A failure while binding leaves the control created, holding whatever was bound
                // before the failure.
                ex.ToString();
            }
        }

        /// <summary>
        /// Enter in the symbol box runs the same path as the Add button, including validation.
        /// </summary>
        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Return is the same key code as Keys.Enter.
            if (e.KeyCode == Keys.Return)
            {
                cmdAdd.PerformClick();
            }
        }

        /// <summary>
        /// Equity, IPO and bond products send the symbol's own unique key. Derivatives build a key
        /// from the chosen fields and send only if the cache knows it.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The row comes from the symbol box's bound data. It is null when the typed text
                // matches no row.
                ObjSelected = cmbSymbol.GetSelectedDataRow() as InstrumentMaster;
                // Validation runs first and shows its own warning. A typed symbol that matches no
                // row leaves the selection null, and nothing is sent.
                if (ValidateInstrument() && ObjSelected != null)
                {
                    // This test reads the product from the selected row's data. The bond test
                    // below reads the product box text instead.
                    if (ObjSelected.StockItemData.Product == "EQUITY" || ObjSelected.StockItemData.Product == "IPO")
                    {
                        if (OnAddButtonClicked != null)
                        {
                            // The row's unique symbol is sent as it stands. ClearControls then
                            // empties the symbol, and focus returns to it for the next entry.
                            OnAddButtonClicked(ObjSelected.StockItemData.Exchange_Product, ObjSelected.StockItemData.UniqueSymbol);
                            ClearControls();
                            cmbSymbol.Focus();
                        }
                    }
                    else if (cmbProduct.Text.Equals("BILL") || cmbProduct.Text.Equals("ZBOND") || cmbProduct.Text.Equals("CORPBOND"))
                    {
                        if (OnAddButtonClicked != null)
                        {
                            // Bonds and bills send the same pair of values as equity. Board and
                            // settlement affect only which symbols were listed to pick from.
                            OnAddButtonClicked(ObjSelected.StockItemData.Exchange_Product, ObjSelected.StockItemData.UniqueSymbol);
                            ClearControls();
                            cmbSymbol.Focus();
                        }
                    }
                    else
                    {
                        // Each part stays empty when its box is hidden, so futures build their key
                        // without a strike.
                        string strType = string.Empty;
                        string strExpDate = string.Empty;
                        string strPrice = string.Empty;

                        // The box's Visible flag is used here, so a hidden type box adds nothing
                        // to the key even if it still holds a value.
                        if (cmbType.Visible)
                        {
                            // Maps the displayed option type to the suffix used in the derivative
                            // key: CE becomes OCE, PE becomes OPE, and XX or SPD becomes FX. Any
                            // other type is used as shown.
                            if (cmbType.Text.Equals("CE"))
                            {
                                strType = "OCE";
                            }
                            else if (cmbType.Text.Equals("PE"))
                            {
                                strType = "OPE";
                            }
                            else if (cmbType.Text.Equals("XX") || cmbType.Text.Equals("SPD"))
                            {
                                strType = "FX";
                            }
                            else
                            {
                                strType = cmbType.Text;
                            }
                        }

                        if (cmbExpiryDate.Visible)
                        {
                            // A spread expiry text is used as it stands and is not parsed as a
                            // date. Every other expiry is reformatted to yyyyMMdd.
                            if (cmbType.Text.Equals("SPD"))
                            {
                                strExpDate = cmbExpiryDate.Text;
                            }
                            else
                            {
                                // Convert.ToDateTime parses with the current culture. Text it
                                // cannot parse throws, the catch below logs it, and no event is
                                // raised.
                                DateTime dtexpiry = Convert.ToDateTime(cmbExpiryDate.Text);
                                strExpDate = dtexpiry.ToString("yyyyMMdd");
                            }
                        }

                        // The symbol text is split on dashes here, but the key below uses the
                        // whole symbol text as typed.
                        string[] strContractSplit = cmbSymbol.Text.Split(new char[] { '-' });
                        if (cmbPrice.Visible && cmbPrice.Text != null)
                        {
                            strPrice = cmbPrice.Text;
                        }

                        // The key is the exchange API value, then the symbol, expiry, strike and
                        // type suffix, upper-cased. For example, symbol ABC with strike 100 and
                        // type CE gives the API value, then ABC, then the yyyyMMdd expiry, then
                        // 100OCE.
                        string quickWatchkey = cmbExchange.SelectedItem.APIValue;
                        // The symbol box forces upper case and accepts free typing. The key
                        // therefore uses the text as shown, whether or not it matches a row.
                        quickWatchkey += cmbSymbol.Text;
                        quickWatchkey += strExpDate;
                        quickWatchkey += strPrice;
                        quickWatchkey += strType;
                        if (quickWatchkey != null)
                        {
                            // Upper-casing the whole key means lower-case type or expiry text
                            // still matches a cache key stored in upper case.
                            quickWatchkey = quickWatchkey.ToUpper();
                        }
                        // If the cache has no entry for the key, no event is raised and the fields
                        // keep their values so the user can adjust them.
                        if (CacheManager.DerivativeCustomKey.ContainsKey(quickWatchkey))
                        {
                            if (OnAddButtonClicked != null)
                            {
                                // Derivatives send the value stored in the cache for the key, not
                                // the row's UniqueSymbol.
                                OnAddButtonClicked(ObjSelected.StockItemData.Exchange_Product, CacheManager.DerivativeCustomKey[quickWatchkey]);
                                ClearControls();
                                cmbSymbol.Focus();
                            }
                        }
                    }
                    // Cleared only after a validated add attempt. A failed validation leaves the
                    // field as it was read.
                    ObjSelected = null;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the branches above, such as an unparseable expiry, is logged.
                // The boxes keep their values.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Symbol, expiry, type and strike are reset, while exchange, product, board and settlement
        /// stay. This lets the next instrument be picked in the same market.
        /// </summary>
        private void ClearControls()
        {
            // Each assignment can raise that box's value-change handler. Clearing the symbol first
            // runs the symbol handler with no row, which empties the visible expiry, type and
            // strike lists.
            cmbSymbol.EditValue = null;
            cmbExpiryDate.EditValue = null;
            cmbType.EditValue = null;
            cmbPrice.EditValue = null;
        }

        /// <summary>
        /// Key form is the exchange display text, an underscore and the product text. It is empty
        /// when no exchange is selected.
        /// </summary>
        private string GetExchangeProdAPIKey()
        {
            if (cmbExchange.SelectedItem != null)
            {
                // For an exchange shown as X and product FUT, the key is X_FUT. This key is what
                // the symbol binding calls receive.
                return (cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.Text).ToString();
            }
            return "";
        }

        /// <summary>
        /// Checks fields in screen order and stops at the first gap, warning and focusing that box.
        /// Expiry, type and strike are required only while their layout item is visible.
        /// </summary>
        private bool ValidateInstrument()
        {
            try
            {
                // Trim makes text of only spaces count as empty.
                if (string.IsNullOrEmpty(cmbExchange.Text.Trim()))
                {
                    CacheManager.CustomMessageBox.Show(this, "Select any one Exchange", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbExchange.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(cmbProduct.Text.Trim()))
                {
                    CacheManager.CustomMessageBox.Show(this, "Select any one Product", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbProduct.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(cmbSymbol.Text.Trim()))
                {
                    CacheManager.CustomMessageBox.Show(this, "Select any one script", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbSymbol.Focus();
                    return false;
                }
                // Here the layout item's visibility decides whether the field is required. The
                // product handler sets that visibility.
                if (string.IsNullOrEmpty(cmbExpiryDate.Text.Trim()) && layExpiryDate.Visible)
                {
                    CacheManager.CustomMessageBox.Show(this, "Select any one Expiry Date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbExpiryDate.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(cmbType.Text.Trim()) && layType.Visible)
                {
                    CacheManager.CustomMessageBox.Show(this, "Select any one Type", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbType.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(cmbPrice.Text.Trim()) && layPrice.Visible)
                {
                    CacheManager.CustomMessageBox.Show(this, "Select any one Price", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbPrice.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return true;
            }
        }

        /// <summary>
        /// A new exchange rebinds the product list and selects its first entry, which cascades into
        /// the product handler.
        /// </summary>
        private void cmbExchange_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The product list is filtered by the exchange's display text, so it must be
                // rebound before a product value is chosen from it.
                cmbProduct.BindControl(cmbExchange.Text, true);
                // Setting the value to empty first makes the next assignment a real change. This
                // keeps the product handler firing even when the first product matches the old
                // one.
                cmbProduct.EditValue = string.Empty;
                // The empty value in between also runs the product handler once. An empty string
                // matches no named family and is not a future, so that run takes the last branch
                // before this line sets the real product.
                cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Shows or hides the layout items for the product family, then rebinds the symbol list to
        /// match. Equity and IPO need no extra fields. Bonds and bills need board and settlement.
        /// Futures need expiry and type. All other products also need a strike.
        /// </summary>
        private void cmbProduct_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // EditValue is read as a string for the equity and future tests, while the bond
                // test uses the displayed text.
                if (cmbProduct.EditValue.ToString() == "EQUITY" || cmbProduct.EditValue.ToString() == "IPO")
                {
                    layExpiryDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layPrice.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    laySettlement.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layBoard.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;    
                    // A spot watch lists symbols for board SP, and any other watch lists them for
                    // board NR.
                    if (string.Equals((CacheManager.ActiveMarketwatch as SplitMarketWatch).WatchName, "SPOTWATCH"))
                    {
                        cmbSymbol.BindControl(GetExchangeProdAPIKey(), EnumSecurityType.A.ToString(), "SP");
                    }
                    else
                    {
                        cmbSymbol.BindControl(GetExchangeProdAPIKey(), EnumSecurityType.A.ToString(), "NR");
                    }
                }
                else if (cmbProduct.Text.Equals("BILL") || cmbProduct.Text.Equals("ZBOND") || cmbProduct.Text.Equals("CORPBOND"))
                {
                    layExpiryDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layPrice.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layBoard.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    // The board list depends on the product text, so it is rebound on every switch
                    // into a bond or bill product.
                    cmbBoard.BindControl(cmbProduct.Text);
                    // Setting the value to empty before Normal makes sure the change registers on
                    // every rebind.
                    cmbBoard.EditValue = string.Empty;
                    cmbBoard.EditValue = "Normal";
                    laySettlement.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    // The settlement list is keyed by the product value. Its first entry is taken
                    // as the default, and the symbol binding below reads its APIValue.
                    cmbSettlement.BindControl(cmbProduct.EditValue.ToString());
                    cmbSettlement.EditValue = cmbSettlement.Properties.GetDataSourceValue(cmbSettlement.Properties.ValueMember, 0);
                    // Symbols for bonds and bills are filtered by security type, board and the
                    // settlement chosen just above. For that reason settlement must be bound and
                    // defaulted before this call.
                    cmbSymbol.BindControl(GetExchangeProdAPIKey(), GetSecurityTypeKey(), EnumSecurityType.A.ToString(), BOARD, cmbSettlement.SelectedItem.APIValue);
                }
                else if (IsInFutureProduct(cmbProduct.EditValue.ToString()))
                {
                    layExpiryDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layPrice.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    // The two derivative bindings differ only in the third argument: true for
                    // futures and false otherwise. Futures hide the strike box, so their key has
                    // no strike part.
                    cmbSymbol.BindDerivativeItems(GetExchangeProdAPIKey(), cmbProduct.Text, true, EnumSecurityType.A.ToString());
                }
                else
                {
                    // Any product not named above and not starting with FUT falls here. Expiry,
                    // type and strike are all shown and required.
                    layExpiryDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always; 
                    layType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layPrice.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    cmbSymbol.BindDerivativeItems(GetExchangeProdAPIKey(), cmbProduct.Text, false, EnumSecurityType.A.ToString());
                }
                // Cleared after rebinding so no symbol or derivative choice from the previous
                // product survives.
                ClearControls();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// True when the product name starts with FUT, in any case. A null name gives false.
        /// </summary>
        private bool IsInFutureProduct(string Item)
        {
            bool isInFuture = false;
            try
            {
                // For example, futidx upper-cases to FUTIDX and gives true, while OPTFUT gives
                // false because FUT is not at the start.
                if (Item != null && Item.ToUpper().StartsWith("FUT"))
                    isInFuture = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return isInFuture;
        }

        /// <summary>
        /// Selects the first row of the symbol list, which runs the symbol handler and fills the
        /// lists below. With an empty list, the expiry list's source is cleared instead. The symbol
        /// data source must be a ThreadSafeBindingList of StockInfo for the count to be read.
        /// </summary>
        public void SetSymbol()
        {
            if ((cmbSymbol.Properties.DataSource as Dapfor.Net.Data.ThreadSafeBindingList<StockInfo>).Count > 0)
            {
                cmbSymbol.EditValue = (cmbSymbol.Properties.DataSource as Dapfor.Net.Data.ThreadSafeBindingList<StockInfo>)[0];
            }
            else
            {
                cmbExpiryDate.Properties.DataSource = null;
            }
        }

        /// <summary>
        /// Fills expiry, type and strike in that order for the new symbol, each only if its box is
        /// shown. With no matching row, the visible lists are emptied instead.
        /// </summary>
        private void cmbSymbol_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                ObjSelected = cmbSymbol.GetSelectedDataRow() as InstrumentMaster;
                if (ObjSelected == null)
                {
                    // Only lists whose layout item is shown are emptied. Hidden lists keep their
                    // last source, and the Add path never reads them because their boxes are not
                    // visible.
                    if (layExpiryDate.Visible)
                    {
                        cmbExpiryDate.Properties.DataSource = null;
                    }
                    if (layType.Visible)
                    {
                        cmbType.Properties.DataSource = null;
                    }
                    if (layPrice.Visible)
                    {
                        cmbPrice.Properties.DataSource = null;
                    }
                }
                else
                {
                    if (layExpiryDate.Visible)
                    {
                        // Expiry is filled first because selecting the first expiry fires the
                        // expiry handler, which fills type and strike. The two calls below run
                        // again so both lists still refresh when the new first expiry equals the
                        // old value and no change event fires.
                        PopulateExpDateDeatils(ObjSelected);
                    }
                    if (layType.Visible)
                    {
                        PopulateTypeDeatils(ObjSelected);
                    }
                    if (layPrice.Visible)
                    {
                        PopulatePriceDeatils(ObjSelected);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// A new expiry refreshes type and strike, because both lists are keyed by expiry.
        /// </summary>
        private void cmbExpiryDate_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Type and strike keys both include the displayed expiry text, so a new expiry
                // changes both keys.
                ObjSelected = cmbSymbol.GetSelectedDataRow() as InstrumentMaster;
                if (layType.Visible)
                {
                    PopulateTypeDeatils(ObjSelected);
                }
                if (layPrice.Visible)
                {
                    PopulatePriceDeatils(ObjSelected);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// A new type refreshes only the strike list.
        /// </summary>
        private void cmbType_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the strike list depends on the type step, so expiry is left alone.
                ObjSelected = cmbSymbol.GetSelectedDataRow() as InstrumentMaster;
                if (layPrice.Visible)
                {
                    PopulatePriceDeatils(ObjSelected);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The list key is the exchange product, a dash and the exchange symbol, falling back to
        /// the company name when the symbol is null.
        /// </summary>
        public void PopulateExpDateDeatils(InstrumentMaster piSelectedInstrument)
        {
            try
            {
                // For exchange product P and symbol S the key is P-S. When the symbol is null and
                // the company name is C, it is P-C instead.
                string strExpiryDateKey = null;
                if (piSelectedInstrument.StockItemData.ExchangeSymbol != null)
                {
                    strExpiryDateKey = piSelectedInstrument.StockItemData.Exchange_Product + "-" + piSelectedInstrument.StockItemData.ExchangeSymbol;
                }
                else
                {
                    strExpiryDateKey = piSelectedInstrument.StockItemData.Exchange_Product + "-" + piSelectedInstrument.StockItemData.CompanyName;
                }
                // The box shows a sorted copy, while the row count below reads the cached list.
                // SortDate keeps every entry, so both counts match.
                BindingList<string> data = SortDate(CacheManager.QuickExpiryDate[strExpiryDateKey]);
                cmbExpiryDate.Properties.DataSource = data;
                // With fewer than five dates the drop-down shrinks to fit them. Otherwise it keeps
                // its current row count.
                if (CacheManager.QuickExpiryDate[strExpiryDateKey].Count < 5)
                {
                    // For example, three cached dates give a three-row drop-down. Seven dates
                    // leave the current setting unchanged.
                    cmbExpiryDate.Properties.DropDownRows = CacheManager.QuickExpiryDate[strExpiryDateKey].Count;
                }

                // Selecting the first expiry here starts the type and strike refresh through the
                // expiry handler.
                SetExpDate();
            }
            catch (Exception err)
            {
                err.ToString();
            }
        }

        /// <summary>
        /// Entries of nine characters or fewer are sorted as ddMMMyyyy dates. Longer entries are
        /// sorted as plain text and placed after all the dates. A null or empty source gives null,
        /// and any failure returns the source unsorted.
        /// </summary>
        private BindingList<string> SortDate(BindingList<string> SourceDate)
        {
            BindingList<string> tempExpDate = null;
            try
            {
                if (SourceDate != null && SourceDate.Count > 0)
                {
                    List<string> tempExpDateA = new List<string>();
                    List<string> tempExpDateB = new List<string>();
                    foreach (string item in SourceDate)
                    {
                        // A nine-character entry in ddMMMyyyy form goes to the date group. Any
                        // longer entry goes to the text group.
                        if (item.Length <= 9)
                        {
                            tempExpDateA.Add(item);
                        }
                        else
                        {
                            tempExpDateB.Add(item);
                        }
                    }
                    if (tempExpDateA.Count > 0)
                    {
                        tempExpDateA.Sort(new TxDateComparer("ddMMMyyyy"));
                    }
                    if (tempExpDateB.Count > 0)
                    {
                        // Sort with no comparer uses the default string comparer, which is
                        // culture-sensitive.
                        tempExpDateB.Sort();
                        // Appending the text group after the sorted dates puts every short entry
                        // ahead of every long one in the result.
                        tempExpDateA.AddRange(tempExpDateB);
                    }
                    tempExpDate = new BindingList<string>(tempExpDateA);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                tempExpDate = SourceDate;
            }
            return tempExpDate;
        }

        /// <summary>
        /// Selects the first expiry, which triggers the type and strike refresh. An empty list is
        /// replaced by no data source.
        /// </summary>
        public void SetExpDate()
        {
            if ((cmbExpiryDate.Properties.DataSource as BindingList<string>).Count > 0)
            {
                // The first entry is the earliest date after SortDate, unless the list holds only
                // long text entries.
                cmbExpiryDate.EditValue = (cmbExpiryDate.Properties.DataSource as BindingList<string>)[0];
            }
            else
            {
                cmbExpiryDate.Properties.DataSource = null;
            }
        }

        /// <summary>
        /// The expiry, type and strike lookups share these settings: no header or footer, a popup
        /// fitted to content, filtering on the first column, and no free typing.
        /// </summary>
        public void BindExpiryControl()
        {
            // An empty NullText shows a blank box while no value is set, rather than placeholder
            // text.
            cmbExpiryDate.Properties.NullText = "";
            cmbExpiryDate.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            cmbExpiryDate.Properties.PopupFormMinSize = new Size(10, 10);
            // A popup width of 0 together with the small minimum size lets BestFitResizePopup size
            // the popup to its content.
            cmbExpiryDate.Properties.PopupWidth = 0;
            cmbExpiryDate.Properties.ShowFooter = false;
            cmbExpiryDate.Properties.ShowHeader = false;
            cmbExpiryDate.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            cmbExpiryDate.Properties.AutoSearchColumnIndex = 0;
            // HideTextEditor makes the box choose-only. Its value can come only from the list or
            // from code.
            cmbExpiryDate.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            cmbExpiryDate.Properties.ForceInitialize();
        }

        /// <summary>
        /// The type list key is the expiry key plus a dash and the displayed expiry text. When no
        /// expiry is chosen, the list is left as it was.
        /// </summary>
        public void PopulateTypeDeatils(InstrumentMaster piSelectedInstrument)
        {
            try
            {
                string strExpiryDateKey = null;
                string strExpiryDate = null;
                // The contract code is split, but no key below reads the parts.
                string[] strContractCodeSplit = piSelectedInstrument.StockItemData.ContractCode.Split(new char[] { '-' });
                if (cmbExpiryDate.EditValue != null)
                {
                    strExpiryDate = cmbExpiryDate.Text;
                    if (piSelectedInstrument.StockItemData.ExchangeSymbol != null)
                    {
                        // For exchange product P, symbol S and expiry text E, the key is P-S-E.
                        strExpiryDateKey = piSelectedInstrument.StockItemData.Exchange_Product + "-" + piSelectedInstrument.StockItemData.ExchangeSymbol + "-" + strExpiryDate;
                    }
                    else
                    {
                        strExpiryDateKey = piSelectedInstrument.StockItemData.Exchange_Product + "-" + piSelectedInstrument.StockItemData.CompanyName + "-" + strExpiryDate;
                    }
                    cmbType.Properties.DataSource = CacheManager.QuickType[strExpiryDateKey];
                    // Unlike the expiry list, the type drop-down always shows exactly as many rows
                    // as the list has entries.
                    cmbType.Properties.DropDownRows = CacheManager.QuickType[strExpiryDateKey].Count;
                }
                // SetType runs even when no expiry is chosen, so it selects the first entry of
                // whatever list the type box already holds.
                SetType();

            }
            catch (Exception err)
            {
                err.ToString();
            }
        }

        /// <summary>
        /// Picks the first type, which triggers a strike refresh. An empty list is replaced by no
        /// data source.
        /// </summary>
        public void SetType()
        {
            if ((cmbType.Properties.DataSource as BindingList<string>).Count > 0)
            {
                // Setting the type value fires the type handler, which refreshes the strike list.
                cmbType.EditValue = (cmbType.Properties.DataSource as BindingList<string>)[0];
            }
            else
            {
                cmbType.Properties.DataSource = null;
            }
        }

        /// <summary>
        /// Applies the same popup settings as the expiry lookup to the type lookup. The constructor
        /// calls it once.
        /// </summary>
        public void BindTypeControl()
        {
            cmbType.Properties.NullText = "";
            cmbType.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            cmbType.Properties.PopupFormMinSize = new Size(10, 10);
            cmbType.Properties.PopupWidth = 0;
            cmbType.Properties.ShowFooter = false;
            cmbType.Properties.ShowHeader = false;
            cmbType.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            cmbType.Properties.AutoSearchColumnIndex = 0;
            cmbType.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            cmbType.Properties.ForceInitialize();
        }

        /// <summary>
        /// The strike list key is the type key plus a dash and the instrument's Type value. When no
        /// expiry is chosen, the list is left as it was.
        /// </summary>
        public void PopulatePriceDeatils(InstrumentMaster piSelectedInstrument)
        {
            try
            {
                string strTypeKey = "";
                if (cmbExpiryDate.EditValue != null)
                {
                    string strExpiryDate = cmbExpiryDate.Text;
                    if (piSelectedInstrument.StockItemData.ExchangeSymbol != null)
                    {
                        // The last key part is the row's own Type field, not the type box text.
                        // For P, S, expiry E and Type T the key is P-S-E-T, and it is the same
                        // whichever type is picked.
                        strTypeKey = piSelectedInstrument.StockItemData.Exchange_Product + "-" + piSelectedInstrument.StockItemData.ExchangeSymbol + "-" + strExpiryDate + "-" + piSelectedInstrument.StockItemData.Type;
                    }
                    else
                    {
                        strTypeKey = piSelectedInstrument.StockItemData.Exchange_Product + "-" + piSelectedInstrument.StockItemData.CompanyName + "-" + strExpiryDate + "-" + piSelectedInstrument.StockItemData.Type;
                    }
                    // The strike list is assigned straight from the cache without sorting, so
                    // strikes show in cache order.
                    cmbPrice.Properties.DataSource = CacheManager.QuickPrice[strTypeKey];
                }
                SetPrice();
            }
            catch (Exception err)
            {
                err.ToString();
            }
        }

        /// <summary>
        /// Picks the first strike. An empty list is replaced by no data source.
        /// </summary>
        public void SetPrice()
        {
            if ((cmbPrice.Properties.DataSource as BindingList<string>).Count > 0)
            {
                // Setting the strike raises no refill, because no handler is wired to the strike
                // box's value change.
                cmbPrice.EditValue = (cmbPrice.Properties.DataSource as BindingList<string>)[0];
            }
            else
            {
                cmbPrice.Properties.DataSource = null;
            }
        }

        /// <summary>
        /// Applies the shared popup settings to the strike lookup. The constructor calls it once,
        /// after the type setup.
        /// </summary>
        public void BindPriceControl()
        {
            cmbPrice.Properties.NullText = "";
            cmbPrice.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            cmbPrice.Properties.PopupFormMinSize = new Size(10, 10);
            cmbPrice.Properties.PopupWidth = 0;
            cmbPrice.Properties.ShowFooter = false;
            cmbPrice.Properties.ShowHeader = false;
            cmbPrice.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            cmbPrice.Properties.AutoSearchColumnIndex = 0;
            cmbPrice.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            cmbPrice.Properties.ForceInitialize();
        }

        /// <summary>
        /// Returns the same exchange display text, underscore and product text as
        /// GetExchangeProdAPIKey, or empty with no exchange selected.
        /// </summary>
        private string GetScriptKey
        {
            get
            {
                if (cmbExchange.SelectedItem != null)
                {
                    return (cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.Text).ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// Maps BILL to BL, ZBOND to BD and CORPBOND to BC. Any other selected product gives EQ,
        /// and no selection gives BL.
        /// </summary>
        private string GetSecurityTypeKey()
        {
            // The test is on the selected item, but the mapping reads the displayed text.
            if (cmbProduct.SelectedItem != null)
            {
                if (cmbProduct.Text.Equals("BILL"))
                    return "BL";
                else if (cmbProduct.Text.Equals("ZBOND"))
                    return "BD";
                else if (cmbProduct.Text.Equals("CORPBOND"))
                    return "BC";
                else return "EQ";
            }
            return "BL";
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The controls are disposed inside try so that the finally still releases the
            // components container and the base control even if one of these calls throws.
            try
            {
                this.txLayoutControl1.Dispose();
                this.layoutControlGroup1.Dispose();
                this.cmdAdd.Dispose();
                this.cmbSymbol.Dispose();
                this.cmbProduct.Dispose();
                this.cmbExchange.Dispose();
                this.layExchange.Dispose();
                this.layProduct.Dispose();
                this.laySymbol.Dispose();
                this.layoutControlItem4.Dispose();
                this.cmbPrice.Dispose();
                this.cmbType.Dispose();
                this.cmbExpiryDate.Dispose();
                this.layExpiryDate.Dispose();
                this.layType.Dispose();
                this.layPrice.Dispose();
            }
            finally
            {
                // The components container is released only on an explicit dispose, not from a
                // finalizer.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                // Base disposal runs last and in every case, after the container has been
                // released.
                base.Dispose(disposing);
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmbBoard = new FenbeNor.BaseControls.Controls.BoardCombo(this.components);
            this.cmbSettlement = new FenbeNor.BaseControls.Controls.SettlementType(this.components);
            this.cmbPrice = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.cmbType = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.cmbExpiryDate = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.cmbSymbol = new FenbeNor.BaseControls.Controls.ScriptCombo();
            this.cmbProduct = new FenbeNor.BaseControls.Controls.ProductCombo(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.cmdAdd = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layExchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.layProduct = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySymbol = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layExpiryDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySettlement = new DevExpress.XtraLayout.LayoutControlItem();
            this.layBoard = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettlement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExpiryDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExpiryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySettlement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmbBoard);
            this.txLayoutControl1.Controls.Add(this.cmbSettlement);
            this.txLayoutControl1.Controls.Add(this.cmbPrice);
            this.txLayoutControl1.Controls.Add(this.cmbType);
            this.txLayoutControl1.Controls.Add(this.cmbExpiryDate);
            this.txLayoutControl1.Controls.Add(this.cmbSymbol);
            this.txLayoutControl1.Controls.Add(this.cmbProduct);
            this.txLayoutControl1.Controls.Add(this.cmbExchange);
            this.txLayoutControl1.Controls.Add(this.cmdAdd);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Margin = new System.Windows.Forms.Padding(4);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(863, 319, 577, 569);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(1095, 70);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmbBoard
            // 
            this.cmbBoard.EnableAutoFocus = true;
            this.cmbBoard.Location = new System.Drawing.Point(194, 24);
            this.cmbBoard.Name = "cmbBoard";
            this.cmbBoard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBoard.Properties.NullText = "";
            this.cmbBoard.Size = new System.Drawing.Size(98, 26);
            this.cmbBoard.StyleController = this.txLayoutControl1;
            this.cmbBoard.TabIndex = 7;
            // 
            // cmbSettlement
            // 
            this.cmbSettlement.EnableAutoFocus = true;
            this.cmbSettlement.Location = new System.Drawing.Point(296, 24);
            this.cmbSettlement.Name = "cmbSettlement";
            this.cmbSettlement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSettlement.Properties.NullText = "";
            this.cmbSettlement.Size = new System.Drawing.Size(133, 26);
            this.cmbSettlement.StyleController = this.txLayoutControl1;
            this.cmbSettlement.TabIndex = 8;
            // 
            // cmbPrice
            // 
            this.cmbPrice.AllowNew = false;
            this.cmbPrice.EnableAutoFocus = true;
            this.cmbPrice.Location = new System.Drawing.Point(878, 24);
            this.cmbPrice.Margin = new System.Windows.Forms.Padding(4);
            this.cmbPrice.Name = "cmbPrice";
            this.cmbPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPrice.Properties.NullText = "";
            this.cmbPrice.Size = new System.Drawing.Size(96, 26);
            this.cmbPrice.StyleController = this.txLayoutControl1;
            this.cmbPrice.TabIndex = 3;
            // 
            // cmbType
            // 
            this.cmbType.AllowNew = false;
            this.cmbType.EnableAutoFocus = true;
            this.cmbType.Location = new System.Drawing.Point(817, 24);
            this.cmbType.Margin = new System.Windows.Forms.Padding(4);
            this.cmbType.Name = "cmbType";
            this.cmbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbType.Properties.NullText = "";
            this.cmbType.Size = new System.Drawing.Size(57, 26);
            this.cmbType.StyleController = this.txLayoutControl1;
            this.cmbType.TabIndex = 2;
            this.cmbType.EditValueChanged += new System.EventHandler(this.cmbType_EditValueChanged);
            // 
            // cmbExpiryDate
            // 
            this.cmbExpiryDate.AllowNew = false;
            this.cmbExpiryDate.EnableAutoFocus = true;
            this.cmbExpiryDate.Location = new System.Drawing.Point(714, 24);
            this.cmbExpiryDate.Margin = new System.Windows.Forms.Padding(4);
            this.cmbExpiryDate.Name = "cmbExpiryDate";
            this.cmbExpiryDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExpiryDate.Properties.NullText = "";
            this.cmbExpiryDate.Size = new System.Drawing.Size(99, 26);
            this.cmbExpiryDate.StyleController = this.txLayoutControl1;
            this.cmbExpiryDate.TabIndex = 1;
            this.cmbExpiryDate.EditValueChanged += new System.EventHandler(this.cmbExpiryDate_EditValueChanged);
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.EnableAutoFocus = true;
            this.cmbSymbol.Exchange = null;
            this.cmbSymbol.Location = new System.Drawing.Point(433, 24);
            this.cmbSymbol.Margin = new System.Windows.Forms.Padding(4);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Properties.AutoComplete = false;
            this.cmbSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSymbol.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbSymbol.Properties.NullText = "";
            this.cmbSymbol.Properties.PopupFormSize = new System.Drawing.Size(276, 20);
            this.cmbSymbol.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbSymbol.Size = new System.Drawing.Size(277, 26);
            this.cmbSymbol.StyleController = this.txLayoutControl1;
            this.cmbSymbol.TabIndex = 0;
            this.cmbSymbol.EditValueChanged += new System.EventHandler(this.cmbSymbol_EditValueChanged);
            // 
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(90, 24);
            this.cmbProduct.Margin = new System.Windows.Forms.Padding(4);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(100, 26);
            this.cmbProduct.StyleController = this.txLayoutControl1;
            this.cmbProduct.TabIndex = 6;
            this.cmbProduct.EditValueChanged += new System.EventHandler(this.cmbProduct_EditValueChanged);
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(5, 24);
            this.cmbExchange.Margin = new System.Windows.Forms.Padding(4);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(81, 26);
            this.cmbExchange.StyleController = this.txLayoutControl1;
            this.cmbExchange.TabIndex = 5;
            this.cmbExchange.EditValueChanged += new System.EventHandler(this.cmbExchange_EditValueChanged);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Location = new System.Drawing.Point(978, 16);
            this.cmdAdd.Margin = new System.Windows.Forms.Padding(4);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(115, 26);
            this.cmdAdd.StyleController = this.txLayoutControl1;
            this.cmdAdd.TabIndex = 4;
            this.cmdAdd.Text = "Add";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layExchange,
            this.layProduct,
            this.laySymbol,
            this.layoutControlItem4,
            this.layExpiryDate,
            this.layType,
            this.layPrice,
            this.laySettlement,
            this.layBoard,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1095, 70);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layExchange
            // 
            this.layExchange.Control = this.cmbExchange;
            this.layExchange.CustomizationFormText = "Exchange";
            this.layExchange.Location = new System.Drawing.Point(0, 0);
            this.layExchange.MaxSize = new System.Drawing.Size(88, 70);
            this.layExchange.MinSize = new System.Drawing.Size(88, 70);
            this.layExchange.Name = "layExchange";
            this.layExchange.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.layExchange.Size = new System.Drawing.Size(88, 70);
            this.layExchange.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layExchange.Text = "Exchange";
            this.layExchange.TextLocation = DevExpress.Utils.Locations.Top;
            this.layExchange.TextSize = new System.Drawing.Size(81, 19);
            // 
            // layProduct
            // 
            this.layProduct.Control = this.cmbProduct;
            this.layProduct.CustomizationFormText = "Product";
            this.layProduct.Location = new System.Drawing.Point(88, 0);
            this.layProduct.MaxSize = new System.Drawing.Size(104, 70);
            this.layProduct.MinSize = new System.Drawing.Size(104, 70);
            this.layProduct.Name = "layProduct";
            this.layProduct.Size = new System.Drawing.Size(104, 70);
            this.layProduct.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layProduct.Text = "Product";
            this.layProduct.TextLocation = DevExpress.Utils.Locations.Top;
            this.layProduct.TextSize = new System.Drawing.Size(81, 19);
            // 
            // laySymbol
            // 
            this.laySymbol.Control = this.cmbSymbol;
            this.laySymbol.CustomizationFormText = "Symbol";
            this.laySymbol.Location = new System.Drawing.Point(431, 0);
            this.laySymbol.Name = "laySymbol";
            this.laySymbol.Size = new System.Drawing.Size(281, 70);
            this.laySymbol.Text = "Symbol";
            this.laySymbol.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySymbol.TextSize = new System.Drawing.Size(81, 19);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmdAdd;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(976, 14);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(119, 30);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(119, 30);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(119, 56);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layExpiryDate
            // 
            this.layExpiryDate.Control = this.cmbExpiryDate;
            this.layExpiryDate.CustomizationFormText = "Expiry Date";
            this.layExpiryDate.Location = new System.Drawing.Point(712, 0);
            this.layExpiryDate.MaxSize = new System.Drawing.Size(103, 40);
            this.layExpiryDate.MinSize = new System.Drawing.Size(103, 40);
            this.layExpiryDate.Name = "layExpiryDate";
            this.layExpiryDate.Size = new System.Drawing.Size(103, 70);
            this.layExpiryDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layExpiryDate.Text = "Expiry Date";
            this.layExpiryDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.layExpiryDate.TextSize = new System.Drawing.Size(81, 19);
            // 
            // layType
            // 
            this.layType.Control = this.cmbType;
            this.layType.CustomizationFormText = "Type";
            this.layType.Location = new System.Drawing.Point(815, 0);
            this.layType.MaxSize = new System.Drawing.Size(61, 40);
            this.layType.MinSize = new System.Drawing.Size(61, 40);
            this.layType.Name = "layType";
            this.layType.Size = new System.Drawing.Size(61, 70);
            this.layType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layType.Text = "Type";
            this.layType.TextLocation = DevExpress.Utils.Locations.Top;
            this.layType.TextSize = new System.Drawing.Size(81, 19);
            // 
            // layPrice
            // 
            this.layPrice.Control = this.cmbPrice;
            this.layPrice.CustomizationFormText = "Price";
            this.layPrice.Location = new System.Drawing.Point(876, 0);
            this.layPrice.MaxSize = new System.Drawing.Size(100, 40);
            this.layPrice.MinSize = new System.Drawing.Size(100, 40);
            this.layPrice.Name = "layPrice";
            this.layPrice.Size = new System.Drawing.Size(100, 70);
            this.layPrice.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layPrice.Text = "Strike Price";
            this.layPrice.TextLocation = DevExpress.Utils.Locations.Top;
            this.layPrice.TextSize = new System.Drawing.Size(81, 19);
            // 
            // laySettlement
            // 
            this.laySettlement.Control = this.cmbSettlement;
            this.laySettlement.CustomizationFormText = "Settlement";
            this.laySettlement.Location = new System.Drawing.Point(294, 0);
            this.laySettlement.MaxSize = new System.Drawing.Size(137, 70);
            this.laySettlement.MinSize = new System.Drawing.Size(137, 70);
            this.laySettlement.Name = "laySettlement";
            this.laySettlement.Size = new System.Drawing.Size(137, 70);
            this.laySettlement.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySettlement.Text = "Settlement";
            this.laySettlement.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySettlement.TextSize = new System.Drawing.Size(81, 19);
            // 
            // layBoard
            // 
            this.layBoard.Control = this.cmbBoard;
            this.layBoard.CustomizationFormText = "Board";
            this.layBoard.Location = new System.Drawing.Point(192, 0);
            this.layBoard.MaxSize = new System.Drawing.Size(102, 70);
            this.layBoard.MinSize = new System.Drawing.Size(102, 70);
            this.layBoard.Name = "layBoard";
            this.layBoard.Size = new System.Drawing.Size(102, 70);
            this.layBoard.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layBoard.Text = "Board";
            this.layBoard.TextLocation = DevExpress.Utils.Locations.Top;
            this.layBoard.TextSize = new System.Drawing.Size(81, 19);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(976, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(119, 14);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(119, 14);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem1.Size = new System.Drawing.Size(119, 14);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // InstrumentAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "InstrumentAdd";
            this.Size = new System.Drawing.Size(1095, 70);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettlement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExpiryDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExpiryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySettlement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        /// <summary>
        /// Root layout control. It hosts every editor and serves as their StyleController.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Its Click is subscribed in the constructor, not in InitializeComponent.
        /// </summary>
        private FenbeNor.BaseControls.Controls.CommandButton cmdAdd;
        /// <summary>
        /// The symbol box upper-cases input and allows free typing with autocomplete off, so its
        /// text may match no bound row.
        /// </summary>
        private FenbeNor.BaseControls.Controls.ScriptCombo cmbSymbol;
        private FenbeNor.BaseControls.Controls.ProductCombo cmbProduct;
        private FenbeNor.BaseControls.Controls.ExchangeCombo cmbExchange;
        private DevExpress.XtraLayout.LayoutControlItem layExchange;
        private DevExpress.XtraLayout.LayoutControlItem layProduct;
        private DevExpress.XtraLayout.LayoutControlItem laySymbol;
        /// <summary>
        /// Holds the Add button beside the empty space item at the right end of the layout.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private TxLookUpEdit cmbPrice;
        private TxLookUpEdit cmbType;
        private TxLookUpEdit cmbExpiryDate;
        /// <summary>
        /// Its visibility decides whether expiry is required, and the product handler switches it
        /// per product family.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layExpiryDate;
        private DevExpress.XtraLayout.LayoutControlItem layType;
        /// <summary>
        /// Shown only for products that are neither equity, IPO, bond, bill nor future, so only
        /// those keys carry a strike.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layPrice;
        private FenbeNor.BaseControls.Controls.SettlementType cmbSettlement;
        /// <summary>
        /// Shown only for bill and bond products, and its box supplies the settlement APIValue to
        /// the symbol binding.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem laySettlement;
        private FenbeNor.BaseControls.Controls.BoardCombo cmbBoard;
        /// <summary>
        /// Shown for bills and bonds and hidden for equity and IPO. The board box is set to Normal
        /// whenever a bond or bill product is chosen.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layBoard;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
