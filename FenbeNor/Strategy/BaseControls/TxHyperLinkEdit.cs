/*
 * A DevExpress hyperlink editor whose only added behavior is Enter-key navigation: while
 * EnableAutoFocus is true, pressing Enter moves focus to the next tab stop of the parent, provided
 * that parent is exactly a TxLayoutControl, DockPanel, XtraForm or XtraUserControl.
 */
using System;
using DevExpress.XtraEditors.Controls;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.Strategy.BaseControls
{
    public class TxHyperLinkEdit : DevExpress.XtraEditors.HyperLinkEdit
    {
        private System.ComponentModel.IContainer components;

        public TxHyperLinkEdit()
            : base()
        {
        }

        /// <summary>
        /// Defaults to true; setting it false keeps focus on this editor after Enter, though the
        /// base Enter handling still runs.
        /// </summary>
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


        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // The base call comes first so the hyperlink editor and KeyDown subscribers handle
                // Enter before focus leaves.
                base.OnKeyDown((System.Windows.Forms.KeyEventArgs)e);
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (m_EnableAutoFocus)
                    {
                        // The parent's runtime type must equal one of the four types; a subclass
                        // falls through every branch. SelectNextControl starts from the parent's
                        // active control, goes forward, stops only on tab stops, enters nested
                        // containers and wraps around. Exceptions, such as one raised when there
                        // is no parent, are swallowed.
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
        /// Disposes the components container only when disposing from code and the container
        /// exists, then always defers to the base.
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
