/*
 * Paints the turnover text kept in the cache as bold, centred text across the whole control. It
 * reads CacheManager.TurnoverData afresh on every paint, so callers only need to Invalidate after
 * the cache changes. Drawing is double-buffered, and the client rectangle is re-cached on resize.
 * The theme-to-background mapping matches IndexMonitor's, and EditValue exists only to satisfy
 * IEditValue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using FenbeNor.CacheManager;
using FenbeNor.CustomEditors.IndexMonitor;
using FenbeNor.Utilities;

namespace FenbeNor.BaseControls.Controls
{
    public partial class TxTurnover : DevExpress.XtraEditors.XtraUserControl, IEditValue
    {
        private object _item;
        private string _drawString;
        private Rectangle _rect;
        private Font _font;
        private Color _foreColor = Color.Black;

        private SolidBrush _sbTransparent = new SolidBrush(Color.Transparent);
       
        private StringFormat stringFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        public TxTurnover(Image upTrend = null, Image downTrend = null, string IndexModeName = null)
        {
            InitializeComponent();
   
            this.ForeColor = Color.Black;
            // Runs after InitializeComponent, so it overrides the designer's transparent
            // background.
            this.BackColor = Color.CornflowerBlue;
            // Same size as the control font (+0.0F), only bolded.
            _font = new Font(this.Font.FontFamily, this.Font.Size + 0.0F, FontStyle.Bold);
           
            // Captured now and refreshed by OnSizeChanged, so the text stays centred after a
            // resize.
            _rect = this.ClientRectangle;
            this.EnableDoubleBuffering();

            this.Invalidate();
        }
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
                // The text is taken from the cache on each paint rather than stored, so it is
                // always the latest value at repaint time.
                _drawString = CacheManager.CacheManager.TurnoverData;
              


                // _foreColor keeps its Black initializer, since nothing in this class assigns it
                // again, so the turnover text is always black.
                using (SolidBrush c = new SolidBrush(_foreColor))
                {
                    e.Graphics.DrawString(_drawString, _font, c, _rect, stringFormat);
                }
            }
            catch (Exception ex)
            {
                // Drawing failures are logged and the frame is left without text.
                Log4FenbeNor.LogError(ex.ToString());
            }

        }
        /// <summary>
        /// An unmatched theme name leaves BackgroundImage unchanged; Refresh repaints at once.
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
        
        }

        #region IEditValue Members

        /// <summary>
        /// The getter always returns null and the setter stores nothing.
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
