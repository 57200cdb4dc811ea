/*
 * Hosts the order-entry settings panel: a chain of dependent combo boxes (exchange, product,
 * board, price type, segment, fill type, broker client), quantity inputs, alert percentages,
 * colour options and a shortcut-file picker. InitControls wires every handler, binds the exchange
 * list and selects its first entry, which cascades through the exchange and product handlers to
 * fill and preselect the dependent lists. Lists further down the chain are keyed by strings built
 * from the current exchange, product and price type texts. Any edit to one of the chained combos
 * calls SetOEChangeAlert(true), which enables the Apply button and shows the alert items until
 * something calls it with false.
 */
using System;
using System.Windows.Forms;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using DevExpress.Data.Mask;
using System.Globalization;
using FenbeNor.BaseControls.Controls;
using System.IO;
using FenbeNor.BaseUI.Common;

namespace FenbeNor.BaseUI.Common
{
    public partial class OrderEntrySettings : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;

        public OrderEntrySettings()
        {
            InitializeComponent();
            InitControls();
        }

        /// <summary>
        /// If the quantity shortcut popup is showing, hides it, re-enables the layout control it
        /// covered and returns true. Otherwise it returns false and changes nothing.
        /// </summary>
        public bool IsPopupFormVisible()
        {
            if (qtyShortcuts.Visible)
            {
                txLayoutControl1.Enabled = true;
                qtyShortcuts.Visible = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs the popup's close handler on the UI thread. When called from another thread it
        /// blocks on Invoke until the handler finishes, and the early return keeps the handler from
        /// running a second time.
        /// </summary>
        public void ClosePopupForm()
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() =>
                {
                    qtyShortcuts_OnClose(new object(), EventArgs.Empty);
                }));

