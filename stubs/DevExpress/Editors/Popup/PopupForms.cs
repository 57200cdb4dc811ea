// Stand-in for DevExpress (DevExpress.XtraEditors.Popup): written from this project's calls; not the vendor's code.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>
    /// The dropdown window of a PopupBaseEdit: borderless, not activated when shown (the focus stays
    /// in the editor), closed by a click outside it and its editor.
    /// </summary>
    public class PopupBaseForm : Form, IMessageFilter
    {
        private readonly PopupBaseEdit ownerEdit;
        private readonly PopupBaseFormViewInfo viewInfo;
        private Form ownerForm;

        public PopupBaseForm(PopupBaseEdit ownerEdit)
        {
            this.ownerEdit = ownerEdit;
            viewInfo = new PopupBaseFormViewInfo(this);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            KeyPreview = true;
            Padding = new Padding(1);
            BackColor = SystemColors.ControlDark;
        }

        public PopupBaseEdit OwnerEdit { get { return ownerEdit; } }

        public RepositoryItemPopupBase Properties { get { return ownerEdit.Properties; } }

        public PopupBaseFormViewInfo ViewInfo { get { return viewInfo; } }

        /// <summary>The smallest size the window takes.</summary>
        protected virtual Size MinFormSize { get { return Properties.PopupFormMinSize; } }

        /// <summary>The size the window takes when its editor sets none.</summary>
        protected virtual Size DefaultBlobFormSize { get { return viewInfo.CalcSizeByContentSize(new Size(Math.Max(ownerEdit.Width, 100), 160)); } }

        /// <summary>The window's size for content of the given size, within MinFormSize.</summary>
        protected internal virtual Size CalcFormSize(Size contentSize)
        {
            Size s = contentSize.Width > 0 && contentSize.Height > 0 ? viewInfo.CalcSizeByContentSize(contentSize) : DefaultBlobFormSize;
            Size min = MinFormSize;
            return new Size(Math.Max(s.Width, min.Width), Math.Max(s.Height, min.Height));
        }

        protected override bool ShowWithoutActivation { get { return true; } }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x80 | 0x08000000; // tool window, no activation
                return cp;
            }
        }

        internal void ShowUnder(Form form)
        {
            if (ownerForm != form)
            {
                if (ownerForm != null) { ownerForm.Deactivate -= OnOwnerDeactivate; ownerForm.Move -= OnOwnerMove; }
                ownerForm = form;
                if (ownerForm != null) { ownerForm.Deactivate += OnOwnerDeactivate; ownerForm.Move += OnOwnerMove; }
            }
            if (ownerForm != null && Owner != ownerForm) Owner = ownerForm;
            Show();
            BringToFront();
            Application.AddMessageFilter(this);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible) Application.RemoveMessageFilter(this);
        }

        private void OnOwnerDeactivate(object sender, EventArgs e)
        {
            if (!IsHandleCreated) return;
            BeginInvoke(new MethodInvoker(delegate
            {
                if (Visible && Form.ActiveForm != this && Form.ActiveForm != ownerForm) ownerEdit.OnPopupOuterClick();
            }));
        }

        private void OnOwnerMove(object sender, EventArgs e) { if (Visible) ownerEdit.OnPopupOuterClick(); }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape) { e.Handled = true; ownerEdit.ClosePopupFromForm(PopupCloseMode.Escape); }
            else if (e.KeyCode == Keys.Enter) { e.Handled = true; ownerEdit.ClosePopupFromForm(PopupCloseMode.CloseUpKey); }
        }

        /// <summary>A mouse button pressed outside the dropdown and its editor closes the dropdown.</summary>
        public bool PreFilterMessage(ref Message m)
        {
            const int WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204, WM_MBUTTONDOWN = 0x207, WM_NCLBUTTONDOWN = 0xA1, WM_NCRBUTTONDOWN = 0xA4;
            if (m.Msg != WM_LBUTTONDOWN && m.Msg != WM_RBUTTONDOWN && m.Msg != WM_MBUTTONDOWN && m.Msg != WM_NCLBUTTONDOWN && m.Msg != WM_NCRBUTTONDOWN)
                return false;
            if (!Visible) return false;
            Control target = Control.FromChildHandle(m.HWnd);
            if (target != null && (IsInside(target, this) || IsInside(target, ownerEdit))) return false;
            ownerEdit.OnPopupOuterClick();
            return false;
        }

        private static bool IsInside(Control c, Control container)
        {
            for (; c != null; c = c.Parent) if (c == container) return true;
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            Application.RemoveMessageFilter(this);
            if (ownerForm != null) { ownerForm.Deactivate -= OnOwnerDeactivate; ownerForm.Move -= OnOwnerMove; ownerForm = null; }
            base.Dispose(disposing);
        }
    }

    /// <summary>Sizes of a dropdown window: its border around the content.</summary>
    public class PopupBaseFormViewInfo
    {
        private readonly PopupBaseForm form;

        public PopupBaseFormViewInfo(PopupBaseForm form) { this.form = form; }

        /// <summary>The window size that gives the content this size.</summary>
        public Size CalcSizeByContentSize(Size contentSize)
        {
            Padding p = form.Padding;
            return new Size(contentSize.Width + p.Horizontal, contentSize.Height + p.Vertical);
        }
    }

    /// <summary>The dropdown window of a GridLookUpEdit, holding the grid of Properties.View.</summary>
    public class PopupGridLookUpEditForm : PopupBaseForm
    {
        public PopupGridLookUpEditForm(GridLookUpEditBase ownerEdit) : base(ownerEdit) { }

        public new RepositoryItemGridLookUpEditBase Properties { get { return (RepositoryItemGridLookUpEditBase)base.Properties; } }

        protected override Size MinFormSize
        {
            get
            {
                Size min = Properties.PopupFormMinSize;
                return new Size(Math.Max(min.Width, 100), Math.Max(min.Height, 60));
            }
        }

        protected override Size DefaultBlobFormSize
        {
            get
            {
                Size s = Properties.PopupFormSize;
                return ViewInfo.CalcSizeByContentSize(new Size(s.Width > 0 ? s.Width : Math.Max(OwnerEdit.Width, 300), s.Height > 20 ? s.Height : 300));
            }
        }

        protected internal override Size CalcFormSize(Size contentSize)
        {
            Size s = DefaultBlobFormSize;
            Size min = MinFormSize;
            return new Size(Math.Max(s.Width, min.Width), Math.Max(s.Height, min.Height));
        }
    }
}
