using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Check box (a DevExpress CheckEdit). Enter moves the focus to the next control while
    /// EnableAutoFocus is set (the default).
    /// </summary>
    public class CheckBox : CheckEdit
    {
        private bool m_EnableAutoFocus = true;

        public CheckBox()
        {
        }

        public CheckBox(IContainer container)
        {
            container.Add(this);
        }

        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Return && m_EnableAutoFocus)
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }
            }
            catch { }
        }
    }
}
