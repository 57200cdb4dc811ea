using System.ComponentModel;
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
    }
}
