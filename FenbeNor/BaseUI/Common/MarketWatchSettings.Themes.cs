/*
 * Edits named market watch themes held in CacheManager.MarketWatchThemes.ThemeMaster through a set
 * of color pickers, font labels and a preview grid. SetDataToUI copies a stored theme into the
 * editors and into two cached font fields, and SetDataToObject reads those editors back into a new
 * MarketWatchTheme, so every add, save, apply and restore stores whatever the editors currently
 * show. The Load handler has to run first: it loads the stored and default themes, binds the theme
 * combo and shows the starting theme. Changing the combo reloads the editors and the preview, and
 * chkDefault picks the default or the user-defined path for preview and apply.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    public partial class MarketWatchSettings : XtraUserControl
    {
        #region Methods
        //Control Button Events.

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Cancel only restores the idle button state and locks the editors again; it does not
            // reload values, so edited colors stay on screen until the combo selection changes.
            try
            {
                ChangeControlButtonsState(true);
                lcGrpTheme.Enabled = false;
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so a failure here can leave the buttons half
                // switched.
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                // A name missing from ThemeMaster ends the save at once, but the finally block
                // still disables Save and Cancel.
                if (!CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.ContainsKey(cmbTheme.Text))
                    return;
                // In default mode nothing is written to the dictionary or saved; only the prompt
                // and the optional apply follow.
                if (!chkDefault.Checked)
                {
                    // Remove followed by Add replaces the stored entry with a fresh object built
                    // from the current editors, then the whole set is persisted.
                    CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.Remove(cmbTheme.Text);
                    CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.Add(cmbTheme.Text, SetDataToObject());
                    CacheManager.CacheManager.SaveWatchTheme();
                }
                // The resource text is split on '~' into three parts: the text before the combo
                // value, the text after it, and the caption. The prompt reads str[0], then the
                // combo value, then str[1], then the theme name in brackets. A resource with fewer
                // than three parts throws at str[2], and the catch below logs it.
                string msg = CacheManager.CacheManager.LanguageResource.GetString("MSGSAVETHEME");
                if (msg == null)
                    msg = "Theme~Saved. Do you want to apply theme~Information";
                string[] str = msg.Split('~');

                if (CacheManager.CacheManager.CustomMessageBox.Show(this, str[0] + cmbTheme.EditValue.ToString() + str[1] + "[" + cmbTheme.Text + "]", str[2], MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // Apply runs with a null sender and closes the panel when OnApplyButtonClicked
                    // is set. The button-state lines below then run against a closed panel.
                    cmdApply_Click(null, EventArgs.Empty);
                }
                // These lines run after the prompt whether the answer was Yes or No.
                ChangeControlButtonsState(true);
                lcGrpTheme.Enabled = false;
                
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // The finally block disables Save and Cancel on every exit, including the early
                // return and a logged exception.
                cmdSave.ThreadSafeEnableDisable(false);
                cmdCancel.ThreadSafeEnableDisable(false);
            }
        }

        private void cmdApply_Click(object sender, EventArgs e)
        {
            if (OnApplyButtonClicked != null)
            {
                // When Edit is disabled, the editor values for an existing user theme are written
                // back and saved first. This follows the same rule as cmdSave_Click: default mode
                // and unknown names skip the write.
                if (!cmdEdit.Enabled)
                {
                    if (!chkDefault.Checked && CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.ContainsKey(cmbTheme.Text))
                    {
                        CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.Remove(cmbTheme.Text);
                        CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.Add(cmbTheme.Text, SetDataToObject());
                        CacheManager.CacheManager.SaveWatchTheme();
                    }
                }

                // A user theme is passed on by name. In default mode a fresh object built from the
                // editors goes to OnDefaultThemeChanged instead, and nothing is stored.
                if (!chkDefault.Checked)
                {
                    OnApplyButtonClicked(cmbTheme.Text, e);
                }
                else
                {
                    if (OnDefaultThemeChanged != null)
                        OnDefaultThemeChanged(SetDataToObject(), EventArgs.Empty);
                }
                // The panel closes only when OnApplyButtonClicked is set. With no handler, Apply
                // does nothing at all.
                cmdClose_Click(null, EventArgs.Empty);
             }
        }

        /// <summary>
        /// Restore loads the built-in values for the combo's value into the editors and the
        /// preview, then overwrites the stored user theme with them. If ResetDefaultDataToUI
        /// returns early, SetDataToObject still reads the unchanged editors, and the entry is
        /// rewritten with those values.
        /// </summary>
        private void cmdRestoreDefault_Click(object sender, EventArgs e)
        {
            ResetDefaultDataToUI(cmbTheme.EditValue.ToString());
            if (CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.ContainsKey(cmbTheme.Text))
            {
                CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.Remove(cmbTheme.Text);
                CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.Add(cmbTheme.Text, SetDataToObject());
                CacheManager.CacheManager.SaveWatchTheme();
            }
            // OnRestoreDefaultClicked is raised whether or not the theme existed in the dictionary.
            if (OnRestoreDefaultClicked != null)
                OnRestoreDefaultClicked(sender, e);
            CacheManager.CacheManager.SaveWatchTheme();
        }

        /// <summary>
        /// Delete refuses the protected default name and any theme CacheManager reports as in use.
        /// Otherwise it asks for confirmation, removes the entry, moves the combo to its first row
        /// and saves.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            if (cmbTheme.EditValue != null)
            {
                string curTheme = cmbTheme.Text;
                string msg=null;
                string[] str=null;
                // The match is exact and case-sensitive. Names made by cmdAdd_Click are
                // upper-cased, so they can never equal this mixed-case name.
                if (curTheme.Equals("Intellect Classic"))
                {
                   msg = CacheManager.CacheManager.LanguageResource.GetString("MSGVALDELDEFAULTTHEME");
                   if (msg == null)
                       msg = "Can't delete default theme~Delete Theme";
                   str = msg.Split('~');
                   CacheManager.CacheManager.CustomMessageBox.Show(this, str[0], str[1], MessageBoxButtons.OK, MessageBoxIcon.Error); 
                  return;  
                }
                else if (CacheManager.CacheManager.IsThemeInUse(curTheme))
                {
                    msg = CacheManager.CacheManager.LanguageResource.GetString("MSGTHEMEINUSE");
                    if (msg == null)
                        msg = "Theme already in use can't delete theme~Delete Theme";
                    str = msg.Split('~');
                   CacheManager.CacheManager.CustomMessageBox.Show(this, str[0], str[1], MessageBoxButtons.OK, MessageBoxIcon.Error); 
                   return;
                }
                else
                {
                    if (CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.ContainsKey(curTheme))
                    {
                        msg = CacheManager.CacheManager.LanguageResource.GetString("MSGVALDELTHEME");
                        if (msg == null)
                            msg = "Do you want to delete the theme\n~Delete Theme";
                         str = msg.Split('~');
                        // With the fallback text, the prompt is the question, a line break, and
                        // then the theme name on its own line.
                        if (CacheManager.CacheManager.CustomMessageBox.Show(this,str[0]+ curTheme,str[1], MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.Remove(curTheme);
                            // After removal the combo is rebound and set to the value of its first
                            // data-source row. Setting EditValue leads to
                            // cmbTheme_EditValueChanged, which reloads the editors and the preview
                            // for that row.
                            cmbTheme.BindControl();
                            cmbTheme.EditValue = cmbTheme.Properties.GetDataSourceValue(cmbTheme.Properties.ValueMember, 0);
                            // The save comes after the removal, so the persisted set no longer has
                            // the deleted name.
                            CacheManager.CacheManager.SaveWatchTheme();

                        }
                    }
                }

            }
        }

        //To enable controls when user click edit settings. 
        private void cmdEdit_Click(object sender, EventArgs e)
        {
            // Save and Cancel are enabled after ChangeControlButtonsState(false), so their state
            // here does not depend on what that call sets.
            lcGrpTheme.Enabled = true;
            ChangeControlButtonsState(false);
            cmdSave.Enabled = true;
            cmdCancel.Enabled = true;

        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            string msg=null;
            string[] str=null;
            // The cap counts every entry in ThemeMaster. With three stored themes, a fourth is
            // refused before any name is asked for.
            if (CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.Count >= 3)
            {
                msg = CacheManager.CacheManager.LanguageResource.GetString("MSGMAXTHEMECOUNT"); 
                if (msg == null)
                    msg = "Maximum of 3 themes only can be created~New Theme";
                str = msg.Split('~');
                CacheManager.CacheManager.CustomMessageBox.Show(this, str[0], str[1], MessageBoxButtons.OK, MessageBoxIcon.Error); 

                return;
            }
            msg= CacheManager.CacheManager.LanguageResource.GetString("MSGNEWTHEMNAME");
            if (msg == null)
                msg = "Enter the Theme Name~Enter the New Theme Name";
           str = msg.Split('~');

            // The two parts of the resource text are passed as the InputBox's two text arguments.
            InputBox inputBox = new InputBox(str[0], str[1]);
            inputBox.ShowDialog();
            inputBox.MaxLength = 15;
            // A null Data ends the add silently, with no message.
            if (inputBox.Data == null)
                return;
            // Names are upper-cased before any check, so "dark" and "DARK" become the same key
            // "DARK" and count as duplicates.
            string inputValue = inputBox.Data.ToUpper();
            bool blnIsvalid = false;
            // Only an OK result goes on; any other result drops the typed name without a message.
            if (inputBox.m_MWResult == DialogResult.OK)
            {
                // The checks run in order: valid filename, then length, then duplicate. The first
                // one that fails shows its message and returns. A valid 16-character name gets the
                // length message, a 15-character one passes, and "dark" when DARK exists gets the
                // already-found message.
                if (UtilitiesBase.IsValidFilename(inputValue))
                {
                  if (inputValue.Length>15)
                   {
                    msg = CacheManager.CacheManager.LanguageResource.GetString("MSGMAXTHEMELEN");
                    if (msg == null)
                        msg = "Maximum length should be 15 characters only~New Theme";
                     str = msg.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, str[0], str[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;   
                   }
                   if (CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.ContainsKey(inputValue))
                   {
                    msg = CacheManager.CacheManager.LanguageResource.GetString("MSGTHEMEFOUND");
                    if (msg == null)
                        msg = "Theme already found~New Theme";
                     str = msg.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, str[0], str[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;  
                   }
                blnIsvalid = true;
                }
                else
                {
                    msg= CacheManager.CacheManager.LanguageResource.GetString("MSGVALIDTHEME");
                    if (msg == null)
                        msg = "Please Enter the Valid Character~Warning";
                    str = msg.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, str[0], str[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Every failing branch above returns, so reaching here means the name passed. The
                // new theme takes the current editor values, so it starts as a copy of the theme
                // on screen.
                if (blnIsvalid)
                {
                    MarketWatchTheme objTheme = SetDataToObject();
                    CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.Add(inputValue, objTheme);
                    cmbTheme.BindControl();
                    // Selecting the new name hands the loading of editors and preview to the
                    // combo's change handler.
                    cmbTheme.EditValue = inputValue;
                    CacheManager.CacheManager.SaveWatchTheme();
                }
            }
        }

        /// <summary>
        /// The selected theme is copied into the editors, and the preview is then built from a new
        /// object read back from those editors. The preview therefore shows exactly what a save
        /// would store. A name missing from ThemeMaster leaves the editors and the preview
        /// unchanged.
        /// </summary>
        private void cmbTheme_EditValueChanged(object sender, EventArgs e)
        {
            if (cmbTheme.EditValue != null)
            {
                // _selectedTheme holds the display text, which is also the ThemeMaster key used by
                // every handler here.
                _selectedTheme = cmbTheme.Text;
                SetDataToUI(_selectedTheme);
                if (CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.ContainsKey(_selectedTheme))
                {
                    MarketWatchTheme objTheme = SetDataToObject();
                    if (!chkDefault.Checked)
                        grdPreview.ApplyUserDefinedThemeForPreview(objTheme);
                    else
                        grdPreview.ApplyDefaultThemeForPreview(objTheme);
                }
            }
        }

        //To Set the Default theme value to UI.
        private void SetDataToUI(string ThemeName)
        {
            // Nothing changes when the name is missing or its entry is null, so the previous
            // editor values and _selectedThemeObject stay in place.
            MarketWatchTheme objTheme = null;
            try
            {
                if (CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.ContainsKey(ThemeName))
                {
                    objTheme = CacheManager.CacheManager.MarketWatchThemes.ThemeMaster[ThemeName];
                    if (objTheme != null)
                    {


                        _selectedThemeObject = objTheme;
                        // Each editor maps to one MarketWatchTheme property. A new theme property
                        // needs a line here, in ResetDefaultDataToUI and in SetDataToObject.
                        clrHeaderBackColor.Color = objTheme.GridHeaderBackColor;
                        clrGridBackColor.Color = objTheme.GridBackColor;
                        clrGridLineColor.Color = objTheme.GridLineColor;
                        clrGridHeaderForeColor.Color = objTheme.GridHeaderForeColor;
                        clrGridForeColor.Color = objTheme.GridForeColor;
                        clrGridHighlightColor.Color = objTheme.GridHighLightColor;
                        clrGridFirstColumnColor.Color = objTheme.GridFirstColumnColor;
                        clrGridFirstColumnTextColor.Color = objTheme.GridFirstColumnTextColor;
                        clrGridHighlightTextColor.Color = objTheme.GridHighLightTextColor;
                        clrUpTrendColor.Color = objTheme.UpTrendColor;
                        clrDownTrendColor.Color = objTheme.DownTrendColor;
                        clrUpTrendForeColor.Color = objTheme.UpTrendForecolor;
                        clrDownTrendForeColor.Color = objTheme.DownTrendForecolor;

                        //Header Settings
                        layHeaderFontName.Text = objTheme.GridHeaderFont.Name;
                        // The labels show the font name, the style flags as True or False, and the
                        // size in points. A bold 9-point header shows True, False, False and 9.
                        lcHeadeFontBold.Text = objTheme.GridHeaderFont.Bold.ToString();
                        lcHeaderFontItalic.Text = objTheme.GridHeaderFont.Italic.ToString();
                        lcHeaderFontUnderline.Text = objTheme.GridHeaderFont.Underline.ToString();
                        layHeaderFontSize.Text = objTheme.GridHeaderFont.SizeInPoints.ToString();

                        // SetDataToObject reads the two font fields, not these labels, so font
                        // changes must update the fields. The clones are Font instances separate
                        // from those in the stored theme.
                        _selectedGridHeaderFont = (Font)objTheme.GridHeaderFont.Clone();

                        //Grid Settings
                        layGridFontName.Text = objTheme.GridFont.Name;
                        layGridFontBold.Text = objTheme.GridFont.Bold.ToString();
                        layGridFontItalic.Text = objTheme.GridFont.Italic.ToString();
                        layGridFontUnderLine.Text = objTheme.GridFont.Underline.ToString();
                        layGridFontSize.Text = objTheme.GridFont.SizeInPoints.ToString();
                        _selectedGridFont = (Font)objTheme.GridFont.Clone();
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception part way through leaves some editors updated and others holding
                // earlier values.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Works like SetDataToUI but reads the default set loaded at startup, and it also
        /// refreshes the preview itself.
        /// </summary>
        private void ResetDefaultDataToUI(string ThemeName)
        {
            MarketWatchTheme objTheme = null;

            try
            {
                // The message is prepared first so that both failure checks show the same warning
                // and change nothing.
                string msg = CacheManager.CacheManager.LanguageResource.GetString("MSGDEFAULTTHEMENOTFOUND");
                if (msg == null)
                    msg = "Default theme(s) not found, unable to restore the default theme~Warning";
                string[] str = msg.Split('~');
                if (_defaultThemes == null)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, str[0], str[1], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (!_defaultThemes.ThemeMaster.ContainsKey(ThemeName))
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, str[0], str[1], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                // The default object itself becomes _selectedThemeObject, while its fonts go into
                // the cached fields as clones.
                objTheme = _defaultThemes.ThemeMaster[ThemeName];
                if (objTheme != null)
                {


                    _selectedThemeObject = objTheme;
                    clrHeaderBackColor.Color = objTheme.GridHeaderBackColor;
                    clrGridBackColor.Color = objTheme.GridBackColor;
                    clrGridLineColor.Color = objTheme.GridLineColor;
                    clrGridHeaderForeColor.Color = objTheme.GridHeaderForeColor;
                    clrGridForeColor.Color = objTheme.GridForeColor;
                    clrGridHighlightColor.Color = objTheme.GridHighLightColor;
                    clrGridFirstColumnColor.Color = objTheme.GridFirstColumnColor;
                    clrGridFirstColumnTextColor.Color = objTheme.GridFirstColumnTextColor;
                    clrGridHighlightTextColor.Color = objTheme.GridHighLightTextColor;
                    clrUpTrendColor.Color = objTheme.UpTrendColor;
                    clrDownTrendColor.Color = objTheme.DownTrendColor;
                    clrUpTrendForeColor.Color = objTheme.UpTrendForecolor;
                    clrDownTrendForeColor.Color = objTheme.DownTrendForecolor;

                    //Header Settings
                    layHeaderFontName.Text = objTheme.GridHeaderFont.Name;
                    lcHeadeFontBold.Text = objTheme.GridHeaderFont.Bold.ToString();
                    lcHeaderFontItalic.Text = objTheme.GridHeaderFont.Italic.ToString();
                    lcHeaderFontUnderline.Text = objTheme.GridHeaderFont.Underline.ToString();
                    layHeaderFontSize.Text = objTheme.GridHeaderFont.SizeInPoints.ToString();

                    _selectedGridHeaderFont = (Font)objTheme.GridHeaderFont.Clone();

                    //Grid Settings
                    layGridFontName.Text = objTheme.GridFont.Name;
                    layGridFontBold.Text = objTheme.GridFont.Bold.ToString();
                    layGridFontItalic.Text = objTheme.GridFont.Italic.ToString();
                    layGridFontUnderLine.Text = objTheme.GridFont.Underline.ToString();
                    layGridFontSize.Text = objTheme.GridFont.SizeInPoints.ToString();
                    _selectedGridFont = (Font)objTheme.GridFont.Clone();
                    // chkDefault picks the preview path, the same rule used in the combo change
                    // handler.
                    if (!chkDefault.Checked)
                        grdPreview.ApplyUserDefinedThemeForPreview(objTheme);
                    else
                        grdPreview.ApplyDefaultThemeForPreview(objTheme);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        //To Set The Values to Objects to Add and Modify
        private MarketWatchTheme SetDataToObject()
        {
            // A new object is returned every time. If reading a control throws, the properties set
            // before the failure keep their values and the rest keep the object's initial values.
            MarketWatchTheme objTheme = new MarketWatchTheme();
            try
            {
                objTheme.GridHeaderBackColor = clrHeaderBackColor.Color;
                objTheme.GridBackColor = clrGridBackColor.Color;
                objTheme.GridLineColor = clrGridLineColor.Color;
                objTheme.GridHeaderForeColor = clrGridHeaderForeColor.Color;
                objTheme.GridForeColor = clrGridForeColor.Color;
                objTheme.GridHighLightColor = clrGridHighlightColor.Color;
                objTheme.GridFirstColumnColor = clrGridFirstColumnColor.Color;
                objTheme.GridFirstColumnTextColor = clrGridFirstColumnTextColor.Color;
                objTheme.GridHighLightTextColor = clrGridHighlightTextColor.Color;
                objTheme.UpTrendColor = clrUpTrendColor.Color;
                objTheme.DownTrendColor = clrDownTrendColor.Color;
                objTheme.UpTrendForecolor = clrUpTrendForeColor.Color;
                objTheme.DownTrendForecolor = clrDownTrendForeColor.Color;

                objTheme.GridFont = _selectedGridFont;
                // The header font is replaced only when a cached header font exists; otherwise the
                // new object keeps its initial header font.
                if (_selectedGridHeaderFont != null)
                    objTheme.GridHeaderFont = (Font)_selectedGridHeaderFont.Clone();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return objTheme;
        }
        //Form Load

        private void MarketWatchSettings_Load(object sender, EventArgs e)
        {

            // The order matters: themes are loaded before the combo is bound, and the default set
            // is loaded before anything can call ResetDefaultDataToUI.
            SubscribeEvents();
            grdPreview.DataSource = _dataSource;
            CacheManager.CacheManager.LoadMarketWatchTheme();
            GenerateGridData();
            _defaultThemes = CacheManager.CacheManager.LoadDefaultMarketWatchTheme();
            cmbTheme.BindControl();
            // A non-blank _givenTheme takes priority over the combo's current text.
            if (!string.IsNullOrWhiteSpace(_givenTheme))
                _selectedTheme = _givenTheme;
            else
                _selectedTheme = cmbTheme.Text;
            lcGrpTheme.Enabled = false;
            ChangeControlButtonsState(true);
            cmdSave.Enabled = false;
            cmdCancel.Enabled = false;
            // If the chosen name is not stored, the editors are filled from the combo's current
            // text and the preview uses _selectedThemeObject directly. Otherwise setting EditValue
            // lets the change handler fill both.
            if (!CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.ContainsKey(_selectedTheme))
            {
                SetDataToUI(cmbTheme.Text);
                if (!chkDefault.Checked)
                    grdPreview.ApplyUserDefinedThemeForPreview(_selectedThemeObject);
                else
                    grdPreview.ApplyDefaultThemeForPreview(_selectedThemeObject);
            }
            else
                cmbTheme.EditValue = _selectedTheme;


        }
        #endregion


    }
}
