/*
 * A DevExpress label drawn as a hyperlink: bold blue text with a hand cursor, underlined and
 * recoloured while the pointer is over it, that hands its link string to Process.Start when
 * clicked. The link is either set directly or, with TextAsLink on, kept equal to the label's Text
 * by both the TextAsLink and Text setters. Hover styling relies on OnMouseEnter saving the current
 * fore colour so that OnMouseLeave can restore it.
 */
namespace FenbeNor.BaseControls.Controls
{
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public class LinkLabel : LabelControl
    {
        /// <summary>
        /// Colour shown while hovering; OnMouseEnter swaps it in and OnMouseLeave puts back
        /// _foreColor.
        /// </summary>
        private Color _mouseOverColor = Color.FromArgb(0, 0x92, 0xd3);
        /// <summary>
        /// Fore colour captured on mouse enter; until the first enter it holds default(Color), i.e.
        /// Color.Empty, which a leave would apply.
        /// </summary>
        private Color _foreColor;
        private IContainer components;
        private string m_Link;
        private bool m_LinkOpenMode;
        private bool m_TextAsLink;

        public LinkLabel()
        {
            this.InitializeComponent();
            this.Cursor = Cursors.Hand;
            // The bold font is derived from the control's current Font, so size and family follow
            // whatever the control inherits.
            this.Appearance.Font = new Font(this.Font, FontStyle.Bold);
            this.Appearance.ForeColor = Color.Blue;
        }

        public LinkLabel(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.Cursor = Cursors.Hand;
            this.Appearance.Font = new Font(this.Font, FontStyle.Bold);
            this.Appearance.ForeColor = Color.Blue;
        }

        public Color MouseOverColor
        {
            get
            {
                return this._mouseOverColor;
            }
            set
            {
                this._mouseOverColor = value;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // In design mode the override does nothing at all, so neither the hover styling nor
            // the base handler runs.
            if (!base.IsDesignMode)
            {
                this.Appearance.Font = new Font(this.Font, FontStyle.Bold | FontStyle.Underline);
                // Captured before the colour swap so the restore in OnMouseLeave gets the
                // pre-hover colour rather than MouseOverColor.
                this._foreColor = this.Appearance.ForeColor;
                this.Appearance.ForeColor = this._mouseOverColor;
                this.Refresh();
                base.OnMouseEnter(e);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (!base.IsDesignMode)
            {
                this.Appearance.Font = new Font(this.Font, FontStyle.Bold);
                this.Appearance.ForeColor = this._foreColor;
                this.Refresh();
                base.OnMouseLeave(e);
            }
        }

        public string Link
        {
            get
            {
                return this.m_Link;
            }
            set
            {
                this.m_Link = value;
            }
        }

        public bool OpenInAppBrowser
        {
            get
            {
                return this.m_LinkOpenMode;
            }
            set
            {
                this.m_LinkOpenMode = value;
            }
        }

        public bool TextAsLink
        {
            get
            {
                return this.m_TextAsLink;
            }
            set
            {
                this.m_TextAsLink = value;
                // Turning the flag off keeps the last copied link; only turning it on copies Text.
                if (this.m_TextAsLink)
                {
                    this.m_Link = this.Text;
                }
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // Keeps Link in step with Text whenever TextAsLink is on, so setting Text to a URL
                // also makes it the link.
                if (this.m_TextAsLink)
                {
                    this.m_Link = this.Text;
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // A null Link skips launching, but the base Click handler still runs; Process.Start
            // receives the string as a file, program or URL to open.
            if (this.m_Link != null)
            {
                if (!this.m_LinkOpenMode)
                {
                    Process.Start(this.m_Link);
                }
                else
                {
                    Process.Start(this.m_Link);
                }
            }
            base.OnClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
