// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>A control with an Appearance (colours, font, text options) that it draws with.</summary>
    public class BaseStyleControl : BaseControl
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private BorderStyles borderStyle = BorderStyles.Default;

        public BaseStyleControl()
        {
            appearance.Changed += delegate { OnAppearanceChanged(); };
        }

        public AppearanceObject Appearance { get { return appearance; } }

        public virtual BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; Invalidate(); }
        }

        /// <summary>The font the control draws with: Appearance.Font when set, else the control's.</summary>
        protected Font PaintFont { get { return appearance.Options.UseFont ? appearance.Font : Font; } }

        protected Color PaintForeColor { get { return appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty ? appearance.ForeColor : ForeColor; } }

        protected Color PaintBackColor { get { return appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty ? appearance.BackColor : BackColor; } }

        protected virtual void OnAppearanceChanged() { Invalidate(); }
    }

    /// <summary>
    /// A label that draws its text (and Appearance.Image) with the Appearance; AutoSizeMode sizes it to
    /// the text (Default and Horizontal: one line; Vertical: wrapped to the width).
    /// </summary>
    public class LabelControl : BaseStyleControl
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            BackColor = Color.Transparent;
        }

        [DefaultValue(LabelAutoSizeMode.Default)]
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AdjustSize(); }
        }

        public bool AllowHtmlString { get; set; }

        public ImageAlignToText ImageAlignToText { get; set; }

        public Color LineColor { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            AdjustSize();
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            AdjustSize();
        }

        protected override void OnAppearanceChanged()
        {
            base.OnAppearanceChanged();
            AdjustSize();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (autoSizeMode == LabelAutoSizeMode.Vertical) AdjustSize();
        }

        /// <summary>The text as shown: HTML tags are dropped when AllowHtmlString is on.</summary>
        protected string DisplayText
        {
            get
            {
                string t = Text ?? string.Empty;
                if (AllowHtmlString) t = Regex.Replace(Regex.Replace(t, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase), "<[^>]+>", string.Empty);
                return t;
            }
        }

        private bool adjusting;

        private void AdjustSize()
        {
            if (adjusting || autoSizeMode == LabelAutoSizeMode.None) return;
            adjusting = true;
            try
            {
                Image img = Appearance.Image;
                Size text;
                if (autoSizeMode == LabelAutoSizeMode.Vertical)
                {
                    text = TextRenderer.MeasureText(DisplayText, PaintFont, new Size(Math.Max(1, Width - Padding.Horizontal), int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
                    int h = Math.Max(text.Height, img != null ? img.Height : 0) + Padding.Vertical;
                    if (Height != h) Height = h;
                }
                else Size = GetPreferredSize(Size.Empty);
            }
            finally { adjusting = false; }
        }

        /// <summary>The size of the text on one line, with the image and padding.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Image img = Appearance.Image;
            Size text = TextRenderer.MeasureText(DisplayText.Length > 0 ? DisplayText : " ", PaintFont, Size.Empty, TextFormatFlags.NoPrefix);
            return new Size(text.Width + (img != null ? img.Width + 4 : 0) + Padding.Horizontal, Math.Max(text.Height, img != null ? img.Height : 0) + Padding.Vertical);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            Color back = PaintBackColor;
            if (back.A > 0 && back != BackColor)
                using (SolidBrush b = new SolidBrush(back)) e.Graphics.FillRectangle(b, ClientRectangle);
            if (BorderStyle == BorderStyles.Simple || BorderStyle == BorderStyles.Flat || BorderStyle == BorderStyles.Style3D)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, LineColor.IsEmpty ? SystemColors.ControlDark : LineColor, ButtonBorderStyle.Solid);
            Image img = Appearance.Image;
            if (img != null)
            {
                bool top = ImageAlignToText == ImageAlignToText.TopCenter || ImageAlignToText == ImageAlignToText.TopLeft || ImageAlignToText == ImageAlignToText.TopRight;
                Rectangle ir = top
                    ? new Rectangle(r.X + (r.Width - img.Width) / 2, r.Y, img.Width, img.Height)
                    : new Rectangle(r.X, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
                e.Graphics.DrawImage(img, ir);
                if (top) { r.Y += img.Height + 2; r.Height -= img.Height + 2; }
                else { r.X += img.Width + 4; r.Width -= img.Width + 4; }
            }
            TextFormatFlags flags = Appearance.TextOptions.GetTextFormatFlags(HorzAlignment.Near, VertAlignment.Center);
            if (autoSizeMode == LabelAutoSizeMode.Vertical) flags = (flags & ~(TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis)) | TextFormatFlags.WordBreak;
            Color fore = Enabled ? PaintForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(e.Graphics, DisplayText, PaintFont, r, fore, flags);
        }
    }
}
