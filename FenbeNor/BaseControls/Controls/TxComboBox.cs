/*
 * A DevExpress combo box that, while EnableAutoFocus is true (the default), moves focus to the
 * next control when Enter is pressed, after the base handler has processed the key.
 */
namespace FenbeNor.BaseControls.Controls
{
    using DevExpress.XtraEditors;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class TxComboBox : ComboBoxEdit
    {
        private bool m_EnableAutoFocus = true;
        private IContainer components;

        public TxComboBox()
        {
            this.InitializeComponent();
        }

        public TxComboBox(IContainer container)
        {
            // Registering with the container ties the control's disposal to that container.
            container.Add(this);
            this.InitializeComponent();
        }

        public bool EnableAutoFocus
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

        /// <summary>
        /// Any exception from the base handler or the focus move is swallowed without logging, so a
        /// key press never fails outward.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Return && this.m_EnableAutoFocus)
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
