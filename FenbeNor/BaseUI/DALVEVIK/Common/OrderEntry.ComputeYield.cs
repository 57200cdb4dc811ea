/*
 * Builds compute-yield requests for fixed-income symbols from the order ticket's price, yield and
 * effective-yield fields, and routes server replies back into the ticket. SendComputeRequest fills
 * the shared ObjCompute, stamps the request with a unique ID kept in _computeYieldUniqueRequestID,
 * and raises OperationCompleted with topic "CMPYLDRQ". CacheManager_ServerDataRecived dispatches
 * incoming data by topic string and applies a "CMPYLDRP" reply only when its ID matches the latest
 * request, moving it onto the UI thread before PopulateComputeYield writes values and edit masks.
 * The same handler fills the investor name, a one-time last trade price, and buying power and
 * holdings. InitControls translates labels and messages, restores saved layouts, sets default
 * selections and attaches the leave handlers once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using FenbeNor.BaseControls;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;
using FenbeNor.VersionControler;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    /// <summary>
    /// An <see cref="IOrderEntry"/> interface of DevExpress <see cref="XtraUserControl"/> to process a <b>Order Entry</b> operations in Order Ticket forms.
    /// </summary>
    public partial class OrderEntry : XtraUserControl, IOrderEntry
    {
        #region Variable Declarations

        #region BaseVariables

        /// <summary>
        /// Disclosed Quantity
        /// </summary>
        private string m_disclosedqty;
        /// <summary>
        /// Disclosed Quantity Validation
        /// </summary>
        private string m_disclosedqtyvalid;
        /// <summary>
        /// Validity for quantity.
        /// </summary>
        private string m_Validqty;
        /// <summary>
        /// Validity for Symbol
        /// </summary>
        private string m_ValidSym;
        /// <summary>
        /// Validity for price.
        /// </summary>
        private string m_ValidPrice;
        /// <summary>
        /// Validity for Exchange.
        /// </summary>
        private string m_ValidExchange;
        /// <summary>
        /// Validity for Product.
        /// </summary>
        private string m_ValidProduct;
        /// <summary>
        /// Validity for Price type.
        /// </summary>
        private string m_ValidPriceType;
        /// <summary>
        /// Validity for Segment.
        /// </summary>
        private string m_ValidSegment;
        /// <summary>
        /// Valid for investor
        /// </summary>
        private string m_typeinvestor;
        /// <summary>
        /// Validity for Fill type.
        /// </summary>
        private string m_ValidFillType;
        /// <summary>
        /// Valid Error for DisclosedQty.
        /// </summary>
        private string m_ValidDisclosedQty;
        /// <summary>
        /// Validity for symbol name.
        /// </summary>
        private string m_ValidBoard;
        /// <summary>
        /// Validity for Trigger Less.
        /// </summary>
        private string m_TriggerlessValid;
        /// <summary>
        /// Validity for Trigger.
        /// </summary>
        private string m_typetrigger;
        /// <summary>
        /// The Order Details for NonSme UserSide
        /// </summary>
        protected string m_strNonSmeUser;
        /// <summary>
        /// Message for trigger sell validation
        /// </summary>
        private string m_strTriggerSellValid;
        /// <summary>
        /// Valid message for price percentage
        /// </summary>
        private string m_pricepercentage;
        /// <summary>
        /// Order Details label
        /// </summary>
        protected string m_strOrderDetails;
        /// <summary>
        /// Order Internal Type
        /// </summary>
        private OrderVerb m_OrderVerb;

        /// <summary>
        /// Price not updated for that instrument
        /// </summary>
        private string m_InValidPrice;

        /// <summary>
        /// Holds the ID of the most recent compute-yield request that was actually sent. Each send
        /// overwrites it, and the CMPYLDRP branch of CacheManager_ServerDataRecived drops any reply
        /// whose UniqueRequestID differs. A slow reply to an older request is therefore discarded
        /// once a newer request has gone out.
        /// </summary>
        private string _computeYieldUniqueRequestID;
        #endregion BaseVariables

        #endregion Variable Declarations

        #region EventDeclarations & Subscription

        /// <summary>
        /// Computes Yield for FI Symbols
        /// </summary>
        /// <param name="InputIndicator">Give input indicator for Server APIs else based on user selection</param>
        private void SendComputeRequest(string InputIndicator = null)

        {
            try
            {
                // With no instrument selected, nothing is built or sent and ObjCompute keeps its
                // previous object.
                object selectedRow = cmbScript.GetSelectedDataRow();
                if (selectedRow != null)
                {
                    // A new ComputeYield is assigned to the shared ObjCompute field on every call,
                    // before any of the early returns below.
                    ObjCompute = new ComputeYield();

                    // With no indicator passed, the checkboxes decide in a fixed order: chkPrice
                    // before chkEffectYield before chkYield. For example, with chkPrice and
                    // chkYield both checked the indicator is "P".
                    if (String.IsNullOrEmpty(InputIndicator))
                    {
                        if (chkPrice.Checked) ObjCompute.InputIndicator = "P";
                        else if (chkEffectYield.Checked) ObjCompute.InputIndicator = "E";
                        else if (chkYield.Checked) ObjCompute.InputIndicator = "Y";
                    }
                    else
                    {
                        // A caller-supplied indicator overrides the checkboxes completely.
                        ObjCompute.InputIndicator = InputIndicator;
                    }

                    // All four inputs are converted through GetDoubleValue before the zero checks,
                    // so the checks below compare the converted numbers rather than the editor
                    // text.
                    ObjCompute.Price = CacheManager.CacheManager.GetDoubleValue(txtPrice.EditValue);
                    ObjCompute.Yield = CacheManager.CacheManager.GetDoubleValue(cmbYield.EditValue);
                    ObjCompute.EffectiveYield = CacheManager.CacheManager.GetDoubleValue(cmbEffectiveYield.EditValue);
                    ObjCompute.Commission = CacheManager.CacheManager.GetDoubleValue(cmbCommission.EditValue);

                    //Avoid sending 0 values
                    if (ObjCompute.InputIndicator.Equals("P") && ObjCompute.Price == 0)
                    {
                        //Do Not Send Yield to Server
                        cmbYield.EditValue = 0;
                        // When price drives the computation and is zero, both dependent fields are
                        // cleared so no stale computed values sit beside a zero price. The stored
                        // request ID is left unchanged on this path.
                        cmbEffectiveYield.EditValue = 0;
                        Log4FenbeNor.LogInformation(String.Format("{0} Not Sent [Indicator=P Price={1}]", "CMPYLDRQ", ObjCompute.Price));
                        return;
                    }
                    // This mirrors the price case. A zero yield with indicator "Y" zeroes the
                    // price and effective yield on screen and returns before anything is sent.
                    if (ObjCompute.InputIndicator.Equals("Y") && ObjCompute.Yield == 0)
                    {
                        //Do Not Send Price to Server                        
                        txtPrice.EditValue = 0;
                        cmbEffectiveYield.EditValue = 0;
                        Log4FenbeNor.LogInformation(String.Format("{0} Not Sent [Indicator=Y Yield={1}]", "CMPYLDRQ", ObjCompute.Yield));
                        return;
                    }

                    // A zero effective yield with indicator "E" clears the price and yield and
                    // stops before the symbol, side or request ID are set.
                    if (ObjCompute.InputIndicator.Equals("E") && ObjCompute.EffectiveYield == 0)
                    {
                        //Do Not Send Price to Server                        
                        txtPrice.EditValue = 0;
                        cmbYield.EditValue = 0;
                        Log4FenbeNor.LogInformation(String.Format("{0} Not Sent [Indicator=E EffectiveYield={1}]", "CMPYLDRQ", ObjCompute.EffectiveYield));
                        return;
                    }

                    // The symbol sent is UniqueSymbolAPI. This is the same key the
                    // OEUPDATEMARKETTRADEPRICE and OEBUYPWR branches match against.
                    InstrumentMaster selectedInstrument = (InstrumentMaster)selectedRow;
                    ObjCompute.Symbol = selectedInstrument.StockItemData.UniqueSymbolAPI;

                    // Side is derived from the place-order button caption. Exactly "BUY" gives
                    // "1", and any other caption gives "2".
                    if (btnPlaceOrder.Text == "BUY") ObjCompute.Side = "1";
                    else ObjCompute.Side = "2";
                    // Quantity is read as a long, unlike the four double inputs above.
                    ObjCompute.OrderQty = CacheManager.CacheManager.GetLongValue(txtQty.EditValue);
                    // The request goes out under "CMPYLDRQ", and the reply is accepted under
                    // "CMPYLDRP" in CacheManager_ServerDataRecived.
                    ObjCompute.APITopic = "CMPYLDRQ";

                    UIManagerTransactions objRequest = new UIManagerTransactions();
                    objRequest.RequestObject = ObjCompute;
                    objRequest.RequestType = "";
                    // The ID is stored before OperationCompleted is raised. A reply delivered
                    // during that call can therefore already be matched against it.
                    objRequest.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                    _computeYieldUniqueRequestID = objRequest.UniqueRequestID;

                    // The request leaves this control only through the OperationCompleted
                    // subscribers. This method performs no sending of its own.
                    OperationCompleted.Invoke(objRequest, "CMPYLDRQ");
                    objRequest = null;
                }
            }
            catch (Exception Ex)
            {
                // Any exception raised while building or raising the request is logged and
                // swallowed, so the UI event that triggered the computation carries on.
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Enables the Reference ID when Short Sell is checked
        /// </summary>
        /// <param name="sender">The control instance</param>
        /// <param name="e">Dependent Event Argument</param>
        private void chkShortSell_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // The reference ID box is editable only while short sell is checked.
            if (chkShortSell.Checked)
            {
                txtRefID.Enabled = true;
            }
            else
            {
                txtRefID.Enabled = false;
            }
            // The value is cleared on every toggle in either direction. A reference typed for a
            // short sell is not kept after unchecking, and re-checking starts empty.
            txtRefID.EditValue = null;
        }

        /// <summary>
        /// To recieve data from server
        /// </summary>
        /// <param name="Data">Object Data</param>
        /// <param name="Topic">Event </param>
        /// <param name="UID">Unique ID for Request Response</param>
        private void CacheManager_ServerDataRecived(Object Data = null, string Topic = null, string UID = null)
        {
            try
            {
                // Dispatches on the Topic string. A null or unrecognised topic does nothing, and
                // payloads of the wrong type are skipped by the as-casts in each branch.
                if (Topic != null)
                {
                    if (Topic == "USERNAMP")
                    {
                        if (Data != null)
                        {
                            EQInvesterDetails objDetails = Data as EQInvesterDetails;
                            if (objDetails != null)
                            {
                                // The name is shown only if the reply matches what is currently in
                                // the investor box, by user code or by user ID. Replies for an
                                // investor the user has since moved away from are dropped.
                                if (cmbInvestor.Text == objDetails.UserCode || cmbInvestor.Text == objDetails.UserID)
                                {
                                    //To Show Investor Name
                                    ShowInvestorName(Data as EQInvesterDetails);
                                }
                            }
                        }
                    }
                    else if (Topic == "CMPYLDRP")
                    {
                        //Compute Yield Response
                        if (Data != null)
                        {
                            ComputeYield ObjInfo = Data as ComputeYield;

                            // Three gates apply here. The payload must be a ComputeYield, a
                            // request must have been sent, and its ID must equal the latest one.
                            if (ObjInfo != null && !String.IsNullOrEmpty(_computeYieldUniqueRequestID) && _computeYieldUniqueRequestID.Equals(ObjInfo.UniqueRequestID))
                            {
                                if (cmbProduct.EditValue != null)
                                {
                                    // Results are applied only while a product is selected and its
                                    // text is not "EQUITY".
                                    if (cmbProduct.Text != "EQUITY")
                                    {
                                        //Prevent Race Condition -> User Selects Equity Symbol but price computation response comes late
                                        if (InvokeRequired)
                                        {
                                            // Server data can arrive off the UI thread. Invoke
                                            // runs PopulateComputeYield on the control's thread
                                            // and waits for it to finish.
                                            MethodInvoker method = () => PopulateComputeYield(ObjInfo);
                                            this.Invoke(method);
                                        }
                                        else
                                        {
                                            PopulateComputeYield(ObjInfo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (Topic == "OEUPDATEMARKETTRADEPRICE")
                    {
                        if (Data != null)
                        {
                            OrderEntryUpdate objinfo = Data as OrderEntryUpdate;
                            if (objinfo != null)
                            {
                                if (cmbScript.SelectedItem != null)
                                {
                                    // The price is filled only when the symbol matches, the price
                                    // box is enabled and the one-shot flag is still false. After
                                    // the first fill, later trade prices for the symbol are
                                    // ignored while the flag stays set.
                                    if (cmbScript.SelectedItem.StockItemData.UniqueSymbolAPI == objinfo.UniqueSymbolAPI && txtPrice.Enabled && !isSymbolLTPUpdatedOnce)
                                    {
                                        //For a selected symbol the price is updated only once,
                                        //when the first value is received from the server
                                        isSymbolLTPUpdatedOnce = true;
                                        // The price is written through Text, so the editor parses
                                        // it using its own mask.
                                        txtPrice.Text = objinfo.MarketTradePrice.ToString();
                                        Log4FenbeNor.LogInformation(String.Format("SymbolLTPUpdatedOnce : LTP Price {0} UniqueSymbolAPI {1}", txtPrice.Text, objinfo.UniqueSymbolAPI));
                                    }
                                }
                            }
                        }
                    }
                    else if (Topic == "OEBUYPWR")
                    {
                        if (Data != null)
                        {
                            OrderEntryUpdate obj = Data as OrderEntryUpdate;
                            if (obj != null && cmbScript.SelectedItem != null && cmbScript.SelectedItem.StockItemData.UniqueSymbolAPI == obj.UniqueSymbolAPI)
                            {
                                // Buying power uses grouping plus two decimals; for example,
                                // 1234567.5 shows as 1,234,567.50 in a comma-grouping culture.
                                // Holdings reuse the quantity box's display format so both show
                                // quantities alike.
                                txtBuyingPower.Text = obj.AvailabeMargins.ToString("#,#0.00");
                                txtHoldings.Text = obj.AvailableHoldings.ToString(txtQty.Properties.DisplayFormat.FormatString);
                                Log4FenbeNor.LogInformation(String.Format("Holdings Response : BuyingPower {0} Holdings {1} UniqueSymbolAPI {2} [cmbInvestor.Text {3}]", txtBuyingPower.Text, txtHoldings.Text, obj.UniqueSymbolAPI, cmbInvestor.Text));
                            }
                        }
                    }
                    else if (Topic == "REQOEBUYPWR")
                    {
                        if (Data != null)
                        {
                            Orders OEBuyingPower;
                            OEBuyingPower = Data as Orders;
                            if (OEBuyingPower != null)
                            {
                                if (cmbScript.SelectedItem != null)
                                {
                                    // This branch matches on UniqueSymbol, whereas the OEBUYPWR
                                    // branch matches on UniqueSymbolAPI.
                                    if (cmbScript.SelectedItem.StockItemData.UniqueSymbol.Equals(OEBuyingPower.UniqueSymbol))
                                    {
                                        // Holdings are re-requested unless office-code retention
                                        // is on and the investor box still holds the retained
                                        // office code. For example, with retention on and that
                                        // code selected, no request is made.
                                        if (!(CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode && Object.Equals(cmbInvestor.EditValue, CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)))
                                        {
                                            RequestHoldings();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Populates Compute Yield Details
        /// </summary>
        /// <param name="ObjCompYield">Computed Object</param>
        public void PopulateComputeYield(ComputeYield ObjCompYield)
        {
            try
            {
                // The MKT, STOP and STOPMKT price types force the price to "0" whatever the server
                // computed. Other price types take the computed price as text.
                if (cmbPriceType.Text == "MKT" || cmbPriceType.Text == "STOP" || cmbPriceType.Text == "STOPMKT")
                {
                    //Price is 0 for "MKT" || "STOP" || "STOP MKT" PriceType
                    txtPrice.EditValue = "0";
                }
                else
                {
                    txtPrice.EditValue = ObjCompYield.Price.ToString();
                }
                // Quantity stays 0 when the box is empty or unparsable, since TryParse leaves 0 on
                // failure.
                double QtyValue = 0;
                if (((txtQty.EditValue != null)))
                {
                    double.TryParse(txtQty.EditValue.ToString(), out QtyValue);
                }
                // With no InstrumentMaster selected, the final else branch only resets edit masks,
                // and none of the yield or value fields are filled.
                InstrumentMaster selectedInstrument = cmbScript.GetSelectedDataRow() as InstrumentMaster;
                if (selectedInstrument != null)
                {
                    // Only currency instruments receive the computed yield, effective yield, total
                    // value and dirty price. Non-currency instruments get the price set above plus
                    // mask changes, and their other fields keep their earlier contents.
                    if (selectedInstrument.StockItemData.IsCurrency)
                    {
                        // Price, fees, dirty price and commission use EditMask with ";" appended.
                        // Value, yield and effective yield set Mask.EditMask without it.
                        txtPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        txtPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat + ";";

                        cmbCseFees.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        cmbCseFees.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat + ";";

                        txtDirtyPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        txtDirtyPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat + ";";

                        cmbCommission.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        cmbCommission.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat + ";";

                        txtValue.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        txtValue.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        cmbYield.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        cmbEffectiveYield.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        //Set Compute Yield Values
                        cmbYield.EditValue = ObjCompYield.Yield.ToString();
                        cmbEffectiveYield.EditValue = ObjCompYield.EffectiveYield.ToString();
                        txtValue.EditValue = ObjCompYield.Totalvalue.ToString();
                        // Dirty price is total value per unit of the quantity read above; for
                        // example, total 10250 with quantity 100 gives 102.5. It is stored as a
                        // double, while its sibling fields are stored as strings.
                        txtDirtyPrice.EditValue = ObjCompYield.Totalvalue / QtyValue;
                    }
                    else
                    {
                        // In the non-currency case, fees, commission and dirty price keep whatever
                        // formats they already had.
                        txtPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                        txtPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                        txtValue.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                        txtValue.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                        cmbYield.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                        cmbEffectiveYield.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    }
                }
                else
                {
                    // Without an instrument, only edit masks return to the number format, and
                    // display formats are left as they were.
                    txtPrice.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    txtValue.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    cmbYield.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    cmbEffectiveYield.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                }
                // The raw computed values are logged, including the server price even when the
                // screen price was forced to "0".
                Log4FenbeNor.LogInformation(String.Format("PopulateComputeYield : Price={0}, Yield={1}, EffectiveYield={2}, Value={3}", ObjCompYield.Price, ObjCompYield.Yield, ObjCompYield.EffectiveYield, ObjCompYield.Totalvalue));
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        #endregion EventDeclarations & Subscription

        #region Public Properties

        /// <summary>
        /// Reads and writes the m_Orders field directly, with no copy or validation.
        /// </summary>
        public Orders RequestOrderObject { get { return m_Orders; } set { m_Orders = value; } }

        /// <summary>
        /// Gets or sets the Order Verb.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OrderVerb OrderVerb
        {
            get { return m_OrderVerb; }
            set { m_OrderVerb = value; }
        }

        #endregion Public Properties

        #region Public/Virtual Methods

        /// <summary>
        /// Sets the Price Label based on the <b>Instrument</b>[i.e. For FUTCom Product] from <see cref="InstrumentMaster"/>.
        /// </summary>
        /// <param name="Caption">To Set the Property Text</param>
        public virtual void SetPriceText(string Caption)
        {
            try
            {
                // The price label changes only for FUTCOM instruments. For example, Caption
                // "Price" with PriceUnit "kg" gives "Price(kg)". For other products the label
                // keeps its current text, including any earlier unit suffix.
                InstrumentMaster objSelectedRow = null;
                object selectedrow = cmbScript.GetSelectedDataRow();
                if (selectedrow != null)
                {
                    // This is a direct cast, so a row of another type throws, and the catch below
                    // logs it.
                    objSelectedRow = (InstrumentMaster)selectedrow;
                }
                if (objSelectedRow != null)
                {
                    if (objSelectedRow.StockItemData.Product == "FUTCOM")
                    {
                        lciPrice.Text = Caption + "(" + objSelectedRow.StockItemData.PriceUnit + ")";
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Sets the Quantity Label based on the <b>Instrument</b> [i.e. For FUTCom Product] from <see cref="InstrumentMaster"/>.
        /// </summary>
        /// <param name="Caption">To Set the Property Text</param>
        public virtual void SetQtyText(string Caption)
        {
            try
            {
                // Works the same way as SetPriceText, but builds the quantity label from QtyUnit.
                // For example, Caption "Qty" with QtyUnit "lot" gives "Qty(lot)".
                InstrumentMaster objSelectedRow = null;
                object selectedrow = cmbScript.GetSelectedDataRow();
                if (selectedrow != null)
                {
                    objSelectedRow = (InstrumentMaster)selectedrow;
                }
                if (objSelectedRow != null)
                {
                    if (objSelectedRow.StockItemData.Product == "FUTCOM")
                    {
                        lciQuantity.Text = Caption + "(" + objSelectedRow.StockItemData.QtyUnit + ")";
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the Preference values on Selection
        /// </summary>
        public void ProcessRetainOfficeCode()
        {
            try
            {
                // For investor users the retained-office-code block is skipped, and only the
                // settlor ID enablement at the end runs.
                if (!CacheManager.CacheManager.IsInvestor)
                {
                    if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode == true)
                    {
                        // With retention on but no saved code, the user's OfficeID becomes the
                        // retained code. This is written back into the shared ApplicationSettings,
                        // so later calls see it.
                        if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode == null)
                        {
                            CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode = CacheManager.CacheManager.UserContext.OfficeID;
                        }
                        // The code is still null here if OfficeID was null, and then the investor
                        // box is left untouched.
                        if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode != null)
                        {
                            EQInvesterDetails obj = new EQInvesterDetails();
                            // The trimmed code is used as the cache key. A bare EQInvesterDetails
                            // holding only UserCode is added to both the dictionary and the
                            // binding list, so the combo can list it after rebinding.
                            obj.UserCode = CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode.Trim();
                            if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(obj.UserCode))
                            {
                                CacheManager.CacheManager.InvestorDetails.Add(obj.UserCode, obj);
                                CacheManager.CacheManager.InvestorDetailsBinding.Add(obj);
                                ((TxInvestorComboEx)cmbInvestor).BindControl();
                            }
                            // DoUpdateInvCache forces a rebind even when the code was already
                            // cached, so a newly added code can bind twice.
                            if (CacheManager.CacheManager.ApplicationSettings.DoUpdateInvCache)
                            {
                                ((TxInvestorComboEx)cmbInvestor).BindControl();
                            }
                            // The selected value is the retained code exactly as stored, while the
                            // cache key above is its trimmed form.
                            cmbInvestor.EditValue = CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode;
                        }
                    }
                }
                // This runs for every user type, including investors and users without retention.
                txtSettlorID.Enabled = CacheManager.CacheManager.ApplicationSettings.EnableSettlorID;
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        #endregion Public/Virtual Methods

        #region Initialization

        /// <summary>
        /// Preferences set for all Order Entry
        /// </summary>
        public void InitControls()
        {
            try
            {
                // Zero-quantity entry on the quantity box follows the application setting.
                txtQty.AllowZeroQuantity = CacheManager.CacheManager.ApplicationSettings.AllowZeroQuantityEntry;

                //Translate Text Header info
                string LabelText = null;
                try
                {
                    // Each layout item's Name is looked up as a resource key, and a null result
                    // keeps the designer text. The per-item try means one failing item does not
                    // stop the rest.
                    foreach (object obj in txLayoutControl1.Items)
                    {
                        try
                        {
                            LayoutControlItem item = obj as LayoutControlItem;
                            if (item != null)
                            {
                                LabelText = CacheManager.CacheManager.LanguageResource.GetString(item.Name);
                                if (LabelText != null)
                                {
                                    item.Text = LabelText;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Log4FenbeNor.LogError(ex.ToString());
                        }
                    }
                    // These three items use keys that differ from their item names. They are
                    // applied after the loop, so they override whatever the loop set.
                    LabelText = CacheManager.CacheManager.LanguageResource.GetString("ExpiryDate_OB");
                    if (LabelText != null)
                    {
                        lciValidityDate.Text = LabelText;
                    }
                    LabelText = CacheManager.CacheManager.LanguageResource.GetString("ReferenceID");
                    if (LabelText != null)
                    {
                        lciBrokerRef.Text = LabelText;
                    }
                    LabelText = CacheManager.CacheManager.LanguageResource.GetString("MaxFloor");
                    if (LabelText != null)
                    {
                        lciDisscQty.Text = LabelText;
                    }
                }
                catch (Exception Ex)
                {
                    Log4FenbeNor.LogError(Ex.ToString());
                }

                //Translation for Validity message
                m_ValidBoard = null;
                // Validation messages are cached in fields once here. Changing LanguageResource
                // later does not refresh them unless InitControls runs again.
                m_ValidSym = CacheManager.CacheManager.LanguageResource.GetString("VALID_SYM");
                m_Validqty = CacheManager.CacheManager.LanguageResource.GetString("QTY_VALID");
                m_typetrigger = CacheManager.CacheManager.LanguageResource.GetString("TYPE_TRIGGER");
                m_TriggerlessValid = CacheManager.CacheManager.LanguageResource.GetString("TRIGGER_VALID");
                m_typeinvestor = CacheManager.CacheManager.LanguageResource.GetString("ENTER_INV_ID");
                m_disclosedqty = CacheManager.CacheManager.LanguageResource.GetString("DISCLOSED_ORD");
                m_disclosedqtyvalid = CacheManager.CacheManager.LanguageResource.GetString("DISCLOSED_VALID");
                m_pricepercentage = CacheManager.CacheManager.LanguageResource.GetString("PRICE_PER");
                m_ValidPrice = CacheManager.CacheManager.LanguageResource.GetString("PRICE_VALID");
                m_ValidExchange = CacheManager.CacheManager.LanguageResource.GetString("VALID_EXCHANGE");
                m_ValidProduct = CacheManager.CacheManager.LanguageResource.GetString("VALID_PRODUCT");
                m_ValidPriceType = CacheManager.CacheManager.LanguageResource.GetString("VALID_PRICETYPE");
                m_ValidSegment = CacheManager.CacheManager.LanguageResource.GetString("VALID_SEGMENT");
                m_ValidFillType = CacheManager.CacheManager.LanguageResource.GetString("VALID_FILLTYPE");
                m_ValidDisclosedQty = CacheManager.CacheManager.LanguageResource.GetString("ValidDisclosedQty");
                m_strTriggerSellValid = CacheManager.CacheManager.LanguageResource.GetString("TRIGGER_SELLVALID");
                m_strOrderDetails = CacheManager.CacheManager.LanguageResource.GetString("ORD_DETAILS");
                m_InValidPrice = CacheManager.CacheManager.LanguageResource.GetString("PRICE_INVALID");
                m_strNonSmeUser = CacheManager.CacheManager.LanguageResource.GetString("MSGNONSMEUSERSIDE");
                //Book Settings based on Broker Dealer
                lciClearInvestorCache.Visibility = LayoutVisibility.Never;
                // These items are hidden unconditionally, before any saved layout is restored.
                lciCreateCustodian.Visibility = LayoutVisibility.Never;
                lciBrokerClient.Visibility = LayoutVisibility.Never;
                layRemarks.Visibility = LayoutVisibility.Never;

                // Saved layouts are restored in order, and each is skipped if its file is absent.
                // HeaderBookDetails_AR is restored into BookDetails after
                // HeaderBookDetails_OrderEntry, so the AR layout wins when both exist, and
                // ClearText runs only then.
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\HeaderBookDetails_OrderEntry.xml"))
                {
                    BookDetails.LayoutControl.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\HeaderBookDetails_OrderEntry.xml");
                }
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\HeaderOrderBookSettings_Splitless.xml"))
                {
                    BookSettings.LayoutControl.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\HeaderOrderBookSettings_Splitless.xml");
                }
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\HeaderBookDetails_AR.xml"))
                {
                    BookDetails.LayoutControl.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\HeaderBookDetails_AR.xml");
                    BookDetails.ClearText();
                }

                BindControls(true);

                cmbInvestor.AllowNewInvestor = true;
                cmbInvestor.BindControl();
                cmbInvestor.EnableAutoPopupWidth = true;
                // Default selections take the exchange from data-source row index 1, and product,
                // price type, segment and fill type from index 0.
                cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 1);
                cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);
                cmbPriceType.EditValue = cmbPriceType.Properties.GetDataSourceValue(cmbPriceType.Properties.ValueMember, 0);
                cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);
                cmbFillType.EditValue = cmbFillType.Properties.GetDataSourceValue(cmbFillType.Properties.ValueMember, 0);

                txtSettlorID.Enabled = false;
                // The validity date starts at the current local date and time.
                dtValidityDate.EditValue = System.DateTime.Now;
                txtDisscQty.Properties.Increment = 1;
                RemoveItems();
                txtValue.Enabled = false;

                //Max Ref Id length set
                txtRefID.Properties.MaxLength = 11;
                // The reference ID is capped at 11 characters and the settlor ID at 15.
                txtSettlorID.Properties.MaxLength = 15;

                // Order-entry defaults are applied after the combos have received their default
                // selections above.
                SetOEDefaultValues(true);

                #region Leave Handlers Attached Once
                // Removing before adding keeps exactly one subscription per handler even if
                // InitControls runs again. Removing a handler that was never attached has no
                // effect.
                txtPrice.Leave -= new EventHandler(txtPrice_Leave);
                txtPrice.Leave += new EventHandler(txtPrice_Leave);

                cmbYield.Leave -= new EventHandler(cmbYield_Leave);
                cmbYield.Leave += new EventHandler(cmbYield_Leave);

                cmbEffectiveYield.Leave -= new System.EventHandler(this.cmbEffectiveYield_Leave);
                cmbEffectiveYield.Leave += new System.EventHandler(this.cmbEffectiveYield_Leave);
                #endregion Leave Handlers Attached Once

                #region Sync Script Link Tooltip
                // This tooltip is a fixed English string, not a LanguageResource lookup.
                cmbLinkColor.ToolTip = "Script Synchronize Link";
                #endregion Sync Script Link Tooltip
            }
            catch (Exception Ex)
            {
                // Any failure outside the inner translation blocks is logged and ends
                // initialization at that step.
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        #endregion Initialization
    }
}
