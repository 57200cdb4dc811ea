/*
 * A label that looks and acts like a hyperlink: underlined blue text, a hand cursor while the
 * pointer is over it, and an OnLinkClick event raised from the label's own Click. The constructor
 * applies the look and wires the three handlers, so each instance behaves this way with no further
 * setup. Enter handling matches the other controls here, moving focus to the next tab stop of a
 * recognized parent while EnableAutoFocus is true.
 */
using System;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.Strategy.BaseControls
{
    public class TxLinkLabel : DevExpress.XtraEditors.LabelControl
    {
        private System.ComponentModel.IContainer components;

        #region Constructor

        public TxLinkLabel()
        {
            //
            // Init skin appearances
            //
            InitAppearances();

            // The cursor is set on enter and reset on leave, so the hand shows only while the
            // pointer is over the label.
            this.MouseEnter += new System.EventHandler(this.labelControl_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.labelControl_MouseLeave);
            this.Click += new System.EventHandler(TxLinkLabel_Click);
        }

        /// <summary>
        /// The underlined font takes the family and size the label has when constructed; only the
        /// style is changed to underline.
        /// </summary>
        private void InitAppearances()
        {
            this.Appearance.Font = new System.Drawing.Font(this.Font.FontFamily, this.Font.Size, System.Drawing.FontStyle.Underline);
            this.ForeColor = System.Drawing.Color.Blue;
        }

        private void labelControl_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        private void labelControl_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Forwards Click to OnLinkClick with the original sender and arguments; when nothing has
        /// subscribed, the click does nothing.
        /// </summary>
        private void TxLinkLabel_Click(object sender, EventArgs e)
        {
            if (this.OnLinkClick != null)
            {
                OnLinkClick(sender, e);
            }
        }

        #endregion

        /// <summary>
        /// Raised for each click on the label, through TxLinkLabel_Click.
        /// </summary>
        public event EventHandler OnLinkClick;

        public Boolean EnableAutoFocus
        {
            get
            {
                return this.m_EnableAutoFocus;
            }
            set
            {
                this.m_EnableAutoFocus = value;
            }
        }

        private bool m_EnableAutoFocus = true;

        /// <summary>
        /// Same Enter-key navigation as the other controls: base handling first, then focus moves
        /// on only while EnableAutoFocus is true.
        /// </summary>
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (m_EnableAutoFocus)
                    {
                        // Only an exact match on one of the four parent types moves focus;
                        // SelectNextControl goes forward from the parent's active control over tab
                        // stops, into nested containers, wrapping at the end. Any exception is
                        // caught and discarded.
                        if (this.Parent.GetType().Equals(typeof(TxLayoutControl)))
                        {
                            ((TxLayoutControl)(this.Parent as TxLayoutControl)).SelectNextControl(((TxLayoutControl)(this.Parent as TxLayoutControl)).ActiveControl, true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))
                        {
                            ((DevExpress.XtraBars.Docking.DockPanel)(this.Parent as DevExpress.XtraBars.Docking.DockPanel)).SelectNextControl(((DevExpress.XtraBars.Docking.DockPanel)(this.Parent as DevExpress.XtraBars.Docking.DockPanel)).ActiveControl, true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraEditors.XtraForm)))
                        {
                            ((DevExpress.XtraEditors.XtraForm)(this.Parent as DevExpress.XtraEditors.XtraForm)).SelectNextControl(((DevExpress.XtraEditors.XtraForm)(this.Parent as DevExpress.XtraEditors.XtraForm)).ActiveControl, true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraEditors.XtraUserControl)))
                        {
                            ((DevExpress.XtraEditors.XtraUserControl)(this.Parent as DevExpress.XtraEditors.XtraUserControl)).SelectNextControl(((DevExpress.XtraEditors.XtraUserControl)(this.Parent as DevExpress.XtraEditors.XtraUserControl)).ActiveControl, true, true, true, true);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Frees the components container when disposing from code and it is non-null; the base is
        /// disposed either way.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
