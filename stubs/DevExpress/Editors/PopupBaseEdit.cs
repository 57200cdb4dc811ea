// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// An editor with a dropdown. The dropdown is a borderless window under the editor that shows
    /// the control CreatePopupControl makes; the focus stays in the editor, whose Up, Down, Enter and
    /// Escape keys work the dropdown. A click outside closes it.
    /// </summary>
    public abstract class PopupBaseEdit : ButtonEdit, IPopupControl
    {
        private PopupBaseForm popupForm;
        private Control popupContent;
        private bool closing;
        private bool showing;

        public override string EditorTypeName { get { return "PopupBaseEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

        public event CancelEventHandler QueryPopUp
        {
            add { Properties.QueryPopUp += value; }
            remove { Properties.QueryPopUp -= value; }
        }

        public event EventHandler Popup
        {
            add { Properties.Popup += value; }
            remove { Properties.Popup -= value; }
        }

        public event CloseUpEventHandler CloseUp
        {
            add { Properties.CloseUp += value; }
            remove { Properties.CloseUp -= value; }
        }

        public event ClosedEventHandler Closed
        {
            add { Properties.Closed += value; }
            remove { Properties.Closed -= value; }
        }

        [Browsable(false)]
        public bool IsPopupOpen { get { return popupForm != null && popupForm.Visible; } }

        /// <summary>The dropdown window (null while it was never shown).</summary>
        [Browsable(false)]
        public Control PopupWindow { get { return popupForm; } }

        /// <summary>Whether the dropdown may open now.</summary>
        [Browsable(false)]
        public virtual bool CanShowPopup
        {
            get { return Enabled && Visible && !Properties.ReadOnly && Properties.ShowDropDown && !IsDesignMode; }
        }

        /// <summary>The control the dropdown shows; null for none.</summary>
        protected abstract Control CreatePopupControl();

        /// <summary>Fills the dropdown control before it is shown.</summary>
        protected virtual void UpdatePopupControl(Control popup) { }

        /// <summary>The dropdown window.</summary>
        protected virtual PopupBaseForm CreatePopupForm() { return new PopupBaseForm(this); }

        /// <summary>The size of the dropdown.</summary>
        protected virtual Size CalcPopupSize(Control popup)
        {
            Size s = Properties.PopupFormSize;
            Size min = Properties.PopupFormMinSize;
            int w = Math.Max(Math.Max(s.Width, Width), min.Width);
            int h = Math.Max(s.Height > 20 ? s.Height : 160, min.Height);
            return new Size(w, h);
        }

        /// <summary>The value the dropdown holds now (what is accepted on Enter or a click).</summary>
        protected virtual object GetPopupValue(Control popup) { return EditValue; }

        /// <summary>Opens the dropdown after QueryPopUp lets it.</summary>
        public virtual void ShowPopup()
        {
            if (IsPopupOpen || !CanShowPopup) return;
            CancelEventArgs q = new CancelEventArgs();
            Properties.RaiseQueryPopUp(this, q);
            if (q.Cancel) return;
            if (popupForm == null || popupForm.IsDisposed)
            {
                popupContent = CreatePopupControl();
                if (popupContent == null) return;
                popupForm = CreatePopupForm();
                popupContent.Dock = DockStyle.Fill;
                popupForm.Controls.Add(popupContent);
            }
            UpdatePopupControl(popupContent);
            Size size = popupForm.CalcFormSize(CalcPopupSize(popupContent));
            Point p = PointToScreen(new Point(0, Height));
            Rectangle screen = Screen.FromControl(this).WorkingArea;
            if (p.Y + size.Height > screen.Bottom) p.Y = Math.Max(screen.Top, PointToScreen(Point.Empty).Y - size.Height);
            if (p.X + size.Width > screen.Right) p.X = Math.Max(screen.Left, screen.Right - size.Width);
            popupForm.Bounds = new Rectangle(p, size);
            showing = true;
            try { popupForm.ShowUnder(FindForm()); }
            finally { showing = false; }
            Properties.RaisePopup(this, EventArgs.Empty);
            OnPopupShown();
            if (!MaskBox.Focused) MaskBox.Focus();
        }

        /// <summary>Whether the dropdown holds the focus (Mono's Show gives it the focus): the editor is not left.</summary>
        protected bool PopupHasFocus { get { return showing || (popupForm != null && popupForm.ContainsFocus); } }

        /// <summary>The dropdown was shown.</summary>
        protected virtual void OnPopupShown() { }

        /// <summary>Closes the dropdown and accepts its value.</summary>
        public void ClosePopup() { DoClosePopup(PopupCloseMode.Normal); }

        /// <summary>Closes the dropdown and keeps the old value.</summary>
        public void CancelPopup() { DoClosePopup(PopupCloseMode.Cancel); }

        /// <summary>Closes the dropdown; the value is accepted unless the mode is Cancel or Escape.</summary>
        protected virtual void DoClosePopup(PopupCloseMode closeMode)
        {
            if (!IsPopupOpen || closing) return;
            closing = true;
            try
            {
                bool accept = closeMode != PopupCloseMode.Cancel && closeMode != PopupCloseMode.Escape;
                object value = accept ? GetPopupValue(popupContent) : EditValue;
                CloseUpEventArgs e = new CloseUpEventArgs(value, accept, closeMode);
                Properties.RaiseCloseUp(this, e);
                popupForm.Hide();
                if (e.AcceptValue) AcceptPopupValue(e.Value);
                OnPopupClosed(closeMode);
                Properties.RaiseClosed(this, new ClosedEventArgs(closeMode));
            }
            finally { closing = false; }
        }

        /// <summary>The dropdown's value becomes EditValue.</summary>
        protected virtual void AcceptPopupValue(object value) { EditValue = value; }

        protected virtual void OnPopupClosed(PopupCloseMode closeMode) { }

        private bool IsPopupButton(EditorButton b)
        {
            return b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown || b.Kind == ButtonPredefines.Down;
        }

        protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            if (IsPopupButton(buttonInfo.Button))
            {
                if (IsPopupOpen) ClosePopup(); else ShowPopup();
                return;
            }
            base.OnClickButton(buttonInfo);
        }

        /// <summary>Dropdown keys: Alt+Down or F4 opens; Up, Down, Enter and Escape work the open dropdown.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (IsPopupOpen)
            {
                if (e.KeyCode == Keys.Escape) { e.Handled = true; DoClosePopup(PopupCloseMode.Escape); return; }
                if (e.KeyCode == Keys.Enter) { e.Handled = true; e.SuppressKeyPress = true; DoClosePopup(PopupCloseMode.CloseUpKey); return; }
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown)
                {
                    if (ProcessPopupKey(popupContent, e)) { e.Handled = true; return; }
                }
            }
            base.OnKeyDown(e);
            if (e.Handled) return;
            if ((e.KeyCode == Keys.Down && e.Alt) || e.KeyCode == Keys.F4)
            {
                e.Handled = true;
                if (IsPopupOpen) ClosePopup(); else ShowPopup();
            }
        }

        /// <summary>Moves the dropdown's selection; true when the key was used.</summary>
        protected virtual bool ProcessPopupKey(Control popup, KeyEventArgs e) { return false; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A text box that does not take typing opens the dropdown when clicked.
            if (e.Button == MouseButtons.Left && !TextEditable && MaskBox.Bounds.Contains(e.Location))
            {
                if (IsPopupOpen) ClosePopup(); else ShowPopup();
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (IsPopupOpen && !ContainsFocus && !(popupForm != null && popupForm.ContainsFocus))
                BeginInvoke(new MethodInvoker(delegate
                {
                    if (IsPopupOpen && !ContainsFocus && !popupForm.ContainsFocus) DoClosePopup(PopupCloseMode.Immediate);
                }));
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible && IsPopupOpen) DoClosePopup(PopupCloseMode.Cancel);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && popupForm != null)
            {
                popupForm.Dispose();
                popupForm = null;
            }
            base.Dispose(disposing);
        }

        internal void OnPopupOuterClick() { DoClosePopup(PopupCloseMode.Immediate); }

        internal void ClosePopupFromForm(PopupCloseMode mode) { DoClosePopup(mode); }

        internal void OnPopupItemChosen() { DoClosePopup(PopupCloseMode.ButtonClick); }
    }
}
