/*
 * A DevExpress check box that, when Enter is pressed and EnableAutoFocus is true, moves focus to
 * the next tab stop of its parent container. The base editor handles the key first. The exact
 * runtime type of the parent then decides which container drives the focus move. Any other parent
 * type leaves focus where it is.
 */
namespace FenbeNor.Strategy.BaseControls
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using DevExpress.XtraBars.Docking;
    using FenbeNor.BaseControls.Controls;

    /// <summary>
    /// Check Edit
    /// </summary>
    public class TxCheckEdit : DevExpress.XtraEditors.CheckEdit
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Defaults to true, so every new instance advances focus on Enter until a caller turns it
        /// off.
        /// </summary>
        private Boolean m_EnableAutoFocus = true;

        public TxCheckEdit()
        {
        }       

        /// <summary>
        /// When Enter pressed, auto focus to next control
        /// </summary>
        public Boolean EnableAutoFocus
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
            try
            {
                // The base handler runs first, so the check box processes the key before focus may
                // leave it.
                base.OnKeyDown(e);

                if (e.KeyCode == Keys.Enter)
                {
                    if (m_EnableAutoFocus)
                    {
                        // GetType().Equals matches the exact class only, so a parent derived from
                        // one of these four types falls through all branches. SelectNextControl
                        // starts from the container's ActiveControl, and the four true flags mean
                        // forward, tab stops only, nested children included, and wrap to the first
                        // control after the last.
                        if (this.Parent.GetType().Equals(typeof(TxLayoutControl)))
                        {
                            (this.Parent as TxLayoutControl).SelectNextControl
                                ((this.Parent as TxLayoutControl).ActiveControl,
                                true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(DockPanel)))
                        {
                            (this.Parent as DockPanel).SelectNextControl
                                ((this.Parent as DockPanel).ActiveControl,
                                true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraEditors.XtraForm)))
                        {
                            (this.Parent as DevExpress.XtraEditors.XtraForm).SelectNextControl
                                ((this.Parent as DevExpress.XtraEditors.XtraForm).ActiveControl,
                                true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraEditors.XtraUserControl)))
                        {
                            (this.Parent as DevExpress.XtraEditors.XtraUserControl).SelectNextControl
                                ((this.Parent as DevExpress.XtraEditors.XtraUserControl).ActiveControl,
                                true, true, true, true);
                        }
                    }
                }
            }
            catch
            {

            }
        }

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
            this.components = new System.ComponentModel.Container();
        }
    }
}
