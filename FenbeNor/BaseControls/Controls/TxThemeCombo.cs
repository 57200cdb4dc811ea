namespace FenbeNor.BaseControls.Controls
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using FenbeNor.CacheManager;
    using FenbeNor.Utilities;
    using System;
    using System.Drawing;

    /// <summary>
    /// Lookup editor over the application skins (the themes of the language database). EditValue
    /// is the TxThemes row itself, shown by its name (a name set as the value stands for its row, as the settings'
    /// reset sets it), or the ValueMember of a caller that sets one (the logon settings' name); GetSelectedDataRow
    /// gives that row.
    /// </summary>
    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class TxThemeCombo : LookUpEdit
    {
        public TxThemeCombo()
        {
            this.Properties.NullText = "";
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = value is string && Properties.ValueMember.Length == 0 ? Properties.GetDataSourceRowByDisplayValue(value) ?? value : value; }
        }

        /// <summary>
        /// Binds the cached themes; a failure is logged and leaves the editor unbound.
        /// </summary>
        public void BindControl()
        {
            try
            {
                this.Properties.Columns.Clear();
                this.Properties.Columns.Add(new LookUpColumnInfo("ThemeName", "Theme"));
                this.Properties.DataSource = CacheManager.LanguageDB.Themes;
                this.Properties.DisplayMember = "ThemeName";
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.AutoSearchColumnIndex = 0;
                this.Properties.ForceInitialize();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
    }
}
