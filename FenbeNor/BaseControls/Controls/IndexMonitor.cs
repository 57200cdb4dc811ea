/*
 * Paints one market index from the shared cache as a transparent, double-buffered strip: its name
 * and, while a user is logged on, its value and signed net change with a trend marker. The mode
 * name given to the constructor, "IndexOne" or "IndexTwo", picks which setting supplies the key
 * into IndexCacheDict. OnPaint repeats that lookup on every paint, so a caller only has to
 * Invalidate to show fresh figures. Number patterns come from the active language at construction,
 * and the background image follows the current theme name. SetObject assigns an item directly, but
 * the next paint replaces it whenever the configured key is in the cache.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using FenbeNor.CacheManager;
using FenbeNor.CustomEditors.IndexMonitor;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory.MarketDetails;

namespace FenbeNor.BaseControls.Controls
{
    public partial class IndexMonitor : DevExpress.XtraEditors.XtraUserControl,IEditValue
    {
        /// <summary>
        /// The text drawn by the last paint; OnPaint rebuilds it each time.
        /// </summary>
        private string _drawString;
        private string _indexModeName;
        private IndexStatDetailInfo _item;
        /// <summary>
        /// Caches ClientRectangle and is refreshed in OnSizeChanged; every fill and the text layout
        /// use it.
        /// </summary>
        private Rectangle _rect;
        private Font _font;
        private Color _foreColor = Color.White;

        private SolidBrush _sbTransparent = new SolidBrush(Color.Transparent);
        /// <summary>
        /// Where a trend image is drawn, vertically centred 3 pixels from the left edge; _rectText
        /// is _rect shifted right past that image.
        /// </summary>
        private RectangleF _rectF;
        private System.Drawing.Rectangle _rectText;

        private Image _upTrend;
        private Image _downTrend;

        /// <summary>
        /// Three-section patterns (positive;negative;zero) for the net change; the constructor
        /// replaces both with patterns built from the active language.
        /// </summary>
        private string fmtNumber = "+#,#.00;-#,#.00;0";
        private string fmtCurrency = "+#,#.0000;-#,#.0000;0";
        private StringFormat stringFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        public IndexMonitor(Image upTrend, Image downTrend, string IndexModeName)
        {
            InitializeComponent();
            ApplyBackgroundImage();
            // Text font: the control's family, half a point larger, bold.
            _font = new Font(this.Font.FontFamily, this.Font.Size + 0.5F, FontStyle.Bold);
          
            // IndexModeName must be non-null because Equals is called on it. Any other name, or a
            // key missing from the cache, leaves _item null.
            if (IndexModeName.Equals("IndexOne"))
            {
                if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne))
                {
                    _item = CacheManager.CacheManager.IndexCacheDict[CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne];
                }
            }
            else if (IndexModeName.Equals("IndexTwo"))
            {
                if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo))
                {
                    _item = CacheManager.CacheManager.IndexCacheDict[CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo];
                }
            }
            _indexModeName = IndexModeName;
      
            if (_item != null)
            {
                _drawString = _item.DisplayName;
            }
               
          
            // Assigned through the properties so the UpTrend setter computes _rectF.
            UpTrend = upTrend;
            DownTrend = downTrend;
            this.ForeColor = Color.White;
            _rect = this.ClientRectangle;
            // With a NumberFormat of "#,#.00" this yields "+#,#.00;-#,#.00;0", so 12.5 formats as
            // "+12.50", -3 as "-3.00" and 0 as "0". The negative section prints its own minus,
            // since .NET drops the sign when a second section exists.
            fmtNumber = string.Format("+{0};-{1};0", CacheManager.CacheManager.ActiveLanguage.NumberFormat, CacheManager.CacheManager.ActiveLanguage.NumberFormat);
            fmtCurrency = string.Format("+{0};-{1};0", CacheManager.CacheManager.ActiveLanguage.CurrencyFormat, CacheManager.CacheManager.ActiveLanguage.CurrencyFormat);
            this.EnableDoubleBuffering();

            this.BackColor = Color.Transparent;
            this.Invalidate();
            
        }

        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            ApplyBackgroundImage();
        }

        /// <summary>
        /// Maps the current theme name to a matching background resource; an unknown name leaves
        /// BackgroundImage as it was. Refresh repaints immediately instead of waiting for the next
        /// paint message.
        /// </summary>
        private void ApplyBackgroundImage()
        {
            if (CacheManager.CacheManager.CurrentTheme.ThemeName == "DevExpress Dark Style")
            {
                this.BackgroundImage = FenbeNor.BaseControls.Properties.Resources.DevExpressDarkStyle;
            }

            if (CacheManager.CacheManager.CurrentTheme.ThemeName == "Office 2010 Blue")
            {
                this.BackgroundImage = FenbeNor.BaseControls.Properties.Resources.Office2010Blue;
            }


            if (CacheManager.CacheManager.CurrentTheme.ThemeName == "VS2010")
            {
                this.BackgroundImage = FenbeNor.BaseControls.Properties.Resources.VS2010Back;
            }

            if (CacheManager.CacheManager.CurrentTheme.ThemeName == "McSkin")
            {
                this.BackgroundImage = FenbeNor.BaseControls.Properties.Resources.McSkin;
            }


            this.Refresh();
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            _rect = this.ClientRectangle;
            if (_upTrend != null)
            {
                // Integer division centres the image: a 32-pixel-high control and a 16-pixel image
                // give Y = 16 - 8 = 8.
                _rectF = new RectangleF(3f, this.Height / 2 - UpTrend.Height / 2, UpTrend.Width, UpTrend.Height);
            }
        }

        /// <summary>
        /// The setter recomputes _rectF from the new image. DownTrend has no such step, so a down
        /// image is drawn scaled into the up image's rectangle.
        /// </summary>
        public Image UpTrend
        {
            get
            {
                return _upTrend;
            }
            set
            {
                _upTrend = value;
                if (_upTrend != null)
                {
                    _rectF = new RectangleF(3f, this.Height / 2 - _upTrend.Height / 2, _upTrend.Width, _upTrend.Height);
                }
            }
        }

        public Image DownTrend
        {
            get
            {
                return _downTrend;
            }
            set
            {
                _downTrend = value;
            }
        }


        /// <summary>
        /// UpdateStyles applies the flags at once; with them every paint is composed off-screen and
        /// shown in one step.
        /// </summary>
        public void EnableDoubleBuffering()
        {
            //double buffering can make significant speed differences
            this.SetStyle(ControlStyles.UserPaint |
              ControlStyles.AllPaintingInWmPaint |
              ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Starting from _rect on each paint keeps the image-width shift from adding up
                // across repaints.
                _rectText = _rect;
                // The colour is reset too, since the branches below only sometimes change it.
                _foreColor = Color.White;
                if (_indexModeName.Equals("IndexOne"))
                {
                    if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne))
                    {
                        _item = CacheManager.CacheManager.IndexCacheDict[CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne];
                        _drawString = _item.DisplayName;
                    }
                }
                else if (_indexModeName.Equals("IndexTwo"))
                {
                    if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo))
                    {
                        _item = CacheManager.CacheManager.IndexCacheDict[CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo];
                        _drawString = _item.DisplayName;
                    }
                }

                // A pending logoff blanks the control even if the cache still holds the item; the
                // else branch then draws empty text in black.
                if (CacheManager.CacheManager.LogoffRequested)
                {
                    _item = null;
                    _drawString = string.Empty;
                }

                if (_item != null)
                {
                    e.Graphics.FillRectangle(_sbTransparent, _rect);
                    // Figures appear only when UserLoggedOnStatus is "1". With no user context or
                    // any other status, only the name is shown and no trend is drawn.
                    if (CacheManager.CacheManager.UserContext == null)
                    {
                        _drawString = _item.DisplayName;
                    }
                    else if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus == null)
                    {
                        _drawString = _item.DisplayName;
                    }
                    else if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus != "1")
                    {
                        _drawString = _item.DisplayName;
                    }
                    else
                    {
                        // A zero IndexValue keeps the name alone, but the trend branch below still
                        // runs on NetChangeValue.
                        if (_item.IndexValue != 0)
                        {
                            if (_item.IsCurrency == false)
                            {
                                // For example, DisplayName "IDX", value 1234.5, change -3.2 and
                                // NumberFormat "#,#.00" give "IDX  1,234.50 [-3.20]".
                                _drawString = string.Format("{0}  {1} [{2}]", _item.DisplayName, _item.IndexValue.ToString(CacheManager.CacheManager.ActiveLanguage.NumberFormat), _item.NetChangeValue.ToString(fmtNumber));
                            }
                            else
                            {
                                _drawString = string.Format("{0}  {1} [{2}]", _item.DisplayName, _item.IndexValue.ToString(CacheManager.CacheManager.ActiveLanguage.CurrencyFormat), _item.NetChangeValue.ToString(fmtCurrency));
                            }
                        }
                        if (_item.NetChangeValue != 0)
                        {
                            if (_item.NetChangeValue > 0)
                            {
                                // Non-classic mode draws the trend image at _rectF, moves the text
                                // right by the image's width and colours the text. Classic mode
                                // fills the whole rectangle with the trend colour, draws a fixed
                                // arrow at the top-left and keeps the text white.
                                if (!CacheManager.CacheManager.ApplicationSettings.IndexSettings.EnableClassicIndex)
                                {
                                    e.Graphics.FillRectangle(_sbTransparent, _rect);
                                    e.Graphics.DrawImage(UpTrend, _rectF);
                                    _rectText.X += UpTrend.Width;
                                    _foreColor = CacheManager.CacheManager.ApplicationSettings.ColorSettings.UpTrendColor;
                                }
                                else
                                {
                                    using (SolidBrush upBrush = new SolidBrush(CacheManager.CacheManager.ApplicationSettings.ColorSettings.UpTrendColor))
                                    {
                                        e.Graphics.FillRectangle(upBrush, _rect);
                                        e.Graphics.DrawImage(FenbeNor.BaseControls.Properties.Resources.arrow_up_green, new System.Drawing.Point(0, 0));
                                    }
                                }
                            }
                            else if (_item.NetChangeValue < 0)
                            {

                                if (!CacheManager.CacheManager.ApplicationSettings.IndexSettings.EnableClassicIndex)
                                {
                                    e.Graphics.FillRectangle(_sbTransparent, _rect);
                                    e.Graphics.DrawImage(DownTrend, _rectF);
                                    _rectText.X += DownTrend.Width;
                                    _foreColor = CacheManager.CacheManager.ApplicationSettings.ColorSettings.DownTrendColor;
                                }
                                else
                                {
                                    using (SolidBrush downBrush = new SolidBrush(CacheManager.CacheManager.ApplicationSettings.ColorSettings.DownTrendColor))
                                    {
                                        e.Graphics.FillRectangle(downBrush, _rect);
                                        e.Graphics.DrawImage(FenbeNor.BaseControls.Properties.Resources.arrow_down_red, new System.Drawing.Point(0, 0));
                                    }

                                }
                            }
                        }
                        else
                        {
                            // An unchanged index is drawn with black text and no image.
                            _foreColor = Color.Black;

                            e.Graphics.FillRectangle(_sbTransparent, _rect);
                        }
                    }

                }
                else
                {
                    _foreColor = Color.Black;
                    e.Graphics.FillRectangle(_sbTransparent, _rect);
                }

                // The brush is built on each paint from whichever colour the branches above left
                // in _foreColor.
                using (SolidBrush textBrush = new SolidBrush(_foreColor))
                {
                    e.Graphics.DrawString(_drawString, _font, textBrush, _rectText, stringFormat);
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and the paint ends where it stopped, so text may be missing
                // for that frame.
                Log4FenbeNor.LogError(ex.ToString());
            }

        }
        /// <summary>
        /// Null is ignored. Unlike OnPaint, this always uses the number formats, brackets value and
        /// change together, and needs both to be non-zero. It does not repaint, and the next paint
        /// reloads _item from the cache when the key is present.
        /// </summary>
        public void SetObject(IndexStatDetailInfo Item)
        {
            try
            {
                if (Item != null)
                {
                    _item = Item;
                    if (Item.IndexValue != 0 && Item.NetChangeValue != 0)
                    {
                        _drawString = string.Format("{0} [{1} {2}]", _item.DisplayName, _item.IndexValue.ToString(CacheManager.CacheManager.ActiveLanguage.NumberFormat), _item.NetChangeValue.ToString(fmtNumber));
                    }
                    else
                    {
                        _drawString = _item.DisplayName;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region IEditValue Members

        /// <summary>
        /// Satisfies IEditValue: the getter always returns null and the setter discards the value.
        /// </summary>
        public object EditValue
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public event EventHandler EditValueChanged;

        #endregion
    }
}
