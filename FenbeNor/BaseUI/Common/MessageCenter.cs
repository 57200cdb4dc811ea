/*
 * Shows one type of message list in a grid that cannot be edited, with Export and Print on its
 * context menu. The parameterless constructor wires the grid events and sets fixed colours.
 * Setting MessageCenterType then builds the column settings for that type, binds the cached list
 * for it and applies fonts, so the grid shows no data until that property is set. As cells paint,
 * the Severity value is drawn as an icon and rows whose text contains a phrase from the cached
 * highlight trends are recoloured. OnResize stretches the Message column over the remaining width,
 * and the IPersistentWidget members keep no layout.
 */
using System;
using System.Drawing;
using FenbeNor.Interfaces;
using System.ComponentModel;
using Dapfor.Net.Ui;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.CacheManager;
using System.Windows.Forms;
using System.Drawing.Printing;
using Dapfor.Net.Data;
using DevExpress.XtraBars;
using MessgeCenterType = FenbeNor.ObjectFactory.MessgeCenterType;

namespace FenbeNor.BaseUI.Common
{
    // if it is msg center from exchange msg center then source column is exchange id
    // if it is msg center from system msg center then source become system log level
    // if it is business msg center then source becomes agent classifigation name
    public partial class MessageCenter : DevExpress.XtraEditors.XtraUserControl,
        IPersistentWidget
    {
        /// <summary>
        /// Chosen through the MessageCenterType property, whose setter also rebuilds the columns
        /// and rebinds the grid. WidgetClassName reads it as well.
        /// </summary>
        private MessgeCenterType m_MessageCenterType;
        /// <summary>
        /// The list bound to the grid. It comes from CacheManager for the current type and is
        /// replaced on every type change.
        /// </summary>
        ThreadSafeBindingList<FenbeNor.ObjectFactory.MessageCenter> m_ObjBind = null;
        /// <summary>
        /// Starts empty and is replaced by a new instance in the MessageCenterType setter, so
        /// settings from an earlier type never carry over.
        /// </summary>
        FenbeNor.ObjectFactory.GridSettingsMaster ObjSettings = new ObjectFactory.GridSettingsMaster();
        string _uiMode;
        string _syncLink;
        /// <summary>
        /// Sets up appearance and event handlers only. No data source is bound here, so callers
        /// must set MessageCenterType before rows appear.
        /// </summary>
        public MessageCenter()
        {
            InitializeComponent();
            // Clears any designer or default sort, then sorts on the hidden SerialNo column so the
            // highest serial number comes first.
            grdMessageCenter.Sort.Clear();
            grdMessageCenter.Headers[0]["SerialNo"].SortDirection = Dapfor.Net.Ui.SortDirection.Descending;
            grdMessageCenter.RowAdded += new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(grdMessageCenter_RowAdded);
            grdMessageCenter.EnableLayoutChangeNotification = false;
            LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
            grdMessageCenter.PaintCell += new EventHandler<Dapfor.Net.Ui.PaintCellEventArgs>(grdMessageCenter_PaintCell);
            grdMessageCenter.HeaderContextMenu.Opening += new CancelEventHandler(HeaderContextMenu_Opening);
            grdMessageCenter.RowUpdated += new EventHandler<GridRowUpdateEventArgs>(grdMessageCenter_RowUpdated);
            // Even and odd rows get the same black-on-white appearance, so rows are not striped.
            // The highlight colours in PaintCell are the only per-row colouring.
            grdMessageCenter.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.ColorTranslator.FromHtml("White"));
            grdMessageCenter.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.ColorTranslator.FromHtml("White"));
            grdMessageCenter.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
            // Replaces the designer's Cell focus mode with None. Row heights are then fitted per
            // row in grdMessageCenter_RowAdded rather than by the grid-wide AutoAdjustRowHeight
            // flag.
            grdMessageCenter.FocusSettings.Mode = FocusMode.None;
            grdMessageCenter.AutoAdjustRowHeight = false;
        }

        /// <summary>
        /// A message centre showing the messages of one type, as the log viewer window opens it.
        /// </summary>
        public MessageCenter(MessgeCenterType Type) : this()
        {
            MessageCenterType = Type;
        }

        /// <summary>
        /// Text in a Message cell can change after it is first shown, so the Message column is
        /// fitted again whenever that field updates.
        /// </summary>
        void grdMessageCenter_RowUpdated(object sender, GridRowUpdateEventArgs e)
        {
            if (e.DataField.Id == "Message")
            {
                grdMessageCenter.Headers[0]["Message"].Adjust(true, true);
            }
        }

        /// <summary>
        /// Cancelling the opening means the header menu never appears, so users cannot hide or
        /// rearrange columns from it.
        /// </summary>
        void HeaderContextMenu_Opening(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Runs for every painted cell and does two things: it draws the Severity column as an
        /// icon, and it gives rows matching a highlight phrase that trend's colours.
        /// </summary>
        void grdMessageCenter_PaintCell(object sender, PaintCellEventArgs e)
        {
            if (e.Cell.Row != null && e.Cell.Column != null && e.Cell.Column.Id == "Severity")
            {
                // A null value clears the image so the cell is left blank. The value is cast to
                // Severity, so the bound Severity field must hold that enum.
                if (e.Cell.Value != null)
                {
                    e.Image = GetImage((FenbeNor.ObjectFactory.Severity)e.Cell.Value);
                }
                else
                {
                    e.Image = null;
                }

                // The text is blanked so only the icon shows, centred in the 60-pixel-wide column.
                e.Text = string.Empty;
                e.ImageSettings.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            }
            //Set aplogy fore/back colors
            if (e.Cell.Text != null && !CacheManager.CacheManager.IsSavingMsgCenterHighlight)
            {
                // Skipped while IsSavingMsgCenterHighlight is set, so the trend collection is not
                // read while it is being saved. The break only leaves the phrase loop, so when
                // phrases from two trends match, the trend visited later sets the final colours.
                foreach (TrendHighlight trend in CacheManager.CacheManager.MsgCenterHighlight.Values)
                {
                    foreach (HighlightPhrase phrases in trend.Phrase)
                    {
                        if (e.Cell.Text.Contains(phrases.Phrase))
                        {
                            // The colours are read back by the phrase's Trend key. The phrase's
                            // own trend must therefore be present in MsgCenterHighlight, or the
                            // indexer fails.
                            e.Cell.Row.Appearance.ForeColor = CacheManager.CacheManager.MsgCenterHighlight[phrases.Trend].ForeColor;
                            e.Cell.Row.Appearance.BackColor = CacheManager.CacheManager.MsgCenterHighlight[phrases.Trend].BackColor;
                            break;
                        }
                    }
                }
            }
            // Uses the row's current fore colour, whether set here or earlier, as the highlight
            // text colour, so highlighted cells keep the row's text colour.
            e.HighlightForeColor = e.Cell.Row.Appearance.ForeColor;
        }

        /// <summary>
        /// Maps the five known severities to image keys in the grid image resource. Any other value
        /// returns null, and the Severity cell is then drawn empty.
        /// </summary>
        private Image GetImage(FenbeNor.ObjectFactory.Severity severity)
        {
            switch (severity)
            {
                case FenbeNor.ObjectFactory.Severity.DEBUG:
                    return CacheManager.CacheManager.GridImageResource.GetImage("debug");
                case FenbeNor.ObjectFactory.Severity.INFO:
                    return CacheManager.CacheManager.GridImageResource.GetImage("info");
                case FenbeNor.ObjectFactory.Severity.FATAL:
                    return CacheManager.CacheManager.GridImageResource.GetImage("fatal");
                case FenbeNor.ObjectFactory.Severity.ERROR:
                    return CacheManager.CacheManager.GridImageResource.GetImage("error");
                case FenbeNor.ObjectFactory.Severity.WARN:
                    return CacheManager.CacheManager.GridImageResource.GetImage("warning");
                default:
                    return null;
            }
        }

        /// <summary>
        /// Keeps the grid theme in step with the application theme. The grid theme is replaced only
        /// when its name differs from the cached GridThemeName, which avoids reapplying the same
        /// theme.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if (CacheManager.CacheManager.CurrentTheme != null)
            {
                if (grdMessageCenter.Theme.Name != CacheManager.CacheManager.CurrentTheme.GridThemeName)
                {
                    // The name is parsed ignoring case, so for example "bluesky" would match a
                    // member named BlueSky. A name that is not a KnownTheme member makes
                    // Enum.Parse throw.
                    Dapfor.Net.Theming.KnownTheme knTheme = (Dapfor.Net.Theming.KnownTheme)
                                Enum.Parse(typeof(Dapfor.Net.Theming.KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                    grdMessageCenter.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(knTheme);
                }
            }
            else
                grdMessageCenter.Theme = Dapfor.Net.Theming.Theme.YellowNight;
        }

        /// <summary>
        /// The base resize runs first so that the grid inside the docked layout control already has
        /// its new width when ResizeGrid reads it.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeGrid();
        }

        /// <summary>
        /// Resiz Grid
        /// </summary>
        public void ResizeGrid()
        {
            // Gives the Message column whatever width the other visible columns and a vertical
            // scroll bar leave free. Any exception is swallowed, so a resize never throws out of
            // OnResize.
            try
            {
                // Adds up the widths of visible non-Message columns and notes the Message column's
                // index. For example, with Date 90, Time 70, Severity 50 and Source 50 visible,
                // the sum is 260.
                int sumColWidth = 0;
                int messageColIndex = 0;
                foreach (Column c in grdMessageCenter.Headers[0].Columns)
                {
                    if (c.Id == "Message")
                        messageColIndex = c.Index;
                    else
                        if (c.Visible)
                            sumColWidth += c.Width;
                }
                // Runs only while the Message column is narrower than the grid. With a grid 800
                // wide, a sum of 260 and a 17-pixel scroll bar, Message becomes 800 - 260 - 17 =
                // 523. Math.Abs turns a negative result positive: a sum of 900 gives 117.
                if (grdMessageCenter.Headers[0].Columns[messageColIndex].Width < (grdMessageCenter.Width))
                {
                    grdMessageCenter.Headers[0].Columns[messageColIndex].Width = Math.Abs(grdMessageCenter.Width
                    - sumColWidth - SystemInformation.VerticalScrollBarWidth);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fits each new row's height as it is added, since grid-wide auto height is switched off
        /// in the constructor. Errors are ignored so that adding a row never fails here.
        /// </summary>
        private void grdMessageCenter_RowAdded(object sender, GridRowEventArgs e)
        {
            try
            {
                e.Row.Adjust();
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Setting this property is what configures and fills the grid. It builds column settings,
        /// binds the cached list for the type and applies fonts, all inside one try whose catch
        /// ignores failures, which can leave a partial setup.
        /// </summary>
        public MessgeCenterType MessageCenterType
        {
            get
            {
                return m_MessageCenterType;
            }
            set
            {
                try
                {
                    this.m_MessageCenterType = value;
                    // A fresh settings object is needed on every set: the Add calls below would
                    // throw on keys that already exist if the old dictionary were reused.
                    ObjSettings = new FenbeNor.ObjectFactory.GridSettingsMaster();
                    ObjSettings.GridHeaderFont = new System.Drawing.Font("Calibri", 9.0F, System.Drawing.FontStyle.Bold);
                    ObjSettings.GridFont = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
                    
                    // The defaults are Date, Time, Message, Severity and Source visible, with
                    // Exchange Time and Subject hidden. The per-type blocks below then change some
                    // of these.
                    FenbeNor.ObjectFactory.GridHeaderSetting setting = new FenbeNor.ObjectFactory.GridHeaderSetting();
                    setting.ID = "TransactionDate";
                    setting.Name = "Date";
                    setting.Visible = true;
                    setting.CellTextAlignment = ContentAlignment.MiddleLeft;
                    setting.Configurable = false;
                    setting.Movable = false;
                    setting.Resizable = false;
                    setting.Sortable = false;
                    setting.Width = 90;
                    ObjSettings.GridHeaderSettings.Add("TransactionDate", setting);

                    setting = new FenbeNor.ObjectFactory.GridHeaderSetting();
                    setting.ID = "LocalTime";
                    setting.Name = "Time";
                    setting.Visible = true;
                    setting.CellTextAlignment = ContentAlignment.MiddleLeft;
                    setting.Configurable = false;
                    setting.Movable = false;
                    setting.Resizable = false;
                    setting.Sortable = false;
                    setting.Width = 70;
                    ObjSettings.GridHeaderSettings.Add("LocalTime", setting);


                    setting = new FenbeNor.ObjectFactory.GridHeaderSetting();
                    setting.ID = "Message";
                    setting.Name = "Message";
                    setting.Visible = true;
                    setting.CellTextAlignment = ContentAlignment.MiddleLeft;
                    setting.Configurable = false;
                    setting.Movable = false;
                    setting.Sortable = false;
                    setting.Width = 400;
                    ObjSettings.GridHeaderSettings.Add("Message", setting);
                    // Wrapping and the height fit for Message are set directly on the grid column,
                    // because these settings objects carry no wrapping option.
                    grdMessageCenter.Headers[0]["Message"].Appearance.CellTextSettings.Wrapping = true;
                    grdMessageCenter.Headers[0]["Message"].Adjust(false, true);

                    setting = new FenbeNor.ObjectFactory.GridHeaderSetting();
                    setting.ID = "Severity";
                    setting.Name = "Severity";
                    setting.Visible = true;
                    setting.CellTextAlignment = ContentAlignment.MiddleLeft;
                    setting.Configurable = false;
                    setting.Movable = false;
                    setting.Resizable = false;
                    setting.Sortable = false;
                    setting.Width = 50;
                    ObjSettings.GridHeaderSettings.Add("Severity", setting);

                    setting = new FenbeNor.ObjectFactory.GridHeaderSetting();
                    setting.ID = "ExchangeTime";
                    setting.Name = "Exchange Time";
                    setting.Visible = false;
                    setting.CellTextAlignment = ContentAlignment.MiddleLeft;
                    setting.Configurable = false;
                    setting.Movable = false;
                    setting.Resizable = false;
                    setting.Sortable = false;
                    setting.Width = 70;
                    ObjSettings.GridHeaderSettings.Add("ExchangeTime", setting);

                    setting = new FenbeNor.ObjectFactory.GridHeaderSetting();
                    setting.ID = "Source";
                    setting.Name = "Source";
                    setting.Visible = true;
                    setting.Configurable = false;
                    setting.Movable = false;
                    setting.Resizable = false;
                    setting.Sortable = false;
                    setting.Width = 50;
                    ObjSettings.GridHeaderSettings.Add("Source", setting);

                    setting = new FenbeNor.ObjectFactory.GridHeaderSetting();
                    setting.ID = "Subject";
                    setting.Name = "Subject";
                    setting.Visible = false;
                    setting.CellTextAlignment = ContentAlignment.MiddleLeft;
                    setting.Configurable = false;
                    setting.Movable = false;
                    setting.Resizable = false;
                    setting.Sortable = false;
                    setting.Width = 200;
                    ObjSettings.GridHeaderSettings.Add("Subject", setting);
                    grdMessageCenter.Headers[0]["Subject"].Appearance.CellTextSettings.Wrapping = true;

                    // Every list shows the messages stored under its own type.
                    m_ObjBind = CacheManager.CacheManager.GetMessageCenterDataSource(m_MessageCenterType);
                    // For the exchange type only Source is hidden, and Exchange Time keeps its
                    // hidden default.
                    if (m_MessageCenterType == MessgeCenterType.ExchangeMessageCenter)
                    {
                        ObjSettings.GridHeaderSettings["Source"].Visible = false;
                        ObjSettings.GridHeaderSettings["Source"].Configurable = false;
                    }
                    // The system type is the only one that shows Subject and lets users configure
                    // Source and Subject.
                    if (m_MessageCenterType == MessgeCenterType.SystemMessageCenter)
                    {
                        ObjSettings.GridHeaderSettings["ExchangeTime"].Visible = false;
                        ObjSettings.GridHeaderSettings["ExchangeTime"].Configurable = false;
                        ObjSettings.GridHeaderSettings["Source"].Visible = true;
                        ObjSettings.GridHeaderSettings["Source"].Configurable = true;
                        ObjSettings.GridHeaderSettings["Subject"].Visible = true;
                        ObjSettings.GridHeaderSettings["Subject"].Configurable = true;
                    }
                    // Business and news lists share one layout without Source or Exchange Time.
                    if ((m_MessageCenterType == MessgeCenterType.BusinessMessageCenter)||
                        (m_MessageCenterType == MessgeCenterType.NewsMessageCenter))
                    {
                        ObjSettings.GridHeaderSettings["ExchangeTime"].Visible = false;
                        ObjSettings.GridHeaderSettings["ExchangeTime"].Configurable = false;
                        ObjSettings.GridHeaderSettings["Source"].Visible = false;
                        ObjSettings.GridHeaderSettings["Source"].Configurable = false;
                    }

                    // The data source is bound first. Then the settings dictionary is handed to
                    // the grid, and UpdateHeaderSettings applies the visibility, width and
                    // alignment defined above.
                    grdMessageCenter.DataSource = m_ObjBind;
                    this.grdMessageCenter.GridSettings = ObjSettings.GridHeaderSettings;
                    grdMessageCenter.UpdateHeaderSettings();
                    // The first header is hidden after its settings have been applied.
                    grdMessageCenter.Headers[0].Visible = false;
                    // The Calibri fonts are applied to every header, row text in 9.75 point bold
                    // and captions in 9 point bold, until SetFont replaces them.
                    foreach (Dapfor.Net.Ui.Header header in grdMessageCenter.Headers)
                    {
                        header.Appearance.RowFont = ObjSettings.GridFont;
                        header.Appearance.ColumnCaptionFont = ObjSettings.GridHeaderFont;
                    }
                }
                catch
                {
                }
            }
        }

        private void grdMessageCenter_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// May be called from any thread. Off the UI thread it re-invokes itself through Invoke and
        /// returns, so the font work runs only on the control's own thread.
        /// </summary>
        public void SetFont()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new FenbeNor.ObjectFactory.InvokeProcessCallback(this.SetFont));
                return;
            }
            // Nothing changes unless both fonts are set in the application settings. Only
            // MsgCenterFont is used, taking its family and size in bold for both row text and
            // column captions.
            if (FenbeNor.CacheManager.CacheManager.ApplicationSettings.MsgCenterFont != null &&
                FenbeNor.CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
            {
                    
                    foreach (Dapfor.Net.Ui.Header header in grdMessageCenter.Headers)
                        {
                            // A new Font is built for each header, so each header holds its own
                            // instance.
                            System.Drawing.Font f = new Font(FenbeNor.CacheManager.CacheManager.ApplicationSettings.MsgCenterFont.FontFamily,
                                FenbeNor.CacheManager.CacheManager.ApplicationSettings.MsgCenterFont.Size, FontStyle.Bold);
                            header.Appearance.RowFont = f;
                            header.Appearance.ColumnCaptionFont = f;
                        }
                    
            }
        }

        /// <summary>
        /// Prints the grid in landscape with the header repeated on every page and no row selector.
        /// The preview dialog is owned by this control and disposed after it closes. Errors are
        /// logged, not shown.
        /// </summary>
        private void MenuPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                grdMessageCenter.PrintSettings.PageSettings.Landscape = true;
                grdMessageCenter.PrintSettings.PrintHeader = true;
                grdMessageCenter.PrintSettings.RepeatHeader = true;
                grdMessageCenter.PrintSettings.PrintRowSelector = false;
                grdMessageCenter.PrintSettings.RepeatRowSelector = false;
                using (PrintPreviewDialog printDialog = new PrintPreviewDialog())
                {
                    printDialog.Document = grdMessageCenter.PrintDocument;
                    printDialog.ShowDialog(this);
                }

            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Asks for a file name and exports the grid as CSV. A cancelled dialog leaves FileName
        /// empty, so nothing is written. Errors are logged rather than raised.
        /// </summary>
        private void MenuExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                string FilePath = null;
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.Title = "Export CSV";
                fileDialog.Filter = "Text CSV (*.csv) | *.csv";
                fileDialog.FilterIndex = 0;
                // The flag is raised only while the modal save dialog is open and cleared once it
                // returns.
                CacheManager.CacheManager.IsDockPanelPopupMenuShown = true;
                fileDialog.ShowDialog(this);
                CacheManager.CacheManager.IsDockPanelPopupMenuShown = false;
                FilePath = fileDialog.FileName.ToString();
                if (!string.IsNullOrEmpty(FilePath))
                {
                    // The check is case-insensitive and matches ".csv" anywhere in the path. "log"
                    // becomes "log.csv", while "a.CSV.bak" is kept as it is.
                    if (!FilePath.ToLower().Contains(".csv"))
                        FilePath = FilePath + ".csv";
                    this.grdMessageCenter.ExportToCSV(FilePath, true, true, null);
                }
                fileDialog = null;
                FilePath = null;


            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #region IPersistentWidget Members

        /// <summary>
        /// The layout members of IPersistentWidget do nothing here, and both SaveInternalLayout
        /// overloads return an empty string, so no layout is stored or restored for this widget.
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


        public string SaveInternalLayout(params object[] Values)
        {


            return string.Empty;
        }

        public string SaveInternalLayout()
        {


            return string.Empty;
        }

        /// <summary>
        /// Always false, so no grid layout menu is offered for this widget.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// UIMode and SyncLink only store and return the values they are given. Nothing in this
        /// class reads them.
        /// </summary>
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
                return this._syncLink;
            }
            set
            {
                this._syncLink = value;
            }
        }
        /// <summary>
        /// The type's enum name, for example "SystemMessageCenter", so widgets of different message
        /// types report different class names.
        /// </summary>
        public string WidgetClassName
        {
            get
            {
                return MessageCenterType.ToString();
            }
        }

        public string WidgetClassUSymbol
        {
            get { return string.Empty; }

        }

        #endregion

    }
}
