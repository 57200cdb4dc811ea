/*
 * Callback signature taking one bool mode argument and returning nothing.
 */
using System.Windows.Forms;

namespace FenbeNor.ObjectFactory
{
    public delegate void InvokeThreadSafeBoolean(bool mode);
}
