// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A push button over WinForms' Button: a click raises Click; DialogResult closes a modal form,
    /// and the button can be a form's AcceptButton or CancelButton.
    /// </summary>
    public class SimpleButton : BaseStyleControl, IButtonControl
    {
        private readonly Button button;
        private DialogResult dialogResult = DialogResult.None;
        private ImageLocation imageLocation = ImageLocation.Default;

        public SimpleButton()
        {
            button = new CaptionButton();
            button.Dock = DockStyle.Fill;
            button.UseVisualStyleBackColor = true;
            button.Click += delegate (object s, EventArgs e) { OnClick(e); };
            button.MouseDown += delegate (object s, MouseEventArgs e) { OnMouseDown(e); };
            button.MouseUp += delegate (object s, MouseEventArgs e) { OnMouseUp(e); };
            button.MouseEnter += delegate (object s, EventArgs e) { OnMouseEnter(e); };
            button.MouseLeave += delegate (object s, EventArgs e) { OnMouseLeave(e); };
            button.MouseMove += delegate (object s, MouseEventArgs e) { OnMouseMove(e); };
            button.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); };
            button.KeyUp += delegate (object s, KeyEventArgs e) { OnKeyUp(e); };
            button.KeyPress += delegate (object s, KeyPressEventArgs e) { OnKeyPress(e); };
            button.GotFocus += delegate (object s, EventArgs e) { OnGotFocus(e); };
            button.LostFocus += delegate (object s, EventArgs e) { OnLostFocus(e); };
            Controls.Add(button);
            SetStyle(ControlStyles.Selectable, false);
            Size = new Size(75, 23);
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            button.Text = Text;
        }

        [DefaultValue(null)]
        public Image Image
        {
            get { return button.Image; }
            set { button.Image = value; UpdateImageAlign(); }
        }

        [DefaultValue(ImageLocation.Default)]
        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set { imageLocation = value; UpdateImageAlign(); }
        }

        public int ImageIndex { get; set; } = -1;

        public object ImageList { get; set; }

        public DefaultBoolean AllowHtmlDraw { get; set; }

        public bool AllowFocus { get { return button.TabStop; } set { button.TabStop = value; } }

        private void UpdateImageAlign()
        {
            switch (imageLocation)
            {
                case ImageLocation.MiddleCenter: button.ImageAlign = ContentAlignment.MiddleCenter; button.TextImageRelation = TextImageRelation.Overlay; break;
                case ImageLocation.TopCenter: button.ImageAlign = ContentAlignment.TopCenter; button.TextImageRelation = TextImageRelation.ImageAboveText; break;
                case ImageLocation.TopLeft: button.ImageAlign = ContentAlignment.TopLeft; button.TextImageRelation = TextImageRelation.ImageAboveText; break;
                case ImageLocation.MiddleRight: button.ImageAlign = ContentAlignment.MiddleRight; button.TextImageRelation = TextImageRelation.TextBeforeImage; break;
                default: button.ImageAlign = ContentAlignment.MiddleLeft; button.TextImageRelation = Image != null && Text.Length > 0 ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay; break;
            }
        }

        protected override void OnAppearanceChanged()
        {
            base.OnAppearanceChanged();
            AppearanceObject a = Appearance;
            if (a.Options.UseFont) button.Font = a.Font;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) button.ForeColor = a.ForeColor;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) { button.BackColor = a.BackColor; button.UseVisualStyleBackColor = false; }
        }

        public DialogResult DialogResult
        {
            get { return dialogResult; }
            set { dialogResult = value; }
        }

        public void NotifyDefault(bool value) { button.NotifyDefault(value); }

        public void PerformClick()
        {
            if (Enabled) OnClick(EventArgs.Empty);
        }

        /// <summary>
        /// Mono leaves out a caption that is a little taller than the room inside the border (a 10pt
        /// font on a 23-pixel button), where Windows draws it; the caption is drawn here, centred,
        /// instead (beside an image on the left, below one on top).
        /// </summary>
        private sealed class CaptionButton : Button
        {
            private bool painting;

            public override string Text { get { return painting ? string.Empty : base.Text; } set { base.Text = value; } }

            protected override void OnPaint(PaintEventArgs e)
            {
                painting = true;
                try { base.OnPaint(e); }
                finally { painting = false; }
                Rectangle room = ClientRectangle;
                if (Image != null && (TextImageRelation == TextImageRelation.ImageBeforeText || ImageAlign == ContentAlignment.MiddleLeft))
                    room = Rectangle.FromLTRB(room.Left + Image.Width + 4, room.Top, room.Right, room.Bottom);
                else if (Image != null && TextImageRelation == TextImageRelation.ImageAboveText)
                    room = Rectangle.FromLTRB(room.Left, room.Top + Image.Height, room.Right, room.Bottom);
                TextRenderer.DrawText(e.Graphics, Text, Font, room, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (dialogResult != DialogResult.None)
            {
                Form form = FindForm();
                if (form != null) form.DialogResult = dialogResult;
            }
        }

        /// <summary>The size that shows the caption and image.</summary>
        public Size CalcBestSize()
        {
            Size text = TextRenderer.MeasureText(Text ?? string.Empty, button.Font);
            int w = text.Width + 16 + (Image != null ? Image.Width + 4 : 0);
            int h = Math.Max(text.Height, Image != null ? Image.Height : 0) + 10;
            return new Size(w, h);
        }

        /// <summary>Focuses the button.</summary>
        public new bool Focus() { return button.Focus(); }

        protected override void Select(bool directed, bool forward) { button.Select(); }

        public override bool Focused { get { return button.Focused; } }

        protected override void OnGotFocus(EventArgs e)
        {
            if (!button.Focused && button.CanFocus) { button.Focus(); return; }
            base.OnGotFocus(e);
        }

        protected override void OnTabStopChanged(EventArgs e)
        {
            base.OnTabStopChanged(e);
            button.TabStop = TabStop;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            button.Invalidate();
        }
    }

    /// <summary>A control that a DropDownButton shows under itself (a popup menu).</summary>
    public interface IDXDropDownControl
    {
        void Show(IDXMenuManager manager, Control control, Point pos);
    }

    /// <summary>A button that shows its DropDownControl under itself when clicked.</summary>
    public class DropDownButton : SimpleButton
    {
        [DefaultValue(null)]
        public IDXDropDownControl DropDownControl { get; set; }

        public IDXMenuManager MenuManager { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (DropDownControl != null) DropDownControl.Show(MenuManager, this, new Point(0, Height));
        }
    }
}
