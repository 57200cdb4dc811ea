/*
 * Draws the clock text held in the cache, centered in a 14-point black font, on a transparent
 * control. Nothing is stored between paints: OnPaint reads CacheManager.ClockData each time, so
 * whatever updates that value must invalidate the control for the new text to appear. The drawing
 * rectangle is captured at construction and refreshed on each resize. The control also answers the
 * IEditValue contract with an EditValue that is always null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenbeNor.Utilities;
using System.ComponentModel;
using DevExpress.XtraEditors;
using FenbeNor.CacheManager;

namespace FenbeNor.BaseControls.Controls
{
    public class TxClock : DevExpress.XtraEditors.XtraUserControl, FenbeNor.CustomEditors.IndexMonitor.IEditValue
    {
        #region Private Variables
        /// <summary>
        /// Text color used by OnPaint; the ForeColor set in the constructor does not change it.
        /// </summary>
        Color _foreColor = Color.Black;
        SolidBrush _sbTransparent = new SolidBrush(Color.Transparent);
        /// <summary>
        /// Centers the text both across and down inside _rect.
        /// </summary>
        StringFormat stringFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        #endregion
        #region Properties
        #region Single
        object _item;
        string _drawString;
        /// <summary>
        /// Area the text is centered in, kept equal to ClientRectangle by OnSizeChanged.
        /// </summary>
        System.Drawing.Rectangle _rect;
        System.Drawing.Font _font;
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TxClock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "TxClock";
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        #region Constructor
        public TxClock(Image upTrend = null, Image downTrend = null, string IndexModeName = null)
        {
            InitializeComponent();
            ForeColor = Color.Black;
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // With Opaque set, the control skips painting its own background, so OnPaint draws
            // only the text.
            this.SetStyle(ControlStyles.Opaque, true);
            this.BackColor = Color.Transparent;
            // Font size is fixed at 14 points; only the family follows the control's Font at
            // construction time.
            _font = new Font(Font.FontFamily, 14, FontStyle.Regular);
			_rect = this.ClientRectangle;
            this.EnableDoubleBuffering();
            this.Invalidate();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Turns on user painting within WM_PAINT with double buffering to avoid flicker, and
        /// UpdateStyles applies the bits at once.
        /// </summary>
        public void EnableDoubleBuffering()
        {
            // Set the value of the double-buffering style bits to true.
            this.SetStyle(ControlStyles.UserPaint |
               ControlStyles.AllPaintingInWmPaint |
               ControlStyles.DoubleBuffer,
               true);

            this.UpdateStyles();
        }


        #endregion

        #region Events
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Reread on every paint, so the shown time is only as fresh as the last
                // invalidation.
                _drawString = CacheManager.CacheManager.ClockData;
                using (SolidBrush sb = new SolidBrush(_foreColor))
                    e.Graphics.DrawString(_drawString, _font, sb, _rect, stringFormat);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void ApplyBackgroundImage()
        {
            // Theme names must match exactly; any other theme keeps the current background, and
            // Refresh repaints either way.
            if (CacheManager.CacheManager.CurrentTheme.ThemeName == "DevExpress Dark Style")
            {
                BackgroundImage = global::FenbeNor.BaseControls.Properties.Resources.DevExpressDarkStyle;
            }
            if (CacheManager.CacheManager.CurrentTheme.ThemeName == "Office 2010 Blue")
            {
                BackgroundImage = global::FenbeNor.BaseControls.Properties.Resources.Office2010Blue;
            }
            if (CacheManager.CacheManager.CurrentTheme.ThemeName == "VS2010")
            {
                BackgroundImage = global::FenbeNor.BaseControls.Properties.Resources.VS2010Back;
            }
            if (CacheManager.CacheManager.CurrentTheme.ThemeName == "McSkin")
            {
                BackgroundImage = global::FenbeNor.BaseControls.Properties.Resources.McSkin;
            }
            Refresh();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Keeps the text centered after the control is resized.
            _rect = this.ClientRectangle;
        }
        #endregion

        #region IEditValue Members

        /// <summary>
        /// Always reads as null and ignores writes; the clock text never passes through EditValue.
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
