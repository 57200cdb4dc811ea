/*
 * Extends the DevExpress picture editor so that pressing Enter moves focus to the next tab-stop
 * control in its parent while EnableAutoFocus is set. The key handler runs base processing first,
 * then matches the parent against four container types and asks it to select the next control.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.Strategy.BaseControls
{
    /// <summary>
    /// supports Enable Auto Focus
    /// </summary>
    public class TxPictureEdit : DevExpress.XtraEditors.PictureEdit
    {
        private IContainer components;
        private bool m_EnableAutoFocus = true;

        public TxPictureEdit()
        {
        }

        /// <summary>
        /// Adds the control to the given container, so the container disposes it with its other
        /// components; a null container throws here.
        /// </summary>
        public TxPictureEdit(IContainer container)
        {
            container.Add(this);
        }
        
        /// <summary>
        /// Enables or disables AutoFocus if [Enter] key pressed and the control is bound in a Layout Control through ITxForm
        /// </summary>
        public bool EnableAutoFocus
        {
            get
            {
                return m_EnableAutoFocus;
            }
            set
            {
                m_EnableAutoFocus = value;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Any exception is discarded, including the one raised when the control has no parent,
            // so a failed focus move never reaches the key event's caller.
            try
            {
                base.OnKeyDown(e);
                // Base handling runs before this check, so KeyDown subscribers see the key before
                // focus moves.
                if (e.KeyCode == Keys.Enter && m_EnableAutoFocus)
                {
                    // Types are compared exactly, so a subclass of any of the four parent types
                    // matches no branch and focus stays put. On a match, SelectNextControl starts
                    // from the parent's active control and moves forward over tab stops only, into
                    // nested containers, wrapping from last to first.
                    if (this.Parent.GetType().Equals(typeof(TxLayoutControl)))
                        (this.Parent as TxLayoutControl).SelectNextControl((this.Parent as TxLayoutControl).ActiveControl,
                                                                        true, true, true, true);
                    else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))
                        (this.Parent as DevExpress.XtraBars.Docking.DockPanel).SelectNextControl(
                            (this.Parent as DevExpress.XtraBars.Docking.DockPanel).ActiveControl,
                            true, true, true, true);
                    else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraEditors.XtraForm)))
                        (this.Parent as DevExpress.XtraEditors.XtraForm).SelectNextControl((this.Parent as DevExpress.XtraEditors.XtraForm).ActiveControl,
                                                                                            true, true, true, true);
                    else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraEditors.XtraUserControl)))
                        (this.Parent as DevExpress.XtraEditors.XtraUserControl).SelectNextControl(
                            (this.Parent as DevExpress.XtraEditors.XtraUserControl).ActiveControl,
                            true, true, true, true);
                }
            }
            catch
            { 
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is released only when called from Dispose rather than a
            // finalizer, and only if one was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
