// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>A WinForms Panel with a look and feel.</summary>
    public class XtraPanel : Panel, ISupportLookAndFeel, ISupportInitialize
    {
        private readonly UserLookAndFeel lookAndFeel;

        public XtraPanel() { lookAndFeel = new UserLookAndFeel(this); }

        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        bool ISupportLookAndFeel.IgnoreChildren { get { return false; } }

        public virtual void BeginInit() { }

        public virtual void EndInit() { }
    }

    /// <summary>A panel drawn with its Appearance and a border of BorderStyle.</summary>
    public class PanelControl : XtraPanel
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private BorderStyles borderStyle = BorderStyles.Default;

        public PanelControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            appearance.Changed += delegate { ApplyAppearance(); };
            UpdatePadding();
        }

        public AppearanceObject Appearance { get { return appearance; } }

        [DefaultValue(BorderStyles.Default)]
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; UpdatePadding(); Invalidate(); }
        }

        /// <summary>The room the border (and a caption) takes inside the panel.</summary>
        protected virtual Padding BorderPadding
        {
            get { return borderStyle == BorderStyles.NoBorder ? Padding.Empty : new Padding(1); }
        }

        protected void UpdatePadding() { Padding = BorderPadding; }

        private void ApplyAppearance()
        {
            appearance.ApplyTo(this);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderStyle != BorderStyles.NoBorder)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, appearance.BorderColor.IsEmpty ? SystemColors.ControlDark : appearance.BorderColor, ButtonBorderStyle.Solid);
        }
    }

    /// <summary>A panel with a caption bar (Text and CaptionImage) above its content.</summary>
    public class GroupControl : PanelControl
    {
        private bool showCaption = true;
        private Image captionImage;
        private readonly AppearanceObject appearanceCaption = new AppearanceObject();

        public GroupControl()
        {
            appearanceCaption.Changed += delegate { UpdatePadding(); Invalidate(); };
            UpdatePadding();
        }

        [DefaultValue(true)]
        public bool ShowCaption
        {
            get { return showCaption; }
            set { showCaption = value; UpdatePadding(); Invalidate(); }
        }

        [DefaultValue(null)]
        public Image CaptionImage
        {
            get { return captionImage; }
            set { captionImage = value; UpdatePadding(); Invalidate(); }
        }

        public AppearanceObject AppearanceCaption { get { return appearanceCaption; } }

        private Font CaptionFont { get { return appearanceCaption.Options.UseFont ? appearanceCaption.Font : Font; } }

        private int CaptionHeight
        {
            get
            {
                if (!showCaption) return 0;
                return Math.Max(CaptionFont.Height, captionImage != null ? captionImage.Height : 0) + 6;
            }
        }

        protected override Padding BorderPadding
        {
            get { return new Padding(2, CaptionHeight + 2, 2, 2); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdatePadding();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showCaption) return;
            Rectangle bar = new Rectangle(1, 1, Width - 2, CaptionHeight);
            using (SolidBrush b = new SolidBrush(appearanceCaption.Options.UseBackColor ? appearanceCaption.BackColor : SystemColors.ControlLight))
                e.Graphics.FillRectangle(b, bar);
            int x = bar.X + 4;
            if (captionImage != null)
            {
                e.Graphics.DrawImage(captionImage, x, bar.Y + (bar.Height - captionImage.Height) / 2, captionImage.Width, captionImage.Height);
                x += captionImage.Width + 4;
            }
            Color fore = appearanceCaption.Options.UseForeColor ? appearanceCaption.ForeColor : ForeColor;
            TextRenderer.DrawText(e.Graphics, Text, CaptionFont, new Rectangle(x, bar.Y, bar.Right - x, bar.Height), fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }
    }

    /// <summary>A panel that scrolls its content.</summary>
    public class XtraScrollableControl : XtraPanel
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public XtraScrollableControl()
        {
            AutoScroll = true;
        }

        public AppearanceObject Appearance { get { return appearance; } }
    }

    /// <summary>A split container whose two panels are Panel1 and Panel2; PanelVisibility hides one.</summary>
    public class SplitContainerControl : BaseControl
    {
        private readonly SplitContainer split;
        private readonly SplitGroupPanel panel1, panel2;
        private SplitPanelVisibility panelVisibility = SplitPanelVisibility.Both;

        public SplitContainerControl()
        {
            split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            panel1 = new SplitGroupPanel { Dock = DockStyle.Fill };
            panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(panel1);
            split.Panel2.Controls.Add(panel2);
            Controls.Add(split);
            Size = new Size(400, 200);
        }

        public SplitGroupPanel Panel1 { get { return panel1; } }

        public SplitGroupPanel Panel2 { get { return panel2; } }

        public bool Horizontal
        {
            get { return split.Orientation == Orientation.Vertical; }
            set { split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        public int SplitterPosition
        {
            get { return split.SplitterDistance; }
            set { if (value > 0) try { split.SplitterDistance = value; } catch (InvalidOperationException) { } catch (ArgumentException) { } }
        }

        public SplitFixedPanel FixedPanel
        {
            get { return split.FixedPanel == System.Windows.Forms.FixedPanel.Panel1 ? SplitFixedPanel.Panel1 : split.FixedPanel == System.Windows.Forms.FixedPanel.Panel2 ? SplitFixedPanel.Panel2 : SplitFixedPanel.None; }
            set { split.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None; }
        }

        [DefaultValue(SplitPanelVisibility.Both)]
        public SplitPanelVisibility PanelVisibility
        {
            get { return panelVisibility; }
            set
            {
                panelVisibility = value;
                split.Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                split.Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }
    }

    /// <summary>One side of a SplitContainerControl.</summary>
    public class SplitGroupPanel : XtraScrollableControl
    {
        public SplitGroupPanel() { AutoScroll = false; }
    }
}
