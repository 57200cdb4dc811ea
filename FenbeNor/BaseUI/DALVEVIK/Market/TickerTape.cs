/*
 * Shows market ticks in a control that can scroll: each tick is formatted as text and drawn on a
 * hidden child control. That drawing is joined to a snapshot of what is on screen, making one wide
 * tape bitmap. OnPaint then slides the tape across the control one step per paint. Ticks arrive
 * through WriteTickData into a bounded queue. ReadQueue takes the next tick only when the control
 * is idle or a scroll has finished, so each scroll runs to the end before the next tick starts.
 * Settings come from the cache or from defaults, and must be loaded by InitTickerTape before ticks
 * are written. A right-click popup menu is built from cached menu definitions and passes its
 * clicks on through the TickerTapePreferenceMenu event.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraBars;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ResourceManager;
using DevExpress.XtraEditors;
using DevExpress.Utils;
namespace FenbeNor.BaseUI.DALVEVIK.Market
{
    /// <summary>
    /// The scroll state lives in _animate and xPosShift, and each OnPaint call moves it one step
    /// forward. The bitmaps bmpSrc, bmpTgt and bmpTapeImage carry the picture from one tick to the
    /// next.
    /// </summary>
    public class TickerTape : DevExpress.XtraEditors.XtraUserControl
    {
        #region private & public Properties

        /// <summary>
        /// Glyphs drawn in _ARROWFONTNAME in front of the tick text: _UP when the tick's UpDown
        /// parses above zero, _DOWN when it parses below zero.
        /// </summary>
        private const string _UP = "é";
        private const string _DOWN = "ê";
        private const string _ARROWFONTNAME = "Wingdings";
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Graphics of the hidden layer control, created in InitTickerTape. ProcessTickData paints
        /// new ticks through it while the layer is not visible.
        /// </summary>
        private Graphics gArea = null;
        /// <summary>
        /// bmpTapeImage is the joined strip that OnPaint draws. bmpSrc is a snapshot of the control
        /// as it looked before the new tick, and bmpTgt is a snapshot of the layer holding the new
        /// tick.
        /// </summary>
        private Bitmap bmpTapeImage, bmpSrc, bmpTgt = null;

        /// <summary>
        /// ReadQueue starts a new tick only in None or Finish. DrawImage shifts the tape in every
        /// state except Finish, and paints it at rest in Finish.
        /// </summary>
        private enum Animate
        {
            None,
            Paint,
            Finish,
            Start,
            Play,
            Stop
        }

        private enum ScrollDirection
        {
            RightToLeft,
            LeftToRight
        }

        private enum Render
        {
            HighQuality,
            HighSpeed
        }

        private Font _font;
        private Color _foreColor, _backColor, _upColor, _downColor;
        private float _baseLine;
        private bool _showArrow;
        private int _displayOption, _displayOptionType;
        private ScrollDirection _scrollDirection;
        private float _scrollOffset, _scrollShift;
        private bool _scrollOn;
        private Render _scrollRender;
        /// <summary>
        /// Recreated on every PaintTick call, so their colour follows the direction of the latest
        /// tick.
        /// </summary>
        private Brush foreBrush, backBrush;
        private float xPos, yPos;
        private float xPosShift, yPosShift;
        /// <summary>
        /// _drawBuffer holds the formatted "left|right" text from DrawStringBuilder. The two parts
        /// go to _drawNormalText and _drawBottomText, which are drawn at different heights.
        /// </summary>
        private string _drawBuffer, _drawNormalText, _drawBottomText, _drawTopText, _drawArrowText;
        private Font _arrowFont, _smallFont;
        private float _arrowSpace, _wordSpace;

        /// <summary>
        /// Ticks waiting to be shown. ReadQueue trims the oldest entries so that no more than
        /// _queueCapacity are left.
        /// </summary>
        private Queue<TickData> queTickData = new Queue<TickData>();
        /// <summary>
        /// Hidden off-screen child on which each tick is drawn. Its width, set in PaintTick,
        /// decides how far the tape scrolls for that tick.
        /// </summary>
        private Control ctlLayer = new Control();
        /// <summary>
        /// A value of zero or less turns off queue trimming in ReadQueue.
        /// </summary>
        private int _queueCapacity = 5;
        /// <summary>
        /// Tick now being shown; the layer's Paint handler redraws it.
        /// </summary>
        private TickData _tick;
        /// <summary>
        /// Scroll state shared by ReadQueue, DrawImage and ShiftImagePosition.
        /// </summary>
        private Animate _animate = Animate.None;

        /// <summary>
        /// Serialises ReadQueue, which is entered from the UI thread, from Invoke and from the
        /// worker threads started while scrolling.
        /// </summary>
        private readonly object thisLock = new object();
        private Thread _worker;
        #endregion
        private const string SUB_ITEM = "BarSubItem";
        private const string BUTTON_ITEM = "BarButtonItem";
        private DevExpress.Utils.ImageCollection m_ImgSmall = new DevExpress.Utils.ImageCollection(true);
        private TxPopupMenu objPopupMenu = null;
        private TxBarManager ObjMenuManager = null;

        protected override void Dispose(bool disposing)
        {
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TickerTape";
            this.Size = new System.Drawing.Size(150, 25);
            this.Load += new System.EventHandler(this.TickerTape_Load);
            this.ResumeLayout(false);

        }
        public event ItemClickEventHandler TickerTapePreferenceMenu;
        #endregion

        #region Construction & Override Method
        /// <summary>
        /// Turns on double-buffered user painting so that the repeated Invalidate calls during a
        /// scroll redraw without flicker. Resizing also forces a repaint.
        /// </summary>
        public TickerTape()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();

            // The layer is a child so that it shares the control's handle context, and it stays
            // hidden because it is only used as a drawing surface.
            ctlLayer.Parent = this;
            ctlLayer.Visible = false;
        }

        /// <summary>
        /// Outside the designer, builds the popup menu from the cached "ROLLINGTICKERPOPUP" menu
        /// dictionary, if one exists, and attaches it as the control's context menu.
        /// </summary>
        private void TickerTape_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                if (CacheManager.CacheManager.MenuDB.Menu.ContainsKey("ROLLINGTICKERPOPUP") && CacheManager.CacheManager.MenuDB.Menu != null && CacheManager.CacheManager.MenuDB.Menu["ROLLINGTICKERPOPUP"] != null)
                {
                    objPopupMenu = new TxPopupMenu();
                    ObjMenuManager = new TxBarManager();
                    Dictionary<string, FenbeNorMenuMaster> dictPop = CacheManager.CacheManager.MenuDB.Menu["ROLLINGTICKERPOPUP"];
                    // CreateContextMenu fills both the bar manager and the popup. The manager is
                    // then bound to this control as its popup context menu.
                    CreateContextMenu(dictPop, ref ObjMenuManager, this, ref objPopupMenu);
                    PopupMenuCloseHelper handlerPopClose = new PopupMenuCloseHelper(objPopupMenu);
                    ObjMenuManager.SetPopupContextMenu(this, objPopupMenu);
                }
            }
        }
        #endregion

        #region InitTickerTape - Public Method
        /// <summary>
        /// Initialize TickerTape
        /// </summary>
        /// <param name="XmlFile">Not used; the configuration is taken from the cache or from defaults</param>
        public void InitTickerTape(string XmlFile)
        {
            // Each setting is taken from the cached ticker configuration when it exists; otherwise
            // the control's own font and colours are used with fixed defaults.
            if (CacheManager.CacheManager.TickerTapeConfig != null)
            {
                _font = CacheManager.CacheManager.TickerTapeConfig.TickFont;
                _foreColor = CacheManager.CacheManager.TickerTapeConfig.ForeColor;
                _backColor = CacheManager.CacheManager.TickerTapeConfig.BackColor;
                _upColor = CacheManager.CacheManager.TickerTapeConfig.UpColor;
                _downColor = CacheManager.CacheManager.TickerTapeConfig.DownColor;
                _baseLine = CacheManager.CacheManager.TickerTapeConfig.BaseLine;
                _showArrow = CacheManager.CacheManager.TickerTapeConfig.ShowArrow;
                _displayOption = CacheManager.CacheManager.TickerTapeConfig.DisplayOption;
                _displayOptionType = CacheManager.CacheManager.TickerTapeConfig.DisplayOptionType;
                _scrollDirection = (ScrollDirection)CacheManager.CacheManager.TickerTapeConfig.ScrollDirection;
                _scrollOffset = CacheManager.CacheManager.TickerTapeConfig.ScrollOffset;
                _scrollShift = CacheManager.CacheManager.TickerTapeConfig.ScrollShift;
                _scrollOn = CacheManager.CacheManager.TickerTapeConfig.ScrollOn;
                _scrollRender = (Render)CacheManager.CacheManager.TickerTapeConfig.ScrollRender;
                _queueCapacity = CacheManager.CacheManager.TickerTapeConfig.QueueCapacity;
            }
            else
            {
                _font = this.Font;
                _foreColor = this.ForeColor;
                _backColor = this.BackColor;
                _upColor = System.Drawing.Color.Green;
                _downColor = System.Drawing.Color.Red;
                _baseLine = 0.25F;
                _showArrow = true;
                _displayOption = 3;
                _displayOptionType = 2;
                _scrollDirection = ScrollDirection.RightToLeft;
                _scrollOffset = 0.05F;
                _scrollShift = 15F;
                _scrollOn = true;
                _scrollRender = Render.HighQuality;
                _queueCapacity = 5;
            }

            // Starting in Finish makes DrawImage paint the tape at rest until ReadQueue switches
            // to Start for a real tick.
            if (_scrollOn)
            {
                _animate = Animate.Finish;
            }

            // control properties
            this.Font = _font;
            this.ForeColor = _foreColor;
            this.BackColor = _backColor;
            // control default
            _arrowFont = new Font(_ARROWFONTNAME, this.Font.Size - 2);
            _smallFont = new Font(this.Font.FontFamily, this.Font.Size - 2);
            // Dropping the old bitmaps makes the next BuildTickerTapeImage take a fresh snapshot
            // of the control with the new colours and font.
            bmpTapeImage = null;
            bmpSrc = null;
            bmpTgt = null;
            this.Refresh();

            // prepare ctlLayer.Graphics
            gArea = ctlLayer.CreateGraphics();
            // Layer height is the font height at the screen's DPI plus an extra fraction set by
            // _baseLine for the lowered second text part. For example, a 9 pt font at 96 DPI gives
            // 9 × 1.6 = 14.4, plus 14.4 × 0.25 = 3.6, so 18 px. The control is then set to the
            // same height.
            ctlLayer.Height = (int)(this.Font.SizeInPoints * (gArea.DpiX / 60F) + Math.Abs((this.Font.SizeInPoints * (gArea.DpiX / 60F)) * _baseLine));
            this.Height = ctlLayer.Height;
            ctlLayer.Width = this.ClientRectangle.Width;
            ctlLayer.Font = this.Font;
            ctlLayer.ForeColor = this.ForeColor;
            ctlLayer.BackColor = this.BackColor;
            // Removing the handler before adding it keeps repeated InitTickerTape calls from
            // attaching it more than once.
            ctlLayer.Paint -= new PaintEventHandler(ctlLayer_Paint);
            ctlLayer.Paint += new PaintEventHandler(ctlLayer_Paint);
        }

        /// <summary>
        /// Redraws the current tick when the layer is invalidated while it is visible.
        /// </summary>
        private void ctlLayer_Paint(object sender, PaintEventArgs e)
        {
            if (_tick != null)
            {
                PaintTick(e.Graphics, _tick);
            }
        }
        #endregion

        #region helper methods
        /// <summary>
        /// Null ticks are ignored. Every other tick is queued and then offered to ReadQueue, which
        /// shows it at once only if no scroll is running.
        /// </summary>
        public void WriteTickData(TickData tick)
        {
            if (tick != null)
            {
                queTickData.Enqueue(tick);
                ReadQueue();
            }
        }

        /// <summary>
        /// Marshals itself onto the UI thread, then under the lock takes at most one tick and
        /// starts showing it. ShiftImagePosition calls this again when a scroll ends, which drains
        /// the queue one tick per scroll.
        /// </summary>
        private void ReadQueue()
        {
            // Invoke blocks the calling thread until the UI thread has run the nested call.
            if (this.InvokeRequired)
            {
                MethodInvoker invokeMethod = delegate { ReadQueue(); };
                this.Invoke(invokeMethod);
            }
            else
            {
                lock (thisLock)
                {
                    if (queTickData.Count > 0)
                    {
                        // Any other state means a scroll is in progress. The tick then stays
                        // queued until the scroll finishes and calls ReadQueue again.
                        if (_animate == Animate.None || _animate == Animate.Finish)
                        {
                            if (_scrollOn)
                            {
                                _animate = Animate.Start;
                            }
                            // Discards the oldest ticks so that only the newest _queueCapacity are
                            // kept. For example, with capacity 5 and 8 queued, 3 are dropped, 1 is
                            // shown and 4 stay queued.
                            while (_queueCapacity > 0 && queTickData.Count > _queueCapacity)
                            {
                                queTickData.Dequeue();
                            }
                            ProcessTickData(queTickData.Dequeue());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the tick on the layer, joins it to a snapshot of the screen to form a new tape,
        /// and requests a repaint of the control. Any failure is logged, and the control keeps its
        /// previous tape.
        /// </summary>
        private void ProcessTickData(TickData tick)
        {
            try
            {
                _tick = tick;
                // The layer is hidden after construction, so the tick is normally drawn straight
                // through gArea.
                if (ctlLayer.Visible)
                {
                    ctlLayer.Invalidate();
                }
                else
                {
                    PaintTick(gArea, _tick);
                }
                // Has to run after the tick is drawn, because it snapshots the layer into the new
                // part of the tape.
                BuildTickerTapeImage();
                if (this.Visible)
                {
                    this.Invalidate();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Clears the canvas, picks the arrow and colour from the sign of UpDown, and draws the
        /// arrow, then the first text part, then the second part lower down. It also sets
        /// ctlLayer.Width to the tick's drawn width.
        /// </summary>
        private void PaintTick(Graphics canvas, TickData tick)
        {
            float arrowQty = 0;
            SizeF szfBasic;
            Point pt = new Point();
            string[] arrTickStr = null;

            canvas.Clear(ctlLayer.BackColor);

            // If UpDown cannot be parsed, arrowQty stays 0, so the tick is drawn in the plain fore
            // colour with no arrow.
            float.TryParse(tick.UpDown, out arrowQty);
            // The formatted text contains one '|' that divides it into the part drawn level and
            // the part drawn lower.
            _drawBuffer = DrawStringBuilder(_displayOptionType, _displayOption, tick.Time, tick.Symbol, tick.Qty, tick.Price, tick.Nett);
            arrTickStr = _drawBuffer.Split('|');

            #region setting color
            if (arrowQty > 0)
            {
                _drawArrowText = _UP;
                foreBrush = new SolidBrush(_upColor);
                backBrush = new SolidBrush(_backColor);
            }
            else if (arrowQty < 0)
            {
                _drawArrowText = _DOWN;
                foreBrush = new SolidBrush(_downColor);
                backBrush = new SolidBrush(_backColor);
            }
            else
            {
                _drawArrowText = null;
                foreBrush = new SolidBrush(_foreColor);
                backBrush = new SolidBrush(_backColor);            
            }
            #endregion
           
            // draw tick data
            _drawNormalText = arrTickStr[0];
            _drawBottomText = arrTickStr[1];
            _drawTopText = arrTickStr[1];

            // Adding the leading space makes the width measured from _drawBuffer include room for
            // the arrow.
            if (_showArrow && _drawArrowText != null)
            {
                _drawBuffer = " " + _drawBuffer;// 1 space for arrow
            }

            pt.Y = ctlLayer.ClientRectangle.Top;
            pt.X = ctlLayer.ClientRectangle.Left;
            // Half the width of "t" is later taken off the second part's x position, which moves
            // it back towards the end of the first part.
            szfBasic = canvas.MeasureString("t", this.Font);
            _wordSpace = szfBasic.Width / 2;
            szfBasic = canvas.MeasureString(_drawBuffer, this.Font);
            // Width measured from the whole formatted buffer; the arrow width is added later.
            ctlLayer.Width = (int)szfBasic.Width;
            int y = pt.Y;
            // draw arrow
            szfBasic = canvas.MeasureString(_drawArrowText, _arrowFont);
            _arrowSpace = szfBasic.Width;
            if (_showArrow && _drawArrowText != null)
            {
                if (arrowQty < 0)
                {
                    // The down arrow is drawn 3 px lower, and y puts the position back afterwards.
                    pt.Y = pt.Y + 3;
                }
                canvas.DrawString(_drawArrowText, _arrowFont, foreBrush, pt);
                if (arrowQty < 0)
                {
                    pt.Y = y;
                }
                pt.X = pt.X + (int)_arrowSpace;
            }

            // pt.X is the arrow width when an arrow was drawn and the left edge otherwise, so the
            // layer grows by the space the arrow takes.
            ctlLayer.Width = ctlLayer.Width + pt.X;
            szfBasic = canvas.MeasureString(_drawNormalText, this.Font);
            canvas.DrawString(_drawNormalText, this.Font, foreBrush, pt);
            y = pt.Y;
            // The second part drops by _baseLine times the text height. For example, 16 px text
            // with a base line of 0.25 moves it down 4 px.
            pt.Y = pt.Y + (int)(szfBasic.Height * _baseLine);
            // Starts the second part just after the first part's measured width, less half a "t".
            pt.X = pt.X + (int)(szfBasic.Width - _wordSpace);
            canvas.DrawString(_drawBottomText, this.Font, foreBrush, pt);
            pt.Y = y;
        }

        /// <summary>
        /// Builds the tick text as "left|right" from the type and option. Types above 2 are treated
        /// as 2, and an option with no case of its own falls to that type's default. For example,
        /// the defaults type 2 and option 3 with symbol "ABC", qty "100" and price "1.50" give
        /// "ABC|100 @ 1.50".
        /// </summary>
        private string DrawStringBuilder(int intType, int intOption, string strTimeStamp, string strSymbol, string strQty, string strPrice, string strNettChange)
        {
            string drawStr = string.Empty;

            if (intType > 2)
                intType = 2;

            switch (intType)
            {
                case 1:
                    switch (intOption)
                    {
                        case 1:
                            drawStr = strTimeStamp + " " + strSymbol + "|" + strQty + " @ " + strPrice + " {" + strNettChange + "}";
                            break;
                        case 2:
                            drawStr = strTimeStamp + " " + strSymbol + "|{" + strNettChange + "}";
                            break;
                        case 3:
                            drawStr = strSymbol + "|{" + strNettChange + "}";
                            break;
                        default:
                            drawStr = strTimeStamp + " " + strSymbol + "|" + strQty + " @ " + strPrice + " {" + strNettChange + "}";
                            break;
                    }
                    break;
                case 2:
                    switch (intOption)
                    {
                        case 1:
                            drawStr = strSymbol + "|@ " + strPrice;
                            break;
                        case 2:
                            drawStr = strSymbol + "|@ " + strPrice + " {" + strNettChange + "}";
                            break;
                        case 3:
                            drawStr = strSymbol + "|" + strQty + " @ " + strPrice;
                            break;
                        case 4:
                            drawStr = strSymbol + "|" + strQty + " @ " + strPrice + " {" + strNettChange + "}";
                            break;
                        case 5:
                            drawStr = strTimeStamp + " " + strSymbol + "|" + strQty + " @ " + strPrice + " {" + strNettChange + "}";
                            break;
                        default:
                            drawStr = strSymbol + "|@ " + strPrice;
                            break;
                    }
                    break;
            }

            return drawStr;
        }

        /// <summary>
        /// Joins bmpSrc, the control as it stands, and bmpTgt, the new tick on the layer, side by
        /// side into bmpTapeImage. The tape is as high as the control and as wide as both parts
        /// together. Exceptions are swallowed, and in that case the previous tape stays.
        /// </summary>
        private Bitmap BuildTickerTapeImage()
        {
            Bitmap tapeImage = null;

            try
            {
                // bmpSrc is normally set by ShiftImagePosition at the end of a scroll; it is
                // captured here only when it is empty.
                if (bmpSrc == null)
                {
                    bmpSrc = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
                    this.DrawToBitmap(bmpSrc, this.ClientRectangle);
                }
                // Snapshot of the tick just drawn, sized to the layer width that PaintTick set.
                bmpTgt = new Bitmap(ctlLayer.ClientRectangle.Width, ctlLayer.ClientRectangle.Height);
                ctlLayer.DrawToBitmap(bmpTgt, ctlLayer.ClientRectangle);

                int tapeW = bmpSrc.Width + bmpTgt.Width;
                int tapeH = bmpSrc.Height;

                tapeImage = new Bitmap(tapeW, tapeH);
                Graphics newGraphics = Graphics.FromImage(tapeImage);

                try
                {
                    // Right-to-left puts the new tick after the old view, so it enters from the
                    // right. Left-to-right puts it before the old view, so it enters from the
                    // left.
                    if (_scrollDirection == ScrollDirection.RightToLeft)
                    {
                        newGraphics.DrawImage(bmpSrc, 0, 0);
                        newGraphics.DrawImage(bmpTgt, bmpSrc.Width, 0);
                    }
                    else
                    {
                        newGraphics.DrawImage(bmpTgt, 0, 0);
                        newGraphics.DrawImage(bmpSrc, bmpTgt.Width, 0);
                    }
                }
                finally
                {
                    if (newGraphics != null)
                        ((IDisposable)newGraphics).Dispose();
                }
                // The tape replaces the previous one and is used by every OnPaint call until the
                // next tick.
                this.bmpTapeImage = tapeImage;
            }
            catch (Exception)
            {
            }
            finally
            {
                // Clearing bmpSrc and bmpTgt makes each build take new snapshots, unless a
                // finished scroll sets bmpSrc again first.
                if (tapeImage != null)
                    tapeImage = null;
                bmpSrc = null;
                bmpTgt = null;
            }

            return tapeImage;
        }

        /// <summary>
        /// Paints nothing extra until the first tick has produced a tape.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (bmpTapeImage != null)
            {
                DrawImage(e.Graphics);
            }
        }

        /// <summary>
        /// Chooses between one scroll step and a static paint. When scrolling is off, the state
        /// passes through Paint and goes back to None, so ReadQueue can take the next tick at once.
        /// </summary>
        private void DrawImage(Graphics canvas)
        {
            xPos = 0;
            yPos = 0;
            if (_scrollOn)
            {
                if (_animate != Animate.Finish)
                {
                    ShiftImagePosition(canvas);
                }
                else
                {
                    PaintTapeImage(canvas);
                }
            }
            else
            {
                _animate = Animate.Paint;
                PaintTapeImage(canvas);
                _animate = Animate.None;
            }
        }

        /// <summary>
        /// For right-to-left the tape is aligned on the right, with the new tick flush to the right
        /// edge. For example, a 150 px control and a 230 px tape give x = -80. Otherwise the tape
        /// is drawn at 0, so the new tick sits at the left.
        /// </summary>
        private void PaintTapeImage(Graphics canvas)
        {
            if (_scrollDirection == ScrollDirection.RightToLeft)
            {
                xPos = this.ClientRectangle.Width - (bmpTapeImage.Width);
            }
            canvas.DrawImage(bmpTapeImage, xPos, yPos);
        }

        /// <summary>
        /// Moves the tape one step per paint and asks for another paint until the new tick's full
        /// width has entered. It then saves the screen as bmpSrc for the next tape and calls
        /// ReadQueue for the next tick.
        /// </summary>
        private void ShiftImagePosition(Graphics canvas)
        {
            if (_scrollDirection == ScrollDirection.RightToLeft)
            {
                // High quality moves by _scrollOffset each paint, for example 0.05 px, so a 90 px
                // tick takes 1800 paints. High speed moves by the layer width divided by
                // _scrollShift plus 0.5, for example 90 / 15 + 0.5 = 6.5 px.
                if (_scrollRender == Render.HighQuality)
                {
                    xPosShift = xPosShift + _scrollOffset;
                }
                else
                {
                    xPosShift = xPosShift + ((float)ctlLayer.Width / _scrollShift) + 0.5F;
                }
                // The tape is old view followed by new tick, so drawing it at -xPosShift slides it
                // left. At -layer width its right end meets the control's right edge.
                canvas.DrawImage(bmpTapeImage, -xPosShift, yPos);


                // The next step is driven from OnPaint itself, because each Invalidate schedules
                // the next paint. In high-speed mode the Invalidate is issued from a new thread.
                if (xPosShift < ctlLayer.Width)
                {
                    _animate = Animate.Play;
                    if (_scrollRender == Render.HighQuality)
                    {
                        this.Invalidate();
                    }
                    else
                    {
                        _worker = new Thread(delegate() { this.Invalidate(); });
                        _worker.Name = "RightToLeftInvalidate";
                        _worker.Start();
                    }
                }
                else
                {
                    // Scroll finished: the offset is reset and the current screen is captured as
                    // bmpSrc, so the next tick is joined to exactly what is on display.
                    _animate = Animate.Finish;
                    xPosShift = 0;
                    bmpSrc = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
                    this.DrawToBitmap(bmpSrc, this.ClientRectangle);

                    // Starts the next queued tick, if there is one. In high-speed mode this runs
                    // on a new thread and reaches the UI thread through ReadQueue's Invoke.
                    if (_scrollRender == Render.HighQuality)
                    {
                        ReadQueue();
                    }
                    else
                    {
                        _worker = new Thread(delegate() { ReadQueue(); });
                        _worker.Name = "RightToLeftReadQueue";
                        _worker.Start();
                    }
                }

            }
            else
            {
                if (_scrollRender == Render.HighQuality)
                {
                    xPosShift = xPosShift + _scrollOffset;
                }
                else
                {
                    xPosShift = xPosShift + ((float)ctlLayer.Width / _scrollShift) + 0.5F;
                }
                // The tape is new tick followed by old view. It starts at -layer width, where only
                // the old view shows, and moves right until it reaches 0.
                canvas.DrawImage(bmpTapeImage, xPosShift - ctlLayer.Width, yPos);

                // Same stop rule as right-to-left: stepping goes on until the shift reaches the
                // new tick's width.
                if (xPosShift < ctlLayer.Width)
                {
                    _animate = Animate.Play;
                    if (_scrollRender == Render.HighQuality)
                    {
                        this.Invalidate();
                    }
                    else
                    {
                        _worker = new Thread(delegate() { this.Invalidate(); });
                        _worker.Name = "LeftToRightInvalidate";
                        _worker.Start();
                    }
                }
                else
                {
                    _animate = Animate.Finish;
                    xPosShift = 0;
                    bmpSrc = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
                    this.DrawToBitmap(bmpSrc, this.ClientRectangle);

                    if (_scrollRender == Render.HighQuality)
                    {
                        ReadQueue();
                    }
                    else
                    {
                        _worker = new Thread(delegate() { ReadQueue(); });
                        _worker.Name = "LeftToRightReadQueue";
                        _worker.Start();
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Turns a dictionary of menu definitions into DevExpress bar items. Captions, descriptions
        /// and shortcuts are looked up from resources by MenuID. Each item is linked under its
        /// parent sub item or at the popup root. A failure on one entry is logged and does not stop
        /// the rest.
        /// </summary>
        public void CreateContextMenu(Dictionary<string, FenbeNorMenuMaster> MenuItem, ref TxBarManager MenuManager, Control CForm, ref TxPopupMenu Menu)
        {
            try
            {
                string strText;
                object _ITEM = null;
                MenuManager.Form = CForm;
                Menu.Manager = MenuManager;
                Manager objresx = CacheManager.CacheManager.LanguageResource;

                object x = "";
                string y = "";
                Manager res_man = new Manager();
                // Loads the small icon set, whose count is read from the "NOOFICONS" string, from
                // the CFG\Resources folder under the application's start-up path.
                res_man.ResourceManager(ResourceTypes.Icons, "MenuSmallIcons", "en-US", Application.StartupPath + "\\CFG\\Resources\\");
                string noOfIcons = res_man.GetString("NOOFICONS");
                int Noicons = int.Parse(noOfIcons);
                for (int i = 0; i <= Noicons; i++)
                {
                    object imageSmall = null;
                    imageSmall = res_man.GetObject("_0000" + (i + 1).ToString());
                    if (imageSmall != null && imageSmall is Image)
                    {
                        // The first icon is added twice, so image index k holds resource "_0000k".
                        // For example, index 2 holds "_00002".
                        if (i == 0)
                        {
                            m_ImgSmall.Images.Add((Image)imageSmall);
                        }
                        m_ImgSmall.Images.Add((Image)imageSmall);
                    }
                }
                MenuManager.Images = m_ImgSmall;
                res_man = null;


                // A child reads its parent's Item, so a parent must come before its children in
                // the dictionary's enumeration.
                foreach (KeyValuePair<string, FenbeNorMenuMaster> kV in MenuItem)
                {
                    try
                    {
                        switch (kV.Value.MenuType)
                        {
                            case (MenuTypes.BarButtonItem):
                                {
                                    BarButtonItem strButton = new BarButtonItem();
                                    // A null resource lookup keeps the text already in the
                                    // definition; the same holds for the "_DES" description
                                    // lookup.
                                    strText = objresx.GetString(kV.Value.MenuID);
                                    if (strText != null)
                                    {
                                        kV.Value.Text = strText;
                                    }
                                    strButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
                                    strButton.Id = MenuManager.GetNewItemId();
                                    strButton.Name = kV.Value.MenuID;
                                    strButton.Caption = kV.Value.Text;
                                    strText = objresx.GetString(kV.Value.MenuID + "_DES");
                                    if (strText != null)
                                    {
                                        kV.Value.Decription = strText;
                                    }
                                    strButton.Hint = kV.Value.Decription;
                                    strButton.Description = kV.Value.Decription;

                                    strButton.ImageIndex = kV.Value.ImageIndex;
                                    strButton.ImageIndexDisabled = kV.Value.ImageIndexDisabled;
                                    strButton.LargeImageIndex = kV.Value.LargeImageIndex;
                                    strButton.LargeImageIndexDisabled = kV.Value.LargeImageIndexDisabled;
                                    _ITEM = strButton;
                                    AssignShortcut(kV.Value.Shortcut, kV.Value.MenuID, ref _ITEM);
                                    if (kV.Value.Visible)
                                    {
                                        strButton.Visibility = BarItemVisibility.Always;
                                    }
                                    else
                                    {
                                        strButton.Visibility = BarItemVisibility.Never;
                                    }
                                    kV.Value.Item = strButton;
                                    y = "";
                                    // Button parents are looked up by the exact key. An unknown or
                                    // not-yet-built parent throws, and the inner catch logs the
                                    // error and skips the rest of that entry.
                                    if (kV.Value.ParentMenuID != null)
                                    {
                                        x = MenuItem[kV.Value.ParentMenuID].Item;
                                        y = x.GetType().Name;
                                    }
                                    MenuManager.Items.Add((BarButtonItem)kV.Value.Item);
                                    // A button under a sub item is attached through
                                    // LinksPersistInfo; every other button is linked at the popup
                                    // root.
                                    if (y.Equals(SUB_ITEM))
                                    {
                                        BarSubItem _SUB_ITEM = (BarSubItem)x;
                                        _SUB_ITEM.LinksPersistInfo.Add(new LinkPersistInfo((BarButtonItem)kV.Value.Item));
                                    }
                                    else
                                    {
                                        Menu.ItemLinks.Add((BarButtonItem)kV.Value.Item, kV.Value.PageBeginGrp, strButton.Description);
                                    }
                                    strButton.ItemClick += new ItemClickEventHandler(ContextMenuItemClick);
                                    break;

                                }
                            // Sub items are set up like buttons, except that a parent that cannot
                            // be found leaves the item unlinked instead of throwing.
                            case (MenuTypes.BarSubItem):
                                {
                                    BarSubItem strSubButton = new BarSubItem();
                                    strText = objresx.GetString(kV.Value.MenuID);
                                    if (strText != null)
                                    {
                                        kV.Value.Text = strText;
                                    }
                                    strSubButton.Id = MenuManager.GetNewItemId();
                                    strSubButton.Name = kV.Value.MenuID;
                                    strSubButton.Description = kV.Value.Decription;
                                    _ITEM = strSubButton;
                                    AssignShortcut(kV.Value.Shortcut, kV.Value.MenuID, ref _ITEM);

                                    if (kV.Value.Visible)
                                    {
                                        strSubButton.Visibility = BarItemVisibility.Always;
                                    }
                                    else
                                    {
                                        strSubButton.Visibility = BarItemVisibility.Never;
                                    }

                                    strSubButton.ImageIndex = kV.Value.ImageIndex;
                                    strSubButton.ImageIndexDisabled = kV.Value.ImageIndexDisabled;
                                    strSubButton.LargeImageIndex = kV.Value.LargeImageIndex;
                                    strSubButton.LargeImageIndexDisabled = kV.Value.LargeImageIndexDisabled;

                                    strSubButton.Caption = kV.Value.Text;


                                    strText = objresx.GetString(kV.Value.MenuID + "_DES");
                                    if (strText != null)
                                    {
                                        kV.Value.Decription = strText;
                                    }

                                    strSubButton.Hint = kV.Value.Decription;



                                    kV.Value.Item = strSubButton;
                                    // Removing the handler before adding it keeps one subscription
                                    // if the same item is set up again.
                                    strSubButton.ItemClick -= new ItemClickEventHandler(ContextMenuItemClick);
                                    strSubButton.ItemClick += new ItemClickEventHandler(ContextMenuItemClick);
                                    // A sub item with no parent goes to the root of the popup.
                                    // Parent keys are compared in upper case for sub items.
                                    if (kV.Value.ParentMenuID == null)
                                    {
                                        Menu.ItemLinks.Add(strSubButton, kV.Value.PageBeginGrp, strSubButton.Description);
                                    }
                                    else if (MenuItem.ContainsKey(kV.Value.ParentMenuID.ToUpper()))
                                    {
                                        x = MenuItem[kV.Value.ParentMenuID.ToUpper()].Item;
                                        y = x.GetType().Name;

                                        if (y.Equals(SUB_ITEM))
                                        {
                                            BarSubItem item1 = x as BarSubItem;
                                            item1.LinksPersistInfo.Add(new LinkPersistInfo((BarSubItem)kV.Value.Item));
                                        }
                                        else
                                        {
                                            Menu.ItemLinks.Add((BarItem)kV.Value.Item, kV.Value.PageBeginGrp, strSubButton.Description);
                                        }
                                    }
                                }
                                break;

                            // Check and split items are not created, so entries of these types do
                            // not appear in the menu.
                            case (MenuTypes.BarCheckItem):
                                break;
                            case (MenuTypes.BarSplitItem):
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        Log4FenbeNor.LogError(e.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
        }
        /// <summary>
        /// Passes the three known menu commands to TickerTapePreferenceMenu subscribers through a
        /// new item whose Name is the clicked item's name; the original sender is kept. Clicks on
        /// other items are ignored.
        /// </summary>
        private void ContextMenuItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (e.Item.Name == "MNU_ROLLING_TICKER_SETTINGS")
                {
                    BarButtonItem x = new BarButtonItem();
                    ItemClickEventArgs arg = new ItemClickEventArgs(x, null);
                    arg.Item.Name = e.Item.Name;
                    if (TickerTapePreferenceMenu != null)
                    {
                        TickerTapePreferenceMenu.Invoke(sender, arg);
                    }
                }
                if (e.Item.Name == "MNU_ROLLING_TICKER_CUSTOMISE")
                {
                    BarButtonItem customiseItem = new BarButtonItem();
                    ItemClickEventArgs customiseArg = new ItemClickEventArgs(customiseItem, null);
                    customiseArg.Item.Name = e.Item.Name;
                    if (TickerTapePreferenceMenu != null)
                    {
                        TickerTapePreferenceMenu.Invoke(sender, customiseArg);
                    }
                }
                if (e.Item.Name == "MNU_ROLLING_TICKER_CLOSE")
                {
                    BarButtonItem closeItem = new BarButtonItem();
                    ItemClickEventArgs closeArg = new ItemClickEventArgs(closeItem, null);
                    closeArg.Item.Name = e.Item.Name;
                    if (TickerTapePreferenceMenu != null)
                    {
                        TickerTapePreferenceMenu.Invoke(sender, closeArg);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Converts a shortcut text into Keys and sets it on a button or sub item. A shortcut
        /// cached for the menu name takes priority over the text.
        /// </summary>
        private void AssignShortcut(string Shortcut, string menuName, ref object Item)
        {
            try
            {
                if (Shortcut != null && !string.IsNullOrEmpty(Shortcut))
                {
                    KeysConverter keyCon = new KeysConverter();
                    Keys kConvert = Keys.None;

                    // Turns text such as "0, Ctrl, S" into "Ctrl+S": spaces are removed, commas
                    // become "+", and "0+" is dropped.
                    Shortcut = Shortcut.Replace(" ", "").Replace(",", "+").Replace("0+", "");
                    // A cached entry replaces the normalised text completely, and if that entry is
                    // empty the item gets Keys.None.
                    if (CacheManager.CacheManager.ShortcutDictonary.ContainsKey(menuName))
                    {
                        CacheManager.CacheManager.ShortcutDictonary.TryGetValue(menuName, out Shortcut);
                    }
                    // ConvertFromString throws on text it cannot parse; the catch below logs it,
                    // and the item is left without a shortcut.
                    if (!string.IsNullOrEmpty(Shortcut))
                    {
                        kConvert = (Keys)keyCon.ConvertFromString(Shortcut);
                    }

                    // The type is matched by its short name, so only BarButtonItem and BarSubItem
                    // receive a shortcut.
                    switch (Item.GetType().Name)
                    {
                        case (BUTTON_ITEM):
                            ((BarButtonItem)Item).ItemShortcut = new BarShortcut(kConvert);
                            break;
                        case (SUB_ITEM):
                            ((BarSubItem)Item).ItemShortcut = new BarShortcut(kConvert);
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
        }
        /// <summary>
        /// Hides the popup menu when it is showing. objPopupMenu is only set when TickerTape_Load
        /// found the popup definition.
        /// </summary>
        private void txGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (objPopupMenu.Visible)
            {
                objPopupMenu.HidePopup();
            }
        }
        #region TickData class
        /// <summary>
        /// Values for one tick, all held as text. DrawStringBuilder joins Time, Symbol, Qty, Price
        /// and Nett as they are, and UpDown is parsed as a number whose sign picks the arrow and
        /// colour.
        /// </summary>
        public class TickData
        {
            private string _time;

            public string Time
            {
                get { return _time; }
                set { _time = value; }
            }
            private string _symbol;

            public string Symbol
            {
                get { return _symbol; }
                set { _symbol = value; }
            }
            private string _qty;

            public string Qty
            {
                get { return _qty; }
                set { _qty = value; }
            }
            private string _price;

            public string Price
            {
                get { return _price; }
                set { _price = value; }
            }
            private string _nett;

            public string Nett
            {
                get { return _nett; }
                set { _nett = value; }
            }
            private string _upDown;

            public string UpDown
            {
                get { return _upDown; }
                set { _upDown = value; }
            }
        }
        #endregion
    }
}
