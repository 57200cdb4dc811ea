/*
 * Draws incoming trade ticks as coloured labels on a user control. Each tick line is split and
 * formatted, and the resulting label is placed after the previous one. When a label would pass the
 * control's width it wraps to the next row, and after the last row it starts again at the top.
 * Settings come from the cached ticker configuration or from defaults, and InitialiseTickerMap
 * rebuilds the index map, the pool of labels and the hidden template label used for measuring;
 * WriteTick ignores data until that rebuild has finished. Most methods that touch controls check
 * InvokeRequired and re-run themselves on the UI thread, while layout state (current row, cursor
 * position, last cell size) is carried between calls in fields. On load, a context menu is built
 * from cached menu definitions, and clicks on three known items are forwarded through
 * XtraTickerPreferenceMenu.
 */
using System;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using FenbeNor.Utilities;
using DevExpress.XtraEditors; 
using DevExpress.Tutorials;
using DevExpress.Utils;
using DevExpress.XtraBars; 
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.BaseControls.Controls;


namespace FenbeNor.BaseUI.DALVEVIK.Market
{
    public partial class XtraTicker : XtraUserControl
    {
        #region CONSTANT AND READONLY

        /// <summary>
        /// Number of cell slots per row; it is also the stride of the flat label index, so row 2,
        /// column 7 maps to lblData[207].
        /// </summary>
        private const int       MAX_COLUMNS             =   100;

        /// <summary>
        /// Horizontal gap in pixels added to every label width, both when measuring new text and
        /// when recording a placed label's footprint.
        /// </summary>
        private const int       _HSPACE                 =   5;

        /// <summary>
        /// Vertical gap in pixels added to each label's height to give the row height.
        /// </summary>
        private const int       _VSPACE                 =   2;

        private const char      _UP                     =   'é';

        private const char      _DOWN                   =   'ê';

        /// <summary>
        /// Compared with GetType().Name to tell a BarSubItem from a BarButtonItem when linking menu
        /// items and assigning shortcuts.
        /// </summary>
        private const string    SUB_ITEM                =   "BarSubItem";

        private const string    BUTTON_ITEM             =   "BarButtonItem";

        private static readonly object lockObject       =   new Object();

        /// <summary>
        /// These lock objects are static, so each one is shared by every XtraTicker instance; each
        /// guards one of the layout methods below.
        /// </summary>
        private static readonly object lockBuild        =   new Object();

        private static readonly object lockMaker        =   new Object();

        private static readonly object lockPlacer       =   new Object();

        private static readonly object lockFreeCell     =   new Object();

        private static readonly object lockDataWidth    =   new Object();

        private static readonly object lockResetRow     =   new Object();

        private static readonly object lockWipeCells    =   new Object();

        private static readonly object lockInitTemplate =   new Object();

        private static readonly object lockResize       =   new Object();

        #endregion
        
        #region MEMBER VARIABLE DECLARATION        

        /// <summary>
        /// Maps [row, column] to the flat index into lblData of the label placed there, or -1 for
        /// an empty slot; columns fill from the left, so the first -1 in a row marks the end of its
        /// occupied slots.
        /// </summary>
        private int [,] a_INDEXMAP;

        /// <summary>
        /// Pool of MAX_ROWS * MAX_COLUMNS labels created in InitTemplateLabel; a label is shown
        /// only once TickerPlacer adds it to Controls.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl [] lblData;

        /// <summary>
        /// Hidden label that receives each new text to measure how wide it will be, and whose
        /// height sizes the control.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblTemplate;

        /// <summary>
        /// Row count in effect, copied from _ROWS by IntialAssignments; it sizes both a_INDEXMAP
        /// and lblData, so a new _ROWS takes effect only after InitialiseTickerMap.
        /// </summary>
        private int MAX_ROWS;

        /// <summary>
        /// Zero-based row that new cells are appended to.
        /// </summary>
        private int ROW_INDEX;

        private int _ROWS;

        /// <summary>
        /// Format choice within the display type; see CellStringBuilder.
        /// </summary>
        private int _DISPLAY_OPTION;

        private bool _SHOW_ARROW;

        /// <summary>
        /// HTML colour strings, either names such as "Green" or hex values, passed to
        /// ColorTranslator.FromHtml whenever a label is coloured.
        /// </summary>
        private string _UP_COLOR;

        private string _DOWN_COLOR;

        private string _FORE_COLOR;

        private string _BACK_COLOR;

        private string _CELL_HIGHLIGHT;

        /// <summary>
        /// Font for data labels; when null the labels keep their default font.
        /// </summary>
        private Font _FONT;

        /// <summary>
        /// Selects the group of formats in CellStringBuilder; values above 2 are treated as 2.
        /// </summary>
        private int _DISPLAY_OPTION_TYPE;

        /// <summary>
        /// Left edge of the most recently placed cell; the next cell in the same row starts at
        /// intStartX + intRowDataWidth.
        /// </summary>
        private int intStartX;

        /// <summary>
        /// Top edge of the current row, advanced by intDataHeight on each wrap and reset to 0 when
        /// the ticker starts over.
        /// </summary>
        private int intStartY;

        /// <summary>
        /// Horizontal footprint of the label last placed, set by TickerPlacer as label width plus
        /// _HSPACE plus extra padding.
        /// </summary>
        private int intDataWidth;

        /// <summary>
        /// Vertical footprint of the label last placed; the next row starts this far below the
        /// current one.
        /// </summary>
        private int intDataHeight;

        /// <summary>
        /// Width that cells must fit within before wrapping, taken from the client width in
        /// XtraTicker_Resize.
        /// </summary>
        private int intScreenWidth;

        /// <summary>
        /// Height computed by ResizeClientHeight and applied by ResizeParentHeight.
        /// </summary>
        private int intScreenHeight;

