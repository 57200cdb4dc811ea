/*
 * Hosts an order history grid: the constructor that takes a data source first picks and restores a
 * saved grid layout based on the order's product and exchange, then binds the caller's list and
 * applies grid settings fetched from the cache (fonts, tooltips, search, highlighting, selection
 * colour). The layout file name chosen during loading is the state that later saving and
 * default-restoring depend on, so those calls only behave per-order after the data constructor has
 * run. Most IPersistentWidget members do nothing or return empty strings; layout saving goes
 * through a prompt before anything is written.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using FenbeNor.Interfaces;
using XtraGrid = DevExpress.XtraGrid;
using BaseControls = FenbeNor.BaseControls;
using Utilities = FenbeNor.Utilities;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using DevExpress.XtraEditors;

namespace FenbeNor.BaseUI.Common
{
    public partial class OrderHistory : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Holds the same list instance the caller passed in, which is bound directly as the grid's
        /// data source.
        /// </summary>
        BindingList<BaseObject> m_DataBind;
        /// <summary>
        /// Bare file name, not a path; stays null until LoadGridLayout runs with a non-null order,
        /// and while null the save prompt is skipped and default-restore falls back to
        /// LoadGridLayout.
        /// </summary>
        private string _layoutFile;
        

        /// <summary>
        /// Replaced by the cached "OrderHistory" settings in the data constructor; the
        /// parameterless constructor keeps this empty instance.
        /// </summary>
        private GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();
        private string _uiMode;
        private string _syncLink;
       

        /// <summary>
        /// Restores the shipped standard layout only when the English resource file is present; no
        /// data is bound, no settings are applied and _layoutFile stays null.
        /// </summary>
        public OrderHistory()
        {
            InitializeComponent();
           
            if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Language\\English.Resources"))
            {
                Grid_OrderHistory.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\OrderHistory.xml", null);
            }
        }

        /// <summary>
        /// Setting Cancel suppresses the context menu every time it tries to open.
        /// </summary>
        private void HeaderContextMenu_Opening(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Layout is restored before the data source and settings are applied; any exception is
        /// logged and swallowed, so the control is still created with only the steps before the
        /// failure applied.
        /// </summary>
        public OrderHistory(BindingList<BaseObject> DataSource, Orders ObjOrderHistory)
        {
            try
            {
                InitializeComponent();
                //Load OrderHistory grid layout
                LoadGridLayout(ObjOrderHistory);

                m_DataBind = DataSource;
                Grid_OrderHistory.DataSource = m_DataBind;

                //Get grid settings
                m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("OrderHistory");
                //Set Term Patteren Highlighter
                Grid_OrderHistory.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                //Set - Grid settings
                Grid_OrderHistory.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                //Set - Column setting(Cell format, Editable, NumericAlign)
                Grid_OrderHistory.ColumnSettings = m_GridSettingMaster.ColumnSettings;

                //GridLayout Notification
                Grid_OrderHistory.EnableLayoutChangeNotification = m_GridSettingMaster.LayoutChangeWarning;
                Grid_OrderHistory.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                Grid_OrderHistory.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;

                //ToolTip Fields
                Grid_OrderHistory.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                Grid_OrderHistory.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                Grid_OrderHistory.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;

                //Grid search field settings
                Grid_OrderHistory.SearchField = m_GridSettingMaster.SearchField;
                Grid_OrderHistory.SearchType = m_GridSettingMaster.SearchType;
                Grid_OrderHistory.MatchType = m_GridSettingMaster.MatchType;
                //Disable multiple row selection
                Grid_OrderHistory.Selection.MultipleEnabled = false;
                //Set -Font - Grid
                //Set - Selection color
                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null &&
                    CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    // Application-wide fonts are used only when both the row font and the header
                    // font are set; otherwise both come from the grid settings.
                    foreach (Header header in Grid_OrderHistory.Headers)
                    {
                        header.Appearance.RowFont = (System.Drawing.Font)CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        header.Appearance.ColumnCaptionFont = (System.Drawing.Font)CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Header header in Grid_OrderHistory.Headers)
                    {
                        header.Appearance.RowFont = (System.Drawing.Font)m_GridSettingMaster.GridFont;
                        header.Appearance.ColumnCaptionFont = (System.Drawing.Font)m_GridSettingMaster.GridHeaderFont;
                    }
                }

                // Applied in either font branch, always from the application colour settings.
                Grid_OrderHistory.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;

                //Neagtive values are not allowed - temp arrangement
                Grid_OrderHistory.ShowNegative = false;

                Grid_OrderHistory.ShowZeroValue = true;

                //Auto Stretch 
                Grid_OrderHistory.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;

                // Called after every setting above has been assigned.
                Grid_OrderHistory.UpdateHeaderSettings();

            }
            #region Catch

            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            #endregion
        }

        /// <summary>
        /// Prompts only when the grid reports a layout change and a layout file was chosen; on Yes
        /// the workspace layout folder is created if needed and the layout is written as that
        /// folder path plus _layoutFile.
        /// </summary>
        private void SaveGridLayout()
        {
            try
            {
                string MsgText = null;
                if (Grid_OrderHistory.LayoutChanged && _layoutFile != null)
                {
                    MsgText = CacheManager.CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
                    // Falls back to fixed English text when the language resource has no entry for
                    // the key.
                    if (MsgText == null)
                        MsgText = "Layout changed. Do you want to save the current layout";
                    if (CacheManager.CacheManager.CustomMessageBox.Show(null, MsgText, "Order History", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        if (!System.IO.Directory.Exists(CacheManager.CacheManager.GetActiveWSLayoutPath))
                        {
                            System.IO.Directory.CreateDirectory(CacheManager.CacheManager.GetActiveWSLayoutPath);
                        }
                        Grid_OrderHistory.SaveLayout(CacheManager.CacheManager.GetActiveWSLayoutPath + _layoutFile);
                    }
                    // Cleared whether the user answered Yes or No, so the prompt is not shown
                    // again until the layout changes again.
                    Grid_OrderHistory.LayoutChanged = false;
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Chooses the commodity layout when Product is "FUTCOM", or when ExDestination contains
        /// "MCX" and IsCurrency is true; e.g. Product "FUTCOM" gives OrderHistoryCommodity.xml,
        /// while ExDestination "NSE" with another product gives OrderHistory.xml. A copy in the
        /// active workspace layout path is preferred over the shipped one under CFG\Layout. With no
        /// order, the shipped standard layout is restored and _layoutFile is left as it was.
        /// Exceptions, including a null ExDestination when that check is reached, are logged and
        /// leave the layout unrestored.
        /// </summary>
        private void LoadGridLayout(Orders ObjOrderHistory=null)
        {
            try
            {
                if (ObjOrderHistory != null)
                {
                    if (ObjOrderHistory.Product == "FUTCOM" || (ObjOrderHistory.ExDestination.Contains("MCX") && ObjOrderHistory.IsCurrency) )
                    {
                        _layoutFile = "OrderHistoryCommodity.xml"; 
                        if (System.IO.File.Exists(CacheManager.CacheManager.GetActiveWSLayoutPath + _layoutFile))
                        {
                            Grid_OrderHistory.RestoreLayout(CacheManager.CacheManager.GetActiveWSLayoutPath + _layoutFile, null);
                        }
                        else
                        {
                            Grid_OrderHistory.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\OrderHistoryCommodity.xml", null);
                        }
                    }
                    else
                    {
                        _layoutFile = "OrderHistory.xml";
                        if (System.IO.File.Exists(CacheManager.CacheManager.GetActiveWSLayoutPath + _layoutFile))
                        {
                            Grid_OrderHistory.RestoreLayout(CacheManager.CacheManager.GetActiveWSLayoutPath + _layoutFile, null);
                        }
                        else
                        {
                            Grid_OrderHistory.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\OrderHistory.xml", null);
                        }
                    }
                }
                else
                {
                    Grid_OrderHistory.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\OrderHistory.xml", null);
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region IPersistentWidget Members

        /// <summary>
        /// These IPersistentWidget members have empty bodies, so layout persistence for this
        /// control goes only through SaveIGridLayout and RestoreIDefaultGridLayout.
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

        /// <summary>
        /// Restores the shipped default layout that matches the layout file chosen for the panel's
        /// order, or the standard layout when no order was loaded.
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {
            try
            {
                // Reads the shipped copy under CFG\Layout and ignores any saved workspace copy;
                // when no file was chosen, LoadGridLayout with no order loads the standard shipped
                // layout.
                if (_layoutFile != null)
                    Grid_OrderHistory.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\" + _layoutFile, null);
                else
                    LoadGridLayout();
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Goes through the same change check and Yes/No prompt, so nothing is written unless the
        /// layout changed and the user agrees.
        /// </summary>
        public void SaveIGridLayout()
        {
            SaveGridLayout();
        }

        /// <summary>
        /// Both overloads return an empty string, so no internal layout text is produced.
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
        /// Always reports true.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            get { return true; }
        }

        public string WidgetClassName
        {
            get { return string.Empty; }
        }

        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Stored as given; nothing in this class reads it besides the getter.
        /// </summary>
        public string UIMode
        {
            get { return _uiMode; }
            set 
            { 
                _uiMode = value;
            }
        }

        public string SyncLink
        {
            get { return _syncLink; }
            set { _syncLink = value; }
        }

      

       
        /// <summary>
        /// Child controls are released through the cache manager on every call, whatever the value
        /// of disposing, before the designer container and the base class are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CacheManager.CacheManager.DisposeAllChilds(this);
          
           
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

        #endregion


    }
}
