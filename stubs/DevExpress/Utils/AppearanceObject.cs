// Stand-in for DevExpress (DevExpress.Utils): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    /// <summary>Which of an appearance's values are set; the controls use a value when its flag is on.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        private bool useBackColor, useForeColor, useFont, useTextOptions, useImage, useBorderColor;

        internal AppearanceOptions(AppearanceObject owner) { this.owner = owner; }

        public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; owner.RaiseChanged(); } }
        public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; owner.RaiseChanged(); } }
        public bool UseFont { get { return useFont; } set { useFont = value; owner.RaiseChanged(); } }
        public bool UseTextOptions { get { return useTextOptions; } set { useTextOptions = value; owner.RaiseChanged(); } }
        public bool UseImage { get { return useImage; } set { useImage = value; owner.RaiseChanged(); } }
        public bool UseBorderColor { get { return useBorderColor; } set { useBorderColor = value; owner.RaiseChanged(); } }

        internal void Assign(AppearanceOptions source)
        {
            useBackColor = source.useBackColor; useForeColor = source.useForeColor; useFont = source.useFont;
            useTextOptions = source.useTextOptions; useImage = source.useImage; useBorderColor = source.useBorderColor;
        }
    }

    /// <summary>Text alignment and wrapping of an appearance.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TextOptions
    {
        private readonly AppearanceObject owner;
        private HorzAlignment hAlignment;
        private VertAlignment vAlignment;
        private WordWrap wordWrap;

        internal TextOptions(AppearanceObject owner) { this.owner = owner; }

        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; owner.OptionsSet(); } }
        public VertAlignment VAlignment { get { return vAlignment; } set { vAlignment = value; owner.OptionsSet(); } }
        public WordWrap WordWrap { get { return wordWrap; } set { wordWrap = value; owner.OptionsSet(); } }

        internal void Assign(TextOptions source) { hAlignment = source.hAlignment; vAlignment = source.vAlignment; wordWrap = source.wordWrap; }

        /// <summary>TextFormatFlags for TextRenderer, from the alignment and wrapping.</summary>
        public TextFormatFlags GetTextFormatFlags(HorzAlignment defaultH, VertAlignment defaultV)
        {
            HorzAlignment h = hAlignment == HorzAlignment.Default ? defaultH : hAlignment;
            VertAlignment v = vAlignment == VertAlignment.Default ? defaultV : vAlignment;
            TextFormatFlags flags = TextFormatFlags.NoPrefix;
            flags |= h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : h == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            flags |= v == VertAlignment.Center ? TextFormatFlags.VerticalCenter : v == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.Top;
            flags |= wordWrap == WordWrap.Wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            return flags;
        }

        public StringFormat GetStringFormat()
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = hAlignment == HorzAlignment.Center ? StringAlignment.Center : hAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            sf.LineAlignment = vAlignment == VertAlignment.Top ? StringAlignment.Near : vAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (wordWrap != WordWrap.Wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            return sf;
        }
    }

    /// <summary>
    /// Colours, font, image and text options of a control or of a part of one. Setting a value turns its
    /// Use* option on, as the designer code expects; Changed tells the owner to repaint.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppearanceObject : IDisposable
    {
        private static Font defaultFont;
        private Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
        private Font font;
        private Image image;
        private LinearGradientMode gradientMode = LinearGradientMode.Horizontal;
        private readonly AppearanceOptions options;
        private readonly TextOptions textOptions;

        public AppearanceObject()
        {
            options = new AppearanceOptions(this);
            textOptions = new TextOptions(this);
        }

        /// <summary>The font every control uses when its appearance sets none.</summary>
        public static Font DefaultFont
        {
            get { return defaultFont ?? Control.DefaultFont; }
            set { defaultFont = value; }
        }

        public event EventHandler Changed;

        public Color BackColor { get { return backColor; } set { backColor = value; options.UseBackColor = !value.IsEmpty; } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; RaiseChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; options.UseForeColor = !value.IsEmpty; } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; options.UseBorderColor = !value.IsEmpty; } }
        public LinearGradientMode GradientMode { get { return gradientMode; } set { gradientMode = value; RaiseChanged(); } }
        public Font Font { get { return font ?? DefaultFont; } set { font = value; options.UseFont = value != null; } }
        public Image Image { get { return image; } set { image = value; options.UseImage = value != null; } }
        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }

        internal void OptionsSet() { options.UseTextOptions = true; }

        internal void RaiseChanged()
        {
            EventHandler h = Changed;
            if (h != null) h(this, EventArgs.Empty);
        }

        public virtual void Assign(AppearanceObject source)
        {
            if (source == null) return;
            backColor = source.backColor; backColor2 = source.backColor2; foreColor = source.foreColor; borderColor = source.borderColor;
            font = source.font; image = source.image; gradientMode = source.gradientMode;
            options.Assign(source.options);
            textOptions.Assign(source.textOptions);
            RaiseChanged();
        }

        public virtual void Reset()
        {
            Assign(new AppearanceObject());
        }

        public Brush GetBackBrush(GraphicsCache cache)
        {
            return GetBackBrush(cache, Rectangle.Empty);
        }

        public Brush GetBackBrush(GraphicsCache cache, Rectangle bounds)
        {
            Color c = backColor.IsEmpty ? SystemColors.Control : backColor;
            if (!backColor2.IsEmpty && bounds.Width > 0 && bounds.Height > 0)
                return new LinearGradientBrush(bounds, c, backColor2, gradientMode);
            return cache != null ? cache.GetSolidBrush(c) : new SolidBrush(c);
        }

        /// <summary>Puts the colours and font that are set on a WinForms control.</summary>
        public void ApplyTo(Control control)
        {
            if (control == null) return;
            if (options.UseBackColor && !backColor.IsEmpty) control.BackColor = backColor;
            if (options.UseForeColor && !foreColor.IsEmpty) control.ForeColor = foreColor;
            if (options.UseFont) control.Font = Font;
        }

        public Color GetForeColor() { return foreColor.IsEmpty ? SystemColors.ControlText : foreColor; }

        public void DrawBackground(GraphicsCache cache, Rectangle bounds)
        {
            cache.FillRectangle(GetBackBrush(cache, bounds), bounds);
        }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            using (StringFormat sf = textOptions.GetStringFormat())
                cache.Graphics.DrawString(text ?? string.Empty, Font, cache.GetSolidBrush(GetForeColor()), bounds, sf);
        }

        /// <summary>The size of the text in this appearance's font, wrapped at the given width (used by grid row height handlers).</summary>
        public Size CalcTextSizeInt(Graphics graphics, string text, int width)
        {
            TextFormatFlags flags = TextFormatFlags.NoPrefix | (textOptions.WordWrap == WordWrap.NoWrap ? TextFormatFlags.SingleLine : TextFormatFlags.WordBreak);
            return TextRenderer.MeasureText(graphics, text ?? string.Empty, Font, new Size(Math.Max(1, width), int.MaxValue), flags);
        }

        public virtual void Dispose() { }
    }

    /// <summary>An appearance that the designer serializes as a whole (used for editor buttons and bar items).</summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
