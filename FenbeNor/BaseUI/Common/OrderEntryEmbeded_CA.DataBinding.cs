/*
 * Builds an order object from the order-entry form and keeps the dependent combos bound to the
 * current exchange and product. PopulateObjectData reads the selected instrument, investor,
 * product, exchange, price and quantity editors into a new Orders instance held in m_Orders. It
 * returns false when no instrument row is selected or when any step throws, and it logs the
 * exception. BindControls rebinds the combos in a cascade from exchange to product to script,
 * settlement, price type, segment and fill type, using keys built from the current combo text.
 * ClearFields resets the editors subject to the retain settings, while ForceClearFields runs
 * OnClear and then clears the investor, script, quantity and price.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;
using DevExpress.XtraBars.Alerter;
using FenbeNor.ResourceManager;
using FenbeNor.UIFocusHelper;

namespace FenbeNor.BaseUI.Common
{
    public partial class OrderEntryEmbeded_CA : XtraUserControl, IOrderEntry
    {      
        /// <summary>
        /// Returns true only after every field has been copied. m_Orders is replaced on each call,
        /// so after a false result it may hold a partly filled object.
        /// </summary>
        private bool PopulateObjectData()
        {
            bool bRetVal = false;
            try
            {
                // Create the Order object class
                m_Orders = new Orders();
                // The verb is reread from the cache on each call and decides below whether Side is
                // taken from the button caption.
                m_OrderVerb = CacheManager.CacheManager.OrderVerb;

                if (m_Orders != null)
                {
                    object objSelectedScriptDataRow = cmbScript.GetSelectedDataRow();
                    InstrumentMaster _selInst = null;

                    #region Validate Data

                    // The symbol, board and spread or currency flags all come from this row, so
                    // without it nothing is filled and the method returns false.
                    if (objSelectedScriptDataRow != null)
                    {
                        _selInst = (InstrumentMaster)objSelectedScriptDataRow;
                    }
                    else
                        return bRetVal = false;

                    #endregion

                    #region Populate the Order Object

                    m_Orders.ClientOrderID = "Test";

                    // A selected investor row supplies ClientID from UserCode and ClientName from
                    // UserID; otherwise the typed combo text and the label text are used.
                    object inv = cmbInvestor.GetSelectedDataRow();
                    if (inv != null)
                    {
                        EQInvesterDetails invInfo = inv as EQInvesterDetails;
                        m_Orders.ClientID = invInfo.UserCode;
                        m_Orders.ClientName = invInfo.UserID;
                    }
                    else
                    {
                        m_Orders.ClientID = cmbInvestor.Text;
                        m_Orders.ClientName = lblInvestorName.Text;
                    }

                    m_Orders.NoOfOrderLegs = 0;
                    m_Orders.OrderLegNo = 0;
                    m_Orders.Symbol = _selInst.StockItemData.UniqueSymbolAPI;
                    m_Orders.Product = cmbProduct.SelectedItem.APIValue;

                    m_Orders.UniqueSymbol = _selInst.StockItemData.UniqueSymbol;
                    // Only the product API values "5" and "9" carry the instrument's CIFF code;
                    // every other product sends "NA".
                    if (m_Orders.Product == "5" || m_Orders.Product == "9")
                        m_Orders.CiffCode = _selInst.StockItemData.CIFFCode;
                    else
                        m_Orders.CiffCode = "NA";
                    m_Orders.ExDestination = cmbExchange.SelectedItem.APIValue;
                    m_Orders.CashMargin = cmbSegment.SelectedItem.DisplayString;
                    m_Orders.OrderType = cmbPriceType.SelectedItem.DisplayString;
                    // When the cached verb's string form is "0", Side stays unset on the new
                    // object.
                    if (m_OrderVerb.ToString() != "0")
                        m_Orders.Side = btnPlaceOrder.Text;

                    m_Orders.Price = System.Convert.ToDouble(txtPrice.EditValue.ToString());

                    // The trigger price is sent only when its editor is both enabled and visible;
                    // otherwise 0.0 is sent.
                    if (txtTriggerPrice.Enabled && txtTriggerPrice.Visible)
                        m_Orders.StopPrice = System.Convert.ToDouble(txtTriggerPrice.EditValue.ToString());
                    else
                        m_Orders.StopPrice = 0.0;

                    m_Orders.MktProtectionPercent = 0;

                    m_Orders.OrderQty = CacheManager.CacheManager.GetLongValue(txtQty.EditValue);

                    // A null editor is written back as 0 before conversion, so the form also shows
                    // the defaulted value.
                    if (txtDisscQty.EditValue == null)
                        txtDisscQty.EditValue = 0;
                    m_Orders.MaxFloor = CacheManager.CacheManager.GetLongValue(txtDisscQty.EditValue);

                    if (txtMinFill.EditValue == null)
                        txtMinFill.EditValue = 0;

                    m_Orders.MinQty = CacheManager.CacheManager.GetLongValue(txtMinFill.EditValue);
                    m_Orders.ExecInst = "";

                    m_Orders.OrderCapacity = "I";
                    m_Orders.TimeInForce = cmbFillType.SelectedItem.DisplayString;

                    string strTemp = null;
                    // The expiry is stored as an eight-digit yyyyMMdd number parsed into a long.
                    // When the validity picker is not active, today's date is used instead.
                    if (dtValidityDate.Enabled && dtValidityDate.Visible)
                    {
                        strTemp = DateTime.Parse(dtValidityDate.EditValue.ToString()).ToString("yyyyMMdd");
                        m_Orders.ExpiryDate = long.Parse(strTemp);
                    }
                    else
                    {
                        // Now is formatted and parsed back using the current culture both times,
                        // then reformatted as yyyyMMdd.
                        strTemp = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                        m_Orders.ExpiryDate = long.Parse(strTemp);
                    }

                    m_Orders.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                    m_Orders.PriceViolateOverrideFlag = "N";
                    m_Orders.SettlorID = " ";
                    
                    // The transaction date uses the same numeric form, and the time is left at 0.
                    strTemp = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                    m_Orders.TransactionDate = long.Parse(strTemp);
                    m_Orders.TransactionTime = 0;
                    m_Orders.IsSpreadContract = _selInst.StockItemData.IsSpreadContract;
                    m_Orders.IsCurrency = _selInst.StockItemData.IsCurrency;

                    // Get data from the combo
                    m_Orders.BrokerClientType = GetBrokerClientAPIValue(cmbBrokerClient.Text);
                    m_Orders.BoardID = _selInst.StockItemData.BoardType;
                    m_Orders.ContraBrokerID = txtContraBrokerID.Text;
                    m_Orders.ReferenceID = txtBrokerRef.Text;
                    m_Orders.CseFees = CacheManager.CacheManager.GetDoubleValue(cmbCseFees.Text);
                    m_Orders.Commission = CacheManager.CacheManager.GetDoubleValue(cmbCommission.Text);
                    m_Orders.Reason = rtbRemarks.Text;

                    #endregion

                    // Reached only when no step above has thrown.
                    bRetVal = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a combo with no selected item or an unparseable date,
                // ends here and leads to false.
                Log4FenbeNor.LogError(ex.ToString());
            }

            return bRetVal;
        }

        #region Internal methods

        /// <summary>
        /// Bind all the controls
        /// </summary>
        private void BindControls(bool BindExchange = false)
        {
            // When BindExchange is false, the existing exchange list is kept.
            if (BindExchange)
            {
                cmbExchange.BindControl();
            }

            // When bOverrideProdBind is true, the product list is left unchanged.
            if (!bOverrideProdBind)
            {
                // Products are filtered by the exchange text. This must come before script
                // binding, because the script key includes the product.
                cmbProduct.BindControl(cmbExchange.Text, false);
            }
           
            // Scripts bind only when a board is selected. A settlement value narrows the list,
            // except for EQUITY, which filters by key and board alone; for example, exchange "X"
            // with product "BILL" gives the key "X_BILL".
            if (cmbBoard.SelectedItem != null)
            {
                if (!string.IsNullOrEmpty(cmbSettlement.Text) && cmbProduct.Text != "EQUITY")
                    cmbScript.BindControl(GetExchangeProdAPIKey(), "A", cmbBoard.SelectedItem.APIValue, cmbSettlement.SelectedItem.APIValue, "DE");
                else
                    cmbScript.BindControl(GetExchangeProdAPIKey(), "A", cmbBoard.SelectedItem.APIValue);
            }                

            // For the bill and bond products, settlement is rebound to all values, the first
            // data-source entry is selected, and OnSettlementChanged runs for it.
            if (cmbProduct.Text == "BILL" || 
                cmbProduct.Text == "ZBOND" || 
                cmbProduct.Text == "CORPBOND")
            {
                cmbSettlement.BindControl("ALL");
                cmbSettlement.EditValue = cmbSettlement.Properties.GetDataSourceValue(cmbSettlement.Properties.ValueMember, 0);
                OnSettlementChanged();
            }

            // Price type is bound before fill type because GetExchangeProdPTypeKey reads
            // cmbPriceType.Text.
            cmbPriceType.BindControl(GetExchangeProdKey());

            cmbSegment.BindControl(GetExchangeProdKey());

            cmbFillType.BindControl(GetExchangeProdPTypeKey());
        }

        /// <summary>
        /// Return key for querying database
        /// </summary>
        /// <returns></returns>
        private string GetExchangeProdAPIKey()
        {
            // Requires both an exchange and a product selection and returns an empty string
            // otherwise. The exchange part uses the display string, while the product part uses
            // the combo text.
            if (cmbExchange.SelectedItem != null && cmbProduct.SelectedItem != null)
            {
                return (cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.Text).ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Return key for querying database
        /// </summary>
        /// <returns></returns>
        private string GetExchangeProdKey()
        {
            // Unlike GetExchangeProdAPIKey, a product selection is not required, so an empty
            // product text gives a key such as "X_".
            if (cmbExchange.SelectedItem != null)
            {
                return (cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.Text).ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Return key for querying database
        /// </summary>
        /// <returns></returns>
        private string GetSecurityTypeKey()
        {
            // Any product text other than BILL, ZBOND or CORPBOND, including EQUITY, maps to "EQ".
            // An empty string is returned when no product is selected.
            if (cmbProduct.SelectedItem != null)
            {
                if (cmbProduct.Text.Equals("BILL"))
                    return "BL";
                else if (cmbProduct.Text.Equals("ZBOND"))
                    return "BD";
                else if (cmbProduct.Text.Equals("CORPBOND"))
                    return "BC";
                else
                    return "EQ";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Reads the second '/'-separated segment: "ABC/BL" gives BILL, "ABC/BD" gives ZBOND, and
        /// any other segment gives CORPBOND. Null gives EQUITY, and input without a '/' makes the
        /// index access throw.
        /// </summary>
        private string GetProductFromSymbol(string product)
        {
            if (product != null)
            {
                string[] strArrIntrument = product.Split(new char[] { '/' });
                if (strArrIntrument[1].Equals("BL"))
                    return "BILL";
                else if (strArrIntrument[1].Equals("BD"))
                    return "ZBOND";
                else
                    return "CORPBOND";
            }
            else
                return "EQUITY";
        }

        /// <summary>
        /// Return key for querying database
        /// </summary>
        /// <returns></returns>
        private string GetExchangeProdPTypeKey()
        {
            // Uses the combo text of all three combos; for example, "X", "EQUITY" and "STOP" give
            // "X_EQUITY_STOPMKT".
            string exc = cmbExchange.Text;
            string prod = "";
            prod = cmbProduct.Text;

            string pType = cmbPriceType.Text;
            if (pType.Equals("STOP"))
                pType = "STOPMKT";
            return (exc + "_" + prod + "_" + pType).ToString();
        }

        /// <summary>
        /// Clear all Fields
        /// </summary>
        private void ClearFields()
        {
            try
            {
                // Quantity and price survive when their retain settings are on; the other numeric
                // editors and the check boxes always reset.
                if (!CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderQty)
                    txtQty.EditValue = 0;
                if (!CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderPrice)
                    txtPrice.EditValue = 0;
                txtDisscQty.EditValue = 0;
                txtTriggerPrice.EditValue = 0;
                dtValidityDate.EditValue = DateTime.Now;

                chkEffectYield.CheckState = CheckState.Unchecked;
                chkYield.CheckState = CheckState.Unchecked;
                chkPrice.CheckState = CheckState.Unchecked;

                cmbCommission.EditValue = 0;

                cmbEffectiveYield.EditValue = 0;
                cmbYield.EditValue = 0;

                // The cached transaction-book selection is cleared together with the form.
                CacheManager.CacheManager.TransactionBookSelectedItem = null;

                if (!CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainSymbol)
                    cmbScript.EditValue = null;
                // The investor is never cleared for investor logins. Otherwise it is cleared only
                // when RetainAccountCode is off, together with the name label and its tooltip.
                if (!CacheManager.CacheManager.IsInvestor && !CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainAccountCode)
                {
                    cmbInvestor.EditValue = null;
                    lblInvestorName.ToolTip = null;
                    lblInvestorName.Text = null;
                }

                if (cmbScript.Enabled && cmbScript.Visible)
                    cmbScript.Focus();

                // Price type returns to the first entry of its data source.
                cmbPriceType.EditValue = cmbPriceType.Properties.GetDataSourceValue(cmbPriceType.Properties.ValueMember, 0);

            }
            catch (Exception ex)
            {
                // A failure skips the remaining resets after it and is only logged.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public void ForceClearFields()
        {
            try
            {
                // OnClear runs first, and then the fields are cleared regardless of the retain
                // settings, except the investor for investor logins. Any exception is discarded
                // without logging.
                this.OnClear();                
                if (!CacheManager.CacheManager.IsInvestor)
                    cmbInvestor.EditValue = null;
                cmbScript.EditValue = null;
                txtQty.EditValue = 0;
                txtPrice.EditValue = 0;
            }
            catch
            {
            }
        }
      

        #endregion
    }
}
