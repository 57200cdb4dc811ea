using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// The application's push button (a DevExpress SimpleButton); the designers create it inside
    /// their components container.
    /// </summary>
    public class CommandButton : SimpleButton
    {
        public CommandButton()
        {
        }

        public CommandButton(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// When set, Enter moves focus on to the next control once the button has handled it, as
        /// on the input controls (the strategy screens' designers set it).
        /// </summary>
        [DefaultValue(false)]
        public bool EnableAutoFocus { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return && EnableAutoFocus)
                TxProcessControlAutoFocus.ProcessSelectNextControl(this);
        }
    }
}
