/*
 * Multi-line memo editor that can pass focus to the next control on Enter. Unlike the lookup
 * combos, auto-focus is off by default, so Enter stays with the memo unless a form enables it.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FenbeNor.BaseControls.Controls
{
    public class TxMemoEdit : MemoEdit
    {
        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        public TxMemoEdit()
        {

        }

        #region EnableAutoFocus
        /// <summary>
        /// No initializer, so the field starts false.
        /// </summary>
        private bool m_EnableAutoFocus;

        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        } 
        #endregion

        #region OnKeyDown Event
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                // The base handler always runs first; exceptions from it or from the focus move
                // are swallowed.
                if (e.KeyCode == Keys.Enter && m_EnableAutoFocus)
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }

            }
            catch { }
        }
        #endregion
    }
}
