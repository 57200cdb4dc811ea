using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Security.Principal;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using FenbeNor.ResourceManager;
using FenbeNor.CacheManager;
using FenbeNor.BaseControls;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;
using FenbeNor.Graph.Utilities;

using System.Runtime.InteropServices;



namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// Class for Order Entry control
    /// </summary>
    public partial class OrderEntry : DevExpress.XtraEditors.XtraUserControl, IOrderEntry
    {
        /// <summary>
        /// Function is called when depth row is double clicked 
        /// </summary>
        /// <param name="ObjInsMaster"></param>
        /// <param name="side"></param>
        /// <param name="Price"></param>
        /// <param name="Qty"></param>
        /// <param name="segment"></param>
        public void FillDepthSelectedRow(InstrumentMaster ObjInsMaster, string side, double Price, double Qty, string segment = null)
        {
            string stockname = null;
            // Side is set first because EnableSettlorID and the header calls below read it.
            Side = side;// Set order side globally, So that it can be used by other functions of the control.
            EnableSettlorID();
            if (!string.IsNullOrEmpty(segment))
            {
                //Make sure that default quantity is overriden only for Trade Screen Orders 
                txtQty.OverrideRetainQty =true;
            }
            if (ObjInsMaster != null)
            {

                //Set Exchange for OE localy to the Exchange of Selected Script
                cmbExchange.EditValue = ObjInsMaster.StockItemData.ExDestination;

                //Set Product for OE localy to the Product of Selected Script
                cmbProduct.BindControl(ObjInsMaster.StockItemData.ExDestination, false);
                // The product list is rebound for the new exchange before the product is set, so
                // the value can match an item.
                cmbProduct.EditValue = ObjInsMaster.StockItemData.Product;


                //Set Script for OE localy to the Instrument Master data of Selected Script
                cmbScript.BindControl(GetExchangeProdAPIKey(), "A", "NR");
                cmbScript.EditValue = ObjInsMaster.StockItemData;

                // Defaults are applied after the script is set and before the segment, so a
                // segment passed in overrides the default.
                SetOEDefaultValues();

                //Assign Codinated Values
                if (!string.IsNullOrEmpty(segment))
                { 
                    cmbSegment.EditValue  = segment;
                }

                if (ObjInsMaster.StockItemData != null && ObjInsMaster.StockItemData.IsSpreadContract == true)
                {
                    //Get segment wise data ,evan when there is no pre assigned segment
                    ctrlOrderEntryHeader.SetSpreadInfo(ObjInsMaster.StockItemData.UniqueSymbol, Side);
                }

                //Explicitly mentined the intracting mechanism,to handel the timming issue
                Side = side;
                if (ObjInsMaster.StockItemData.IsSpreadContract == true)
                {
                    ctrlOrderEntryHeader.SetSpreadInfo(ObjInsMaster.StockItemData.UniqueSymbol, Side);
                }
                else
                {
                     ctrlOrderEntryHeader.ShowHideSpreadInfo(false);
                }

            }

            btnPlaceOrder.Text = "&" + Side;
            if (Side == "BUY")
            {
                oechkShortSell.CheckState = CheckState.Unchecked;
                oechkShortSell.Enabled = false;
                layoutControlItem2.Visibility = LayoutVisibility.Never;
            }
            else
            {
                oechkShortSell.CheckState = CheckState.Unchecked;
                // Short sell is offered only for a SELL in the DELIVERY segment on an EQUITY
                // product. For DELIVERY with another product, only the tick is cleared.
                if (cmbSegment.Text == "DELIVERY")
                {
                    if (ObjInsMaster != null && ObjInsMaster.StockItemData.Product.Equals("EQUITY"))
                    {
                        layoutControlItem2.Visibility = LayoutVisibility.Always;
                        oechkShortSell.Enabled = true;
                    }
                }
                else
                {
                    oechkShortSell.Enabled = false;
                    layoutControlItem2.Visibility = LayoutVisibility.Never; ;
                }
            }

            btnText = "Order Requested ";
            // Spread info follows the row the script combo actually resolved. When nothing
            // resolved, the header is left as it is.
            InstrumentMaster objInstrumentmaster = cmbScript.GetSelectedDataRow() as InstrumentMaster;
            if (objInstrumentmaster != null)
            {
                if (objInstrumentmaster.StockItemData.IsSpreadContract)
                {
                    ctrlOrderEntryHeader.SetSpreadInfo(objInstrumentmaster.StockItemData.UniqueSymbol,Side);
                }
                else
                {
                    ctrlOrderEntryHeader.ShowHideSpreadInfo(false);
                }

            }
            objInstrumentmaster = null;


          
            SetButtonBackColor(Side);

            if (ObjInsMaster != null)
            {
                if (Side == "BUY")
                {
                    // A market price type puts 0 in the price. Otherwise the depth row's price is
                    // used, and both sides are handled the same way.
                    if(cmbPriceType.Text.Equals("MKT"))
                    {
                       txtPrice.Text =  "0";
                    }
                    else
                    {
                       txtPrice.Text = Convert.ToString(Price);
                    }
                }
                else
                {
                    if (cmbPriceType.Text.Equals("MKT"))
                    {
                        txtPrice.Text = "0";
                    }
                    else
                    {
                        txtPrice.Text = Convert.ToString(Price);
                    }
                }
            }
            // Any open dropdown is closed so that focus can move to the quantity field.
            if (cmbScript.IsPopupOpen)
                cmbScript.ClosePopup();

            if (cmbInvestor.IsPopupOpen)
                cmbInvestor.ClosePopup();

            if (cmbSegment.IsPopupOpen)
                cmbSegment.ClosePopup();

            if (cmbFillType.IsPopupOpen)
                cmbFillType.ClosePopup();

            if (cmbPriceType.IsPopupOpen)
                cmbPriceType.ClosePopup();

            if (cmbSettlorID.IsPopupOpen)
                cmbSettlorID.ClosePopup();

            txtQty.Focus();
        }


        /// <summary>
        /// Function is called when double clicked on Quote Watch Row
        /// </summary>
        /// <param name="ObjInsMaster"></param>
        public void FillSelectedRow(InstrumentMaster ObjInsMaster)
        {

            EnableSettlorID();
            if (ObjInsMaster != null)
            {

                //Set Exchange for OE localy to the Exchange of Selected Script
                cmbExchange.EditValue = ObjInsMaster.StockItemData.ExDestination;

                //Set Product for OE localy to the Product of Selected Script
                cmbProduct.EditValue = ObjInsMaster.StockItemData.Product;
               

                //Set Script for OE localy to the Instrument Master data of Selected Script
                cmbScript.EditValue = ObjInsMaster.StockItemData;

                SetOEDefaultValues();
                if (ObjInsMaster.StockItemData.IsSpreadContract)
                {
                    //Get segment wise data ,evan when there is no pre assigned segment
                    ctrlOrderEntryHeader.SetSpreadInfo(ObjInsMaster.StockItemData.UniqueSymbol, Side);
                }
                else
                {
                    ctrlOrderEntryHeader.ShowHideSpreadInfo(false);
                }

            }

            btnPlaceOrder.Text = "&" + Side;
            btnText = "Order Requested ";

           
            InstrumentMaster objInstrumentmaster = cmbScript.GetSelectedDataRow() as InstrumentMaster;
            if (objInstrumentmaster != null)
            {
                if (objInstrumentmaster.StockItemData.IsSpreadContract)
                {
                    ctrlOrderEntryHeader.SetSpreadInfo(objInstrumentmaster.StockItemData.UniqueSymbol, Side);

                }
                else
                {
                    ctrlOrderEntryHeader.ShowHideSpreadInfo(false);
                }

            }
            if (Side == "BUY")
            {
                oechkShortSell.CheckState = CheckState.Unchecked;
                oechkShortSell.Enabled = false;
                layoutControlItem2.Visibility = LayoutVisibility.Never;
            }
            else
            {
                oechkShortSell.CheckState = CheckState.Unchecked;
                if (cmbSegment.Text == "DELIVERY")
                {
                    if (ObjInsMaster != null && ObjInsMaster.StockItemData.Product.Equals("EQUITY"))
                    {
                        layoutControlItem2.Visibility = LayoutVisibility.Always;
                        oechkShortSell.Enabled = true;
                    }
                }
                else
                {
                    oechkShortSell.Enabled = false;
                    layoutControlItem2.Visibility = LayoutVisibility.Never; ;
                }
            }


            if (ObjInsMaster != null)
            {
                if (Side == "BUY")
                {
                    // A buy is prefilled with the best sell touchline price, and a sell with the
                    // best buy price.
                    txtPrice.Text = Convert.ToString(ObjInsMaster.MarketItemData.TouchLineInfo.SellEntryPx);
                }
                else
                {
                    txtPrice.Text = Convert.ToString(ObjInsMaster.MarketItemData.TouchLineInfo.BuyEntryPx);
                }
            }
            objInstrumentmaster = null;

            SetButtonBackColor(Side);
        }
        /// <summary>
        /// Function is used for enable the shortsell checkbox for the Delivery segment
        /// </summary>
        /// <param name="State"></param>
      
        public void EnableShortSell(bool State)
        {
            oechkShortSell.CheckState=CheckState.Unchecked;
            if (State == true)
            {
                // Passing true shows the option only in the DELIVERY segment. In every case the
                // tick is cleared first.
                if (cmbSegment.Text == "DELIVERY")
                {
                    layoutControlItem2.Visibility = LayoutVisibility.Always;
                    oechkShortSell.Enabled = true;
                }
                else
                {
                    oechkShortSell.Enabled = false;
                    layoutControlItem2.Visibility = LayoutVisibility.Never; ;
                }
            }
            else
            {
                oechkShortSell.Enabled = false;
                layoutControlItem2.Visibility = LayoutVisibility.Never; ;
            }
        }

        /// <summary>
        /// This function restores the layout of the control for different application or intial layout saved with control
        /// use for configration default layout for a different application.
        /// </summary>
        /// <param name="FileName"></param>
        public void RestoreLayout(string FileName)
        {
            layOrderEntry.RestoreLayoutFromXml(FileName);
        }


        /// <summary>
        /// Function is committed when double clicked on order book order,modify and cancel.
        /// </summary>
        /// <param name="ObjTransaction"></param>
        /// <param name="side"></param>
        public bool FillTransactionalSelectedRow(Orders ObjTransaction, string side, bool IsNewOrder = false, bool EnableInvestor = true) // Convert Inner Values In To MCX
        {
            bool IsSuccess = true;
            //Capture the order side
            Side = side;
            if (ObjTransaction != null)
            {

                //Set Investor For Order Entry Localy to the investor code of the selected order
                cmbInvestor.Enabled = EnableInvestor;

                // For Modification Operatation we have to set the original copy of the selected transaction to the global cache object 
                if (IsNewOrder == false)
                {
                    // The cache holds a clone of the selected order, and only when amending. A new
                    // order built from an existing one leaves the cached item as it was.
                    CacheManager.CacheManager.OrderModifySelectedItem = ObjectCopier.Clone(ObjTransaction);
                }


                //Set Exchange For Order Entry Localy to the Exchange of the selected order
                cmbExchange.EditValue = ObjTransaction.ExDestination;

                //Set Product For Order Entry Localy to the Product of the selected order
                cmbProduct.EditValue = ObjTransaction.Product;
             
                //Set Script For Order Entry Localy to the instrument master of selected order.If we are using the Last selected order 
                //then call Unique symbol cache by settin unique symbol,else instrument master cache through Script object.
                cmbScript.BindControl(GetExchangeProdAPIKey(), "A", "NR");
                if (string.IsNullOrEmpty(ObjTransaction.UniqueSymbol))
                {
                    cmbScript.EditValue = ObjTransaction.ExchangeSymbol;
                    cmbScript.Text = ObjTransaction.ExchangeSymbol;
                    

                }
                else
                {
                    cmbScript.EditValue = ObjTransaction.UniqueSymbol;
                }
               
                //Settlor ID must be Binded for Last 
                bool IsSelected = false;
                if (cmbSettlorID.Properties.DataSource != null)
                    if (cmbSettlorID.Properties.DataSource is BindingList<CustodianMaster>)
                        if (ObjTransaction.SettlorID != null)
                        {
                            BindingList<CustodianMaster> BoundSource = new BindingList<CustodianMaster>();
                            // The lookup and any added entry work on a cloned list. The combo's
                            // DataSource is replaced only when the order's settlor ID is missing
                            // from it.
                            BoundSource = ObjectCopier.Clone(cmbSettlorID.Properties.DataSource as BindingList<CustodianMaster>);
                            foreach (CustodianMaster ObjCustMaster in BoundSource)
                            {
                                if (ObjCustMaster.CustodianID.Equals(ObjTransaction.SettlorID))
                                {
                                    IsSelected = true;
                                    break;
                                }
                            }

                            // If the order's settlor ID is not in the list, a placeholder entry is
                            // added that uses the ID as its name, so the value set below can be
                            // shown and selected.
                            if (IsSelected == false)
                            {
                                CustodianMaster CustSelected = new CustodianMaster();
                                CustSelected.CustodianID = ObjTransaction.SettlorID;
                                CustSelected.CustodianName = ObjTransaction.SettlorID;
                                BoundSource.Add(CustSelected);
                                cmbSettlorID.Properties.DataSource = BoundSource;
                                cmbSettlorID.AdjustDropDownRows();
                            }
                        }

                //Set PriceType For Order Entry Localy to the ordertype of the selected order
                if (ObjTransaction.OrderType == "LMT")
                {
                    // An order type outside these four leaves the price type as it was.
                    cmbPriceType.Text = ("LMT").Trim();
                }
                else if (ObjTransaction.OrderType == "MKT")
                {
                    cmbPriceType.Text = ("MKT").Trim();
                }
                else if (ObjTransaction.OrderType == "STOPMKT")
                {
                    cmbPriceType.Text = ("STOPMKT").Trim();
                }
                else if (ObjTransaction.OrderType == "STOPLMT")
                {
                    cmbPriceType.Text = ("STOPLMT").Trim();
                }

                //Set Segment For Order Entry Localy to the Segment of the selected order.
                cmbSegment.Text = ObjTransaction.CashMargin.Trim();

                //Set Qty For Order Entry Localy to the Qty of the selected order
                //To Fix the Issue related with the amendment of day carry forward order allow amend only if remaining is greater than 0
                if(ObjTransaction.OrderStatus=="AMO" && ObjTransaction.RemainingQty==0)
                {
                    //if Type is Valid order till cancelled, we have to allow the qty for enquiry
                    if (ObjTransaction.TimeInForce == "VTC" && ObjTransaction.CarryforwardQty > 0)
                    {
                        txtQty.Text = ObjTransaction.CarryforwardQty.ToString();
                    }
                    else
                    {
                        txtQty.Text =ObjTransaction.OrderQty.ToString();
                    }
                }
                else
                {
                    txtQty.Text = ObjTransaction.RemainingQty.ToString();
                }

                //Set Settlor ID For Order Entry Localy to the Settlor ID of the selected order
                if (ObjTransaction.SettlorID != null)
                {
                    cmbSettlorID.EditValue = (ObjTransaction.SettlorID).ToString().Trim();
                    cmbSettlorID.Text = (ObjTransaction.SettlorID).ToString().Trim();
                }

                //Set Side For Order Entry Localy to the Side of the selected order
                if (ObjTransaction.Side == "BUY" || ObjTransaction.Side == "SHORTSELL")
                {
                    // BUY and SHORTSELL both hide the short-sell option. SHORTSELL also leaves it
                    // ticked, so the amended order keeps its side.
                    if (ObjTransaction.Side.Equals("SHORTSELL"))
                    {
                       oechkShortSell.CheckState = CheckState.Checked;
                    }
                    layoutControlItem2.Visibility = LayoutVisibility.Never;
                }
                else
                {
                    // A SELL in DELIVERY shows the option, unticked, only for an EQUITY product.
                    // For any other product the option's visibility and enabled state stay as they
                    // were.
                    if (ObjTransaction.Side == "SELL" && cmbSegment.Text == "DELIVERY")
                    {
                        oechkShortSell.CheckState = CheckState.Unchecked;
                        if (ObjTransaction.Product.Equals("EQUITY"))
                        {
                            layoutControlItem2.Visibility = LayoutVisibility.Always;
                            oechkShortSell.Enabled = true;
                        }
                    }
                    else if (ObjTransaction.Side == "SELL")
                    {
                        oechkShortSell.CheckState = CheckState.Unchecked;
                        layoutControlItem2.Visibility = LayoutVisibility.Never;
                    }

                }

                //Set Price For Order Entry Localy to the Price of the selected order
                if (ObjTransaction.OrderType == "MKT" || ObjTransaction.OrderType == "STOPMKT")
                {
                    txtPrice.Text = string.Empty;
                }
                else
                {
                    txtPrice.Text = (ObjTransaction.Price).ToString();
                }

                //Set Fill Type For Order Entry Localy to the TimeInForce Value of the selected order
                cmbFillType.Text = ObjTransaction.TimeInForce;

                //Set Max Floor For Order Entry Localy to the Max Floor of the selected order.
                if (ObjTransaction.MaxFloor > 0)
                {
                    txtDisscQty.Text = ObjTransaction.MaxFloor.ToString();

                }
                else
                {
                    txtDisscQty.Text = "0";
                }

                //Set Trigger Price For Order Entry Localy to the Stop Price of the stop order.
                if (ObjTransaction.StopPrice >= 0 && ObjTransaction.OrderType != "LMT")
                {
                    txtTriggerPrice.Text = (ObjTransaction.StopPrice).ToString();

                }
                else
                {
                    txtTriggerPrice.Text = "0";
                }

            
                //To Fix the Issue wrongly assigned investor id are coming in investor drop down.
                cmbInvestor.Text = (ObjTransaction.ClientID).ToString().Trim();
                cmbInvestor.EditValue = (ObjTransaction.ClientID).ToString().Trim();

                // When amending, the fields that identify the order cannot be changed. Only
                // quantity, price and related terms stay editable.
                if (IsNewOrder == false)
                {
                    cmbInvestor.Enabled = false;
                    cmbExchange.Enabled = false;
                    cmbProduct.Enabled = false;
                    cmbScript.Enabled = false;
                    cmbSegment.Enabled = false;
                    cmbSettlorID.Enabled = false;
                }

                //Assign Side
                Side = side;
                if (cmbScript.IsPopupOpen)
                    cmbScript.ClosePopup();

                if (cmbInvestor.IsPopupOpen)
                    cmbInvestor.ClosePopup();

                if (cmbSegment.IsPopupOpen)
                    cmbSegment.ClosePopup();

                if (cmbFillType.IsPopupOpen)
                    cmbFillType.ClosePopup();

                if (cmbPriceType.IsPopupOpen)
                    cmbPriceType.ClosePopup();

                if (cmbSettlorID.IsPopupOpen)
                    cmbSettlorID.ClosePopup();
                //dtValidityDate
                dtValidityDate.EditValue = CacheManager.CacheManager.ConvertServerDateToLocal(ObjTransaction.ExpiryDate );
                string strOELabel =null;
                string strProduct = String.Empty;
                if (cmbProduct.SelectedItem != null)
                {
                    strProduct = (cmbProduct.SelectedItem as FenbenorEnum).DisplayString;
                }
                else
                {
                    if (cmbProduct.GetSelectedDataRow() != null)
                    {
                        FenbenorEnum objEnum = cmbProduct.GetSelectedDataRow() as FenbenorEnum;
                        if (objEnum != null)
                        {
                            strProduct = objEnum.DisplayString;
                        }
                    }
                }
                // FUTCOM relabels quantity and price from the language resource. If a resource
                // string is missing, the current label is kept.
                if (strProduct == "FUTCOM")
                {
                    strOELabel = CacheManager.CacheManager.LanguageResource.GetString("LOT");
                    if (strOELabel != null)
                    {
                        SetQtyText(strOELabel);
                    }
                    strOELabel = CacheManager.CacheManager.LanguageResource.GetString("UNITPRICE");
                    if (strOELabel != null)
                    {
                        SetPriceText(strOELabel);
                    }
                }
                else
                {
                    //Avoinding set back ground collour 
                    oeQuantity.Text = "Qty";
                    oePrice.Text = "Price";
                }
            }
            // A non-EQUITY product on BSE locks the fill type. For amendments this is overridden
            // below.
            if (ObjTransaction != null && (ObjTransaction.Product != "EQUITY") && (ObjTransaction.ExDestination == "BSE"))
            {
                cmbFillType.Enabled = false;
            }
            else
            {
                cmbFillType.Enabled = true;
            }

            if (IsNewOrder == false)
            {
                string sDesc = null;
                // Falls back to "Modify" when the language resource has no entry.
                sDesc = CacheManager.CacheManager.LanguageResource.GetString("oeModify");
                if (sDesc != null)
                {
                    btnPlaceOrder.Text = sDesc;
                }
                else
                {
                    btnPlaceOrder.Text = "Modify";
                }

                txtQty.Focus();
                btnText = "Order Modification Requested ";
                
                SetButtonBackColor(Side);
                cmbPriceType.Enabled = true;
                cmbFillType.Enabled = true;
                txtDisscQty.Enabled = true;
                // An amendment of a limit VTC order also locks price type, fill type and disclosed
                // quantity.
                if (ObjTransaction != null && ObjTransaction.OrderType == "LMT" && ObjTransaction.TimeInForce == "VTC")
                {
                    cmbPriceType.Enabled = false;
                    cmbFillType.Enabled = false;
                    txtDisscQty.Enabled = false;
                }
            }
            else
            {
                // For a new order, the call reports failure when the order's symbol did not
                // resolve to an instrument row.
                if (cmbScript.GetSelectedDataRow() == null)
                {
                    IsSuccess = false;
                }
                SetButtonBackColor(Side);
            }

            return IsSuccess;
        }


        /// <summary>
        /// Sets the back color of the control according to the order side
        /// </summary>
        /// <param name="Side"></param>
        public void SetButtonBackColor(string Side)
        {
            _readDefaultSettings = false;
            LookAndFeel.UseWindowsXPTheme = true;
            LookAndFeel.UseDefaultLookAndFeel = false;
            Color c = System.Drawing.Color.Transparent;
            // BUY is blue, SELL and SHORTSELL are orange, and any other side leaves the panel
            // transparent.
            if (Side.Equals("BUY"))
            {
                c = Color.Blue;

            }
            else if (Side.Equals("SELL")||Side.Equals("SHORTSELL"))
            {
                c = Color.Orange;
            }
            this.BackColor = c;
            _readDefaultSettings = false;
        }

        private void lblInvestorSearch_Click(object sender, EventArgs e)
        {
            // The help-page request is raised only when a handler is attached; otherwise the click
            // does nothing.
            if (OperationCompleted != null)
            {
                BaseObject obj = new BaseObject();
                obj.APITopic = "MNU_INVESTORSEARCH";
                OperationCompleted(obj, "WEBURLREQ");
            }
        }

        private void lblIndicativeMargin_Click(object sender, EventArgs e)
        {
            if (OperationCompleted != null)
            {
                BaseObject obj = new BaseObject();
                obj.APITopic = "MNU_INDICATIVEMARGIN";
                OperationCompleted(obj, "WEBURLREQ");
            }
        }

        private void lblStockGrouping_Click(object sender, EventArgs e)
        {
            if (OperationCompleted != null)
            {
                BaseObject obj = new BaseObject();
                obj.APITopic = "MNU_STOCKGROUPING";
                OperationCompleted(obj, "WEBURLREQ");
            }
        }
        public virtual bool IsValidQtyLot()
        {
            bool bIsValid = false;
            try
            {
                Object obj = cmbScript.GetSelectedDataRow();
                InstrumentMaster ObjInstrument = null;
                if (obj != null)
                {
                    ObjInstrument = (InstrumentMaster)obj;
                }
                else
                {
                    // With no instrument selected, the quantity is reported as invalid and no
                    // message is shown.
                    return bIsValid;
                }


                // A lot size of 0 means any quantity is accepted.
                if (ObjInstrument.StockItemData.LotSize != 0)
                {
                    long Qty = 0;
                    // TryParse leaves Qty at 0 for non-numeric text. A zero or unparsable quantity
                    // therefore returns false without a message. Example: with LotSize 50, 120
                    // gives 120 % 50 = 20 and the message appears, while 150 is valid.
                    Int64.TryParse(txtQty.EditValue.ToString(), out Qty);
                    if (Qty != 0)
                    {
                        if ((Qty % ObjInstrument.StockItemData.LotSize) != 0)
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Quantity is not in multiples of Lot size", "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtQty.Focus();
                            bIsValid = false;
                        }
                        else
                        {
                            bIsValid = true;
                        }
                    }
                }
                else
                {
                    bIsValid = true;
                }
            }
            catch(Exception Ex)
            {
                // Any exception is logged and the quantity is treated as invalid.
                Log4FenbeNor.LogError(Ex.ToString());
            }
            return bIsValid;
        }
        /// <summary>
        /// Function which is used to enable or disable the settlor id based on the controlCache flag
        /// </summary>
        public void EnableSettlorID()
        {
            // The settlor ID is usable only when the setting is on and the user is not an
            // investor. Otherwise it is cleared and locked.
            if (FenbeNor.CacheManager.CacheManager.ApplicationSettings.EnableSettlorID == true  &&  !FenbeNor.CacheManager.CacheManager.IsInvestor)
            {
                    cmbSettlorID.Enabled = true;
                    // Each call clears the previous settlor. Callers that need a settlor must set
                    // it after calling this.
                    cmbSettlorID.EditValue = null;

                //These piece of code replaces the settlor id combo box by BSE Custodian cache when selected exchange
                //is BSE irrespective of product type
                if (cmbExchange.EditValue.ToString() == "BSE")
                {
                    // For BSE the list is the fixed custodian cache, and typed entries are not
                    // allowed.
                    cmbSettlorID.AllowNewEntry = false;
                    cmbSettlorID.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
                    cmbSettlorID.Properties.DataSource = FenbeNor.CacheManager.CacheManager.BSECustodianList;
                }
                else
                {
                    cmbSettlorID.AllowNewEntry = true;
                    cmbSettlorID.Properties.TextEditStyle = TextEditStyles.Standard;
                    if (cmbExchange.SelectedItem != null && cmbProduct.SelectedItem != null && cmbInvestor.SelectedItem != null)
                    {
                        // The key joins exchange APIValue, product display string and investor
                        // user code with "_". The list is rebound only when all three are
                        // selected; otherwise the earlier binding stays.
                        cmbSettlorID.BindControl(cmbExchange.SelectedItem.APIValue + "_" + cmbProduct.SelectedItem.DisplayString + "_" + cmbInvestor.SelectedItem.UserCode);
                    }
                }
                cmbSettlorID.AdjustDropDownRows();
            }
            else
            {
                cmbSettlorID.AllowNewEntry = false;
                cmbSettlorID.Enabled = false;
                cmbSettlorID.EditValue = String.Empty;
            }
        }
    }
}
