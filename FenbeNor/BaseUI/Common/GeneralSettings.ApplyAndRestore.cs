/*
 * Copies the General Settings control's values into the shared CacheManager.ApplicationSettings,
 * applies them, and lets the user put single fields back to defaults. Clicking Apply runs
 * CheckData and asks for confirmation. It then calls SetDataToCache to copy alert, colour, ticker,
 * index, theme and language choices into the cache, saves the settings, and replaces them with a
 * fresh load from the active user's path. It then reapplies fonts and raises index-changed events
 * on the UI manager form's thread. Each restore button copies one value from the _defaultSettings
 * field back into its control, and does nothing when that field is null. The font dialogs and font
 * restores write straight into ApplicationSettings, not into a control that Apply later reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Tutorials.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using FenbeNor.CacheManager;
using FenbeNor.VersionControler;
using FenbeNor.Utilities;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory.DB_Layers;
using System.Reflection;
using System.Xml.Serialization;
using DevExpress.XtraCharts;

namespace FenbeNor.BaseUI.Common
{
    public partial class GeneralSettings : XtraUserControl
    {
        //UC-055 Populate General Settings

        #region Cache Usage

        private void SetDataToCache()
        {
            // Any exception in this block is logged and not rethrown, so the remaining fields are
            // skipped while the values already assigned above the failure stay in the cache.
            try
            {
                CacheManager.CacheManager.ApplicationSettings.AlertSettings.ShowAlertpopup = chkShowAlertPopup.Checked;
                CacheManager.CacheManager.ApplicationSettings.AlertSettings.ShowMarketPhasePopup = chkShowMarketPhasePopup.Checked;
                CacheManager.CacheManager.ApplicationSettings.AlertSettings.ShowCancelAlert = chkShowCancelAlert.Checked;
                CacheManager.CacheManager.ApplicationSettings.AlertSettings.EnableNotificationPopup = chkEnableNotifications.Checked;
                // EditValue is converted by GetLongValue and then cast to int for storage; the
                // close delay below is handled the same way.
                CacheManager.CacheManager.ApplicationSettings.AlertSettings.NotifocationMaxCount = (int)CacheManager.CacheManager.GetLongValue(txtPopupMaxCount.EditValue);
                CacheManager.CacheManager.ApplicationSettings.AlertSettings.FormCloseDelay = (int)CacheManager.CacheManager.GetLongValue(txtDelay.EditValue);
                // The location is only updated when a value is selected. The combo's text is
                // parsed as an AlertFormLocation member name and stored as its integer, so text
                // that names no member makes Enum.Parse throw into the outer catch.
                if (cmbLocation.EditValue != null)
                {
                    AlertFormLocation currentLoumnLocation = (AlertFormLocation)Enum.Parse(typeof(AlertFormLocation), cmbLocation.EditValue.ToString());
                    CacheManager.CacheManager.ApplicationSettings.AlertSettings.FormStartupLocation = (int)currentLoumnLocation;
                }
                if (cmbNewsPriority.EditValue != null)
                {
                    AlertPriority currentPriority = (AlertPriority)Enum.Parse(typeof(AlertPriority), cmbNewsPriority.EditValue.ToString());
                    CacheManager.CacheManager.ApplicationSettings.AlertSettings.ShowAlertPriority = (int)currentPriority;
                }
                // The live MessageCenterAlert is synced from the values just written, so these
                // lines must stay after the alert assignments above. The stored integer location
                // is cast back to the alerter's enum.
                CacheManager.CacheManager.MessageCenterAlert.AutoFormDelay = CacheManager.CacheManager.ApplicationSettings.AlertSettings.FormCloseDelay;
                CacheManager.CacheManager.MessageCenterAlert.FormLocation = (DevExpress.XtraBars.Alerter.AlertFormLocation)CacheManager.CacheManager.ApplicationSettings.AlertSettings.FormStartupLocation;
                CacheManager.CacheManager.MessageCenterAlert.FormMaxCount = CacheManager.CacheManager.ApplicationSettings.AlertSettings.NotifocationMaxCount;

                // Open alert forms are closed when either notifications or alert popups have been
                // turned off.
                if (!chkEnableNotifications.Checked || !chkShowAlertPopup.Checked)
                {
                    CloseAlertForms();
                }
                CacheManager.CacheManager.ApplicationSettings.ColorSettings.UpTrendColor = clrUpTrend.Color;
                CacheManager.CacheManager.ApplicationSettings.ColorSettings.DownTrendColor = clrDowntrend.Color;
                CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor = clrSelectionColor.Color;
                CacheManager.CacheManager.ApplicationSettings.ColorSettings.UpDownTrendForecolor = clrUpDownTrendForeColoe.Color;

                CacheManager.CacheManager.ApplicationSettings.LockTime = (int)CacheManager.CacheManager.GetLongValue(txtLockTime.EditValue);
                // TickerRows is reset to 0 on every apply, whatever it held before.
                CacheManager.CacheManager.ApplicationSettings.TickerRows = 0;
                CacheManager.CacheManager.ApplicationSettings.ShowMargin= chkMarginSummary.Checked;
                CacheManager.CacheManager.ApplicationSettings.LocalInvestorCache = chkLocalInvestorCache.Checked;
                CacheManager.CacheManager.ApplicationSettings.SearchByNameOrID = chkSearchByNameOrID.Checked;
                CacheManager.CacheManager.ApplicationSettings.ShowSplitBook = chkSplitBook.Checked;
                CacheManager.CacheManager.ApplicationSettings.ShowSplitDepth = chkSplitDepth.Checked;
                CacheManager.CacheManager.ApplicationSettings.EnableAutoComplete = chkAutoComplete.Checked;
                CacheManager.CacheManager.ApplicationSettings.AllowDockAsTabbedDocument = chkAllowDockAsTabbedDocument.Checked;
                // If neither ticker radio button is checked, TickerType keeps its previous value.
                if (rbtnNormalTicker.Checked)
                {
                    CacheManager.CacheManager.ApplicationSettings.TickerType = (int)TickerType.SimpleTicker;
                }
                else if (rbtnRollingTicker.Checked)
                {
                    CacheManager.CacheManager.ApplicationSettings.TickerType = 1;
                }
                // The selected text is first tried as a dictionary key. Failing that, "IDX_" plus
                // the text is tried, and then the entry's IndexName is stored rather than the
                // selected text. For example, choosing "ABC" when only "IDX_ABC" exists stores
                // IndexCacheDict["IDX_ABC"].IndexName. If neither key exists, IndexOne is left
                // unchanged.
                string strIndex = string.Empty;
                if (cmbIndex1.EditValue != null)
                {
                    strIndex = cmbIndex1.EditValue.ToString();
                    if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(strIndex))
                    {
                        CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne = strIndex;
                        CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOneExchange = CacheManager.CacheManager.IndexCacheDict[strIndex].ExDestination;
                    }
                    else
                    {
                        strIndex = "IDX_" + strIndex;
                        if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(strIndex))
                        {
                            CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne = CacheManager.CacheManager.IndexCacheDict[strIndex].IndexName;
                            CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOneExchange = CacheManager.CacheManager.IndexCacheDict[strIndex].ExDestination;
                        }
                    }
                }
                // Same two-step lookup for the second index, reusing strIndex, which is
                // overwritten here before use.
                if (cmbIndex2.EditValue != null)
                {
                    strIndex = cmbIndex2.EditValue.ToString();
                    if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(strIndex))
                    {
                        CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo = strIndex;
                        CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwoExchange = CacheManager.CacheManager.IndexCacheDict[CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo].ExDestination;
                    }
                    else
                    {
                        strIndex = "IDX_" + strIndex;
                        if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(strIndex))
                        {
                            CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo = CacheManager.CacheManager.IndexCacheDict[strIndex].IndexName;
                            CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwoExchange = CacheManager.CacheManager.IndexCacheDict[strIndex].ExDestination;
                        }
                    }
                }
                // The classic index flag is forced to true on every apply.
                CacheManager.CacheManager.ApplicationSettings.IndexSettings.EnableClassicIndex = true;
                // This cast sits outside the inner try, so a failure here goes to the outer catch.
                // The inner try only keeps a theme update failure from skipping the language step
                // below.
                TxThemes theme = (TxThemes)cmbThemeName.GetSelectedDataRow();
                try
                {
                    if (theme != null)
                    {
                        // The cached theme is updated with the chosen name and a fixed style
                        // string. The skin is then switched by name, and the language master file
                        // is saved to CFG\DataSource\Languages.xml under the startup path.
                        CacheManager.CacheManager.UpdateCurrentTheme(theme.ThemeName, "DevExpress Dark Style");
                        CacheManager.CacheManager.CurrentTheme = theme;
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(CacheManager.CacheManager.CurrentTheme.ThemeName);
                        CacheManager.CacheManager.SaveLanguageMasterDB(Application.StartupPath + "\\CFG\\DataSource\\Languages.xml");
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(ex.ToString());
                }
                if (cmbLanguage.EditValue != null)
                {
                    // The active language is chosen by the combo's display text, saved to the same
                    // Languages.xml, and then reloaded.
                    CacheManager.CacheManager.UpdateActiveLanguage(cmbLanguage.Text, String.Empty);
                    CacheManager.CacheManager.SaveLanguageMasterDB(Application.StartupPath + "\\CFG\\DataSource\\Languages.xml");
                    CacheManager.CacheManager.LoadActiveLanguage(true);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region Events

        //UC - Click Event for Apply
        private void cmdApply_Click(object sender, EventArgs e)
        {
            // Nothing is applied unless CheckData passes and the user answers Yes to the warning.
            if (this.CheckData())
            {
                if (CacheManager.CacheManager.CustomMessageBox.Show(this,"General Settings - Changes will take effect only after you restart the application / reopen the books.\n\nDo you want to continue saving the configuration(s).", "Warning",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==System.Windows.Forms.DialogResult.Yes)
                { 
                    // The order matters: controls are copied into the cache, then saved, then
                    // ApplicationSettings is replaced by a fresh load. The font and index calls
                    // that follow therefore read the reloaded object, not the one SetDataToCache
                    // filled.
                    SetDataToCache();
                    CacheManager.CacheManager.SaveApplicationSettingsDB();
                    CacheManager.CacheManager.ApplicationSettings = CacheManager.CacheManager.LoadApplicationSettingsDB(CacheManager.CacheManager.GetActiveUserAppSettingsPath());
                    CacheManager.CacheManager.SetApplicationFont(null);
                    CacheManager.CacheManager.SetBBODepthFont(null);
                    // BeginInvoke queues the two index-changed events on the UI manager form's
                    // thread and returns at once. The success message can therefore appear before
                    // listeners run. The delegate reads IndexOne and IndexTwo when it executes,
                    // and both are fired even if unchanged.
                    CacheManager.CacheManager.UIManagerForm.BeginInvoke(new MethodInvoker(delegate()
                    {
                        CacheManager.CacheManager.FireIndexChanged(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne);
                        CacheManager.CacheManager.FireIndexChanged(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo);
                    }));

                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Settings saved successfully", "Information",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
           
        }

        private void cmdSelectFont_Click(object sender, System.EventArgs e)
        {
            ShowFontDialog();
        }
        /// <summary>
        /// Returns without a dialog when no application font is stored. The dialog works on a
        /// clone, so cancelling leaves the stored font untouched. On OK the result goes straight
        /// into ApplicationSettings and is shown on the button and labels; a 9pt bold font shows
        /// "Size : 9" and "Style : Bold".
        /// </summary>
        private void ShowFontDialog()
        {
            Font currentAppfont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
            if (currentAppfont == null)
            {
                return;
            }
            Font clonedAppFont = null;
            if (currentAppfont != null)
            {
                clonedAppFont = (Font)currentAppfont.Clone();
            }

            XtraFontDialog fontDlg = new XtraFontDialog(clonedAppFont);
            if (fontDlg.ShowDialog() == DialogResult.OK)
            {
                CacheManager.CacheManager.ApplicationSettings.ApplicationFont = fontDlg.ResultFont;
                cmdSelectFont.Text = fontDlg.ResultFont.Name;
                lblFontSize.Text = "Size : " + fontDlg.ResultFont.Size.ToString();
                lblStyle.Text = "Style : " + fontDlg.ResultFont.Style.ToString();
            }
        }

        private void cmdSelectBBODepthFont_Click(object sender, EventArgs e)
        {
            ShowFontDialogForBBODepth();
        }

        /// <summary>
        /// Same clone-edit-store pattern as ShowFontDialog, applied to BBODepthFont and its own
        /// button and labels.
        /// </summary>
        private void ShowFontDialogForBBODepth()
        {
            Font currentAppfont = CacheManager.CacheManager.ApplicationSettings.BBODepthFont;
            if (currentAppfont == null)
            {
                return;
            }
            Font clonedAppFont = null;
            if (currentAppfont != null)
            {
                clonedAppFont = (Font)currentAppfont.Clone();
            }

            XtraFontDialog fontDlg = new XtraFontDialog(clonedAppFont);
            if (fontDlg.ShowDialog() == DialogResult.OK)
            {
                CacheManager.CacheManager.ApplicationSettings.BBODepthFont = fontDlg.ResultFont;
                cmdSelectBBODepthFont.Text = fontDlg.ResultFont.Name;
                lblBBODepthFontSize.Text = "Size : " + fontDlg.ResultFont.Size.ToString();
                lblBBODepthStyle.Text = "Style : " + fontDlg.ResultFont.Style.ToString();
            }
        }

        /// <summary>
        /// Same pattern for MsgCenterFont, but only the name and size are shown, with no style
        /// label.
        /// </summary>
        private void ShowMsgCenterFontDialog()
        {
            Font currentAppfont = CacheManager.CacheManager.ApplicationSettings.MsgCenterFont;
            if (currentAppfont == null)
            {
                return;
            }
            Font clonedAppFont = null;
            if (currentAppfont != null)
            {
                clonedAppFont = (Font)currentAppfont.Clone();
            }

            XtraFontDialog fontDlg = new XtraFontDialog(clonedAppFont);
            if (fontDlg.ShowDialog() == DialogResult.OK)
            {
                CacheManager.CacheManager.ApplicationSettings.MsgCenterFont = fontDlg.ResultFont;
                cmdMsgCenterFornSelect.Text = fontDlg.ResultFont.Name;
                lblMsgCenterFontSize.Text = "Size : " + fontDlg.ResultFont.Size.ToString();
            }
        }

        /// <summary>
        /// When the selected row is a LanguageMaster, its date, time and number formats fill the
        /// three format boxes. The "as" cast gives null for any other row, so the boxes then stay
        /// as they were.
        /// </summary>
        private void cmbLanguage_EditValueChanged(object sender, EventArgs e)
        {


            try
            {
                LanguageMaster language = cmbLanguage.GetSelectedDataRow() as LanguageMaster;
                if (language != null)
                {
                    txtDateFormat.EditValue = language.DateFormat;
                    txtTimeFormat.EditValue = language.TimeFormat;
                    txtNumberFormat.EditValue = language.NumberFormat;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Like the other non-font restore buttons, this only resets the control; the cache changes
        /// when Apply runs SetDataToCache.
        /// </summary>
        private void cmdMaxCountRestore_Click(object sender, EventArgs e)
        {
            if (_defaultSettings != null)
            {
                txtPopupMaxCount.EditValue = _defaultSettings.AlertSettings.NotifocationMaxCount;
            }
        }

        private void cmdCloseDelayRestore_Click(object sender, EventArgs e)
        {
            if (_defaultSettings != null)
            {
                txtDelay.EditValue = _defaultSettings.AlertSettings.FormCloseDelay;
            }
        }

        private void cmdStartupLocationRestore_Click(object sender, EventArgs e)
        {
            if (_defaultSettings != null)
            {
                // The stored integer is cast back to AlertFormLocation so the combo receives an
                // enum value.
                cmbLocation.EditValue = (AlertFormLocation)_defaultSettings.AlertSettings.FormStartupLocation;
            }
        }

        private void cmdUpTrendRestore_Click(object sender, EventArgs e)
        {
            if (_defaultSettings != null)
            {
                clrUpTrend.Color = _defaultSettings.ColorSettings.UpTrendColor;
            }
        }

        private void cmdDownTrendRestore_Click(object sender, EventArgs e)
        {
            if (_defaultSettings != null)
            {
                clrDowntrend.Color = _defaultSettings.ColorSettings.DownTrendColor;
            }
        }

        private void cmdGridSelectionColorRestore_Click(object sender, EventArgs e)
        {
            if (_defaultSettings != null)
            {
                clrSelectionColor.Color = _defaultSettings.ColorSettings.GridSelectionColor;
            }
        }

        private void cmdRestoreLockTime_Click(object sender, EventArgs e)
        {
            if (_defaultSettings != null)
            {
                txtLockTime.EditValue = _defaultSettings.LockTime;
            }
        }

        /// <summary>
        /// Unlike the other restores, this writes the default font into ApplicationSettings
        /// immediately, because SetDataToCache never reads fonts from the controls.
        /// </summary>
        private void cmdRestoreFont_Click(object sender, EventArgs e)
        {
            if (_defaultSettings != null)
            {
                cmdSelectFont.Text = _defaultSettings.ApplicationFont.Name;
                lblFontSize.Text = "Size : " + _defaultSettings.ApplicationFont.Size.ToString();
                lblStyle.Text = "Style : " + _defaultSettings.ApplicationFont.Style.ToString();
                CacheManager.CacheManager.ApplicationSettings.ApplicationFont = _defaultSettings.ApplicationFont;
            }
        }

        private void cmdResetTheme_Click(object sender, EventArgs e)
        {
            // _defaultSettings only gates this reset; the combo is set to the literal "VS2010"
            // rather than a value taken from the defaults.
            if (_defaultSettings != null)
            {
                cmbThemeName.EditValue = "VS2010";
            }
        }

        private void cmdUpDownTrendColorReset_Click(object sender, EventArgs e)
        {
            if (_defaultSettings != null)
            {
                clrUpDownTrendForeColoe.Color = _defaultSettings.ColorSettings.UpDownTrendForecolor;
            }
        }

        private void cmdClearInvestorCache_Click(object sender, EventArgs e)
        {
            // Clearing is delegated to CacheManager, which is handed this control.
            CacheManager.CacheManager.OnClearInvestorCacheClick(this);
        }

        private void chkLocalInvestorCache_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateClearCacheButton();
        }
        /// <summary>
        /// The button is enabled whenever the checkbox changes, in both checked and unchecked
        /// states.
        /// </summary>
        private void UpdateClearCacheButton()
        {
            cmdClearInvestorCache.Enabled = true;
        }

        /// <summary>
        /// The caption and labels are filled from the default ApplicationFont, while the value
        /// written to settings is the default BBODepthFont.
        /// </summary>
        private void cmdRestoreBBODepthFont_Click(object sender, EventArgs e)
        {
            if (_defaultSettings != null)
            {
                cmdSelectBBODepthFont.Text = _defaultSettings.ApplicationFont.Name;
                lblBBODepthFontSize.Text = "Size : " + _defaultSettings.ApplicationFont.Size.ToString();
                lblBBODepthStyle.Text = "Style : " + _defaultSettings.ApplicationFont.Style.ToString();
                CacheManager.CacheManager.ApplicationSettings.BBODepthFont = _defaultSettings.BBODepthFont;
            }
        }
        #endregion
    }
}
