/*
 * This part of the user control edits order-entry preferences kept in the shared
 * CacheManager.ApplicationSettings object. cmdOEApply_Click validates the per exchange and product
 * defaults and writes them into OEDefaultSettings. For the general retain, lot, alert and display
 * options, UpdateDataToUI loads them into the controls, CheckData validates them, and
 * SetDataToCache copies them back once cmdApply_Click is confirmed. Both apply paths call
 * SaveApplicationSettingsDB and then replace ApplicationSettings with a fresh load from the active
 * user's settings path, so any reference held to the old settings object no longer sees later
 * changes. RestoreLayout maps up to six layout names onto six layout controls by position. The
 * quantity-shortcut panel is shown centred while txLayoutControl1 is disabled, and closing the
 * panel undoes this.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenbeNor.BaseControls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.Utilities;
using FenbenorEnums = FenbeNor.ObjectFactory.FenbenorEnum;

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// Order Entry Setting Form
    /// </summary>
    public partial class OrderEntrySettings : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Handles the Click event of the cmdOEApply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void cmdOEApply_Click(object sender, EventArgs e)
        {
            // Exceptions from here on are only logged, never shown, and SetOEChangeAlert(false)
            // still runs afterwards, so the change alert is cleared even when writing or saving
            // failed.
            try
            {
                // Each of the five required combos needs both display text and an EditValue. The
                // first one that fails shows a warning, takes focus and returns before anything is
                // written. That early return also skips SetOEChangeAlert(false), so the alert
                // stays as it was.
                if (string.IsNullOrEmpty(cmbExchange.Text) || cmbExchange.EditValue == null)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Select the valid Exchange", "Warning",
                                                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbExchange.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(cmbProduct.Text) || cmbProduct.EditValue == null)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Select the valid Product", "Warning", MessageBoxButtons.OK,
                                                                  MessageBoxIcon.Warning);
                    cmbProduct.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(cmbPriceType.Text) || cmbPriceType.EditValue == null)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Select the valid Price Type", "Warning",
                                                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbPriceType.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(cmbFillType.Text) || cmbFillType.EditValue == null)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Select the valid Fill Type", "Warning",
                                                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbFillType.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(cmbSegment.Text) || cmbSegment.EditValue == null)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Select the valid Segment", "Warning",
                                                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbSegment.Focus();
                    return;
                }
                // The key is built from the display texts, not the values: exchange "A" and
                // product "B" give "A_B".
                string key = cmbExchange.Text + "_" + cmbProduct.Text;
                // An existing entry for the key is updated in place and a missing one is added, so
                // each exchange and product pair holds at most one entry.
                if (CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings.ContainsKey(key))
                {
                    CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[key].TimeInForce =
                        cmbFillType.EditValue.ToString();
                    CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[key].PriceType =
                        cmbPriceType.EditValue.ToString();
                    CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[key].Segment =
                        cmbSegment.EditValue.ToString();
                    // Board and BrokerClient are optional. Convert.ToString turns a null EditValue
                    // into an empty string, while the validated combos above use ToString
                    // directly.
                    CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[key].Board = Convert.ToString(cmbBoard.EditValue);
                    CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[key].BrokerClient =
                        Convert.ToString(cmbBrokerClient.EditValue);
                }
                else
                {
                    OESettingsDetails details = new OESettingsDetails();
                    details.TimeInForce = cmbFillType.EditValue.ToString();
                    details.PriceType = cmbPriceType.EditValue.ToString();
                    details.Segment = cmbSegment.EditValue.ToString();
                    details.Board = Convert.ToString(cmbBoard.EditValue);
                    details.BrokerClient = Convert.ToString(cmbBrokerClient.EditValue);
                    CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings.Add(key, details);
                }
                // The save has to come before the reload. Otherwise the reload would bring back
                // the stored values and drop the edit just made.
                CacheManager.CacheManager.SaveApplicationSettingsDB();
                CacheManager.CacheManager.ApplicationSettings =
                    CacheManager.CacheManager.LoadApplicationSettingsDB(CacheManager.CacheManager.GetActiveUserAppSettingsPath());
            }
            catch (Exception exception)
            {
                Log4FenbeNor.LogError(exception.ToString());
            }
            // Reached after a successful save or after a logged exception, but not after a
            // validation return.
            SetOEChangeAlert(false);
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkRetainOfficeCode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void chkRetainOfficeCode_CheckedChanged(object sender, EventArgs e)
        {
            // The two retain options behave as mutually exclusive. Checking the office option
            // clears the account option.
            if (chkRetainOfficeCode.Checked)
            {
                chkRetainAccountCode.Checked = false;
            }
            // The office code text box is enabled exactly while the office option is checked,
            // including when it is unchecked.
            txtOfficeCode.Enabled = chkRetainOfficeCode.Checked;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkRetainAccountCode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void chkRetainAccountCode_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking the account option has an effect here. Unchecking it does not re-check
            // the office option, so both can end up unchecked, which CheckData then rejects.
            if (chkRetainAccountCode.Checked)
            {
                chkRetainOfficeCode.Checked = false;
                // Keeps the office code text box disabled now that the office option has been
                // cleared.
                txtOfficeCode.Enabled = chkRetainOfficeCode.Checked;
            }
        }

        /// <summary>
        /// Restores the layout.
        /// </summary>
        /// <param name="FileNames">The file names.</param>
        public void RestoreLayout(params string[] FileNames)
        {
            // Any exception is logged and stops the remaining restores. A name with no existing
            // file is skipped silently, so the designer layout stays in place.
            try
            {
                // Position decides the target: 0 is lots and quantities, 1 other settings, 2
                // retain info, 3 txLayoutControl2, 4 txLayoutControl1, 5 default settings. With
                // three names only the first three are restored, and names past the sixth are
                // ignored.
                if (FileNames.Length > 0)
                {
                    // The name is turned into a path by GetLayoutFileName and checked with
                    // File.Exists before the layout control reads it.
                    string path = CacheManager.CacheManager.GetLayoutFileName(FileNames[0]);
                    if (File.Exists(path))
                    {
                        layLots_Qtys.RestoreLayoutFromXml(path);
                    }
                }
                if (FileNames.Length > 1)
                {
                    string path = CacheManager.CacheManager.GetLayoutFileName(FileNames[1]);
                    if (File.Exists(path))
                    {
                        layOtherSettings.RestoreLayoutFromXml(path);
                    }
                }
                if (FileNames.Length > 2)
                {
                    string path = CacheManager.CacheManager.GetLayoutFileName(FileNames[2]);
                    if (File.Exists(path))
                    {
                        layRetainInfo.RestoreLayoutFromXml(path);
                    }
                }
                if (FileNames.Length > 3)
                {
                    string path = CacheManager.CacheManager.GetLayoutFileName(FileNames[3]);
                    if (File.Exists(path))
                    {
                        txLayoutControl2.RestoreLayoutFromXml(path);
                    }
                }
                if (FileNames.Length > 4)
                {
                    string path = CacheManager.CacheManager.GetLayoutFileName(FileNames[4]);
                    if (File.Exists(path))
                    {
                        txLayoutControl1.RestoreLayoutFromXml(path);
                    }
                }
                if (FileNames.Length > 5)
                {
                    string path = CacheManager.CacheManager.GetLayoutFileName(FileNames[5]);
                    if (File.Exists(path))
                    {
                        layDefaultSettings.RestoreLayoutFromXml(path);
                    }
                }
            }
            catch (Exception exception)
            {
                Log4FenbeNor.LogError(exception.ToString());
            }
        }

        /// <summary>
        /// Updates the data to UI.
        /// </summary>
        private void UpdateDataToUI()
        {
            try
            {
                // A missing office code falls back to the logged-in user's OfficeID. This is
                // written back into the shared settings, not only shown in the UI.
                if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode == null)
                {
                    CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode = CacheManager.CacheManager.UserContext.OfficeID;
                }

                // Setting these checkboxes can trigger their CheckedChanged handlers. Because the
                // office option is set second, a stored state with both true ends with only the
                // office option checked.
                chkRetainAccountCode.Checked = CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainAccountCode;
                chkRetainOfficeCode.Checked = CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode;
                txtOfficeCode.Text = CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode;
                chkRetainSymbol.Checked = CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainSymbol;
                chkRetainEQQty.Checked = CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderQty;
                chkRetainEQPrice.Checked = CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderPrice;
                // With the investor cache enabled, the increment quantity cannot be edited.
                // CheckData still requires its loaded value to be above zero.
                if (CacheManager.CacheManager.IsInvestorCacheEnabled)
                {
                    txtIncrementQty.Enabled = false;
                }
                txtDerivateOrderLot.EditValue = CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.DerivativeOrderLot;
                txtIncrementQty.EditValue = CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.IncrementQty;
                txtEquityOrderQty.EditValue = CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.EquityOrderQty;
                chkCumulativeQty.Checked = CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.CumulativeQty;

                txtAlertPrice.EditValue = CacheManager.CacheManager.ApplicationSettings.AlertPrice;
                txtAlertQty.EditValue = CacheManager.CacheManager.ApplicationSettings.AlertQty;

                chkShowExchnageSymbol.Checked = CacheManager.CacheManager.ApplicationSettings.ShowExchangeSymbol;
                chkSettlorID.Checked = CacheManager.CacheManager.ApplicationSettings.EnableSettlorID;
                chkOrderPreview.Checked = CacheManager.CacheManager.ApplicationSettings.EnableOrderPreview;
                chkBUYSELLColor.Checked = CacheManager.CacheManager.ApplicationSettings.EnableBuySellColor;
                clrBookBuyColor.Color = CacheManager.CacheManager.ApplicationSettings.BuyColor;
                clrBookSellColor.Color = CacheManager.CacheManager.ApplicationSettings.SellColor;
                // The stored DepthUpDownFlag is passed to GetDataSourceValue along with the
                // ValueMember field name, and the value returned becomes the selection. Saving
                // goes the other way, through the display value and APIValue.
                cmbDepthUpDown.EditValue = cmbDepthUpDown.Properties.GetDataSourceValue(cmbDepthUpDown.Properties.ValueMember, CacheManager.CacheManager.ApplicationSettings.DepthUpDownFlag);

                chkClosePanelOnEscapeKey.Checked = CacheManager.CacheManager.ApplicationSettings.ClosePanelOnEscapeKey;

                // Investors cannot change the office or account retain options. For everyone else
                // the options are enabled and their stored states are applied again after
                // enabling, and the text box follows the office option.
                if (CacheManager.CacheManager.IsInvestor)
                {
                    chkRetainOfficeCode.Enabled = false;
                    txtOfficeCode.Enabled = false;
                    chkRetainAccountCode.Enabled = false;
                }
                else
                {
                    chkRetainAccountCode.Enabled = true;
                    chkRetainAccountCode.Checked = CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainAccountCode;
                    chkRetainOfficeCode.Enabled = true;
                    chkRetainOfficeCode.Checked = CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode;
                    txtOfficeCode.Enabled = chkRetainOfficeCode.Checked;
                }
                // The combo shows only the file name of the stored shortcut file, without folder
                // or extension, so a path ending in "keys.xml" shows "keys". SetDataToCache stores
                // the selected item's APIValue instead.
                cmbShortcutFiles.EditValue = Path.GetFileNameWithoutExtension(CacheManager.CacheManager.ApplicationSettings.ShortcutsUserFile);

            }
            catch (Exception exception)
            {
                Log4FenbeNor.LogError(exception.ToString());
            }
        }

        /// <summary>
        /// Sets the data to cache.
        /// </summary>
        private  void SetDataToCache()
        {
            // Assignments run in order with no rollback. An exception partway leaves the earlier
            // fields already changed in the shared settings and skips the rest, and it is only
            // logged.
            try
            {
            CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode = chkRetainOfficeCode.Checked;
            // The office code text is stored untrimmed, and it is stored even when the office
            // option is unchecked.
            CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode = txtOfficeCode.Text;
            EQInvesterDetails details = new EQInvesterDetails();
            // When the office code is retained, its trimmed value is registered as an investor
            // entry in InvestorDetails, InvestorDetailsBinding and LastAddedUser. This happens
            // only if the code is not already a key, so repeated applies add no duplicates.
            if (chkRetainOfficeCode.Checked)
            {
                details.UserCode = txtOfficeCode.Text.Trim();
                if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(details.UserCode))
                {
                    CacheManager.CacheManager.InvestorDetails.Add(details.UserCode, details);
                    CacheManager.CacheManager.InvestorDetailsBinding.Add(details);
                    CacheManager.CacheManager.LastAddedUser = details;
                }
            }
            CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainAccountCode = chkRetainAccountCode.Checked;
            CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainSymbol = chkRetainSymbol.Checked;
            CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderQty = chkRetainEQQty.Checked;
            CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderPrice = chkRetainEQPrice.Checked;

            // Editor values go through GetLongValue or GetDoubleValue. AlertQty is then narrowed
            // to int by an explicit cast.
            CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.DerivativeOrderLot = CacheManager.CacheManager.GetLongValue(txtDerivateOrderLot.EditValue);
            CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.IncrementQty = CacheManager.CacheManager.GetLongValue(txtIncrementQty.EditValue);
            CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.EquityOrderQty = CacheManager.CacheManager.GetLongValue(txtEquityOrderQty.EditValue);
            CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.CumulativeQty = chkCumulativeQty.Checked;
            CacheManager.CacheManager.ApplicationSettings.AlertPrice = CacheManager.CacheManager.GetDoubleValue(txtAlertPrice.EditValue);
            CacheManager.CacheManager.ApplicationSettings.AlertQty = (int)CacheManager.CacheManager.GetLongValue(txtAlertQty.EditValue);
            CacheManager.CacheManager.ApplicationSettings.ShowExchangeSymbol = chkShowExchnageSymbol.Checked;
            CacheManager.CacheManager.ApplicationSettings.EnableSettlorID = chkSettlorID.Checked;
                CacheManager.CacheManager.ApplicationSettings.EnableOrderPreview = chkOrderPreview.Checked;
            CacheManager.CacheManager.ApplicationSettings.EnableBuySellColor = chkBUYSELLColor.Checked;
            // Colours are copied and passed to UpdateMsgTrendHighlightDB only while buy/sell
            // colouring is enabled. Otherwise the previously stored colours are kept and any
            // picker changes are not saved.
            if (chkBUYSELLColor.Checked)
            {
                CacheManager.CacheManager.ApplicationSettings.BuyColor = clrBookBuyColor.Color;
                CacheManager.CacheManager.ApplicationSettings.SellColor = clrBookSellColor.Color;
                CacheManager.CacheManager.UpdateMsgTrendHighlightDB(CacheManager.CacheManager.ApplicationSettings.BuyColor, CacheManager.CacheManager.ApplicationSettings.SellColor, false);
            }
            if (cmbDepthUpDown.EditValue != null)
            {
                // EditValue is looked up as a display value, and the row is cast to FenbenorEnums
                // for its APIValue. If no row matches, the cast yields null and the property
                // access throws. The exception is caught and logged, and the escape-key and
                // shortcut settings below are then not written.
                CacheManager.CacheManager.ApplicationSettings.DepthUpDownFlag = (int)CacheManager.CacheManager.GetLongValue((cmbDepthUpDown.Properties.GetDataSourceRowByDisplayValue(cmbDepthUpDown.EditValue) as FenbenorEnums).APIValue);
            }
            CacheManager.CacheManager.ApplicationSettings.ClosePanelOnEscapeKey = chkClosePanelOnEscapeKey.Checked;

            // The stored shortcut file changes only when an item is selected, so an empty
            // selection keeps the old file.
            if (cmbShortcutFiles.SelectedItem != null)
                CacheManager.CacheManager.ApplicationSettings.ShortcutsUserFile = cmbShortcutFiles.SelectedItem.APIValue;

            }
            catch (Exception exception)
            {
                Log4FenbeNor.LogError(exception.ToString());
            }
        }

        /// <summary>
        /// Checks the data.
        /// </summary>
        /// <returns></returns>
        private  bool CheckData()
        {
            // All three checks always run and each failure shows its own dialog, so up to three
            // messages can appear. Focus ends on the last control that failed.
            bool isValid = true;
            // The increment must be positive, so 0 or a negative value is rejected.
            if (CacheManager.CacheManager.GetLongValue(txtIncrementQty.EditValue) <= 0)
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "IncrementQty should be greater than 0", "Error",
                                                              MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtIncrementQty.Focus();
                isValid = false;
            }
            // The office code is checked only while its text box is enabled. It must be exactly
            // three characters after trimming: " AB1 " passes and "AB" fails.
            if (txtOfficeCode.Enabled && txtOfficeCode.Text.Trim().Length != 3)
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Enter valid 3-Char Office ID", "Error", MessageBoxButtons.OK,
                                                              MessageBoxIcon.Error);
                txtOfficeCode.Focus();
                isValid = false;
            }
            // At least one of the two retain options must be checked.
            if(!chkRetainOfficeCode.Checked && !chkRetainAccountCode.Checked)
            {
                 CacheManager.CacheManager.CustomMessageBox.Show(this, "Select Retain Office ID or Account Code", "Error", MessageBoxButtons.OK,
                                                              MessageBoxIcon.Error);
                chkRetainOfficeCode.Focus();
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Handles the Click event of the cmdApply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void cmdApply_Click(object sender, EventArgs e)
        {
            // Nothing is written unless validation passes and the user answers Yes to the restart
            // warning.
            if (CheckData())
            {
                if (CacheManager.CacheManager.CustomMessageBox.Show(this, "Order Entry Settings - Changes will take effect only after you restart the application / reopen the books." + "\n\n" + "Do you want to continue saving the configuration(s).", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
            // The order matters: copy to the cache, save, then reload, which replaces the
            // ApplicationSettings object. SetDataToCache logs its own exceptions, so the success
            // message can appear even if some fields were not copied.
            SetDataToCache();
            CacheManager.CacheManager.SaveApplicationSettingsDB();
            CacheManager.CacheManager.ApplicationSettings =
                CacheManager.CacheManager.LoadApplicationSettingsDB(CacheManager.CacheManager.GetActiveUserAppSettingsPath());
            CacheManager.CacheManager.CustomMessageBox.Show(this, "Settings saved successfully", "Information",
                                                          MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
            }
        }

        /// <summary>
        /// Handles the Click event of the cmdQuantityShortcut control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void cmdQuantityShortcut_Click(object sender, EventArgs e)
        {
            // The panel is positioned before it is shown. Disabling txLayoutControl1 blocks the
            // main layout until qtyShortcuts_OnClose enables it again.
            SetLocation();
            txLayoutControl1.Enabled = false;
            qtyShortcuts.Visible = true;
            qtyShortcuts.Enabled = true;
            // The CanSelect and CanFocus guards avoid selecting or focusing the panel when it
            // cannot accept input, for example if a parent is hidden or disabled.
            if (qtyShortcuts.CanSelect)
            {
                qtyShortcuts.Select();
            }
            if (qtyShortcuts.CanFocus)
            {
                qtyShortcuts.Focus();
            }
        }

        /// <summary>
        /// Handles the OnClose event of the qtyShortcuts control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void qtyShortcuts_OnClose(object sender, EventArgs e)
        {
            // Re-enables the main layout, hides the panel and returns focus to the button that
            // opened it.
            txLayoutControl1.Enabled = true;
            qtyShortcuts.Visible = false;
            if (cmdQuantityShortcut.CanSelect)
            {
                cmdQuantityShortcut.Select();
            }
            if (cmdQuantityShortcut.CanFocus)
            {
                cmdQuantityShortcut.Focus();
            }
        }

        /// <summary>
        /// Sets the location.
        /// </summary>
        private void SetLocation()
        {
            // Centres the panel within this control using integer division. A 600x400 control with
            // a 200x100 panel gives location (200, 150).
            Point location = new Point(Width / 2 - qtyShortcuts.Width / 2, Height / 2 - qtyShortcuts.Height / 2);
            qtyShortcuts.Location = location;
        }

        /// <summary>
        /// The KeyCode value is read as a character. Letter and digit keys map to their character
        /// codes, while a key such as Space (32) is marked handled.
        /// </summary>
        private void txtOfficeCode_KeyUp(object sender, KeyEventArgs e)
        {
            if (!char.IsLetterOrDigit((char)e.KeyCode))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release
        /// only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // DisposeAllChilds runs before the designer components and base disposal, whatever the
            // disposing flag is.
            CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
