/*
 * Draws a progress bar entirely by itself: a white face, an outer border in BackColor around a
 * one-pixel gray frame, and an orange fill sized to Value over Maximum. Depending on DisplayStyle
 * it also draws a centered percentage, a centered caller-supplied string, or no text. Assigning
 * CustomText requests a repaint and, when the text is null, drops the style back to None, while a
 * DisplayStyle change shows at the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenbeNor.RestoreApplication
{
    #region TxProgressBar Control class definition
    public class TxProgressBar : ProgressBar
    {
        #region Internal Variables
        /// <summary>
        /// Starts at None, so a fresh bar paints only the fill until a style is chosen.
        /// </summary>
        private ProgressBarDisplayText m_DisplayStyle = ProgressBarDisplayText.None;
        /// <summary>
        /// Text drawn by the CustomText style, kept as given, including null.
        /// </summary>
        private string aCustomText;
        #endregion Internal Variables
        #region Public Properties
        public TxProgressBar()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Setting the above style prevents flickering
        }
        /// <summary>
        /// Hides the inherited Style from the property grid and from code completion; reading it
        /// gives 0 whatever the base control holds.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Single Style
        {
            get
            {
                return 0;
            }
        }
        public ProgressBarDisplayText DisplayStyle
        {
            set
            {
                // Enum.IsDefined rejects integers cast to the enum that match no named member, so
                // OnPaint only ever switches on a named style.
                if (!Enum.IsDefined(typeof(ProgressBarDisplayText), value))
                    throw new InvalidEnumArgumentException(
                         String.Format("Enum {0} does not have value {1}",
         typeof(ProgressBarDisplayText).Name, value));
                // store the value
                this.m_DisplayStyle = value;
            }
            get
            {
                return this.m_DisplayStyle;
            }
        }
        public string CustomText
        {
            set
            {
                this.aCustomText = value;
                // Null text forces the style to None so no text is drawn; non-null text leaves the
                // style as it is, so it shows only while DisplayStyle is CustomText.
                if (this.aCustomText == null)
                {
                    this.m_DisplayStyle = ProgressBarDisplayText.None;
                }
                // Repaints for the new text; OnPaint asks for no further paint, so a message loop
                // (Application.DoEvents) empties.
                this.Invalidate();
            }
            get
            {
                return this.aCustomText;
            }
        }
        #endregion Public Properties
        #region Paint Routines

        /// <summary>
        /// Default background painting is skipped because OnPaint fills the whole face itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            return;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Pen pen = new Pen(Color.FromArgb(99, 99, 99), 1f);
            base.OnPaintBackground(e);

            Rectangle rect = this.ClientRectangle;
            rect.Inflate(0, 0);

            float midPoint = (float)this.Height / 2;
            int borderWidth = this.Height == 10 ? (int)midPoint + 1 : (int)midPoint;

            // White face over the full client area, painted before the borders and fill so they
            // sit on top.
            e.Graphics.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, this.Width, this.Height));

            // Outer one-pixel border in BackColor, then a gray frame one pixel inside it; the fill
            // below starts at (2, 2) so it stays inside both.
            ControlPaint.DrawBorder(e.Graphics, new Rectangle(0, 0, this.Width - 1, this.Height - 1), this.BackColor, ButtonBorderStyle.Solid);
            e.Graphics.DrawRectangle(pen, new Rectangle(1, 1, this.Width - 3, this.Height - 3));
            pen.Dispose();

            // All branches draw the same fill; they differ only in the text laid over it.
            switch (this.m_DisplayStyle)
            {
                case ProgressBarDisplayText.Percentage:
                    using (SolidBrush TextBgBrush = new SolidBrush(Color.FromArgb(250, 131, 85)))
                    {
                        // The fill is the fraction of the inner width inside the two 1-pixel
                        // borders. Example: Value 3, Maximum 8, Width 338 gives 37.5% of 334,
                        // which is 125 pixels. A bar with Maximum 0 (nothing to do) stays empty.
                        double value = Maximum == 0 ? 0 : ((double)Value / Maximum) * 100;
                        e.Graphics.FillRectangle(TextBgBrush, new Rectangle(2, 2, Convert.ToInt32(((float)value / 100.0F) * (this.Width - 4)), this.Height - 4));
                        // The text is centered by measuring it and offsetting half its size from
                        // the middle. Example: Value 2, Maximum 3 gives 66.67, shown as "67%".
                        e.Graphics.DrawString(value.ToString("0") + "%", this.Font, Brushes.Black, new PointF(this.Width / 2 - (e.Graphics.MeasureString(value.ToString("0") + "%", this.Font).Width / 2.0F), this.Height / 2 - (e.Graphics.MeasureString(value.ToString("0") + "%", this.Font).Height / 2.0F)));
                    }
                    break;

                case ProgressBarDisplayText.CustomText:
                    using (SolidBrush TextBgBrush = new SolidBrush(Color.FromArgb(250, 131, 85)))
                    {
                        double value = Maximum == 0 ? 0 : ((double)Value / Maximum) * 100;
                        e.Graphics.FillRectangle(TextBgBrush, new Rectangle(2, 2, Convert.ToInt32(((float)value / 100.0F) * (this.Width - 4)), this.Height - 4));
                        // Same centering as the percentage text, applied to the caller's string.
                        e.Graphics.DrawString(aCustomText, this.Font, Brushes.Black, new PointF(this.Width / 2 - (e.Graphics.MeasureString(aCustomText, this.Font).Width / 2.0F), this.Height / 2 - (e.Graphics.MeasureString(aCustomText, this.Font).Height / 2.0F)));
                    }
                    break;
                // Covers None and draws the fill with no text.
                default:
                    using (SolidBrush TextBgBrush = new SolidBrush(Color.FromArgb(250, 131, 85)))
                    {
                        double value = Maximum == 0 ? 0 : ((double)Value / Maximum) * 100;
                        e.Graphics.FillRectangle(TextBgBrush, new Rectangle(2, 2, Convert.ToInt32(((float)value / 100.0F) * (this.Width - 4)), this.Height - 4));
                    }
                    break;
            }

            pen.Dispose();
        }

        #endregion Paint Routines
    }
    #endregion TxProgressBar class definition
}
