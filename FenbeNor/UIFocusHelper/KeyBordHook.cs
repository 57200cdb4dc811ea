using System.Windows.Forms;

namespace FenbeNor.UIFocusHelper
{
    /// <summary>
    /// Application-wide key listener: while started it sees every character typed in any window
    /// of the application's UI thread and raises OnKeyPressEvent for it. The keys still reach
    /// their windows.
    /// </summary>
    public class KeyBordHook : IMessageFilter
    {
        private const int WM_CHAR = 0x0102;
        private bool _started;

        public event KeyPressEventHandler OnKeyPressEvent;

        public void Start()
        {
            if (!_started)
            {
                Application.AddMessageFilter(this);
                _started = true;
            }
        }

        public void Stop()
        {
            if (_started)
            {
                Application.RemoveMessageFilter(this);
                _started = false;
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_CHAR)
            {
                KeyPressEventHandler handler = OnKeyPressEvent;
                if (handler != null)
                {
                    handler(this, new KeyPressEventArgs((char)m.WParam.ToInt32()));
                }
            }
            return false;
        }
    }
}
