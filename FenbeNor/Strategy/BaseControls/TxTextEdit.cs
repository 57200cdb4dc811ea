/*
 * A DevExpress text editor that moves focus to the next tab stop of its parent container when
 * Enter is pressed and EnableAutoFocus is true. The base editor handles the key first. The
 * parent's exact type then selects the container whose SelectNextControl is used, and any
 * exception is discarded.
 */
namespace FenbeNor.Strategy.BaseControls
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using DevExpress.XtraEditors.Repository;
    using FenbeNor.CacheManager;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.Utils;
    using DevExpress.XtraLayout;
    using DevExpress.XtraBars.Docking;
    using FenbeNor.BaseControls.Controls;

    /// <summary>
    /// Text Edit
    /// </summary>
    public class TxTextEdit : DevExpress.XtraEditors.TextEdit
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container only on explicit disposal and only when it was
        /// created.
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
            this.components = new System.ComponentModel.Container();
        }
        /// <summary>
        /// Starts as true, so Enter-to-advance is on for every new text box.
        /// </summary>
        private Boolean m_EnableAutoFocus = true;

        public TxTextEdit()
        {
        }

        /// <summary>
        /// When Enter Pressed, Auto Focus to Next Control. 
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
                // Base processing comes first, so the text editor still handles Enter itself
                // before focus may move away.
                base.OnKeyDown(e);

                // Only Enter triggers navigation; every other key is left to the base handler.
                if (e.KeyCode == Keys.Enter)
                {
                    if (m_EnableAutoFocus)
                    {
                        // GetType().Equals needs an exact class match, so a parent derived from
                        // one of these types is not handled. The search starts at the container's
                        // ActiveControl, goes forward over tab stops only, includes nested
                        // children and wraps around.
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
    }




}
