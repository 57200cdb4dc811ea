using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.VersionControler;
using FenbeNor.Utilities;
using FenbeNor.Interfaces;
using System.IO;
using FenbeNor.ResourceManager;
using DevExpress.Utils;
using Dapfor.Net.Ui;
using FenbeNor.BaseControls.Controls;
using System.Resources;


namespace FenbeNor.BaseUI.DALVEVIK.Market
{
    public partial class TopNpage : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {


        #region "Constructor"


        public TopNpage()
        {
            InitializeComponent();
            this.EnableLayoutCustomisation(false);
            this.InitGrids();
        }

        #endregion

        #region "Member Variable"
        public string GainerGridLayoutFile = "Grid_Gainer.xml";
        public string LoserGridLayoutFile = "Grid_Losers.xml";
        public string TradeGridLayoutFile = "Grid_Trade_Topper.xml";
        public string ValueGridLayoutFile = "Grid_Value_Topper.xml";
        public string VolumeGridLayoutFile = "Grid_Volume_Topper.xml";

        private string _wsName = CacheManager.CacheManager.ActiveWSName;
        #endregion

        #region "Event Handler"

        private void layoutMain_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            if (e.Group.Expanded)
            {
                e.Group.ExpandButtonVisible = false;
                if (e.Group.Name == "layGrpGainer")
                {
                    this.layGrpLoser.Expanded = false;
                    this.layGrpTrade.Expanded = false;
                    this.layGrpValue.Expanded = false;
                    this.layGrpVolume.Expanded = false;
                }
                else if (e.Group.Name == "layGrpLoser")
                {
                    this.layGrpGainer.Expanded = false;
                    this.layGrpTrade.Expanded = false;
                    this.layGrpValue.Expanded = false;
                    this.layGrpVolume.Expanded = false;
                }
                else if (e.Group.Name == "layGrpTrade")
                {
                    this.layGrpGainer.Expanded = false;
                    this.layGrpLoser.Expanded = false;
                    this.layGrpValue.Expanded = false;
                    this.layGrpVolume.Expanded = false;
                }
                else if (e.Group.Name == "layGrpValue")
                {
                    this.layGrpGainer.Expanded = false;
                    this.layGrpLoser.Expanded = false;
                    this.layGrpTrade.Expanded = false;
                    this.layGrpVolume.Expanded = false;
                }
                else if (e.Group.Name == "layGrpVolume")
                {
                    this.layGrpGainer.Expanded = false;
                    this.layGrpLoser.Expanded = false;
                    this.layGrpTrade.Expanded = false;
                    this.layGrpValue.Expanded = false;
                }
            }
            else
                e.Group.ExpandButtonVisible = true;
        }
        #endregion


        #region "Public Methods"