        /// <summary>
        /// Fields of the tick most recently passed to WriteTick.
        /// </summary>
        private string strTime;

        private string strSymbol;

        private string strQty;

        private string strPrice;

        private string strNett;

        private string strCellText;

        /// <summary>
        /// Direction of the last tick: 1 up, -1 down, 0 unchanged or unparsable.
        /// </summary>
        private int intCellArrow;

        /// <summary>
        /// Width of the previous cell in the current row, copied from intDataWidth after each
        /// placement.
        /// </summary>
        private int intRowDataWidth;

        /// <summary>
        /// False while InitialiseTickerMap rebuilds the map and labels; WriteTick drops ticks until
        /// it is true.
        /// </summary>
        private bool IsTickerInitialised    =   false;

        #endregion

        #region FUNCTION
        /// <summary>
        /// Context menu built in XtraTicker_Load; it stays null when the menu cache has no ticker
        /// entry.
        /// </summary>
        private TxPopupMenu objPopupMenu = null;

        private TxBarManager ObjMenuManager = null;
        #endregion       
        
        #region EVENTS

         /// <summary>
         /// Raised for the settings, customise and close menu items; the event arguments carry a
         /// new BarButtonItem whose Name is the clicked item's name.
         /// </summary>
         public event ItemClickEventHandler    XtraTickerPreferenceMenu;

         /// <summary>
         /// Small icons loaded in CreateContextMenu and handed to the bar manager so menu items can
         /// refer to them by ImageIndex.
         /// </summary>
         private readonly DevExpress.Utils.ImageCollection m_ImgSmall = new DevExpress.Utils.ImageCollection(true);
        #endregion

        #region PUBLIC

        /// <summary>
        /// Builds the map and label pool straight away outside design mode, so ticks can be written
        /// without calling InitialiseTicker first.
        /// </summary>
        public XtraTicker()
        {
            InitializeComponent();
            if (!this.DesignMode) InitialiseTickerMap();
        }        

