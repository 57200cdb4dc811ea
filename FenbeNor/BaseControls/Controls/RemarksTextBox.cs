using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Text editor for remarks and other free text. Enter moves the focus to the next control
    /// while EnableAutoFocus is set (the default).
    /// </summary>
    public class RemarksTextBox : TextEdit
    {
        private bool m_EnableAutoFocus = true;

        public RemarksTextBox()
        {
        }

        public RemarksTextBox(IContainer container)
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
