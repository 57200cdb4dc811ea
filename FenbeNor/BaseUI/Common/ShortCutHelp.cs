/*
 * Lets the user view the application's shortcut list in a grid and reassign, remove or reset the
 * shortcut of one menu entry at a time. The constructor binds the grid to the cached shortcut data
 * and applies the cached grid settings and fonts. It also fills the key drop-down with A to Z and
 * F1 to F12 and localises the captions. Double-clicking a row copies its menu key, name and
 * shortcut into the collapsible editor group and ticks the Control, Alt and Shift boxes parsed
 * from the shortcut text. The Assign, Remove and Default buttons then find the entry in
 * CacheManager.ShortcutList by the hidden menu key field, change its Shortcut, call SaveShortcutDB
 * and clear the editor, so a row must be double-clicked before any of them can act. Every message
 * comes from the language resource as text and caption joined by '~', with an English fallback
 * when the lookup returns null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.Interfaces;

namespace FenbeNor.BaseUI.Common
{
    public class ShortCutHelp : XtraUserControl, IPersistentWidget
    {
        #region Internal Class

        /// <summary>
        /// One selectable key in the drop-down: Name is the text shown, and KeyCode is the matching
        /// Keys value the combo box returns as its SelectedValue.
        /// </summary>
        public class Key
        {
            public string Name { get; set; }

            /// <summary>
            /// Recomputed on every read by parsing Name with KeysConverter, so "A" gives Keys.A and
            /// "F5" gives Keys.F5; a Name the converter cannot parse throws here.
            /// </summary>
            public Keys KeyCode
            {
                get
                {
                    return (Keys)new KeysConverter().ConvertFrom(Name);
                }
            }
        }

        /// <summary>
        /// Builds the fixed list of keys offered for assignment: 26 letters followed by 12 function
        /// keys, 38 entries in all, in that order.
        /// </summary>
        public class KeysList
        {
            public List<Key> KeyList { get; private set; }

            public KeysList()
            {
                KeyList = new List<Key>();

                // Walks the byte codes of 'A' through 'Z' inclusive and stores each as a
                // one-character name.
                for (var i = (byte)'A'; i <= (byte)'Z'; i++)
                {
                    var ch = Convert.ToChar(i);
                    KeyList.Add(new Key { Name = ch.ToString() });
                }

                // Adds "F1" to "F12"; these names parse back through KeysConverter to the
                // function-key values.
                for (byte i = 1; i <= 12; i++)
                {
                    KeyList.Add(new Key { Name = "F" + i.ToString() });
                }

            }
        }
        
        #endregion
        /// <summary>
        /// Backing value for UIMode; it is only stored and returned, never read elsewhere in this
        /// control.
        /// </summary>
        string _uiMode;
        /// <summary>
        /// Backing value for SyncLink, likewise only stored and returned.
        /// </summary>
        string _syncLink;

        /// <summary>
        /// Designer container that owns the components created with it in InitializeComponent;
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Grid listing the shortcut rows; the double-click handler reads cell 0 as the menu key,
        /// cell 1 as the menu name and cell 2 as the current shortcut.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxGrid GridShortCut;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.RemarksTextBox rtbOptions;
        /// <summary>
        /// Holds the menu key of the row being edited. Its layout item is hidden, so it is filled
        /// only by a grid double-click and emptied by ClearFields; every button handler treats an
        /// empty value as "no row selected".
        /// </summary>
        private FenbeNor.BaseControls.Controls.RemarksTextBox rtbMenuKey;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layMenuKey;
        private DevExpress.XtraLayout.LayoutControlItem layOptions;
        private DevExpress.XtraLayout.LayoutControlItem layAssignShortcutGroup;
        private FenbeNor.BaseControls.Controls.CheckBox chkShift;
        private FenbeNor.BaseControls.Controls.CheckBox chkAlt;
        private FenbeNor.BaseControls.Controls.CheckBox chkCtrl;
        private FenbeNor.BaseControls.Controls.CommandButton cmdDefault;
        private FenbeNor.BaseControls.Controls.CommandButton cmdAssign;
        private FenbeNor.BaseControls.Controls.CommandButton cmdRemove;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        /// <summary>
        /// Collapsible group that hosts the editor controls; ClearFields collapses it unless asked
        /// to show it.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup ShortCutGroup;
        private FenbeNor.BaseControls.Controls.RemarksTextBox rtbShortCut;
        private DevExpress.XtraLayout.LayoutControlItem layCurrentShortCut;
        /// <summary>
        /// Drop-down of the keys from KeysList; it is bound so that SelectedValue yields a Keys
        /// value, and SelectedIndex -1 means no key chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbKey;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private FenbeNor.BaseControls.Controls.Label lblDisclaimer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// Grid settings are read from the cache during construction only; the constructor's
        /// finally block sets this back to null.
        /// </summary>
        FenbeNor.ObjectFactory.GridSettingsMaster m_GridSettingMaster = new FenbeNor.ObjectFactory.GridSettingsMaster();

        /// <summary>
        /// Any exception during setup is logged and swallowed, so a failure leaves the control
        /// constructed but with the later setup steps skipped.
        /// </summary>
        public ShortCutHelp()
        {
            try
            {
                InitializeComponent();

                // The saved grid layout file is restored only when the English language resource
                // file exists under the startup path's CFG\Language folder.
                if (File.Exists(Application.StartupPath + @"\CFG\Language\English.Resources"))
                {
                    GridShortCut.RestoreLayout(Application.StartupPath + @"\CFG\Layout\ShortCutKeys.xml");
                }

                // The grid shows the cached shortcut binding, so edits made to
                // CacheManager.ShortcutList by the buttons are the data the grid displays.
                GridShortCut.DataSource = FenbeNor.CacheManager.CacheManager.GetShortcutsDBBinding(false);

                #region Grid Settings
                m_GridSettingMaster = FenbeNor.CacheManager.CacheManager.GetGridSettings("ShortCutKeys");
                GridShortCut.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                GridShortCut.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                GridShortCut.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                GridShortCut.LayoutChanged = m_GridSettingMaster.LayoutChangeWarning;
                GridShortCut.LayoutFilePath = m_GridSettingMaster.LayoutFileName;
                GridShortCut.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                GridShortCut.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                GridShortCut.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                GridShortCut.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                GridShortCut.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
                GridShortCut.SearchField = m_GridSettingMaster.SearchField;
                GridShortCut.SearchType = m_GridSettingMaster.SearchType;
                GridShortCut.MatchType = m_GridSettingMaster.MatchType;
                GridShortCut.Selection.MultipleEnabled = false;
                // Application-wide fonts are used only when both the row font and the header font
                // are set; if either is null, both fonts come from the grid settings instead.
                if (FenbeNor.CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && FenbeNor.CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (var column in GridShortCut.Headers)
                    {
                        column.Appearance.RowFont = (Font)FenbeNor.CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        column.Appearance.ColumnCaptionFont = (Font)FenbeNor.CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (var column in GridShortCut.Headers)
                    {
                        column.Appearance.RowFont = (Font)m_GridSettingMaster.GridFont;
                        column.Appearance.ColumnCaptionFont = (Font)m_GridSettingMaster.GridHeaderFont;
                    }
                }
                GridShortCut.Selection.Color = m_GridSettingMaster.HighlightColor;
                GridShortCut.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                // Applies the header settings assigned above, so it must come after them.
                GridShortCut.UpdateHeaderSettings();
                #endregion

                // The key list has to be bound before ClearFields, because ClearFields resets the
                // combo's SelectedIndex to -1.
                BindControl();
                ClearFields();
                ProcessResources();
                // These handlers are attached only after the initial ClearFields, so the resets it
                // makes during construction do not enable the Default button.
                this.cmbKey.TextChanged += new EventHandler(cmbKey_TextChanged);
                this.chkCtrl.CheckedChanged += new EventHandler(chk_CheckedChanged);
                this.chkAlt.CheckedChanged += new EventHandler(chk_CheckedChanged);
                this.chkShift.CheckedChanged += new EventHandler(chk_CheckedChanged);
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // Runs even when setup fails, so the settings object is never kept past
                // construction.
                m_GridSettingMaster = null;
            }
        }

        /// <summary>
        /// Once hosted, the grandparent control's title becomes the localised caption followed by
        /// the shortcut file's name without extension, for example a ShortcutsUserFile of
        /// "C:\Cfg\MyKeys.xml" gives "&lt;caption&gt; [MyKeys]". If either parent level is missing,
        /// the title is left alone.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.Parent != null && this.Parent.Parent != null)
            {
                this.Parent.Parent.Text = string.Format("{0} [{1}]",
                    FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("MNU_SHORTCUTKEYS"),
                    System.IO.Path.GetFileNameWithoutExtension(FenbeNor.CacheManager.CacheManager.ApplicationSettings.ShortcutsUserFile));
            }
        }

        /// <summary>
        /// Any change to the chosen key makes the Default button available; the double-click
        /// handler overrides this after filling the fields.
        /// </summary>
        void cmbKey_TextChanged(object sender, EventArgs e)
        {
            this.cmdDefault.Enabled = true;
        }

        /// <summary>
        /// Shared by the Control, Alt and Shift boxes, with the same effect as a key change.
        /// </summary>
        void chk_CheckedChanged(object sender, EventArgs e)
        {
            this.cmdDefault.Enabled = true;
        }

        /// <summary>
        /// Binding the shortcut keys
        /// </summary>
        private void BindControl()
        {
            // DisplayMember shows names such as "F5", while ValueMember makes SelectedValue the
            // parsed Keys value; DropDownList stops free text, so only listed keys can be chosen.
            cmbKey.DataSource = new KeysList().KeyList;
            cmbKey.DisplayMember = "Name";
            cmbKey.ValueMember = "KeyCode";
            cmbKey.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Clear all the fields.
        /// </summary>
        private void ClearFields(Boolean ShowPanel = false)
        {
            // The Default button is disabled first. The resets below can still raise the change
            // handlers once they are attached.
            this.cmdDefault.Enabled = false;
            // Called with true when a row is loaded so the editor group opens; the default false
            // collapses it.
            ShortCutGroup.Expanded = ShowPanel;
            chkAlt.Checked = false;
            chkCtrl.Checked = false;
            chkShift.Checked = false;
            
            cmbKey.SelectedIndex = -1;
            rtbMenuKey.Text =
            rtbOptions.Text =
            rtbShortCut.Text = string.Empty;
        }


        /// <summary>
        /// Shortcut double click event helper
        /// </summary>
        private void GridShortCut_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only the first selected row is used; multiple selection is switched off in the
            // constructor.
            List<Dapfor.Net.Ui.Row> lstRow = new List<Dapfor.Net.Ui.Row>(this.GridShortCut.Selection);
            if (lstRow.Count > 0)
            {
                // Filling the fields raises the change handlers, which enable Default, so its
                // state is set again here from whether the stored shortcut differs from the
                // default.
                if (UpdateSelectOrderObject(lstRow[0]))
                {
                    if (HasShortCutChanged(this.rtbMenuKey.Text))
                    {
                        this.cmdDefault.Enabled = true;
                    }
                    else
                    {
                        this.cmdDefault.Enabled = false;
                    }
                }
                else
                {
                    // A rejected row, or a double-click with nothing selected, leaves the editor
                    // empty and collapsed.
                    ClearFields();
                }
            }
            else
            {
                ClearFields();
            }
            lstRow = null;
        }


        /// <summary>
        /// Populate the select value into the fields.
        /// </summary>
        private Boolean UpdateSelectOrderObject(Dapfor.Net.Ui.Row item)
        {
            try
            {
                string MsgString = null;
                string[] StrArray = null;

                // The warning shows the row's shortcut (cell 2) in brackets after the message
                // text.
                if (!item[0].Text.StartsWith("MNU_"))
                {
                    MsgString = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("MSGSHORTCUTVALIDATION");
                    if (MsgString == null) { MsgString = "Shortcut modification not allowed~Warning"; } // Default MessageBox Value

                    StrArray = MsgString.Split('~');
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, string.Format("{0} [{1}]", StrArray[0], item[2].Text), StrArray[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // Clears the previous row's check boxes and key, then opens the editor group
                // before the new values are written.
                ClearFields(true);
                rtbMenuKey.Text = item[0].Text;

                rtbOptions.Text = item[1].Text;
                rtbShortCut.Text = item[2].Text;
                
                string[] sortcutDB = null;
                string[] sortcutDBKeys = null;

                // The stored shortcut is split into modifier part and key on '+'. For "Control+F5"
                // this gives ["Control", "F5"]: the key F5 is selected and "Control" is parsed as
                // the modifier list. A shortcut without '+' such as "F5", or an empty one, is put
                // into the combo whole.
                sortcutDB = rtbShortCut.Text.Split('+');
                if (sortcutDB != null && sortcutDB.Length > 1)
                {
                    // Several modifiers are stored comma-separated, as Keys.ToString writes flag
                    // combinations.
                    sortcutDBKeys = sortcutDB[0].Split(',');
                    cmbKey.Text = sortcutDB[1];
                }
                else
                {
                    cmbKey.Text = rtbShortCut.Text;
                }
                
                if (sortcutDBKeys != null && sortcutDBKeys.Length > 0)
                {
                    // Contains is used rather than equality because tokens after a comma keep
                    // their leading space, such as " Alt". Each token ticks at most one box.
                    foreach (string item1 in sortcutDBKeys)
                    {
                        if (item1.Contains(Keys.Control.ToString()))
                            chkCtrl.Checked = true;
                        else if (item1.Contains(Keys.Alt.ToString()))
                            chkAlt.Checked = true;
                        else if (item1.Contains(Keys.Shift.ToString()))
                            chkShift.Checked = true;
                    }
                }
                
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Returns false only when an entry with this menu key has a shortcut whose
        /// GetShortCutKeyValue equals that of its default. An empty key, no matching entry, or an
        /// exception before a match all leave the result true.
        /// </summary>
        private bool HasShortCutChanged(string MenuKey)
        {
            bool retVal = true;
            try
            {
                if (!string.IsNullOrEmpty(MenuKey))
                {
                    for (var i = 0; i < FenbeNor.CacheManager.CacheManager.ShortcutList.Count; i++)
                    {
                        if (FenbeNor.CacheManager.CacheManager.ShortcutList[i].MenuKey.Equals(MenuKey))
                        {
                            // Both sides go through GetShortCutKeyValue, so the comparison is
                            // between converted values, not the raw stored strings.
                            if (FenbeNor.CacheManager.CacheManager.GetShortCutKeyValue(FenbeNor.CacheManager.CacheManager.ShortcutList[i].Shortcut).Equals
                               (FenbeNor.CacheManager.CacheManager.GetShortCutKeyValue(FenbeNor.CacheManager.CacheManager.ShortcutList[i].ShortcutDefault)))
                            {
                                retVal = false;
                                break;
                            }
                        }
                    }
                }
            }
            catch { }

            return retVal;
        }

        /// <summary>
        /// Update the shortcut values (Ctrl, Alt, Shift and A - Z or F1 - F12)
        /// </summary>
        private void cmdAssign_Click(object sender, EventArgs e)
        {
            try
            {
                string retVal = null;
                string[] StrArray = null;

                if (string.IsNullOrEmpty(rtbMenuKey.Text))
                {
                    retVal = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRMSGSHORTCUTEMPTY");
                    if (retVal == null) { retVal = "Please double click the grid row to Assign or Modify shortcut.~Warning"; } // Default MessageBox Value

                    StrArray = retVal.Split('~');
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, StrArray[0], StrArray[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (cmbKey.SelectedIndex == -1)
                {
                    retVal = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRMSGSELECTSHORTCUT");
                    if (retVal == null) { retVal = "Please select the shortcut to Assign.~Warning"; } // Default MessageBox Value

                    StrArray = retVal.Split('~');
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, StrArray[0], StrArray[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Builds the modifier flags from the three check boxes; Keys.None stays when none
                // is ticked.
                Keys key = Keys.None;
                if (chkCtrl.Checked)
                {
                    key |= Keys.Control;
                }
                if (chkAlt.Checked)
                {
                    key |= Keys.Alt;
                }
                if (chkShift.Checked)
                {
                    key |= Keys.Shift;
                }
                string strSelectedShortcut = null;
                if (chkCtrl.Checked || chkAlt.Checked || chkShift.Checked)
                {
                    // The text form is the modifier flags' ToString, a '+', then the key. For
                    // example, Control with F5 becomes "Control+F5", the same shape
                    // UpdateSelectOrderObject parses back.
                    strSelectedShortcut = key.ToString() + '+' + cmbKey.SelectedValue;
                }
                else
                {
                    // Without modifiers only the key's name is kept, for example "A" or "F5".
                    strSelectedShortcut = cmbKey.SelectedValue.ToString();
                }
                // A bare letter such as "A" has length 1 and is refused, so letters need a
                // modifier. A bare function key like "F5" (length 2) passes.
                if (strSelectedShortcut.Length <= 1)
                {
                    retVal = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRMSGSELECTPOWERKEYERR");
                    if (retVal == null) { retVal = "Please select any of the Control key also.~Warning"; } // Default MessageBox Value

                    StrArray = retVal.Split('~');
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, StrArray[0], StrArray[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The restricted check and the duplicate check both receive the full text form
                // built above, and the messages show it in brackets.
                if (FenbeNor.CacheManager.CacheManager.RestrictedShortcutExist(strSelectedShortcut))
                {
                    retVal = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRMSGSELECTSHORTCUTASSIGNERR");
                    if (retVal == null) { retVal = "Cannot Assign the selected shortcut (restricted) key.~Warning"; } // Default MessageBox Value

                    StrArray = retVal.Split('~');
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, string.Format("{0} [{1}]", StrArray[0], strSelectedShortcut), StrArray[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (FenbeNor.CacheManager.CacheManager.CheckShortcutExists(strSelectedShortcut))
                {
                    retVal = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRMSGSELECTSHORTCUTEXIST");
                    if (retVal == null) { retVal = "The selected shortcut already exists.~Warning"; } // Default MessageBox Value

                    StrArray = retVal.Split('~');
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, string.Format("{0} [{1}]", StrArray[0], strSelectedShortcut), StrArray[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                for (int i = 0; i < FenbeNor.CacheManager.CacheManager.ShortcutList.Count; i++)
                {
                    if (FenbeNor.CacheManager.CacheManager.ShortcutList[i].MenuKey == rtbMenuKey.Text)
                    {
                        // Only the first entry with this menu key is changed and saved, then the
                        // editor is cleared.
                        FenbeNor.CacheManager.CacheManager.ShortcutList[i].Shortcut = strSelectedShortcut;
                        FenbeNor.CacheManager.CacheManager.SaveShortcutDB();
                        retVal = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRMSGSCXMLUPDATESUCCESS");
                        if (retVal == null) { retVal = "Shortcut updated successfully.~Warning"; } // Default MessageBox Value

                        StrArray = retVal.Split('~');
                        FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, StrArray[0], StrArray[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ClearFields();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Reset the shortcut to default values.
        /// </summary>
        private void cmdDefault_Click(object sender, EventArgs e)
        {
            try
            {
                string retVal = null;
                string[] StrArray = null;
                if (string.IsNullOrEmpty(rtbMenuKey.Text))
                {
                    retVal = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRMSGSHORTCUTEMPTY");
                    if (retVal == null) { retVal = "Please double click the grid row to Assign or Modify shortcut.~Warning"; } // Default MessageBox Value

                    StrArray = retVal.Split('~');
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, StrArray[0], StrArray[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                retVal = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("MSGRESETSHORTCUTTODEFAULT");
                if (retVal == null) { retVal = "Are your sure, Do you want to reset shortcut to default~Warning"; } // Default MessageBox Value

                StrArray = retVal.Split('~');
                DialogResult result = FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, StrArray[0], StrArray[1], MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    for (int i = 0; i < FenbeNor.CacheManager.CacheManager.ShortcutList.Count; i++)
                    {
                        if (FenbeNor.CacheManager.CacheManager.ShortcutList[i].MenuKey.Equals(rtbMenuKey.Text))
                        {
                            FenbeNor.CacheManager.CacheManager.ShortcutList[i].Shortcut = FenbeNor.CacheManager.CacheManager.ShortcutList[i].ShortcutDefault;
                            break;
                        }
                    }
                    // Saving and the success message happen after the loop, whether or not an
                    // entry matched.
                    FenbeNor.CacheManager.CacheManager.SaveShortcutDB();
                    retVal = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRMSGSCXMLUPDATESUCCESS");
                    if (retVal == null) { retVal = "Shortcut updated successfully.~Warning"; } // Default MessageBox Value

                    StrArray = retVal.Split('~');
                     FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, StrArray[0], StrArray[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ClearFields();
                    return;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Removing the shortcut for the selected menu.
        /// </summary>
        private void cmdRemove_Click(object sender, EventArgs e)
        {
            try
            {
                string retVal = null;
                string[] StrArray = null;
                if (string.IsNullOrEmpty(rtbMenuKey.Text))
                {
                    retVal = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRMSGREMOVESHORTCUT");
                    if (retVal == null) { retVal = "Please double click the grid row to Remove shortcut.~Warning"; } // Default MessageBox Value

                    StrArray = retVal.Split('~');
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, StrArray[0], StrArray[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The check uses the row's current shortcut text, not the combo and check boxes,
                // so a restricted shortcut cannot be cleared even if the editor shows other keys.
                if (FenbeNor.CacheManager.CacheManager.RestrictedShortcutExist(rtbShortCut.Text))
                {
                    retVal = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRMSGSELECTSHORTCUTREMOVEERR");
                    if (retVal == null) { retVal = "Cannot Remove selected the shortcut.~Warning"; } // Default MessageBox Value

                    StrArray = retVal.Split('~');
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, StrArray[0], StrArray[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                retVal = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("MSGREMOVESHORTCUT");
                if (retVal == null) { retVal = "Are your sure, Do you want to remove the shortcut~Warning"; } // Default MessageBox Value

                StrArray = retVal.Split('~');
                DialogResult result = FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, StrArray[0], StrArray[1], MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    for (int i = 0; i < FenbeNor.CacheManager.CacheManager.ShortcutList.Count; i++)
                    {
                        // Saving happens only when a matching entry is found; with no match,
                        // nothing is saved or shown.
                        if (FenbeNor.CacheManager.CacheManager.ShortcutList[i].MenuKey == rtbMenuKey.Text)
                        {
                            FenbeNor.CacheManager.CacheManager.ShortcutList[i].Shortcut = string.Empty;
                            FenbeNor.CacheManager.CacheManager.SaveShortcutDB();
                            retVal = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRMSGSCXMLUPDATESUCCESS");
                            if (retVal == null) { retVal = "Shortcut updated successfully.~Warning"; } // Default MessageBox Value

                            StrArray = retVal.Split('~');
                            FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, StrArray[0], StrArray[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ClearFields();
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Sets each caption from its resource key, falling back to an English text when that key
        /// returns null. When LanguageResource itself is null, the captions set in
        /// InitializeComponent are kept. Errors are logged and the remaining captions are skipped.
        /// </summary>
        private void ProcessResources()
        {
            try
            {
                string caption = null;

                if (FenbeNor.CacheManager.CacheManager.LanguageResource != null)
                {
                    caption = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRASSIGNSHORTCUT");
                    if (caption != null)
                    {
                        ShortCutGroup.Text = caption;
                    }
                    else
                    {
                        ShortCutGroup.Text = "Assign Shortcut";
                    }

                    caption = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRMENUNAME");
                    if (caption != null)
                    {
                        layOptions.Text = caption;
                    }
                    else
                    {
                        layOptions.Text = "Menu Name";
                    }

                    caption = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRCURRENTSHORTCUT");
                    if (caption != null)
                    {
                        layCurrentShortCut.Text = caption;
                    }
                    else
                    {
                        layCurrentShortCut.Text = "Current Shortcut";
                    }

                    caption = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRCONTROL");
                    if (caption != null)
                    {
                        chkCtrl.Text = caption;
                    }
                    else
                    {
                        chkCtrl.Text = "Control";
                    }

                    caption = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRALT");
                    if (caption != null)
                    {
                        chkAlt.Text = caption;
                    }
                    else
                    {
                        chkAlt.Text = "Alt";
                    }

                    caption = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRSHIFT");
                    if (caption != null)
                    {
                        chkShift.Text = caption;
                    }
                    else
                    {
                        chkShift.Text = "Shift";
                    }

                    caption = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRASSIGN");
                    if (caption != null)
                    {
                        cmdAssign.Text = caption;
                    }
                    else
                    {
                        cmdAssign.Text = "Assign";
                    }

                    caption = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRREMOVE");
                    if (caption != null)
                    {
                        cmdRemove.Text = caption;
                    }
                    else
                    {
                        cmdRemove.Text = "Remove";
                    }

                    caption = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRDEFAULT");
                    if (caption != null)
                    {
                        cmdDefault.Text = caption;
                    }
                    else
                    {
                        cmdDefault.Text = "Default";
                    }

                    caption = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRSHOTCUTDISCLAIMER");
                    if (caption != null)
                    {
                        lblDisclaimer.Text = caption;
                    }
                    else
                    {
                        lblDisclaimer.Text = "**Changes will take effect after restart";
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #region IPersistentWidget Members

        /// <summary>
        /// The IPersistentWidget layout and data members do nothing here; the grid's layout is
        /// handled by the constructor and the grid settings instead.
        /// </summary>
        public void InitializeControl()
        {
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }

        public void LoadInternalLayout(string FileName)
        {
        }

        public void ResetData()
        {
        }

        public void RestoreIDefaultGridLayout()
        {
        }

        public void SaveIGridLayout()
        {
        }

        /// <summary>
        /// Both overloads report an empty layout string.
        /// </summary>
        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        public string SaveInternalLayout()
        {
            return string.Empty;
        }
        /// <summary>
        /// Always false, so no grid layout context menu is offered for this widget.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Matches the resource key used for the window title in OnLoad.
        /// </summary>
        public string WidgetClassName
        {
            get { return "MNU_SHORTCUTKEYS"; }
        }

        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }

        public string UIMode
        {
            get
            {
                return _uiMode;
            }
            set
            {
                _uiMode = value;
            }
        }

        public string SyncLink
        {
            get
            {
                return _syncLink;
            }
            set
            {
                _syncLink = value;
            }
        }

        #endregion
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Runs on both the dispose and finalizer paths, before the designer components are
            // released and before the base class disposes.
            FenbeNor.CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the designer layout. The grid fills the top of txLayoutControl1 and the
        /// collapsible ShortCutGroup below it hosts txLayoutControl2 with the editor controls. The
        /// menu-key box sits in a hidden layout item, and the name and current-shortcut boxes are
        /// read-only. Only the three button clicks and the grid double-click are wired here; the
        /// combo and check box change handlers are attached later by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txLayoutControl2 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblDisclaimer = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmbKey = new System.Windows.Forms.ComboBox();
            this.chkShift = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.chkAlt = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.cmdDefault = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdAssign = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.rtbOptions = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.rtbMenuKey = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.chkCtrl = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.rtbShortCut = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.cmdRemove = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.layMenuKey = new DevExpress.XtraLayout.LayoutControlItem();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layOptions = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCurrentShortCut = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.GridShortCut = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ShortCutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layAssignShortcutGroup = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl2)).BeginInit();
            this.txLayoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShift.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtbOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtbMenuKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCtrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtbShortCut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMenuKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCurrentShortCut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridShortCut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShortCutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAssignShortcutGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.txLayoutControl2);
            this.txLayoutControl1.Controls.Add(this.GridShortCut);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(521, 355);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // txLayoutControl2
            // 
            this.txLayoutControl2.AllowCustomizationMenu = false;
            this.txLayoutControl2.Controls.Add(this.lblDisclaimer);
            this.txLayoutControl2.Controls.Add(this.cmbKey);
            this.txLayoutControl2.Controls.Add(this.chkShift);
            this.txLayoutControl2.Controls.Add(this.chkAlt);
            this.txLayoutControl2.Controls.Add(this.cmdDefault);
            this.txLayoutControl2.Controls.Add(this.cmdAssign);
            this.txLayoutControl2.Controls.Add(this.rtbOptions);
            this.txLayoutControl2.Controls.Add(this.rtbMenuKey);
            this.txLayoutControl2.Controls.Add(this.chkCtrl);
            this.txLayoutControl2.Controls.Add(this.rtbShortCut);
            this.txLayoutControl2.Controls.Add(this.cmdRemove);
            this.txLayoutControl2.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layMenuKey});
            this.txLayoutControl2.Location = new System.Drawing.Point(5, 245);
            this.txLayoutControl2.Name = "txLayoutControl2";
            this.txLayoutControl2.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl2.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl2.Root = this.Root;
            this.txLayoutControl2.Size = new System.Drawing.Size(511, 105);
            this.txLayoutControl2.TabIndex = 11;
            this.txLayoutControl2.Text = "txLayoutControl2";
            // 
            // lblDisclaimer
            // 
            this.lblDisclaimer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDisclaimer.Location = new System.Drawing.Point(2, 90);
            this.lblDisclaimer.Name = "lblDisclaimer";
            this.lblDisclaimer.Size = new System.Drawing.Size(507, 13);
            this.lblDisclaimer.StyleController = this.txLayoutControl2;
            this.lblDisclaimer.TabIndex = 18;
            this.lblDisclaimer.Text = "**Changes will take effect after restart the application";
            // 
            // cmbKey
            // 
            this.cmbKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbKey.FormattingEnabled = true;
            this.cmbKey.Location = new System.Drawing.Point(291, 65);
            this.cmbKey.Name = "cmbKey";
            this.cmbKey.Size = new System.Drawing.Size(218, 21);
            this.cmbKey.TabIndex = 9;
            // 
            // chkShift
            // 
            this.chkShift.EnableAutoFocus = true;
            this.chkShift.Location = new System.Drawing.Point(450, 42);
            this.chkShift.Name = "chkShift";
            this.chkShift.Properties.Caption = "Shift";
            this.chkShift.Size = new System.Drawing.Size(59, 19);
            this.chkShift.StyleController = this.txLayoutControl2;
            this.chkShift.TabIndex = 8;
            // 
            // chkAlt
            // 
            this.chkAlt.EnableAutoFocus = true;
            this.chkAlt.Location = new System.Drawing.Point(388, 42);
            this.chkAlt.Name = "chkAlt";
            this.chkAlt.Properties.Caption = "Alt";
            this.chkAlt.Size = new System.Drawing.Size(58, 19);
            this.chkAlt.StyleController = this.txLayoutControl2;
            this.chkAlt.TabIndex = 7;
            // 
            // cmdDefault
            // 
            this.cmdDefault.Location = new System.Drawing.Point(186, 12);
            this.cmdDefault.Name = "cmdDefault";
            this.cmdDefault.Size = new System.Drawing.Size(101, 22);
            this.cmdDefault.StyleController = this.txLayoutControl2;
            this.cmdDefault.TabIndex = 3;
            this.cmdDefault.Text = "Default";
            this.cmdDefault.Click += new System.EventHandler(this.cmdDefault_Click);
            // 
            // cmdAssign
            // 
            this.cmdAssign.Location = new System.Drawing.Point(186, 64);
            this.cmdAssign.Name = "cmdAssign";
            this.cmdAssign.Size = new System.Drawing.Size(101, 22);
            this.cmdAssign.StyleController = this.txLayoutControl2;
            this.cmdAssign.TabIndex = 5;
            this.cmdAssign.Text = "Assign";
            this.cmdAssign.Click += new System.EventHandler(this.cmdAssign_Click);
            // 
            // rtbOptions
            // 
            this.rtbOptions.EnableAutoFocus = true;
            this.rtbOptions.Location = new System.Drawing.Point(2, 18);
            this.rtbOptions.Name = "rtbOptions";
            this.rtbOptions.Properties.ReadOnly = true;
            this.rtbOptions.Size = new System.Drawing.Size(180, 20);
            this.rtbOptions.StyleController = this.txLayoutControl2;
            this.rtbOptions.TabIndex = 1;
            // 
            // rtbMenuKey
            // 
            this.rtbMenuKey.EnableAutoFocus = true;
            this.rtbMenuKey.Location = new System.Drawing.Point(12, 12);
            this.rtbMenuKey.Name = "rtbMenuKey";
            this.rtbMenuKey.Size = new System.Drawing.Size(145, 20);
            this.rtbMenuKey.StyleController = this.txLayoutControl2;
            this.rtbMenuKey.TabIndex = 7;
            // 
            // chkCtrl
            // 
            this.chkCtrl.EnableAutoFocus = true;
            this.chkCtrl.Location = new System.Drawing.Point(291, 42);
            this.chkCtrl.Name = "chkCtrl";
            this.chkCtrl.Properties.Caption = "Control";
            this.chkCtrl.Size = new System.Drawing.Size(93, 19);
            this.chkCtrl.StyleController = this.txLayoutControl2;
            this.chkCtrl.TabIndex = 6;
            // 
            // rtbShortCut
            // 
            this.rtbShortCut.EnableAutoFocus = true;
            this.rtbShortCut.Location = new System.Drawing.Point(2, 58);
            this.rtbShortCut.Name = "rtbShortCut";
            this.rtbShortCut.Properties.ReadOnly = true;
            this.rtbShortCut.Size = new System.Drawing.Size(180, 20);
            this.rtbShortCut.StyleController = this.txLayoutControl2;
            this.rtbShortCut.TabIndex = 2;
            // 
            // cmdRemove
            // 
            this.cmdRemove.Location = new System.Drawing.Point(186, 38);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(101, 22);
            this.cmdRemove.StyleController = this.txLayoutControl2;
            this.cmdRemove.TabIndex = 4;
            this.cmdRemove.Text = "Remove";
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // layMenuKey
            // 
            this.layMenuKey.Control = this.rtbMenuKey;
            this.layMenuKey.CustomizationFormText = "layMenuKey";
            this.layMenuKey.Location = new System.Drawing.Point(0, 0);
            this.layMenuKey.Name = "layMenuKey";
            this.layMenuKey.Size = new System.Drawing.Size(149, 103);
            this.layMenuKey.Text = "layMenuKey";
            this.layMenuKey.TextSize = new System.Drawing.Size(0, 0);
            this.layMenuKey.TextToControlDistance = 0;
            this.layMenuKey.TextVisible = false;
            // 
            // Root
            // 
            this.Root.CustomizationFormText = "Root";
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layOptions,
            this.layoutControlItem7,
            this.layCurrentShortCut,
            this.layoutControlItem2,
            this.emptySpaceItem5,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem3,
            this.emptySpaceItem1});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(511, 105);
            this.Root.Text = "Root";
            this.Root.TextVisible = false;
            // 
            // layOptions
            // 
            this.layOptions.Control = this.rtbOptions;
            this.layOptions.CustomizationFormText = "Menu Name :";
            this.layOptions.Location = new System.Drawing.Point(0, 0);
            this.layOptions.Name = "layOptions";
            this.layOptions.Size = new System.Drawing.Size(184, 40);
            this.layOptions.Text = "Menu Name :";
            this.layOptions.TextLocation = DevExpress.Utils.Locations.Top;
            this.layOptions.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.cmdDefault;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(184, 10);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(105, 26);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layCurrentShortCut
            // 
            this.layCurrentShortCut.Control = this.rtbShortCut;
            this.layCurrentShortCut.CustomizationFormText = "Current ShortCut";
            this.layCurrentShortCut.Location = new System.Drawing.Point(0, 40);
            this.layCurrentShortCut.Name = "layCurrentShortCut";
            this.layCurrentShortCut.Size = new System.Drawing.Size(184, 48);
            this.layCurrentShortCut.Text = "Current ShortCut";
            this.layCurrentShortCut.TextLocation = DevExpress.Utils.Locations.Top;
            this.layCurrentShortCut.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmbKey;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(289, 63);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(222, 25);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(289, 0);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(222, 40);
            this.emptySpaceItem5.Text = "Please select new shortcut";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(83, 0);
            this.emptySpaceItem5.TextVisible = true;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.chkCtrl;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(289, 40);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(97, 23);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.chkAlt;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(386, 40);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(62, 23);
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.chkShift;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(448, 40);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(63, 23);
            this.layoutControlItem10.Text = "layoutControlItem10";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cmdAssign;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(184, 62);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(105, 26);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cmdRemove;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(184, 36);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(105, 26);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lblDisclaimer;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 88);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(511, 17);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(184, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(105, 10);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // GridShortCut
            // 
            this.GridShortCut.Appearance.HorizontalLines = true;
            this.GridShortCut.Appearance.VerticalLines = true;
            this.GridShortCut.AutoAdjustRowHeight = true;
            this.GridShortCut.DataConnection.AllowNew = false;
            this.GridShortCut.EnableBaloonToolTip = true;
            this.GridShortCut.EnableLayoutChangeNotification = false;
            this.GridShortCut.EnableOneTimeSort = false;
            this.GridShortCut.EnablePattrenNotification = false;
            this.GridShortCut.EnableToolTip = false;
            this.GridShortCut.ExportFieldDelimiter = ",";
            this.GridShortCut.ExportFieldWrapper = "\"";
            this.GridShortCut.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
            this.GridShortCut.HeaderAutoStrech = false;
            this.GridShortCut.HideHeaderMenu = false;
            this.GridShortCut.HideScroolBars = false;
            this.GridShortCut.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideAlways;
            this.GridShortCut.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Row;
            this.GridShortCut.Highlighting.Enabled = false;
            this.GridShortCut.Highlighting.Fading = false;
            this.GridShortCut.LayoutChanged = false;
            this.GridShortCut.LayoutChangeWarningCaptionResID = null;
            this.GridShortCut.LayoutChangeWarningResID = null;
            this.GridShortCut.LayoutFilePath = null;
            this.GridShortCut.Location = new System.Drawing.Point(2, 2);
            this.GridShortCut.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartsWith;
            this.GridShortCut.Name = "GridShortCut";
            this.GridShortCut.NotifyRowChange = false;
            this.GridShortCut.RegularExpression = null;
            this.GridShortCut.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.GridShortCut.SearchField = null;
            this.GridShortCut.ShowNegative = true;
            this.GridShortCut.ShowZeroValue = true;
            this.GridShortCut.Size = new System.Drawing.Size(517, 217);
            this.GridShortCut.TabIndex = 0;
            this.GridShortCut.Text = "txGrid1";
            this.GridShortCut.TreatTabAsNextRowNavigation = false;
            this.GridShortCut.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GridShortCut_MouseDoubleClick);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.ShortCutGroup});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(521, 355);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.GridShortCut;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(521, 221);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // ShortCutGroup
            // 
            this.ShortCutGroup.CustomizationFormText = "Shortcut Group";
            this.ShortCutGroup.ExpandButtonVisible = true;
            this.ShortCutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layAssignShortcutGroup});
            this.ShortCutGroup.Location = new System.Drawing.Point(0, 221);
            this.ShortCutGroup.Name = "ShortCutGroup";
            this.ShortCutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.ShortCutGroup.Size = new System.Drawing.Size(521, 134);
            this.ShortCutGroup.Text = "Assign Shortcut";
            // 
            // layAssignShortcutGroup
            // 
            this.layAssignShortcutGroup.Control = this.txLayoutControl2;
            this.layAssignShortcutGroup.CustomizationFormText = "Assign ShortCut";
            this.layAssignShortcutGroup.Location = new System.Drawing.Point(0, 0);
            this.layAssignShortcutGroup.Name = "layAssignShortcutGroup";
            this.layAssignShortcutGroup.Size = new System.Drawing.Size(515, 109);
            this.layAssignShortcutGroup.Text = "Assign ShortCut";
            this.layAssignShortcutGroup.TextSize = new System.Drawing.Size(0, 0);
            this.layAssignShortcutGroup.TextToControlDistance = 0;
            this.layAssignShortcutGroup.TextVisible = false;
            // 
            // ShortCutHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "ShortCutHelp";
            this.Size = new System.Drawing.Size(521, 355);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl2)).EndInit();
            this.txLayoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkShift.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtbOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtbMenuKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCtrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtbShortCut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMenuKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCurrentShortCut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridShortCut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShortCutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAssignShortcutGroup)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