                return;
            }

            qtyShortcuts_OnClose(new object(), EventArgs.Empty);
        }

        /// <summary>
        /// Switches the pending-change state. True enables the Apply button and shows the animation
        /// plus two layout items. False disables the button and hides all three.
        /// </summary>
        private void SetOEChangeAlert(bool Mode)
        {
            cmdOEApply.Enabled = Mode;
            if (Mode)
            {
                layAlertAnimation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItem23.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItem21.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                layAlertAnimation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem23.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem21.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Setup only runs at runtime, never in the designer. Any exception is logged and
        /// swallowed, so a failure partway leaves the later steps (layout restore, shortcut list,
        /// UpdateDataToUI) undone.
        /// </summary>
        private void InitControls()
        {
            try
            {
                if (this.DesignMode == false)
                {
                    // Each handler is removed before it is added, so calling this again never
                    // leaves a handler attached twice.
                    cmbExchange.EditValueChanged -= cmbExchange_EditValueChanged;
                    cmbExchange.EditValueChanged += cmbExchange_EditValueChanged;
                    cmbProduct.EditValueChanged -= cmbProduct_EditValueChanged;
                    cmbProduct.EditValueChanged += cmbProduct_EditValueChanged;
                    cmbFillType.EditValueChanged -= cmbFillType_EditValueChanged;
                    cmbFillType.EditValueChanged += cmbFillType_EditValueChanged;
                    cmbSegment.EditValueChanged -= cmbSegment_EditValueChanged;
                    cmbSegment.EditValueChanged += cmbSegment_EditValueChanged;
                    cmbBoard.EditValueChanged -= cmbBoard_EditValueChanged;
                    cmbBoard.EditValueChanged += cmbBoard_EditValueChanged;
                    cmbBrokerClient.EditValueChanged -= cmbBrokerClient_EditValueChanged;
                    cmbBrokerClient.EditValueChanged += cmbBrokerClient_EditValueChanged;

                    cmbExchange.BindControl();

                    // Handlers are already attached at this point, so selecting the first exchange
                    // fires cmbExchange_EditValueChanged. That fills products, boards, price
                    // types, segments and fill types, and raises the change alert.
                    cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);

                    cmbPriceType.EditValueChanged -= cmbPriceType_EditValueChanged;
                    cmbPriceType.EditValueChanged += cmbPriceType_EditValueChanged;

                    chkBUYSELLColor.CheckedChanged -= chkBUYSELLColor_CheckedChanged;
                    chkBUYSELLColor.CheckedChanged += chkBUYSELLColor_CheckedChanged;

                    qtyShortcuts.Visible = false;

                    qtyShortcuts.OnClose -= qtyShortcuts_OnClose;
                    qtyShortcuts.OnClose += qtyShortcuts_OnClose;

                    // Caps the three quantity boxes at four characters. The two lot/qty boxes
                    // accept digits only through a regex mask. The increment box uses a numeric
                    // mask, which GetDisplayText depends on.
                    txtDerivateOrderLot.Properties.MaxLength = 4;
                    txtEquityOrderQty.Properties.MaxLength = 4;
                    txtIncrementQty.Properties.MaxLength = 4;
                    txtDerivateOrderLot.Properties.Mask.EditMask = @"[0-9]*";
                    txtDerivateOrderLot.Properties.Mask.MaskType = MaskType.RegEx;
                    txtEquityOrderQty.Properties.Mask.EditMask = @"[0-9]*";
                    txtEquityOrderQty.Properties.Mask.MaskType = MaskType.RegEx;
                    txtIncrementQty.Properties.Mask.EditMask = @"#####";
                    txtIncrementQty.Properties.Mask.MaskType = MaskType.Numeric;

                    txtIncrementQty.EditValueChanging -= txtIncrementQty_EditValueChanging;
                    txtIncrementQty.EditValueChanging += txtIncrementQty_EditValueChanging;

                    txtOfficeCode.Properties.Mask.MaskType = MaskType.RegEx;
                    txtOfficeCode.Properties.Mask.EditMask = @"[a-zA-Z0-9]*";
                    txtOfficeCode.Properties.Mask.UseMaskAsDisplayFormat = false;


                    // Both alert thresholds use a percent mask and are limited to the range 0 to
                    // 100.
                    txtAlertPrice.Properties.Mask.EditMask = "P";
                    txtAlertPrice.Properties.Mask.UseMaskAsDisplayFormat = true;
                    txtAlertPrice.Properties.MinValue = 0.0m;
                    txtAlertPrice.Properties.MaxValue = 100.0m;

                    txtAlertQty.Properties.Mask.EditMask = "P";
                    txtAlertQty.Properties.Mask.UseMaskAsDisplayFormat = true;
                    txtAlertQty.Properties.MinValue = 0.0m;
                    txtAlertQty.Properties.MaxValue = 100.0m;

                    cmbDepthUpDown.BindControl();

                    RestoreLayout(new[] { "OrderEntrySettings_LotsAndQty.xml", "OrderEntrySettings_OtherSettings.xml", "OrderEntrySetting_RetainInfo.xml", "OrderEntrySettings_Settings.xml", "OrderEntrySettings.xml", "OrderEntrySettings_DefaultSettings.xml" });

                    // Clears the alert that the cascade above raised, so a freshly opened panel
                    // shows no pending change.
                    SetOEChangeAlert(false);
                    txtIncrementQty.Enabled = false;
                    chkSettlorID.Enabled = false;

                    // Builds one entry per configured shortcut file path: the display text is the
                    // bare file name and the value is the full path. For example,
                    // shortcuts/Fast.xml is shown as Fast.
                    BindingList<FenbenorEnum> source = new BindingList<FenbenorEnum>();
                    foreach (string path in CacheManager.CacheManager.ApplicationSettings.ShortcutFiles)
                    {
                        source.Add(new FenbenorEnum { DisplayString = Path.GetFileNameWithoutExtension(path), APIValue = path });
                    }
                    cmbShortcutFiles.BindControl(source);
                    UpdateDataToUI();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        void cmbBrokerClient_EditValueChanged(object sender, EventArgs e)
        {
            SetOEChangeAlert(true);
        }

        void cmbBoard_EditValueChanged(object sender, EventArgs e)
        {
            SetOEChangeAlert(true);
        }

        void cmbSegment_EditValueChanged(object sender, EventArgs e)
        {
            SetOEChangeAlert(true);
        }

        void cmbFillType_EditValueChanged(object sender, EventArgs e)
        {
            SetOEChangeAlert(true);
        }

        /// <summary>
        /// Passes the raw new value through a fresh copy of the control's mask and returns the text
        /// that mask would display. It relies on the control having a numeric mask, as
        /// txtIncrementQty is given in InitControls.
        /// </summary>
        private string GetDisplayText(RemarksTextBox item, string newValue)
        {
            NumericMaskManager maskManager = item.Properties.Mask.CreateDefaultMaskManager() as NumericMaskManager;
            maskManager.SetInitialEditText(newValue);
            return maskManager.DisplayText;
        }

        /// <summary>
        /// Vetoes an edit to the increment quantity by setting e.Cancel. A null value is let
        /// through. Otherwise the masked text is parsed leniently in the current culture, allowing
        /// signs, thousands separators, decimals and currency symbols. The edit is cancelled if
        /// parsing fails or the number is negative. For example, text that parses to -3 is
        /// rejected, while 12 is accepted.
        /// </summary>
        void txtIncrementQty_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue == null) return;
            double numberResult;
            string stringValue = GetDisplayText(txtIncrementQty, e.NewValue.ToString());
            if (double.TryParse(stringValue, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
                   NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign |
                   NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands |
                   NumberStyles.AllowCurrencySymbol, CultureInfo.CurrentCulture, out numberResult))
            {
                if (numberResult < 0)
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Applies the same accept-or-cancel rule as txtIncrementQty_EditValueChanging, but to the
        /// equity order quantity box.
        /// </summary>
        void txtEquityOrderQty_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue == null) return;
            double numberResult;
            string stringValue = GetDisplayText(txtEquityOrderQty, e.NewValue.ToString());
            if (double.TryParse(stringValue, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
                   NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign |
                   NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands |
                   NumberStyles.AllowCurrencySymbol, CultureInfo.CurrentCulture, out numberResult))
            {
                if (numberResult < 0)
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Applies the same accept-or-cancel rule, but to the derivative order lot box.
        /// </summary>
        void txtDerivateOrderLot_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue == null) return;
            double numberResult;
            string stringValue = GetDisplayText(txtDerivateOrderLot, e.NewValue.ToString());
            if (double.TryParse(stringValue, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
                   NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign |
                   NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands |
                   NumberStyles.AllowCurrencySymbol, CultureInfo.CurrentCulture, out numberResult))
            {
                if (numberResult < 0)
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The custom buy and sell colour pickers are editable only while the checkbox is ticked.
        /// </summary>
        private void chkBUYSELLColor_CheckedChanged(object sender, EventArgs e)
        {
            clrBookBuyColor.Enabled = chkBUYSELLColor.Checked;
            clrBookSellColor.Enabled = chkBUYSELLColor.Checked;
        }

        /// <summary>
        /// Fill types depend on exchange, product and price type, so they are rebound with the
        /// three-part key whenever the price type changes.
        /// </summary>
        private void cmbPriceType_EditValueChanged(object sender, EventArgs e)
        {
            cmbFillType.BindControl(GetExchangeProdPTypeKey());
            SetOEChangeAlert(true);
        }

        /// <summary>
        /// Rebinds every list that depends on the product, then preselects values. It uses saved
        /// defaults for the exchange_product key if any exist, otherwise the first item of each
        /// list. Exceptions are logged, not thrown. A null product value or an empty broker client
        /// list ends the method before the alert is raised.
        /// </summary>
        private void cmbProduct_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // This key uses the exchange combo's text. GetExchangeProdKey uses the selected
                // item's DisplayString, so both must match for saved defaults and bound lists to
                // line up.
                string ExchProdKey = cmbExchange.Text + "_" + cmbProduct.Text;

                cmbBoard.BindControl(cmbProduct.EditValue.ToString());

                cmbPriceType.BindControl(GetExchangeProdKey());

                cmbSegment.BindControl(GetExchangeProdKey());

                cmbFillType.BindControl(GetExchangeProdPTypeKey());

                if (CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings.ContainsKey(ExchProdKey))
                {
                    // Setting the price type can itself fire cmbPriceType_EditValueChanged. The
                    // explicit rebind below makes sure the fill type list matches the new price
                    // type before the saved fill type is assigned.
                    cmbPriceType.EditValue = CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[ExchProdKey].PriceType;
                    cmbFillType.BindControl(GetExchangeProdPTypeKey());
                    cmbFillType.EditValue = CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[ExchProdKey].TimeInForce;
                    cmbSegment.EditValue = CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[ExchProdKey].Segment;
                    cmbBoard.EditValue = CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[ExchProdKey].Board;
                    cmbBrokerClient.EditValue = CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[ExchProdKey].BrokerClient;
                }
                else
                {
                    cmbPriceType.EditValue = cmbPriceType.Properties.GetDataSourceValue(cmbPriceType.Properties.ValueMember, 0);
                    cmbFillType.BindControl(GetExchangeProdPTypeKey());
                    cmbFillType.EditValue = cmbFillType.Properties.GetDataSourceValue(cmbFillType.Properties.ValueMember, 0);
                    cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);
                    cmbBoard.EditValue = cmbBoard.Properties.GetDataSourceValue(cmbBoard.Properties.ValueMember, 0);
                    // Broker client is set from its item list, not a data source, and throws if
                    // that list is empty.
                    cmbBrokerClient.EditValue = cmbBrokerClient.Properties.Items[0];
                }

                SetOEChangeAlert(true);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Joins exchange, product and price type texts with underscores. For example, exchange A,
        /// product B and price type C give A_B_C.
        /// </summary>
        internal string GetExchangeProdPTypeKey()
        {
            return (cmbExchange.Text + "_" + cmbProduct.Text + "_" + cmbPriceType.Text).ToString();
        }

        /// <summary>
        /// Returns an empty string when no exchange is selected, instead of building a key with a
        /// missing part.
        /// </summary>
        internal string GetExchangeProdKey()
        {
            if (cmbExchange.SelectedItem != null)
            {
                return (cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.Text).ToString();
            }
            return "";
        }

        /// <summary>
        /// Loads the products for the chosen exchange and selects the first one. It then calls the
        /// product handler directly, so the dependent lists are rebuilt even when the assignment
        /// left the product value unchanged and raised no event.
        /// </summary>
        private void cmbExchange_EditValueChanged(object sender, EventArgs e)
        {
            if (cmbExchange.EditValue != null)
            {
                cmbProduct.BindControl(cmbExchange.EditValue.ToString(), false);
                cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);
                cmbProduct_EditValueChanged(sender, e);
                SetOEChangeAlert(true);
            }
        }
    }
}
