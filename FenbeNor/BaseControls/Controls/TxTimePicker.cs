using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Time editor (a DevExpress TimeEdit). Enter moves the focus to the next control while
    /// EnableAutoFocus is set (the default).
    /// </summary>
    public class TxTimePicker : TimeEdit
    {
        private bool m_EnableAutoFocus = true;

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
