/*
 * Sets up a settings panel: the constructor loads factory defaults, wires editor events and binds
 * the lookup combos from enums. It then restores a saved layout and copies the current values from
 * CacheManager.ApplicationSettings, CurrentTheme and ActiveLanguage into the controls. Numeric
 * editors reject non-positive input while it is typed, through EditValueChanging. CheckData
 * repeats the positivity test on lock time, popup count and delay, and reports only the first
 * failure. The message-center font reset reads from the loaded defaults and writes straight into
 * the live settings. CloseAlertForms disposes the alert forms in both lists, marshalling to the UI
 * thread first when needed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using DevExpress.Data.Mask;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraLayout;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using System.Linq;

namespace FenbeNor.BaseUI.Common
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    public partial class GeneralSettings : DevExpress.XtraEditors.XtraUserControl
    {

        #region "Constructur"

        /// <summary>
        /// Constructror
        /// </summary>
        public GeneralSettings()
        {
            // InitializeComponent has to run first, so that the designer-created controls exist
            // before InitControls configures them.
            InitializeComponent();
            InitControls();

        }

        #endregion

        #region "BidNind Methods"

        /// <summary>
        /// Bind Contaol For Location
        /// </summary>
        private void BindLocationControl()
        {
            try
            {
                // Lists every AlertFormLocation member as the data source, so the combo offers the
                // choices in the enum's declaration order.
                var objlist = ((AlertFormLocation[])Enum.GetValues(typeof(AlertFormLocation))).Cast<AlertFormLocation>().ToList();
                cmbLocation.Properties.DataSource = objlist;
                cmbLocation.Properties.ShowFooter = false;
                cmbLocation.Properties.ShowHeader = false;
                cmbLocation.Properties.AutoSearchColumnIndex = 0;
                cmbLocation.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
                // Forces the lookup to finish initialising with the new data source before
                // UpdateDataToUI assigns a value to it.
                cmbLocation.Properties.ForceInitialize();
                // The theme and language combos are bound here as well, so they are bound again
                // each time this method runs: once from InitControls and once more from
                // UpdateDataToUI.
                cmbThemeName.BindControl();
                cmbLanguage.BindControl();
                //Handle Form Enable Or Disable Event
                this.chkEnableNotifications.CheckedChanged -= new EventHandler(chkEnableNotifications_CheckedChanged);
                this.chkEnableNotifications.CheckedChanged += new EventHandler(chkEnableNotifications_CheckedChanged);
            }
            catch (Exception ex)
            {
                // Failures are only logged; bindings made before the exception stay in place and
                // later ones are skipped.
                Log4FenbeNor.LogError(ex.ToString());

            }

        }

        /// <summary>
        /// To bind Certain Message Priority Level from which message will be seen in message center
        /// </summary>
        private void BindNewsPriority()
        {
            try
            {
                // Same enum-to-list binding as the location combo; UpdateDataToUI later casts the
                // stored ShowAlertPriority integer to this enum to select an item.
                var objlist = ((AlertPriority[])Enum.GetValues(typeof(AlertPriority))).Cast<AlertPriority>().ToList();
                cmbNewsPriority.Properties.DataSource = objlist;
                cmbNewsPriority.Properties.ShowFooter = false;
                cmbNewsPriority.Properties.ShowHeader = false;
                cmbNewsPriority.Properties.AutoSearchColumnIndex = 0;
                cmbNewsPriority.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
                cmbNewsPriority.Properties.ForceInitialize();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());

            }

        }
        #endregion "BindMethods"

        #region "Control Events"

        /// <summary>
        /// Handle Enable Or Disable State Of the Notificaton Settings
        /// </summary>
        private void chkEnableNotifications_CheckedChanged(object sender, EventArgs e)
        {
            // Turning notifications off disables the whole notification group, so the popup count,
            // delay and location cannot be edited.
            this.panelNotifications.Enabled = this.chkEnableNotifications.Checked;
        }

        /// <summary>
        /// For Initial check
        /// </summary>
        private void InitControls()
        {
            try
            {
                // The defaults are loaded first so the message-center font reset has values to
                // restore; if this yields null, that reset button does nothing.
                _defaultSettings = CacheManager.LoadApplicationSettingsDB(CacheManager.GetDefaultAppSettingsPath());
                // Integer-only mask. MaxLength 4 limits entry to four characters, so the highest
                // value that can be typed is 9999, not int.MaxValue.
                txtLockTime.Properties.EditMask = "###0;";
                txtLockTime.Properties.MinValue = 1;
                txtLockTime.Properties.MaxValue = int.MaxValue;
                txtLockTime.Properties.MaxLength = 4;
                // These validators run on each change and cancel any edit that would leave the
                // value unparsable, zero or negative.
                this.txtPopupMaxCount.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtPopupMaxCount_EditValueChanging);
                this.txtDelay.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtDelay_EditValueChanging);
               
                cmdMsgCenterFornSelect.Click += (cmdMsgCenterFornSelect_Click);
                cmdResetMsgCenterFont.Click += (cmdResetMsgCenterFont_Click);
                // All four colour pickers share one display-text handler.
                clrUpTrend.CustomDisplayText += new CustomDisplayTextEventHandler(ColorControl_CustomDisplayText);
                clrDowntrend.CustomDisplayText += new CustomDisplayTextEventHandler(ColorControl_CustomDisplayText);
                clrSelectionColor.CustomDisplayText += new CustomDisplayTextEventHandler(ColorControl_CustomDisplayText);
                clrUpDownTrendForeColoe.CustomDisplayText += new CustomDisplayTextEventHandler(ColorControl_CustomDisplayText);
                // The index combos are bound before UpdateDataToUI assigns IndexOne and IndexTwo,
                // so the stored values can be found in their lists.
                cmbIndex1.BindControl();
                cmbIndex2.BindControl();
                BindLocationControl();
                BindNewsPriority();
                // The saved layout is applied before any values are loaded; it affects only
                // layOtherSettings.
                RestoreLayout("GeneralSetting_OtherSettings.xml");                
                UpdateDataToUI();
                // Removing before adding keeps one click subscription even if this method runs
                // again.
                cmdRestoreLockTime.Click -= new EventHandler(cmdRestoreLockTime_Click);
                cmdRestoreLockTime.Click += new EventHandler(cmdRestoreLockTime_Click);
                cmdResetTheme.Click -= new EventHandler(cmdResetTheme_Click);
                cmdResetTheme.Click += new EventHandler(cmdResetTheme_Click);
            }
            catch (Exception ex)
            {
                // An exception stops initialisation at the failing step; later steps, such as
                // loading values into the controls, are skipped.
                Log4FenbeNor.LogError(ex.ToString());

            }

        }

        /// <summary>
        /// Display Only KnownProperties in combo box.
        /// </summary>
        void ColorControl_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // e.Value is cast straight to Color, so each picker using this handler must hold a
            // Color value.
            Color c = (Color)e.Value;            
            // Example: Color.Red displays "Red". Color.FromArgb(255, 0, 0) has the same components
            // but is not a named colour, so the box shows blank text.
            if (c.IsNamedColor)
            {
                e.DisplayText = ((Color)e.Value).Name;
            }
            else
            {
                e.DisplayText = String.Empty;
            }
        }

        /// <summary>
        /// Handle the event to Restore font to default value.
        /// </summary>
        void cmdResetMsgCenterFont_Click(object sender, EventArgs e)
        {
            // This is null when the defaults could not be loaded in InitControls; the button then
            // has no effect.
            if(_defaultSettings!=null)
            {
                this.cmdMsgCenterFornSelect.Text = _defaultSettings.MsgCenterFont.Name;
                this.lblMsgCenterFontSize.Text = "Size : " + _defaultSettings.MsgCenterFont.Size;
                // Writes into the live CacheManager.ApplicationSettings immediately. The Font
                // reference is assigned, not copied, so the live and default settings then share
                // one Font object.
                CacheManager.ApplicationSettings.MsgCenterFont=_defaultSettings.MsgCenterFont;
            }
           
        }

        /// <summary>
        /// Event Handler To select Font.
        /// </summary>
        void cmdMsgCenterFornSelect_Click(object sender, EventArgs e)
        {
            ShowMsgCenterFontDialog();
        }

        private void txtDelay_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // A null value, such as a cleared editor, is let through without any check.
            if (e.NewValue == null)
            {
                return;
            }
            double value = 0;
            // The raw value is first formatted through the editor's own mask, so the parse sees
            // the same text the user would see.
            string txtDelay = GetDelayDisplayText(e.NewValue.ToString());
            // Culture-aware parse accepting signs, decimals, thousands separators and currency
            // symbols. Example: "0" and "-3" parse but are at most 0, so the edit is cancelled;
            // "abc" fails to parse and is cancelled too.
            if ((double.TryParse(txtDelay, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
             NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign | NumberStyles.AllowDecimalPoint |
             NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol, CultureInfo.CurrentCulture, out value)))
            {
                if (value <= 0)
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void txtPopupMaxCount_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue == null)
            {
                return;
            }
            double value = 0;
            // Same rule as txtDelay_EditValueChanging, applied through the popup count's own mask.
            // Example: a new value of 0 is cancelled and the editor keeps its previous value.
            string txtPopupMaxCount = GetPopupMaxCountDisplayText(e.NewValue.ToString());
            if ((double.TryParse(txtPopupMaxCount, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
             NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign | NumberStyles.AllowDecimalPoint |
             NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol, CultureInfo.CurrentCulture, out value)))
            {
                if (value <= 0)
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
        /// Convert txtPopupMaxCount value to string deppending on current Mask Mamnager
        /// </summary>
        private string GetPopupMaxCountDisplayText(string newValue)
        {
            // Builds a separate mask manager from the editor's mask settings rather than using the
            // live one. The as-cast expects that mask to be numeric.
            NumericMaskManager mm = this.txtPopupMaxCount.Properties.Mask.CreateDefaultMaskManager() as NumericMaskManager;
            mm.SetInitialEditText(newValue);
            return mm.DisplayText;
        }

        /// <summary>
        /// Convert txtDelay value to string deppending on current Mask Mamnager
        /// </summary>
        private string GetDelayDisplayText(string newValue)
        {
            // Same approach as GetPopupMaxCountDisplayText, using txtDelay's mask.
            NumericMaskManager mm = this.txtDelay.Properties.Mask.CreateDefaultMaskManager() as NumericMaskManager;
            mm.SetInitialEditText(newValue);
            return mm.DisplayText;
        }

        /// <summary>
        /// To Restore Layout From Dfault Directory
        /// </summary>
        public void RestoreLayout(params string[] FileNames)
        {
            try
            {
                // Only the first name is used; extra arguments are ignored, and a call with no
                // arguments does nothing.
                if (FileNames.Length > 0)
                {
                    string str_Path = CacheManager.GetLayoutFileName(FileNames[0]);
                    // If the file is missing, the designer layout stays as it is.
                    if (File.Exists(str_Path))
                    {
                        this.layOtherSettings.RestoreLayoutFromXml(str_Path);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());

            }

        }


        #endregion

        private void UpdateDataToUI()
        {
            try
            {
                // The controls are filled from the current cached settings, not from the defaults
                // loaded in InitControls.
                chkShowAlertPopup.Checked = CacheManager.ApplicationSettings.AlertSettings.ShowAlertpopup;
                chkShowMarketPhasePopup.Checked = CacheManager.ApplicationSettings.AlertSettings.ShowMarketPhasePopup;
                chkShowCancelAlert.Checked = CacheManager.ApplicationSettings.AlertSettings.ShowCancelAlert;
                chkEnableNotifications.Checked = CacheManager.ApplicationSettings.AlertSettings.EnableNotificationPopup;
                // Set explicitly because assigning Checked the value it already holds raises no
                // CheckedChanged, so the panel could otherwise keep a stale state.
                panelNotifications.Enabled = chkEnableNotifications.Checked;
                txtPopupMaxCount.EditValue = CacheManager.ApplicationSettings.AlertSettings.NotifocationMaxCount;
                txtDelay.EditValue = CacheManager.ApplicationSettings.AlertSettings.FormCloseDelay;
                // Rebinds the combo lists before their values are set; this second call is why
                // BindLocationControl unhooks before hooking.
                BindLocationControl();
                // The settings store integers; casting to the enum lets the lookup match an item
                // in its enum-valued list.
                cmbLocation.EditValue = (AlertFormLocation)CacheManager.ApplicationSettings.AlertSettings.FormStartupLocation;
                cmbNewsPriority.EditValue = (AlertPriority)CacheManager.ApplicationSettings.AlertSettings.ShowAlertPriority;
                clrUpTrend.Color = CacheManager.ApplicationSettings.ColorSettings.UpTrendColor;
                clrDowntrend.Color = CacheManager.ApplicationSettings.ColorSettings.DownTrendColor;
                clrSelectionColor.Color = CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                clrUpDownTrendForeColoe.Color = CacheManager.ApplicationSettings.ColorSettings.UpDownTrendForecolor;
                txtLockTime.EditValue = CacheManager.ApplicationSettings.LockTime;
                chkMarginSummary.Checked = CacheManager.ApplicationSettings.ShowMargin;
                chkSplitBook.Checked = CacheManager.ApplicationSettings.ShowSplitBook;
                chkSplitDepth.Checked = CacheManager.ApplicationSettings.ShowSplitDepth;
                chkAutoComplete.Checked = CacheManager.ApplicationSettings.EnableAutoComplete;
                chkAllowDockAsTabbedDocument.Checked = CacheManager.ApplicationSettings.AllowDockAsTabbedDocument;
                chkLocalInvestorCache.Checked = CacheManager.ApplicationSettings.LocalInvestorCache;
                chkSearchByNameOrID.Checked = CacheManager.ApplicationSettings.SearchByNameOrID;
                // Both checkboxes show their stored values but cannot be changed here.
                chkLocalInvestorCache.Enabled=chkSearchByNameOrID.Enabled=false;
                UpdateClearCacheButton();
                // Only 3 (the simple, table ticker) and 1 (rolling) are recognised, as the main window shows them. Any
                // other value leaves the radio buttons as the designer set them.
                if (CacheManager.ApplicationSettings.TickerType == (int)TickerType.SimpleTicker)
                {
                    rbtnNormalTicker.Checked = true;
                }
                else if (CacheManager.ApplicationSettings.TickerType == 1)
                {
                    rbtnRollingTicker.Checked = true;
                }
                cmbIndex1.EditValue = CacheManager.ApplicationSettings.IndexSettings.IndexOne;
                cmbIndex2.EditValue = CacheManager.ApplicationSettings.IndexSettings.IndexTwo;
                // Classic view is always shown as checked and locked, whatever the stored settings
                // hold.
                chkIndexClasicView.Enabled = false;
                chkIndexClasicView.Checked =true;
                cmdSelectFont.Text = CacheManager.ApplicationSettings.ApplicationFont.Name;
                lblFontSize.Text = "Size : " + CacheManager.ApplicationSettings.ApplicationFont.Size;
                lblStyle.Text = "Style : " + CacheManager.ApplicationSettings.ApplicationFont.Style;
                cmdMsgCenterFornSelect.Text = CacheManager.ApplicationSettings.MsgCenterFont.Name;
                lblMsgCenterFontSize.Text = "Size : " + CacheManager.ApplicationSettings.MsgCenterFont.Size;
                cmdSelectBBODepthFont.Text = CacheManager.ApplicationSettings.BBODepthFont.Name;
                lblBBODepthFontSize.Text = "Size : " + CacheManager.ApplicationSettings.BBODepthFont.Size;
                lblBBODepthStyle.Text = "Style : " + CacheManager.ApplicationSettings.BBODepthFont.Style;
                // The theme and format fields come from CacheManager.CurrentTheme and
                // ActiveLanguage, not from ApplicationSettings.
                cmbThemeName.EditValue = CacheManager.CurrentTheme;
                txtDateFormat.EditValue = CacheManager.ActiveLanguage.DateFormat;
                txtTimeFormat.EditValue = CacheManager.ActiveLanguage.TimeFormat;
                txtNumberFormat.EditValue = CacheManager.ActiveLanguage.NumberFormat;
            }
            catch (Exception ex)
            {
                // Only logged; controls after the failing line keep their earlier values.
                Log4FenbeNor.LogError(ex.ToString());

            }
        }

        /// <summary>
        /// To Check The Control validation before applying change to default config.
        /// </summary>
        private Boolean CheckData()
        {
            bool isvalid = true;
            try
            {
                // Checks run in the order lock time, max count, delay. The first failure shows a
                // message, focuses that editor and returns false, so only one error is reported
                // per call. Example: if lock time and delay are both 0, only the lock-time message
                // appears.
                if ((int)CacheManager.GetLongValue(txtLockTime.EditValue) <= 0)
                {
                    CacheManager.CustomMessageBox.Show(this, "LockTime should be greater than 0", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtLockTime.Focus();
                    isvalid = false;
                    return isvalid;
                }
                if ((int)CacheManager.GetLongValue(txtPopupMaxCount.EditValue) <= 0)
                {
                    CacheManager.CustomMessageBox.Show(this, "MaxCount should be greater than 0", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtPopupMaxCount.Focus();
                    isvalid = false;
                    return isvalid;
                }
                if ((int)CacheManager.GetLongValue(txtDelay.EditValue) <= 0)
                {
                    CacheManager.CustomMessageBox.Show(this, "Delay should be greater than 0", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtDelay.Focus();
                    isvalid = false;
                    return isvalid;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());

            }
            return isvalid;
        }

        /// <summary>
        /// To delete all the currently open alert forms
        /// </summary>
        private void CloseAlertForms()
        {
            try
            {
                // Disposal runs on the UI thread. When called from another thread, the method
                // re-enters itself through Invoke, which waits until the UI thread has run it.
                if (this.InvokeRequired)
                {
                    this.Invoke(new InvokeProcessCallback(CloseAlertForms));
                }
                else
                {
                    // Postponed forms are disposed before the ones in AlertFormList; both lists
                    // belong to the shared CacheManager.MessageCenterAlert.
                    if (CacheManager.MessageCenterAlert.PostponedFormList.Count > 0)
                    {
                        foreach (AlertForm af in CacheManager.MessageCenterAlert.PostponedFormList)
                        {
                            af.Dispose();
                        }
                    }
                    if (CacheManager.MessageCenterAlert.AlertFormList.Count > 0)
                    {
                        foreach (AlertForm af in CacheManager.MessageCenterAlert.AlertFormList)
                        {
                            af.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors during disposal are only logged; any forms left after the failure stay
                // undisposed.
                Log4FenbeNor.LogError(ex.ToString());

            }
        }
    }
}
