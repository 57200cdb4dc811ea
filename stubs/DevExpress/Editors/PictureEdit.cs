// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Shows an image (EditValue: an Image or its bytes) scaled by Properties.SizeMode.</summary>
    public class PictureEdit : BaseEdit
    {
        public PictureEdit()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Size = new Size(100, 96);
        }

        public override string EditorTypeName { get { return "PictureEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

        /// <summary>The shown image (EditValue as an Image).</summary>
        [Browsable(false)]
        public Image Image
        {
            get
            {
                object v = EditValue;
                if (v is Image) return (Image)v;
                byte[] bytes = v as byte[];
                if (bytes != null && bytes.Length > 0)
                {
                    try { return Image.FromStream(new MemoryStream(bytes)); }
                    catch (ArgumentException) { return null; }
                }
                return null;
            }
            set { EditValue = value; }
        }

        public BorderStyles BorderStyle
        {
            get { return Properties.BorderStyle; }
            set { Properties.BorderStyle = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            Color back = Properties.Appearance.Options.UseBackColor ? Properties.Appearance.BackColor : BackColor;
            if (!Properties.UseParentBackground && !back.IsEmpty && back.A > 0)
                using (SolidBrush b = new SolidBrush(back)) e.Graphics.FillRectangle(b, r);
            if (Properties.BorderStyle != BorderStyles.NoBorder)
            {
                ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
                r.Inflate(-1, -1);
            }
            Image img = Image;
            if (img == null) return;
            if (Properties.PictureInterpolationMode != System.Drawing.Drawing2D.InterpolationMode.Invalid)
                e.Graphics.InterpolationMode = Properties.PictureInterpolationMode;
            e.Graphics.DrawImage(img, ImageBounds(img.Size, r));
        }

        private Rectangle ImageBounds(Size image, Rectangle r)
        {
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Stretch: return r;
                case PictureSizeMode.StretchHorizontal: return new Rectangle(r.X, r.Y + (r.Height - image.Height) / 2, r.Width, image.Height);
                case PictureSizeMode.StretchVertical: return new Rectangle(r.X + (r.Width - image.Width) / 2, r.Y, image.Width, r.Height);
                case PictureSizeMode.Zoom:
                case PictureSizeMode.Squeeze:
                    if (Properties.SizeMode == PictureSizeMode.Squeeze && image.Width <= r.Width && image.Height <= r.Height) goto default;
                    float scale = Math.Min((float)r.Width / Math.Max(1, image.Width), (float)r.Height / Math.Max(1, image.Height));
                    int w = (int)(image.Width * scale), h = (int)(image.Height * scale);
                    return new Rectangle(r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h);
                default:
                    return new Rectangle(r.X + (r.Width - image.Width) / 2, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (Properties.AllowFocused) Focus();
        }
    }

    /// <summary>A text shown as a link; a click raises OpenLink and then opens the link.</summary>
    public class HyperLinkEdit : ButtonEdit
    {
        public HyperLinkEdit()
        {
            MaskBox.ForeColor = Color.Blue;
            MaskBox.Font = new Font(MaskBox.Font, FontStyle.Underline);
            MaskBox.Cursor = Cursors.Hand;
        }

        public override string EditorTypeName { get { return "HyperLinkEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }

        public event OpenLinkEventHandler OpenLink
        {
            add { Properties.OpenLink += value; }
            remove { Properties.OpenLink -= value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ShowBrowser(EditValue);
        }

        /// <summary>Raises OpenLink and, unless handled, opens the link (web and mail links only).</summary>
        public void ShowBrowser(object linkValue)
        {
            OpenLinkEventArgs args = new OpenLinkEventArgs(linkValue);
            Properties.RaiseOpenLink(this, args);
            if (args.Handled) return;
            string link = Convert.ToString(args.EditValue);
            if (link.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || link.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                || link.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
            {
                try { Process.Start(link); }
                catch (Exception) { }
            }
        }
    }
}
