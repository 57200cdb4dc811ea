using System.Windows.Forms;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// used to invoke the close method of the form asynchronously
    /// </summary>
    public delegate void InvokeThreadSafeCloseForm(Form Item);
}
