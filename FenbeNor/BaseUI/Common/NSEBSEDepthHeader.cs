/*
 * Builds a strip with two depth-header grids side by side, NSE on the left and BSE on the right,
 * under a script search box and a refresh button. Both grids are styled once, at construction. The
 * constructor runs the designer setup, then LoadHeader, then binds the search box and gives it the
 * refresh button as its ActionObject. LoadHeader handles each grid in turn: it restores a saved
 * layout, locks the first header, copies the cached settings stored under that grid's own key,
 * picks fonts and finally calls UpdateHeaderSettings. Both grids share one settings field, which
 * is overwritten between them and cleared when loading ends.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    public partial class NSEBSEDepthHeader : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the cached settings of whichever grid is being configured. LoadHeader replaces it
        /// for each grid and sets it to null in its finally block, so after construction it is null
        /// and any later reader must fetch the settings again.
        /// </summary>
        GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();
        Dapfor.Net.Data.ThreadSafeBindingList<InstrumentMaster> ObjSymbol = new Dapfor.Net.Data.ThreadSafeBindingList<InstrumentMaster>();
        Dapfor.Net.Data.ThreadSafeBindingList<StockInfo> ObjCmbSymbol =
            new Dapfor.Net.Data.ThreadSafeBindingList<StockInfo>();
        /// <summary>
        /// LoadHeader runs before the search box is bound and catches its own exceptions, so a
        /// failure while styling the grids still lets the constructor finish the binding.
        /// </summary>
        public NSEBSEDepthHeader()
        {
            InitializeComponent();
             LoadHeader();
            cmbScript.BindControl("DisplayName", "UniqueSymbol");
            cmbScript.ActionObject = cmdRefresh;
        }
        /// <summary>
        /// Both grids are set up inside one try, so an exception while configuring the BSE grid
        /// skips the NSE grid entirely. The error is logged, and anything not yet applied keeps its
        /// designer value.
        /// </summary>
        private void LoadHeader()
        {
            try
            {
                // Work is done only when the English resource file is present: the language
                // resources are then loaded from the Language folder and both grids are
                // configured. Without that file, both grids keep their designer defaults.
                if (System.IO.File.Exists(Application.StartupPath + (@"\CFG\Language\") + "English.Resources"))
                {
                    FenbeNor.ResourceManager.Manager languageManager = new FenbeNor.ResourceManager.Manager();
                        languageManager.ResourceManager(FenbeNor.ResourceManager.ResourceTypes.Language,
                           "English", "en-US", Application.StartupPath + (@"\CFG\Language\"));
                    #region BSE Depth Header Binding

                    // The BSE layout is restored only if its file exists, and before the cached
                    // settings below, so the settings and fonts assigned afterwards take
                    // precedence over matching values from the layout file.
                    if (File.Exists(Application.StartupPath + @"\CFG\Layout\DepthHeaderGrid_BSE.xml"))
                    {
                        DepthHeader_BSEGrid.RestoreLayout(Application.StartupPath + @"\CFG\Layout\DepthHeaderGrid_BSE.xml", null);

                    }
                    // Marked after the layout restore, so the lock applies to the first header as
                    // the restored layout leaves it.
                    DepthHeader_BSEGrid.Headers[0].Configurable = false;
                    m_GridSettingMaster = FenbeNor.CacheManager.CacheManager.GetGridSettings("DepthHeaderGrid_BSE");

                    DepthHeader_BSEGrid.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                    DepthHeader_BSEGrid.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                    DepthHeader_BSEGrid.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                    DepthHeader_BSEGrid.EnableLayoutChangeNotification = m_GridSettingMaster.LayoutChangeWarning;
                    DepthHeader_BSEGrid.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                    DepthHeader_BSEGrid.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                    DepthHeader_BSEGrid.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                    DepthHeader_BSEGrid.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                    DepthHeader_BSEGrid.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
                    DepthHeader_BSEGrid.SearchField = m_GridSettingMaster.SearchField;
                    DepthHeader_BSEGrid.SearchType = m_GridSettingMaster.SearchType;
                    DepthHeader_BSEGrid.MatchType = m_GridSettingMaster.MatchType;


                        // The application-wide fonts are used only when both are set. For example,
                        // with ApplicationFont set but GridHeaderFont null, the row and caption
                        // fonts of every header come from the grid's own settings instead.
                        if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                        {
                            foreach (Header header in DepthHeader_BSEGrid.Headers)
                            {
                                header.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                                header.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                            }
                        }
                        else
                        {
                            foreach (Header header in DepthHeader_BSEGrid.Headers)
                            {
                                header.Appearance.RowFont = m_GridSettingMaster.GridFont;
                                header.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                            }
                        }

                    // The grid's own Font always comes from its cached settings, whichever branch
                    // chose the header fonts, while the selection colour comes from the
                    // application colour settings shared by both grids.
                    DepthHeader_BSEGrid.Font = m_GridSettingMaster.GridFont;
                    DepthHeader_BSEGrid.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                    DepthHeader_BSEGrid.ShowNegative = m_GridSettingMaster.ShowNegative;
                    DepthHeader_BSEGrid.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                    // Called after every property above is assigned, so the header update works
                    // from the complete settings.
                    DepthHeader_BSEGrid.UpdateHeaderSettings();
                    #endregion
                    #region NSE Depth Header Binding

                    // RestoreLayout skips a missing file and logs a bad one itself, so the NSE
                    // setup below always runs.
                    DepthHeader_NSEGrid.RestoreLayout(Application.StartupPath + @"\CFG\Layout\DepthHeaderGrid_NSE.xml", null);
                    // From here on the NSE grid uses the cached settings stored under
                    // "DepthHeaderGrid_NSE", while the BSE block above read those stored under
                    // "DepthHeaderGrid_BSE".
                    m_GridSettingMaster = FenbeNor.CacheManager.CacheManager.GetGridSettings("DepthHeaderGrid_NSE");
                    DepthHeader_NSEGrid.Headers[0].Configurable = false;

                    DepthHeader_NSEGrid.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                    DepthHeader_NSEGrid.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                    DepthHeader_NSEGrid.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                    DepthHeader_NSEGrid.EnableLayoutChangeNotification = m_GridSettingMaster.LayoutChangeWarning;
                    DepthHeader_NSEGrid.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                    DepthHeader_NSEGrid.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                    DepthHeader_NSEGrid.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                    DepthHeader_NSEGrid.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                    DepthHeader_NSEGrid.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
                    DepthHeader_NSEGrid.SearchField = m_GridSettingMaster.SearchField;
                    DepthHeader_NSEGrid.SearchType = m_GridSettingMaster.SearchType;
                    DepthHeader_NSEGrid.MatchType = m_GridSettingMaster.MatchType;

                        // Same font rule as for the BSE grid, now read against the NSE settings
                        // just fetched.
                        if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                        {
                            foreach (Header header in DepthHeader_NSEGrid.Headers)
                            {
                                header.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                                header.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                            }
                        }
                        else
                        {
                            foreach (Header header in DepthHeader_NSEGrid.Headers)
                            {
                                header.Appearance.RowFont = m_GridSettingMaster.GridFont;
                                header.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                            }
                        }
                    
                    DepthHeader_NSEGrid.Font = m_GridSettingMaster.GridFont;
                    DepthHeader_NSEGrid.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                    DepthHeader_NSEGrid.ShowNegative = m_GridSettingMaster.ShowNegative;
                    DepthHeader_NSEGrid.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                    DepthHeader_NSEGrid.UpdateHeaderSettings();
                    #endregion
                }

            }
            catch (System.Exception ex)
            {
                // Only the full exception text is logged; the control is still created and can be
                // shown with whatever was applied before the failure.
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // Runs on success and failure alike, so the shared field never keeps either grid's
                // settings once LoadHeader returns.
                m_GridSettingMaster = null;
            }
        }



    }
}