        public void ResetData()
        {
            GridSettingsMaster _grid_Gainer = new GridSettingsMaster(), _grid_Loser, _grid_Trade, _grid_Value, _grid_Volume;
            if (GainerGrid.LayoutChanged)
            {
                string s = "Gainers";
                string msg = null;
                CacheManager.CacheManager.GetParentControlText(ref s, this, typeof(DevExpress.XtraBars.Docking.DockPanel));

                msg = CacheManager.CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
                if (msg == null)
                    msg = "Layout changed. Do you want to save the current layout";



                if (CacheManager.CacheManager.CustomMessageBox.Show(null, msg, s, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    if (WorkspaceName == null)
                        return;
                    if (GainerGrid.LayoutChanged)
                    {
                        if (!Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                        {
                            Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                        }
                        GainerGrid.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + GainerGridLayoutFile);
                    }
                    GainerGrid.LayoutChanged = false;
                }
                else
                {

                    GainerGrid.LayoutChanged = false;
                    _grid_Gainer = CacheManager.CacheManager.GetGridSettings("Grid_Gainer");
                    string gridFile = null;
                    gridFile = CacheManager.CacheManager.GetLayoutFileName("Grid_Gainer.xml");
                    gridGainer.RestoreLayout(gridFile, null);
                    gridGainer.ColumnSettings = _grid_Gainer.ColumnSettings;
                    gridGainer.GridSettings = _grid_Gainer.GridHeaderSettings;
                    gridGainer.PattrenHighlightSettings = _grid_Gainer.PattrenSettings;
                    gridGainer.ShowZeroValue = false;


                    if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                    {
                        foreach (Header _hdr in gridGainer.Headers)
                        {
                            _hdr.Appearance.RowFont = (System.Drawing.Font)CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                            _hdr.Appearance.ColumnCaptionFont = (System.Drawing.Font)CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                        }

                    }
                    else
                    {
                        foreach (Header _hdr in gridGainer.Headers)
                        {
                            _hdr.Appearance.RowFont = (System.Drawing.Font)_grid_Gainer.GridFont;
                            _hdr.Appearance.ColumnCaptionFont = (System.Drawing.Font)_grid_Gainer.GridHeaderFont;
                        }
                    }
                    //Bind Grid DataSource.
                    gridGainer.Headers[0].AdjustColumns(true, true);
                    gridGainer.RowAdded -= new EventHandler<GridRowEventArgs>(OnGrid_RowAdded);
                    gridGainer.RowAdded += new EventHandler<GridRowEventArgs>(OnGrid_RowAdded);
                    gridGainer.DataSource = CacheManager.CacheManager.TopGainers;



                    gridGainer.HeaderAutoStrech = _grid_Gainer.HeaderAutoStrech;
                    gridGainer.UpdateHeaderSettings();
                }
            }
            if (LoserGrid.LayoutChanged)
            {
                string s = "Losers";
                string msg = null;
                CacheManager.CacheManager.GetParentControlText(ref s, this, typeof(DevExpress.XtraBars.Docking.DockPanel));
                msg = CacheManager.CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
                if (msg == null)
                    msg = "Layout changed. Do you want to save the current layout";

                if (CacheManager.CacheManager.CustomMessageBox.Show(null, msg, s, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    if (WorkspaceName == null)
                        return;
                    if (LoserGrid.LayoutChanged)
                    {
                        if (!Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                        {
                            Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                        }
                        LoserGrid.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + LoserGridLayoutFile);
                    }
                    LoserGrid.LayoutChanged = false;
                }
                else
                {

                    LoserGrid.LayoutChanged = false;
                    _grid_Loser = CacheManager.CacheManager.GetGridSettings("Grid_Losers");
                    string gridFile = null;
                    gridFile = CacheManager.CacheManager.GetLayoutFileName("Grid_Losers.xml");
                    gridLooser.RestoreLayout(gridFile, null);
                    gridLooser.ColumnSettings = _grid_Loser.ColumnSettings;
                    gridLooser.GridSettings = _grid_Loser.GridHeaderSettings;
                    gridLooser.PattrenHighlightSettings = _grid_Loser.PattrenSettings;
                    gridLooser.ShowZeroValue = false;



                    if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                    {
                        foreach (Header _hdr in gridLooser.Headers)
                        {
                            _hdr.Appearance.RowFont = (System.Drawing.Font)CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                            _hdr.Appearance.ColumnCaptionFont = (System.Drawing.Font)CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                        }

                    }
                    else
                    {
                        foreach (Header _hdr in gridLooser.Headers)
                        {
                            _hdr.Appearance.RowFont = (System.Drawing.Font)_grid_Loser.GridFont;
                            _hdr.Appearance.ColumnCaptionFont = (System.Drawing.Font)_grid_Loser.GridHeaderFont;
                        }
                    }
                    //Bind Grid DataSource.
                    gridLooser.Headers[0].AdjustColumns(true, true);
                    gridLooser.RowAdded -= new EventHandler<GridRowEventArgs>(OnGrid_RowAdded);
                    gridLooser.RowAdded += new EventHandler<GridRowEventArgs>(OnGrid_RowAdded);
                    gridLooser.DataSource = CacheManager.CacheManager.TopLosers;
                    gridLooser.HeaderAutoStrech = _grid_Loser.HeaderAutoStrech;
                    gridLooser.UpdateHeaderSettings();
                }
            }
            if (TradeGrid.LayoutChanged)
            {
                string s = "Trade";
                string msg = null;
                CacheManager.CacheManager.GetParentControlText(ref s, this, typeof(DevExpress.XtraBars.Docking.DockPanel));
                msg = CacheManager.CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
                if (msg == null)
                    msg = "Layout changed. Do you want to save the current layout";

                if (CacheManager.CacheManager.CustomMessageBox.Show(null, msg, s, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    if (WorkspaceName == null)
                        return;
                    if (TradeGrid.LayoutChanged)
                    {
                        if (!Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                        {
                            Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                        }
                        TradeGrid.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + TradeGridLayoutFile);
                    }
                    TradeGrid.LayoutChanged = false;
                }
                else
                {

                    TradeGrid.LayoutChanged = false;
                    _grid_Trade = CacheManager.CacheManager.GetGridSettings("Grid_Trade_Topper");
                    string gridFile = null;
                    gridFile = CacheManager.CacheManager.GetLayoutFileName("Grid_Trade_Topper.xml");
                    gridTrade.RestoreLayout(gridFile, null);
                    gridTrade.ColumnSettings = _grid_Trade.ColumnSettings;
                    gridTrade.GridSettings = _grid_Trade.GridHeaderSettings;
                    gridTrade.PattrenHighlightSettings = _grid_Trade.PattrenSettings;
                    gridTrade.ShowZeroValue = false;

                    gridTrade.HeaderAutoStrech = _grid_Trade.HeaderAutoStrech;
                    gridTrade.UpdateHeaderSettings();

                    if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                    {
                        foreach (Header _hdr in gridTrade.Headers)
                        {
                            _hdr.Appearance.RowFont = (System.Drawing.Font)CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                            _hdr.Appearance.ColumnCaptionFont = (System.Drawing.Font)CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                        }

                    }
                    else
                    {
                        foreach (Header _hdr in gridTrade.Headers)
                        {
                            _hdr.Appearance.RowFont = (System.Drawing.Font)_grid_Trade.GridFont;
                            _hdr.Appearance.ColumnCaptionFont = (System.Drawing.Font)_grid_Trade.GridHeaderFont;
                        }
                    }
                    //Bind Grid DataSource.
                    gridTrade.Headers[0].AdjustColumns(true, true);
                    gridTrade.RowAdded -= new EventHandler<GridRowEventArgs>(OnGrid_RowAdded);
                    gridTrade.RowAdded += new EventHandler<GridRowEventArgs>(OnGrid_RowAdded);
                    gridTrade.DataSource = CacheManager.CacheManager.TopTrade;
                }
            }
            if (ValueGrid.LayoutChanged)
            {
                string s = "Value";
                string msg = null;

                CacheManager.CacheManager.GetParentControlText(ref s, this, typeof(DevExpress.XtraBars.Docking.DockPanel));
                msg = CacheManager.CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
                if (msg == null)
                    msg = "Layout changed. Do you want to save the current layout";

                if (CacheManager.CacheManager.CustomMessageBox.Show(null, msg, s, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    if (WorkspaceName == null)
                        return;
                    if (ValueGrid.LayoutChanged)
                    {
                        if (!Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                        {
                            Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                        }
                        ValueGrid.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + ValueGridLayoutFile);
                    }
                    ValueGrid.LayoutChanged = false;
                }
                else
                {

                    ValueGrid.LayoutChanged = false;
                    _grid_Value = CacheManager.CacheManager.GetGridSettings("Grid_Value_Topper");
                    string gridFile = null;
                    gridFile = CacheManager.CacheManager.GetLayoutFileName("Grid_Value_Topper.xml");
                    gridValue.RestoreLayout(gridFile, null);
                    gridValue.ColumnSettings = _grid_Value.ColumnSettings;
                    gridValue.GridSettings = _grid_Value.GridHeaderSettings;
                    gridValue.PattrenHighlightSettings = _grid_Value.PattrenSettings;
                    gridValue.ShowZeroValue = false;

                    gridValue.HeaderAutoStrech = _grid_Value.HeaderAutoStrech;
                    gridValue.UpdateHeaderSettings();

                    if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                    {
                        foreach (Header _hdr in gridValue.Headers)
                        {
                            _hdr.Appearance.RowFont = (System.Drawing.Font)CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                            _hdr.Appearance.ColumnCaptionFont = (System.Drawing.Font)CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                        }

                    }
                    else
                    {
                        foreach (Header _hdr in gridValue.Headers)
                        {
                            _hdr.Appearance.RowFont = (System.Drawing.Font)_grid_Value.GridFont;
                            _hdr.Appearance.ColumnCaptionFont = (System.Drawing.Font)_grid_Value.GridHeaderFont;
                        }
                    }
                    gridValue.Headers[0].AdjustColumns(true, true);
                    gridValue.RowAdded -= new EventHandler<GridRowEventArgs>(OnGrid_RowAdded);
                    gridValue.RowAdded += new EventHandler<GridRowEventArgs>(OnGrid_RowAdded);
                    gridValue.DataSource = CacheManager.CacheManager.TopValue;
                }
            }
            if (VolumeGrid.LayoutChanged)
            {
                string s = "Volume";
                string msg = null;

                CacheManager.CacheManager.GetParentControlText(ref s, this, typeof(DevExpress.XtraBars.Docking.DockPanel));
                msg = CacheManager.CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
                if (msg == null)
                    msg = "Layout changed. Do you want to save the current layout";

                if (CacheManager.CacheManager.CustomMessageBox.Show(null, msg, s, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    if (WorkspaceName == null)
                        return;
                    if (VolumeGrid.LayoutChanged)
                    {
                        if (!Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                        {
                            Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                        }
                        VolumeGrid.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + VolumeGridLayoutFile);
                    }
                    VolumeGrid.LayoutChanged = false;
                }
                else
                {

                    VolumeGrid.LayoutChanged = false;
                    _grid_Volume = CacheManager.CacheManager.GetGridSettings("Grid_Volume_Topper");
                    string gridFile = null;
                    gridFile = CacheManager.CacheManager.GetLayoutFileName("Grid_Volume_Topper.xml");
                    gridVolume.RestoreLayout(gridFile, null);
                    gridVolume.ColumnSettings = _grid_Volume.ColumnSettings;
                    gridVolume.GridSettings = _grid_Volume.GridHeaderSettings;
                    gridVolume.PattrenHighlightSettings = _grid_Volume.PattrenSettings;
                    gridVolume.ShowZeroValue = false;


                    if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                    {
                        foreach (Header _hdr in gridVolume.Headers)
                        {
                            _hdr.Appearance.RowFont = (System.Drawing.Font)CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                            _hdr.Appearance.ColumnCaptionFont = (System.Drawing.Font)CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                        }

                    }
                    else
                    {
                        foreach (Header _hdr in gridVolume.Headers)
                        {
                            _hdr.Appearance.RowFont = (System.Drawing.Font)_grid_Volume.GridFont;
                            _hdr.Appearance.ColumnCaptionFont = (System.Drawing.Font)_grid_Volume.GridHeaderFont;
                        }
                    }
                    gridVolume.Headers[0].AdjustColumns(true, true);
                    gridVolume.RowAdded -= new EventHandler<GridRowEventArgs>(OnGrid_RowAdded);
                    gridVolume.RowAdded += new EventHandler<GridRowEventArgs>(OnGrid_RowAdded);
                    gridVolume.DataSource = CacheManager.CacheManager.TopVolume;

                    gridVolume.HeaderAutoStrech = _grid_Volume.HeaderAutoStrech;
                    gridVolume.UpdateHeaderSettings();
                }
            }
        }
        #endregion
    }
}
