using System;
using Dapfor.Net.Ui;
using System.Windows.Forms;
using Dapfor.Net.Theming;
using System.Drawing;

namespace FenbeNor.BaseUI.Market
{
    public class MarketPhase : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IPersistentWidget
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            FenbeNor.CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txgMarketPhase = new FenbeNor.BaseControls.Controls.TxGrid();
            ((System.ComponentModel.ISupportInitialize)(this.txgMarketPhase)).BeginInit();
            this.SuspendLayout();
            // 
            // txgMarketPhase
            // 
            this.txgMarketPhase.Appearance.HorizontalLines = true;
            this.txgMarketPhase.Appearance.VerticalLines = true;
            this.txgMarketPhase.DataConnection.AllowNew = false;
            this.txgMarketPhase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txgMarketPhase.EnableBaloonToolTip = true;
            this.txgMarketPhase.EnableLayoutChangeNotification = false;
            this.txgMarketPhase.EnableOneTimeSort = false;
            this.txgMarketPhase.EnablePattrenNotification = false;
            this.txgMarketPhase.EnableToolTip = false;
            this.txgMarketPhase.ExportFieldDelimiter = ",";
            this.txgMarketPhase.ExportFieldWrapper = "\"";
            this.txgMarketPhase.FocusSettings.Mode = FocusMode.Cell;
            this.txgMarketPhase.HeaderAutoStrech = false;
            this.txgMarketPhase.HideHeaderMenu = false;
            this.txgMarketPhase.HideScroolBars = false;
            this.txgMarketPhase.Hierarchy.ButtonBehaviour = ExpansionButtonBehaviour.OnlyOneRow;
            this.txgMarketPhase.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Row;
            this.txgMarketPhase.Highlighting.Enabled = false;
            this.txgMarketPhase.Highlighting.Fading = false;
            this.txgMarketPhase.LayoutChanged = false;
            this.txgMarketPhase.LayoutChangeWarningCaptionResID = null;
            this.txgMarketPhase.LayoutChangeWarningResID = null;
            this.txgMarketPhase.LayoutFilePath = null;
            this.txgMarketPhase.Location = new System.Drawing.Point(0, 0);
            this.txgMarketPhase.MatchType = FenbeNor.ObjectFactory.SearchMatchType.ExactMatch;
            this.txgMarketPhase.Name = "txgMarketPhase";
            this.txgMarketPhase.NotifyRowChange = false;
            this.txgMarketPhase.RegularExpression = null;
            this.txgMarketPhase.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.txgMarketPhase.SearchField = null;
            this.txgMarketPhase.ShowNegative = true;
            this.txgMarketPhase.ShowZeroValue = true;
            this.txgMarketPhase.Size = new System.Drawing.Size(230, 70);
            this.txgMarketPhase.TabIndex = 0;
            this.txgMarketPhase.Text = "txgIndexStatisticsInfo";
            this.txgMarketPhase.Threadsafety.AsynchronousUpdates = false;
            this.txgMarketPhase.PaintCell += new EventHandler<PaintCellEventArgs>(txgMarketPhase_PaintCell);
            // 
            // MarketPhase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txgMarketPhase);
            this.Name = "MarketPhase";
            this.Size = new System.Drawing.Size(230, 70);
            ((System.ComponentModel.ISupportInitialize)(this.txgMarketPhase)).EndInit();
            this.ResumeLayout(false);

        }
       
        #endregion
        private FenbeNor.BaseControls.Controls.TxGrid txgMarketPhase;
        private FenbeNor.ObjectFactory.GridSettingsMaster m_GridSettingMaster = new FenbeNor.ObjectFactory.GridSettingsMaster();

        public MarketPhase()
        {
            this.InitializeComponent();
            this.LoadMarketPhaseInfo();
        }
        public void LoadMarketPhaseInfo()
        {
            
            try
            {
                    if (System.IO.File.Exists(Application.StartupPath + @"\CFG\Language\English.Resources"))
                    {
                        m_GridSettingMaster = FenbeNor.CacheManager.CacheManager.GetGridSettings("MarketPhase");
                    }
                    string layoutFileName = null;
                    layoutFileName = FenbeNor.CacheManager.CacheManager.GetLayoutFileName("MarketPhase.xml");
                    this.txgMarketPhase.RestoreLayout(layoutFileName, (Header)null);
                    this.txgMarketPhase.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                    this.txgMarketPhase.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                    this.txgMarketPhase.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                    this.txgMarketPhase.ShowZeroValue = false;
                    this.txgMarketPhase.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                    this.txgMarketPhase.UpdateHeaderSettings();
                    if (FenbeNor.CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && FenbeNor.CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                    {
                        foreach (Header header in this.txgMarketPhase.Headers)
                        {
                            header.Appearance.RowFont = (Font)FenbeNor.CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                            header.Appearance.ColumnCaptionFont = (Font)FenbeNor.CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                        }
                    }
                    else
                    {
                        foreach (Header header in this.txgMarketPhase.Headers)
                        {
                                header.Appearance.RowFont = (Font)m_GridSettingMaster.GridFont;
                                header.Appearance.ColumnCaptionFont = (Font)m_GridSettingMaster.GridHeaderFont;
                        }
                    }
                    LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);

                    this.txgMarketPhase.Headers[0].AdjustColumns(true, false);
                    this.txgMarketPhase.Headers[0].Configurable = false;
                    this.txgMarketPhase.RowAdded -= new EventHandler<GridRowEventArgs>(this.txgMarketPhase_RowAdded);
                    this.txgMarketPhase.RowAdded += new EventHandler<GridRowEventArgs>(this.txgMarketPhase_RowAdded);
                    this.txgMarketPhase.RowUpdated -= new EventHandler<GridRowUpdateEventArgs>(this.txgMarketPhase_RowUpdated);
                    this.txgMarketPhase.RowUpdated += new EventHandler<GridRowUpdateEventArgs>(this.txgMarketPhase_RowUpdated);

                    this.txgMarketPhase.DataSource = FenbeNor.CacheManager.CacheManager.ActiveExchangeProduct;

                    if (this.txgMarketPhase.Headers[0] != null)
                    {
                        this.txgMarketPhase.Headers[0].StretchMode = ColumnStretchMode.Last;
                        this.txgMarketPhase.Headers[0].Visible = false;
                    }
                
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                this.m_GridSettingMaster = null;
            }
        }

        private void txgMarketPhase_RowUpdated(object sender, GridRowUpdateEventArgs e)
        {
            try 
	        {
                if (e.Row != null && e.Row.DataObject != null)
                {
                    FenbeNor.ObjectFactory.DB_Layers.ProductMap prd = e.Row.DataObject as FenbeNor.ObjectFactory.DB_Layers.ProductMap;
                    if (prd != null)
                    {
                        if (prd.ExchangeProduct.Contains("DEBT") && prd.Board.Equals("Block Trade"))
                        {
                            e.Row.Remove();
                        }
                        else if (!FenbeNor.CacheManager.CacheManager.IsValidBoard(prd.Board))
                        {
                            e.Row.Remove();
                        }
                    }                
                }
                this.txgMarketPhase.Headers[0].AdjustColumns(true, false);
	        }
	        catch (Exception ex)
	        {
		         FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
	        }
        }

        private void HeaderContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void txgMarketPhase_RowAdded(object sender, GridRowEventArgs e)
        {
            try
            {
                if (e.Row != null && e.Row.DataObject != null)
                {
                    FenbeNor.ObjectFactory.DB_Layers.ProductMap prd = e.Row.DataObject as FenbeNor.ObjectFactory.DB_Layers.ProductMap;
                    if (prd != null)
                    {
                        if (prd.ExchangeProduct.Contains("DEBT") && prd.Board.Equals("Block Trade"))
                        {
                            e.Row.Remove();
                        }
                        else if (!FenbeNor.CacheManager.CacheManager.IsValidBoard(prd.Board))
                        {
                            e.Row.Remove();
                        }
                    }
                }
                foreach (Column column in this.txgMarketPhase.Headers[0].Columns)
                {
                    column.Adjust(true, false);
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }

        }
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            try
            {
                if (FenbeNor.CacheManager.CacheManager.CurrentTheme != null)
                {
                    KnownTheme theme =
                                (KnownTheme)Enum.Parse(typeof(KnownTheme),
                                FenbeNor.CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                    this.txgMarketPhase.Theme = Theme.FromKnownTheme(theme);
                }
                else
                {
                    this.txgMarketPhase.Theme = global::Dapfor.Net.Theming.Theme.YellowNight;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }


        #region IPersistenceWidgets Members

        /// <summary>
        ///  Activates the Grid Control
        /// </summary>
        public void ActivateControl()
        {           
            this.txgMarketPhase.Selection.Clear();
            if (this.txgMarketPhase.Rows.Count > 0)
            {
                this.txgMarketPhase.Rows[0].Selected = true;
                this.txgMarketPhase.Rows[0].Focused = true;
                this.txgMarketPhase.Rows[0].EnsureVisible();
            }

        }

        /// <summary>
        ///  Gets or Sets the Workspace name
        /// </summary>
        public string WorkspaceName
        {
            get;
            set;
        }

        /// <summary>
        ///  Saves the grid layout
        /// </summary>
        public void SaveGridLayout()
        {

            try
            {
                if (this.WorkspaceName == null)
                    return;
                if (this.txgMarketPhase.LayoutChanged)
                {
                    if (!System.IO.Directory.Exists(FenbeNor.CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                    {
                        System.IO.Directory.CreateDirectory(FenbeNor.CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                    }
                    this.txgMarketPhase.SaveLayout(FenbeNor.CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + this.txgMarketPhase.LayoutFilePath);
                    this.txgMarketPhase.LayoutChanged = false;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }


        

        public void RestoreDefaultGridLayout()
        {
            try
            {
                if (this.WorkspaceName == null)
                    return;
                if (System.IO.File.Exists(FenbeNor.CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + txgMarketPhase.LayoutFilePath))
                {
                    System.IO.File.Delete(FenbeNor.CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + txgMarketPhase.LayoutFilePath);
                }

                if (this.Parent.Parent != null && this.Parent.Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))
                {
                    (this.Parent.Parent as DevExpress.XtraBars.Docking.DockPanel).Close();
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion
        #region IPersistenceWidgets Members


        public string WidgetClassName
        {
            get { return "INDEXINDICES"; }
        }

        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }
        #endregion

        #region IPersistenceWidgets Members


        public void RestoreIDefaultGridLayout()
        {
            this.RestoreDefaultGridLayout();
        }

        public void SaveIGridLayout()
        {
            this.SaveGridLayout();
        }

        public bool ShowGridLayoutContextMenu
        {
            get { return true; }
        }

        #endregion
        #region IWidget Members

        private void txgMarketPhase_PaintCell(object sender, PaintCellEventArgs e)
        {
            try
            {
                if (e.Cell.Row != null && e.Cell.Column != null)
                {
                    if (e.Cell.Column.Id == "DisplayName")
                    {
                        if (e.Cell.Row["PhaseImage"] != null && e.Cell.Row["PhaseImage"].Column.Visible)
                        {
                            FenbeNor.ObjectFactory.DB_Layers.ProductMap pM = e.Cell.Row.DataObject as FenbeNor.ObjectFactory.DB_Layers.ProductMap;
                            if (pM != null)
                            {
                                if (pM.Phase == 0 || pM.Phase == 1 || pM.Phase == 2)
                                {
                                    e.Cell.Row["PhaseImage"].Image = global::FenbeNor.BaseUI.Properties.Resources.Phase_Green;
                                }
                                else
                                {
                                    e.Cell.Row["PhaseImage"].Image = global::FenbeNor.BaseUI.Properties.Resources.Phase_Red;
                                }
                            }
                        }
                    }
                    if (e.Cell.Column.Id == "PhaseImage")
                    {
                        e.Text = System.String.Empty;
                        e.ImageSettings.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public void ResetData()
        {

        }

        #endregion

        #region IPersistentWidget Members


        public void InitializeControl()
        {

        }

        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName)
        {

        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {

        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        private string _uiMode;
        public string UIMode
        {
            get
            {
                return this._uiMode;
            }
            set
            {
                this._uiMode = value;
            }
        }

        private string _syncLink;
        public string SyncLink
        {
            get
            {
                return this._syncLink;
            }
            set
            {
                this._syncLink = value;
            }
        }

        #endregion
    }
}