        /// <summary>
        /// Outside design mode, builds the context menu when the menu cache holds a MARKETTICKEROPT
        /// entry, then resizes the control to fit its rows.
        /// </summary>
        private void XtraTicker_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Create Context Menu
                if (CacheManager.CacheManager.MenuDB.Menu.ContainsKey("MARKETTICKEROPT"))
                {
                    if (CacheManager.CacheManager.MenuDB.Menu != null && CacheManager.CacheManager.MenuDB.Menu["MARKETTICKEROPT"] != null)
                    {
                        objPopupMenu = new TxPopupMenu();
                        ObjMenuManager = new TxBarManager();
                        Dictionary<string, FenbeNorMenuMaster> MnuData = CacheManager.CacheManager.MenuDB.Menu["MARKETTICKEROPT"];
                        CreateContextMenu(MnuData, ref ObjMenuManager, this, ref objPopupMenu);

                        new PopupMenuCloseHelper(objPopupMenu);

                        // Attaches the finished popup as this control's right-click menu.
                        ObjMenuManager.SetPopupContextMenu(this, objPopupMenu);
                     }
                    
                }
                // Uses the template label created during construction, so the height reflects the
                // configured row count and font.
                ResizeClientHeight();
            }

        }

        private void XtraTicker_Resize(object sender, EventArgs e)
        {
            if (CacheManager.CacheManager.UIManagerForm != null)
            {
                // While the main form is minimized the client width is not recorded, so the wrap
                // width keeps its last real value.
                if (CacheManager.CacheManager.UIManagerForm.WindowState != FormWindowState.Minimized)
                {
                    intScreenWidth = this.ClientSize.Width;
                }
            }
            else
            {
                intScreenWidth = this.ClientSize.Width;
            }
        }

        private void MyWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Log4FenbeNor.LogInformation("Initialising... " + this.Name);
            // The worker only supplies the thread; the rebuild itself runs on the UI thread
            // through Invoke because it creates and adds controls.
            if (this.InvokeRequired) { this.Invoke((MethodInvoker)delegate { this.InitialiseTickerMap(); }); }
            else { InitialiseTickerMap(); }
        }

        private void MyWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {            
            Log4FenbeNor.LogInformation("Initialising Complete... " + this.Name);
        }

        #endregion

        #region Main Thread Methods

        /// <summary>        
        /// Method to Initialise Ticker
        /// </summary>
        public void InitialiseTicker()
        {
            // Runs InitialiseTickerMap through MyWorker; RunWorkerAsync throws
            // InvalidOperationException if a previous run is still busy.
            MyWorker.RunWorkerAsync();                                 
        }

        /// <summary>
        /// Expects six '|'-separated fields: time, symbol, quantity, price, net change and a signed
        /// change value. Returns 0 on success or when not yet initialised, and -1 when the line is
        /// null, has fewer than six fields or layout throws. For example
        /// "09:01|ABC|100|1.25|+0.05|0.05" with type 1, option 1 shows "09:01 ABC 100 @ 1.25
        /// {+0.05}" with an up arrow.
        /// </summary>
        public int WriteTick(string strData)
        {            
            int intRetValue = 0;

            if (!IsTickerInitialised) return intRetValue;           
            try
            {
                string[] arrData = strData.Split('|');                
                strTime = arrData[0];
                strSymbol = arrData[1];
                strQty = arrData[2];
                strPrice = arrData[3];
                strNett = arrData[4];
                strCellText = CellStringBuilder(_DISPLAY_OPTION_TYPE, _DISPLAY_OPTION, strTime, strSymbol, strQty, strPrice, strNett);
                intCellArrow = 0;
                double tick = 0;
                // TryParse leaves 0 when the sixth field is not a number, which gives no arrow and
                // the plain fore colour.
                double.TryParse(arrData[5],out tick);
                if (tick > 0)
                { intCellArrow = 1; }
                else if (tick < 0)
                { intCellArrow = -1; }

                this.BuildTickerMap(strCellText, intCellArrow);
            }
            catch (Exception ex)
            {
                intRetValue = -1;
                Log4FenbeNor.LogError("WriteTick: " + ex.ToString());
            }           
            return intRetValue;
        }

        private delegate bool DoBuildTickerMap(string strData, int intArrow);

        /// <summary>        
        /// Method to Map the Data to the Ticker
        /// </summary>
        private bool BuildTickerMap(string strData, int intArrow)
        {
            // Places one cell: measures the text, checks whether it fits after the previous cell
            // in the current row, otherwise wraps to the next row or back to row 0, then fills and
            // positions a pooled label and records it in a_INDEXMAP. For example with a 400-pixel
            // width, a previous cell at x 300 that is 60 wide and new text 50 wide, 60 + 300 + 50
            // = 410 exceeds 400, so the cell starts a new row.
            lock (lockBuild)
            {
            // Off the UI thread the whole call is repeated there, and this call then just returns
            // true.
            if (this.InvokeRequired)
            {
                this.Invoke(new DoBuildTickerMap(this.BuildTickerMap), new object[] { strData, intArrow });                
            }
            else
            {
                int intCellIndex = 0;
                int intRowIndex = 0;
                if ((intRowDataWidth + intStartX + Map_NewDataWidth(strData, intArrow)) > intScreenWidth)
                {
                    //start build new line                
                    if (ROW_INDEX < (MAX_ROWS - 1))
                    {
                        // Advance to the next row at the left edge, one row height below the
                        // current one; the new cell goes in column 0.
                        ROW_INDEX++;
                        intStartX = 0;
                        intStartY += intDataHeight;
                        intRowIndex = (ROW_INDEX * MAX_COLUMNS);
                        // A used first slot means the row still holds labels from the previous
                        // pass, which are taken off the control and marked free.
                        if (a_INDEXMAP[ROW_INDEX, 0] != -1) Map_ResetRow(ROW_INDEX);
                    }
                    else
                    {
                        //reset everything                    
                        ROW_INDEX = 0;
                        // The last row is full, so start again from the top-left of row 0,
                        // clearing its old cells.
                        intStartX = 0;
                        intStartY = 0;
                        intDataWidth = 0;
                        intDataHeight = 0;
                        intCellIndex = 0;                    
                        intRowIndex = 0;
                        if (a_INDEXMAP[ROW_INDEX, 0] != -1) Map_ResetRow(ROW_INDEX);
                    }
                }
                else
                {
                    //build within the same line                
                    intCellIndex = Map_FreeCellIndex(ROW_INDEX);                
                    if (intCellIndex == -1)
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Index Array: Subscript out of range!", "BuildTickerMap breached", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    // Flat index base for this row; row 0 needs no offset.
                    if (ROW_INDEX > 0) intRowIndex = (ROW_INDEX * MAX_COLUMNS);                
                    // The new cell begins where the previous one ended.
                    intStartX += intRowDataWidth;
                }
                // Fill and place the pooled label at flat index row * MAX_COLUMNS + column, e.g.
                // row 1, column 3 gives 103.
                TickerMaker((intRowIndex + intCellIndex), strData, intArrow);
                TickerPlacer((intRowIndex + intCellIndex), intStartX, intStartY);
                // TickerPlacer has just set intDataWidth to this cell's footprint, which becomes
                // the offset for the next cell.
                intRowDataWidth = intDataWidth;            
                // Marks the slot used so Map_FreeCellIndex moves past it and Map_ResetRow can
                // later remove this label.
                a_INDEXMAP[ROW_INDEX, intCellIndex] = (intRowIndex + intCellIndex);
            }
            return true;
            }
        }

        private delegate bool DoTickerMaker(int intIndex, string strData, int intArrow);

        /// <summary>        
        /// Method to make the Ticker
        /// </summary>
        private bool TickerMaker(int intIndex, string strData, int intArrow)
        {
            // Colours and fills the pooled label: up and down ticks use _UP_COLOR and _DOWN_COLOR,
            // anything else _FORE_COLOR, and with arrows on, up and down ticks also get the green
            // or red arrow image at the bottom left of the text. Returns false on any exception.
            lock (lockMaker)
            {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DoTickerMaker(this.TickerMaker), new object[] { intIndex, strData, intArrow });                
                }
                else
                {
                    if (_SHOW_ARROW)
                    {
                        if (intArrow > 0)
                        {
                            lblData[intIndex].Appearance.Image = FenbeNor.BaseUI.DALVEVIK.Properties.Resources.arrow_up_green;
                            lblData[intIndex].ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftBottom;
                            lblData[intIndex].ForeColor = ColorTranslator.FromHtml(_UP_COLOR);
                        }
                        else if (intArrow < 0)
                        {
                            lblData[intIndex].Appearance.Image = FenbeNor.BaseUI.DALVEVIK.Properties.Resources.arrow_down_red;
                            lblData[intIndex].ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftBottom;
                            lblData[intIndex].ForeColor = ColorTranslator.FromHtml(_DOWN_COLOR);
                        }
                        else
                        {
                            // Pooled labels are reused, so the image is cleared in case the label
                            // still carries an arrow from an earlier tick.
                            lblData[intIndex].Appearance.Image = null;
                            lblData[intIndex].ForeColor = ColorTranslator.FromHtml(_FORE_COLOR);
                        }
                    }//Arrow else                
                    else
                    {
                        if (intArrow > 0)
                        {
                            lblData[intIndex].Appearance.Image = null;                            
                            lblData[intIndex].ForeColor = ColorTranslator.FromHtml(_UP_COLOR);
                        }
                        else if (intArrow < 0)
                        {
                            lblData[intIndex].Appearance.Image = null;                            
                            lblData[intIndex].ForeColor = ColorTranslator.FromHtml(_DOWN_COLOR);
                        }
                        else
                        {
                            lblData[intIndex].Appearance.Image = null;
                            lblData[intIndex].ForeColor = ColorTranslator.FromHtml(_FORE_COLOR);
                        }
                    }//NO Arrow Else
                    // The font is applied before the text, matching the font the template used
                    // when this text was measured.
                    if (_FONT != null) lblData[intIndex].Font = _FONT;                    
                    lblData[intIndex].Text = strData;
                }
            }
            catch { return false; }
            return true;
            }
        }

        private delegate bool DoTickerPlacer(int intIndex, int intStartX, int intStartY);

        /// <summary>        
        /// Method to Place the Ticker
        /// </summary>
        private bool TickerPlacer(int intIndex, int intStartX, int intStartY)
        {
            // Adds the label to the control, moves it to the given position and records its size
            // in intDataWidth and intDataHeight for the next placement.
            lock (lockPlacer)
            {
            if (this.InvokeRequired)
            {
                this.Invoke(new DoTickerPlacer(this.TickerPlacer), new object[] { intIndex, intStartX, intStartY });                
            }
            else
            {
                int intBorderHeight;
                try
                {
                    this.Controls.Add(lblData[intIndex]);
                    // Keeps the new label drawn above any overlapping label still on the control.
                    lblData[intIndex].BringToFront();
                    lblData[intIndex].Left = intStartX;
                    lblData[intIndex].Top = intStartY;
                    intDataWidth = lblData[intIndex].Width + _HSPACE;
                    intDataHeight = lblData[intIndex].Height + _VSPACE;
                    if (_SHOW_ARROW)
                    {

                        // With arrows on, the template is measured with an arrow image while it
                        // still holds this cell's text from Map_NewDataWidth. If it is taller, the
                        // label moves down by a third of the difference and the row height grows
                        // to match: a label 16 high gives 18, a template 22 high gives 24, so Top
                        // moves down 2 and intDataHeight becomes 24.
                        intBorderHeight = 0;
                        lblTemplate.Appearance.Image = FenbeNor.BaseUI.DALVEVIK.Properties.Resources.arrow_up_green;
                        lblTemplate.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftBottom;
                        intBorderHeight = lblTemplate.Height + _VSPACE;
                        if (intBorderHeight > intDataHeight)
                        {
                            lblData[intIndex].Top = intStartY + Math.Abs(intBorderHeight - intDataHeight) / 3;
                            intDataHeight = intBorderHeight;
                            // Moves the label 5 pixels right and widens its footprint by 10.
                            lblData[intIndex].Left = lblData[intIndex].Left + 5;
                            intDataWidth += 10;
                        }
                    }
                    else
                    {
                        // Without arrows the footprint still gets 10 extra pixels of spacing.
                        intDataWidth += 10;
                    }
                }
                catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }
            }
            return true;
            }
        }

        /// <summary>        
        /// Method to Initialise the Ticker Map
        /// </summary>        
        public void InitialiseTickerMap()
        {           
            // Ticks are rejected from here until the rebuild finishes.
            IsTickerInitialised = false;
            // Settings are read first because _ROWS and _FONT size the new map and labels. Old
            // cells are wiped while the old MAX_ROWS and map still apply, and before the new
            // template is added, since Controls.Clear would otherwise remove it. On the first call
            // MAX_ROWS is still 0, so the wipe loop skips the null map. ResizeClientHeight needs
            // the template that IntialAssignments creates.
            ReadXmlFile();
            Map_WipeCells();
            IntialAssignments();            
            Map_ItemProperty();            
            ResizeClientHeight();
            IsTickerInitialised = true;
        }

        private delegate int DoMap_FreeCellIndex(int intRowIndex);

        /// <summary>        
        /// Method to Get the free index of the cell
        /// </summary>
        private int Map_FreeCellIndex(int intRowIndex)
        {
            // Returns the first free column of the row; on the UI thread a full row gives 0.
            lock (lockFreeCell)
            {
            if (this.InvokeRequired)
            {
                this.Invoke(new DoMap_FreeCellIndex(this.Map_FreeCellIndex), new object[] { intRowIndex });              
            }
            else
            {
                for (int i = 0; i < MAX_COLUMNS; i++)
                {
                    if (a_INDEXMAP[intRowIndex, i] == -1) { return i; }
                }
            }

            return 0;
            }
        }

        private delegate int DoMap_NewDataWidth(string strData, int intArrow);

        /// <summary>        
        /// Method to Get the Width of the New Data
        /// </summary>
        private int Map_NewDataWidth(string strData, int intArrow)
        {
            // Measures text by loading it into the hidden template with the same arrow image and
            // colour that TickerMaker will use. Returns the template's width plus _HSPACE. The
            // font comes from the cached config when it exists; otherwise the template keeps the
            // font set in InitTemplateLabel.
            lock (lockDataWidth)
            {
            if (this.InvokeRequired)
            {
                this.Invoke(new DoMap_NewDataWidth(this.Map_NewDataWidth), new object[] { strData, intArrow });                
            }
            else
            {
                if (CacheManager.CacheManager.XtraTickerConfig != null)
                { lblTemplate.Font = CacheManager.CacheManager.XtraTickerConfig.TickerFont; }
                lblTemplate.Text = strData;
                this.Controls.Add(lblTemplate);
                // The template stays on the control but hidden, so it is never drawn.
                lblTemplate.Visible = false;
                if (_SHOW_ARROW)
                {
                    if (intArrow > 0)
                    {
                        lblTemplate.Appearance.Image = FenbeNor.BaseUI.DALVEVIK.Properties.Resources.arrow_up_green;
                        lblTemplate.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftBottom;
                        lblTemplate.ForeColor = ColorTranslator.FromHtml(_UP_COLOR);
                    }
                    else if (intArrow < 0)
                    {
                        lblTemplate.Appearance.Image = FenbeNor.BaseUI.DALVEVIK.Properties.Resources.arrow_down_red;
                        lblTemplate.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftBottom;
                        lblTemplate.ForeColor = ColorTranslator.FromHtml(_DOWN_COLOR);
                    }
                    else
                    {
                        lblTemplate.Appearance.Image = null;
                        lblTemplate.ForeColor = ColorTranslator.FromHtml(_FORE_COLOR);
                    }
                }
                else
                {
                    if (intArrow > 0)
                    {
                        lblTemplate.Appearance.Image = null;
                        lblTemplate.ForeColor = ColorTranslator.FromHtml(_UP_COLOR);
                    }
                    else if (intArrow < 0)
                    {
                        lblTemplate.Appearance.Image = null;
                        lblTemplate.ForeColor = ColorTranslator.FromHtml(_DOWN_COLOR);
                    }
                    else
                    {
                        lblTemplate.Appearance.Image = null;
                        lblTemplate.ForeColor = ColorTranslator.FromHtml(_FORE_COLOR);
                    }
                }
            }
            return (lblTemplate.Width + _HSPACE);
            }
        }

        private delegate void DoMap_ResetRow(int intRowIndex);

        /// <summary>        
        /// Method to reset Ticker Row
        /// </summary>
        private void Map_ResetRow(int intRowIndex)
        {
            // Removes the row's labels from the control and marks their slots free, stopping at
            // the first free slot since slots fill from the left; the label objects stay in
            // lblData for reuse.
            lock (lockResetRow)
            {
            if (this.InvokeRequired)
            {
                this.Invoke(new DoMap_ResetRow(this.Map_ResetRow), new object[] { intRowIndex });               
            }
            else
            {
                for (int i = 0; i < MAX_COLUMNS; i++)
                {
                    if (a_INDEXMAP[intRowIndex, i] == -1) { break; }
                    this.Controls.Remove(lblData[a_INDEXMAP[intRowIndex, i]]);
                    a_INDEXMAP[intRowIndex, i] = -1;
                }
            }
            }
        }

        private delegate void DoMap_WipeCells();

        /// <summary>        
        /// Method to reset Ticker Map
        /// </summary>
        private void Map_WipeCells()
        {
            // Marks every slot free and removes all child controls, including the old template
            // label; IntialAssignments then replaces the template and the label pool.
            lock (lockWipeCells)
            {
            if (this.InvokeRequired)
            {
                this.Invoke(new DoMap_WipeCells(this.Map_WipeCells));
            }
            else
            {
                for (int i = 0; i < MAX_ROWS; i++)
                {
                    for (int k = 0; k < MAX_COLUMNS; k++)
                    {
                        if (a_INDEXMAP[i, k] != -1)
                        {
                            a_INDEXMAP[i, k] = -1;
                        }
                    }
                }
                this.Controls.Clear();
            }
            }
        }

        /// <summary>        
        /// Method to Map item's properties to the XtraTicker Properties
        /// </summary>
        private void Map_ItemProperty()
        {
            // Applies the configured colours to the control itself; data labels get their own
            // colours in TickerMaker.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    this.ForeColor = ColorTranslator.FromHtml(_FORE_COLOR);
                    this.BackColor = ColorTranslator.FromHtml(_BACK_COLOR);
                });                
            }
            else
            {
                this.ForeColor = ColorTranslator.FromHtml(_FORE_COLOR);
                this.BackColor = ColorTranslator.FromHtml(_BACK_COLOR);
            }
        }
        
        /// <summary>        
        /// Method to do the initial Assignments
        /// </summary>
        private void IntialAssignments()
        {
            // Layout cursors go back to the top-left so the first tick after a rebuild starts row
            // 0.
            intStartX = 0;
            intStartY = 0;
            intRowDataWidth = 0;
            intDataWidth = 0;
            intDataHeight = 0;
            ROW_INDEX = 0;
            MAX_ROWS = _ROWS;
            if (a_INDEXMAP != null) a_INDEXMAP = null;            
            // Every slot starts as -1 (free); e.g. 3 rows gives a 3 x 100 map.
            a_INDEXMAP = new int[MAX_ROWS, MAX_COLUMNS];
            for (int i = 0; i < MAX_ROWS; i++) { for (int k = 0; k < MAX_COLUMNS; k++) { a_INDEXMAP[i, k] = -1; } }
            // Labels are created on the UI thread, since this method can be reached from a worker
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { InitTemplateLabel(); });                
            }
            else
            {
                InitTemplateLabel();
            }
        }

        private delegate void DoInitTemplateLabel();

        private void InitTemplateLabel()
        {
            // The placeholder text gives the template a height before any tick arrives, which
            // ResizeClientHeight uses.
            lock (lockInitTemplate)
            {
            if (this.InvokeRequired)
            {
                this.Invoke(new DoInitTemplateLabel(this.InitTemplateLabel));                
            }
            else
            {
                if (lblTemplate != null) lblTemplate = null;
                lblTemplate = new DevExpress.XtraEditors.LabelControl();
                if (_FONT != null) lblTemplate.Font = _FONT;
                lblTemplate.Text = "Hello World ..!";
                this.Controls.Add(lblTemplate);
                lblTemplate.Visible = false;
                if (lblData != null) lblData = null;
                // One label per slot, e.g. 3 rows gives 300 labels; none is added to Controls
                // until placed.
                lblData = new DevExpress.XtraEditors.LabelControl[(MAX_ROWS * MAX_COLUMNS)];
                for (int p = 0; p < (MAX_ROWS * MAX_COLUMNS); p++) { lblData[p] = new DevExpress.XtraEditors.LabelControl(); }
            }
            }
        }


        /// <summary>        
        /// Method to Resize the Client Height
        /// </summary>
        private void ResizeClientHeight()
        {
            // Each row gets the template height plus 6 pixels, and when the row count is a
            // multiple of 5 above 1, one more template height is added. With a 16-pixel template,
            // 2 rows give 44 and 5 rows give 110 + 16 = 126.
            if (!this.DesignMode)
            {
                intScreenHeight = ((lblTemplate.Height + 6)) * MAX_ROWS;
                if (MAX_ROWS > 1 && (MAX_ROWS % 5) == 0) intScreenHeight += lblTemplate.Height;
                ResizeParentHeight();
            }
        }

        private delegate void DoResizeParentHeight();

        /// <summary>        
        /// Method to Resize the XTraTicker Parent Height
        /// </summary>
        private void ResizeParentHeight()
        {
            // Sets this control's own Height to intScreenHeight, on the UI thread.
            lock (lockResize)
            {
            if (this.InvokeRequired)
            {
                this.Invoke(new DoResizeParentHeight(this.ResizeParentHeight));
            }
            else
            {
                this.Height = intScreenHeight;
            }
            }
        }

        #endregion

        #region Build Ticker String
        /// <summary>        
        /// Column Display Options
        /// </summary>
        private string CellStringBuilder(int intType, int intOption, string strTimeStamp, string strSymbol, string strQty, string strPrice, string strNettChange)
        {
            // Type 1 formats lead with the timestamp or symbol, type 2 formats lead with the
            // symbol and price after '@', and both wrap the net change in braces. Unknown options
            // fall back to each type's first format, and a type of 0 or below matches no case and
            // yields an empty string. For example type 2, option 4 with ABC, 100, 1.25 and +0.05
            // gives "ABC 100 @ 1.25 {+0.05}".
            string strTickerString = string.Empty;

            // Types above 2 are clamped, so e.g. 7 uses the type 2 formats.
            if (intType > 2)
            {
                intType = 2;
            }

            switch (intType)
            {
                case 1:
                    switch (intOption)
                    {
                        case 1: //Option 1 : Show all data
                            strTickerString = strTimeStamp + " " + strSymbol + " " + strQty + " @ " + strPrice + " {" + strNettChange + "}";
                            break;
                        case 2: //Option 2 : Show Timestamp + Symbol + Net Change
                            strTickerString = strTimeStamp + " " + strSymbol + " {" + strNettChange + "}";
                            break;
                        case 3: //Option 3 : Show Symbol + Net Change
                            strTickerString = strSymbol + " {" + strNettChange + "}";
                            break;
                        default: //Option 1 : Show all data
                            strTickerString = strTimeStamp + " " + strSymbol + " " + strQty + " @ " + strPrice + " {" + strNettChange + "}";
                            break;
                    }
                    break;
                case 2:
                    switch (intOption)
                    {
                        case 1: //Option 1 : Show Symbol + Last Done Price
                            strTickerString = strSymbol + " @ " + strPrice;
                            break;
                        case 2: //Option 2 : Show Symbol + Last Done Price + Net Change
                            strTickerString = strSymbol + " @ " + strPrice + " {" + strNettChange + "}";
                            break;
                        case 3: //Option 3 : Symbol + Qty + Last Done Price
                            strTickerString = strSymbol + " " + strQty + " @ " + strPrice;
                            break;
                        case 4: //Option 4 : Symbol + Qty + Last Done Price + Net Change
                            strTickerString = strSymbol + " " + strQty + " @ " + strPrice + " {" + strNettChange + "}";
                            break;
                        case 5: //Option 5 : All data but Timestamp to be first
                            strTickerString = strTimeStamp + " " + strSymbol + " " + strQty + " @ " + strPrice + " {" + strNettChange + "}";
                            break;
                        default: //Option 1 : Show Symbol + Last Done Price
                            strTickerString = strSymbol + " @ " + strPrice;
                            break;
                    }
                    break;
            }
            return strTickerString;
        }
        #endregion

        #region XML

        /// <summary>        
        /// Method to read the ticker settings from the cached configuration, or fall back to defaults
        /// </summary>
        private void ReadXmlFile()
        {
            // Copies every setting from the cached ticker config when one exists. Otherwise it
            // uses one row, type 1 option 1, arrows on, Arial 10, black on white, and green and
            // red for up and down.
            if (CacheManager.CacheManager.XtraTickerConfig != null)
            {
                _ROWS                   = CacheManager.CacheManager.XtraTickerConfig.ROWS;
                _DISPLAY_OPTION         = CacheManager.CacheManager.XtraTickerConfig.DISPLAY_OPTION;                
                _UP_COLOR               = CacheManager.CacheManager.XtraTickerConfig.UP_COLOR;
                _DOWN_COLOR             = CacheManager.CacheManager.XtraTickerConfig.DOWN_COLOR;
                _FORE_COLOR             = CacheManager.CacheManager.XtraTickerConfig.FORE_COLOR;
                _BACK_COLOR             = CacheManager.CacheManager.XtraTickerConfig.BACK_COLOR;
                _CELL_HIGHLIGHT         = CacheManager.CacheManager.XtraTickerConfig.CELL_HIGHLIGHT;
                _FONT                   = CacheManager.CacheManager.XtraTickerConfig.TickerFont;
                _SHOW_ARROW             = CacheManager.CacheManager.XtraTickerConfig.SHOW_ARROW;
                _DISPLAY_OPTION_TYPE    = CacheManager.CacheManager.XtraTickerConfig.DISPLAY_OPTION_TYPE;
                return;
            }
            _ROWS               =   1;
            _DISPLAY_OPTION     =   1;                        
            _UP_COLOR           =   "Green";         
            _DOWN_COLOR         =   "Red";            
            _FORE_COLOR         =   "Black";           
            _BACK_COLOR         =   "White";            
            _CELL_HIGHLIGHT     =  "Navy";
            _FONT               =   new Font("Arial", 10);
            _SHOW_ARROW         =   true;
            _DISPLAY_OPTION_TYPE = 1;
        }
        #endregion

        #region Context menu
        public void CreateContextMenu(Dictionary<string, FenbeNorMenuMaster> MenuItem, ref TxBarManager MenuManager, Control CForm, ref TxPopupMenu Menu)
        {
            // Builds bar items from the menu definitions in dictionary order. Buttons and submenus
            // get captions and descriptions from the language resources, image indexes, shortcuts
            // and visibility, and are linked under their parent submenu or directly on the popup.
            // A failure on one entry is logged and the rest continue; a failure while loading
            // icons is logged and stops the whole build.
            try
            {
                string menuText = "";
                object itm = null;
                MenuManager.Form = CForm;
                Menu.Manager = MenuManager;
                ResourceManager.Manager lang = CacheManager.CacheManager.LanguageResource;
                object parentItem = "";
                string parentItemType = "";
                var rm = new ResourceManager.Manager();
                // Loads the small menu icons from the image resources in the CFG\Resources folder
                // beside the executable.
                rm.ResourceManager(ResourceManager.ResourceTypes.Image, "MenuSmallIcons", "en-US",Application.StartupPath + "\\CFG\\Resources\\");
                string iconCount = rm.GetString("NOOFICONS");
                // NOOFICONS gives the icon count and the loop runs one past it; a key with no
                // image is skipped. The first icon is added twice, filling indexes 0 and 1, so
                // when every earlier key has an image, "_00001" sits at index 1 and "_00002" at
                // index 2.
                for (int i = 0; i <= int.Parse(iconCount); i++)
                {
                    object value = null;
                    value = rm.GetObject("_0000" + (i + 1).ToString());
                    if (value != null && value is Image)
                    {
                        if (i == 0) m_ImgSmall.Images.Add((Image)value);
                        m_ImgSmall.Images.Add((Image)value);
                    }
                }
                MenuManager.Images = m_ImgSmall;
                rm = null;
                foreach (KeyValuePair<string, FenbeNorMenuMaster> Mnu in MenuItem)
                {
                    try
                    {
                        switch (Mnu.Value.MenuType)
                        {
                            case MenuTypes.Button:
                                //botton
                                BarButtonItem barItem = new BarButtonItem();
                                // A language resource entry for the menu ID replaces the stored
                                // caption and is written back to the menu definition.
                                menuText = lang.GetString(Mnu.Value.MenuID); if (menuText != null) Mnu.Value.Text = menuText;
                                barItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
                                barItem.Id = MenuManager.GetNewItemId();
                                barItem.Name = Mnu.Value.MenuID;
                                barItem.Caption = Mnu.Value.Text;
                                menuText = lang.GetString(Mnu.Value.MenuID + "_DES"); if (menuText != null) Mnu.Value.Decription = menuText;
                                barItem.Hint = Mnu.Value.Decription;
                                barItem.Description = Mnu.Value.Decription;
                                barItem.ImageIndex = Mnu.Value.ImageIndex;
                                barItem.ImageIndexDisabled = Mnu.Value.ImageIndexDisabled;
                                barItem.LargeImageIndex = Mnu.Value.LargeImageIndex;
                                barItem.LargeImageIndexDisabled = Mnu.Value.LargeImageIndexDisabled;                                
                                itm = barItem;
                                AssignShortcut(Mnu.Value.Shortcut, Mnu.Value.MenuID, ref itm);
                                if (Mnu.Value.Visible) barItem.Visibility = BarItemVisibility.Always;
                                else barItem.Visibility = BarItemVisibility.Never;
                                Mnu.Value.Item = barItem;

                                parentItemType = "";
                                // The parent is found by the exact ParentMenuID key. If that key
                                // is missing or the parent's Item is not yet set, the exception is
                                // caught below and logged, and this button is neither added to the
                                // manager nor linked.
                                if (Mnu.Value.ParentMenuID != null)
                                {
                                    parentItem = MenuItem[Mnu.Value.ParentMenuID].Item;
                                    parentItemType = parentItem.GetType().Name;
                                }
                                MenuManager.Items.Add((BarButtonItem)Mnu.Value.Item);
                                // parentItemType is cleared for each button, so an item with no
                                // parent is added to the popup menu.
                                if (parentItemType.Equals(SUB_ITEM))
                                {
                                    BarSubItem BarSubItem = (BarSubItem)parentItem;
                                    BarSubItem.LinksPersistInfo.Add(new LinkPersistInfo((BarButtonItem)Mnu.Value.Item));
                                }
                                else
                                {
                                    Menu.ItemLinks.Add((BarButtonItem)Mnu.Value.Item, Mnu.Value.PageBeginGrp, barItem.Description);
                                }
                                //event handler
                                barItem.ItemClick += new ItemClickEventHandler(ContextMenuItemClick);
                                break;

                            case MenuTypes.SubMenu:
                                //submenu
                                BarSubItem barItemSubInner = new BarSubItem();
                                menuText = lang.GetString(Mnu.Value.MenuID); if (menuText != null) Mnu.Value.Text = menuText;
                                barItemSubInner.Id = MenuManager.GetNewItemId();
                                barItemSubInner.Name = Mnu.Value.MenuID;
                                barItemSubInner.Description = Mnu.Value.Decription;
                                itm = barItemSubInner;
                                AssignShortcut(Mnu.Value.Shortcut, Mnu.Value.MenuID, ref itm);
                                if (Mnu.Value.Visible) barItemSubInner.Visibility = BarItemVisibility.Always;
                                else barItemSubInner.Visibility = BarItemVisibility.Never;
                                barItemSubInner.ImageIndex = Mnu.Value.ImageIndex;
                                barItemSubInner.ImageIndexDisabled = Mnu.Value.ImageIndexDisabled;
                                barItemSubInner.LargeImageIndex = Mnu.Value.LargeImageIndex;
                                barItemSubInner.LargeImageIndexDisabled = Mnu.Value.LargeImageIndexDisabled;
                                barItemSubInner.Caption = Mnu.Value.Text;
                                menuText = lang.GetString(Mnu.Value.MenuID + "_DES"); if (menuText != null) Mnu.Value.Decription = menuText;
                                barItemSubInner.Hint = Mnu.Value.Decription;
                                Mnu.Value.Item = barItemSubInner;
                                barItemSubInner.ItemClick -= new ItemClickEventHandler(ContextMenuItemClick);
                                barItemSubInner.ItemClick += new ItemClickEventHandler(ContextMenuItemClick);

                                // A submenu with no ParentMenuID is added to the popup menu.
                                if (Mnu.Value.ParentMenuID == null)
                                {
                                    Menu.ItemLinks.Add(barItemSubInner, Mnu.Value.PageBeginGrp, barItemSubInner.Description);
                                }
                                else if (MenuItem.ContainsKey(Mnu.Value.ParentMenuID.ToUpper()))
                                {

                                    // Submenus look up their parent by the upper-cased ID and only
                                    // after checking it exists; a submenu whose parent is missing
                                    // is linked nowhere.
                                    parentItem = MenuItem[Mnu.Value.ParentMenuID.ToUpper()].Item;

                                    parentItemType = parentItem.GetType().Name;
                                    if (parentItemType.Equals(SUB_ITEM))
                                    {
                                        BarSubItem BarSubItem = (BarSubItem)parentItem;                                        
                                        BarSubItem.LinksPersistInfo.Add(new LinkPersistInfo((BarSubItem)Mnu.Value.Item));
                                    }
                                    else
                                    {
                                        // A parent that is not a submenu puts this submenu
                                        // directly on the popup.
                                        Menu.ItemLinks.Add((BarItem)Mnu.Value.Item, Mnu.Value.PageBeginGrp, barItemSubInner.Description);
                                    }
                                }
                                break;

                            // Item and Control entries get no bar item here.
                            case MenuTypes.Item:
                                //flag
                                break;

                            case MenuTypes.Control:
                                //control is added separately
                                break;

                        }
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Forwards clicks on the three ticker items to XtraTickerPreferenceMenu with the original
        /// sender; clicks on any other item name are ignored.
        /// </summary>
        private void ContextMenuItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (e.Item.Name == "MNU_TICKER_SETTINGS")
                {
                    // A fresh item carries only the clicked item's Name, so handlers should act on
                    // args.Item.Name.
                    var obj = new BarButtonItem();
                    var args = new ItemClickEventArgs(obj, null);
                    args.Item.Name = e.Item.Name;

                    if (XtraTickerPreferenceMenu != null)
                        XtraTickerPreferenceMenu(sender, args);                  
                }
                if (e.Item.Name == "MNU_TICKER_CUSTOMISE")
                {
                    var obj = new BarButtonItem();
                    var args = new ItemClickEventArgs(obj, null);
                    args.Item.Name = e.Item.Name;
                    if (XtraTickerPreferenceMenu != null)
                        XtraTickerPreferenceMenu(sender, args);                  
                }
                if (e.Item.Name == "MNU_TICKER_CLOSE")
                {
                    var obj = new BarButtonItem();
                    var args = new ItemClickEventArgs(obj, null);
                    args.Item.Name = e.Item.Name;
                    if (XtraTickerPreferenceMenu != null)
                        XtraTickerPreferenceMenu(sender, args);                   
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Turns stored shortcut text into a BarShortcut on a button or submenu. Spaces are
        /// removed, commas become '+' and any "0+" is dropped, so "Ctrl, F5" becomes "Ctrl+F5". An
        /// entry for the menu name in the cached shortcut dictionary replaces the text entirely,
        /// and text that KeysConverter cannot parse is logged with no shortcut set.
        /// </summary>
        private void AssignShortcut(string Shortcut, string menuName, ref object Item)
        {
            try
            {
                if (Shortcut != null && !string.IsNullOrEmpty(Shortcut))
                {
                    var Converter = new KeysConverter();
                    Keys Key = Keys.None;
                    Shortcut = Shortcut.Replace(" ", "").Replace(",", "+").Replace("0+", "");

                    if (CacheManager.CacheManager.ShortcutDictonary.ContainsKey(menuName))
                    {
                        CacheManager.CacheManager.ShortcutDictonary.TryGetValue(menuName, out Shortcut);
                    }

                    // If the override is null or empty the key stays Keys.None, and that empty
                    // shortcut is still assigned below.
                    if (!string.IsNullOrEmpty(Shortcut))
                    {
                        Key = (Keys)Converter.ConvertFromString(Shortcut);
                    }
                    // Item types other than the two checked get no shortcut.
                    switch (Item.GetType().Name)
                    {
                        case BUTTON_ITEM:
                            ((BarButtonItem)Item).ItemShortcut = new BarShortcut(Key);
                            break;
                        case SUB_ITEM:
                            ((BarSubItem)Item).ItemShortcut = new BarShortcut(Key);
                            break;
                    }
                    Converter = null;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Hides the context popup if it is open.
        /// </summary>
        private void txGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (objPopupMenu.Visible)
                objPopupMenu.HidePopup();
        }




    }
}
