/*
 * Sets the captions of layout items, group boxes, the warning label, the default check box, button
 * tooltips and three preview-grid column headers from a shared language resource, and releases the
 * control's theme state on disposal. Each caption comes from a keyed lookup on the cached language
 * resource; when a key returns null, a built-in English text is used instead. When no language
 * resource is loaded at all, nothing is assigned, and the captions keep whatever text they already
 * had. Disposal clears the theme fields first, then child controls through the cache manager, then
 * designer components, then the base control.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using FenbeNor.ObjectFactory.DB_Layers;

namespace FenbeNor.BaseUI.Common
{
    public partial class MarketWatchSettings : XtraUserControl
    {
        /// <summary>
        /// Applies the same three-step pattern to each caption: look up the key, use the result if
        /// it is not null, otherwise assign the fixed fallback. Assignments run strictly in
        /// sequence, so a caption is only set if every lookup above it finished.
        /// </summary>
        private void ProcessResources()
        {
            // Any exception thrown by a lookup or an assignment is swallowed. Captions set before
            // the failure stay localized, and the ones after it keep their prior text, with no
            // error shown to the user.
            try
            {
                // One local is reused for every lookup, so each branch tests only the value just
                // fetched, never an earlier one.
                string _key = null;
                // Without this guard every lookup would dereference null. That exception would be
                // caught silently, and no caption would change.
                if (FenbeNor.CacheManager.CacheManager.LanguageResource != null)
                {
                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRGRIDHEADERBACKCOLOR");
                    if (_key != null)
                        layHeaderBackColor.Text = _key;
                    else layHeaderBackColor.Text = "Grid Header Back color";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRGRIDHEADERFORECOLOR");
                    if (_key != null)
                        layGridHeaderForeColor.Text = _key;
                    else layGridHeaderForeColor.Text = "Grid Header Fore color";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRGRIDFIRSTCOLUMNCOLOR");
                    if (_key != null)
                        layGridFirstColumnColor.Text = _key;
                    else layGridFirstColumnColor.Text = "Grid First Column color";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRUPTRENDCOLOR");
                    if (_key != null)
                        layUpTrendColor.Text = _key;
                    else layUpTrendColor.Text = "Up Trend color";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRUPTRENDFORECOLOR");
                    if (_key != null)
                        layUpTrendForeColor.Text = _key;
                    else layUpTrendForeColor.Text = "Up Trend Fore color";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRGRIDBACKCOLOR");
                    if (_key != null)
                        layGridBackColor.Text = _key;
                    else layGridBackColor.Text = "Grid Back color";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRGRIDFORECOLOR");
                    if (_key != null)
                        layGridForeColor.Text = _key;
                    else layGridForeColor.Text = "Grid Fore color";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRFIRSTCOLUMNTEXTCOLOR");
                    if (_key != null)
                        layGridFirstColumnTextColor.Text = _key;
                    else layGridFirstColumnTextColor.Text = "First Column Text color";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRDOWNTRENDCOLOR");
                    if (_key != null)
                        layDownTrendColor.Text = _key;
                    else layDownTrendColor.Text = "Down Trend color";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRDOWNTRENDFORECOLOR");
                    if (_key != null)
                        layDownTrendForeColor.Text = _key;
                    else layDownTrendForeColor.Text = "Down Trend Fore color";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRSTRGRIDLINECOLOR");
                    if (_key != null)
                        layGridLineColor.Text = _key;
                    else layGridLineColor.Text = "Grid Line color";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRGRIDHIGHLIGHTCOLOR");
                    if (_key != null)
                        layGridHighlightColor.Text = _key;
                    else layGridHighlightColor.Text = "Grid Highlight color";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRHIGHLIGHTTEXTCOLOR");
                    if (_key != null)
                        layGridHighlightTextColor.Text = _key;
                    else layGridHighlightTextColor.Text = "Highlight Text color";

                    // The warning label explains that the preview grid's rows are sample data, not
                    // live values.
                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRDATASHOWNABOVEAREARBITRARY");
                    if (_key != null)
                        lblWarning.Text = _key;
                    else lblWarning.Text = "* Data shown above are arbitrary and for preview purpose only";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRTHEMES");
                    if (_key != null)
                        layTheme.Text = _key;
                    else layTheme.Text = "Themes";

                    // The leading ampersand in the fallback makes D the keyboard access key under
                    // WinForms mnemonic rules. A localized string only gets an access key if it
                    // carries its own ampersand.
                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRDEFAULT");
                    if (_key != null)
                        chkDefault.Text = _key;
                    else chkDefault.Text = "&Default";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRSTRADDNEWTHEME");
                    if (_key != null)
                        cmdAdd.ToolTip = _key;
                    else cmdAdd.ToolTip = "Add New Theme";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STREDITSELECTEDTHEME");
                    if (_key != null)
                        cmdEdit.ToolTip = _key;
                    else cmdEdit.ToolTip = "Edit Selected Theme";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRDELETESELECTEDTHEME");
                    if (_key != null)
                        cmdDelete.ToolTip = _key;
                    else cmdDelete.ToolTip = "Delete Selected Theme";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRRESTOREDEFAULT");
                    if (_key != null)
                        cmdRestoreDefault.ToolTip = _key;
                    else cmdRestoreDefault.ToolTip = "Restore Default";

                    // Only the localized text gets " :" appended. With a lookup result of "Apply",
                    // the tooltip reads "Apply :", while the fallback reads "Apply Selected Theme"
                    // with no colon. The save tooltip below follows the same rule.
                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRAPPLYSELECTEDTHEME");
                    if (_key != null)
                        cmdApply.ToolTip = _key + " :";
                    else cmdApply.ToolTip = "Apply Selected Theme";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRSAVESELECTEDTHEME");
                    if (_key != null)
                        cmdSave.ToolTip = _key + " :";
                    else cmdSave.ToolTip = "Save Selected Theme";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRCANCEL");
                    if (_key != null)
                        cmdCancel.ToolTip = _key;
                    else cmdCancel.ToolTip = "Cancel";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRCLOSE");
                    if (_key != null)
                        cmdClose.ToolTip = _key;
                    else cmdClose.ToolTip = "Close";

                    // The key already used for the theme layout item is read again here, so the
                    // item and the group box always show the same localized word.
                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRTHEMES");
                    if (_key != null)
                        lcGrpTheme.Text = _key;
                    else lcGrpTheme.Text = "Themes";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRPREVIEW");
                    if (_key != null)
                        layGrpPreview.Text = _key;
                    else layGrpPreview.Text = "Preview";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STRTHEMESETTINGS");
                    if (_key != null)
                        lcGrpThemeSettings.Text = _key;
                    else lcGrpThemeSettings.Text = "Theme Settings";

                    // The preview grid's first header row is indexed by the column identifiers
                    // "Symbol", "BuyPrice" and "BuyQty". Those identifiers must exist in that row,
                    // or the indexer access fails and the catch skips the remaining headers.
                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("ExchangeSymbol");
                    if (_key != null)
                        grdPreview.Headers[0]["Symbol"].Name = _key;
                    else grdPreview.Headers[0]["Symbol"].Name = "Symbol";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("BuyEntryPx");
                    if (_key != null)
                        grdPreview.Headers[0]["BuyPrice"].Name = _key;
                    else grdPreview.Headers[0]["BuyPrice"].Name = "Buy Price";

                    _key = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("BuyEntrySize");
                    if (_key != null)
                        grdPreview.Headers[0]["BuyQty"].Name = _key;
                    else grdPreview.Headers[0]["BuyQty"].Name = "Buy Qty";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clears theme state before releasing any resources. This runs on both the disposing and
        /// finalizer paths, because none of these steps is gated by the disposing flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The data source is replaced with a new empty list rather than set to null. Any later
            // access to it still sees a valid, empty collection.
            _dataSource = new System.ComponentModel.BindingList<DummyData>();
            _selectedTheme = string.Empty;
            // Dropping the selected theme object and the default theme list releases references to
            // them from this control.
            _selectedThemeObject = null;
            _defaultThemes = null;
            // Child controls are handed to the cache manager before the designer components and
            // the base control are disposed. This order lets that helper reach the children while
            // the control is still intact.
            FenbeNor.CacheManager.CacheManager.DisposeAllChilds(this);
            // Designer-created components are disposed only during an explicit Dispose call, not
            // from a finalizer, because they are managed objects.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
