// Stand-in for DevExpress (DevExpress.Utils): written from this project's calls; not the vendor's code.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>A key combination of a menu or bar item.</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }

        public Keys Key { get; private set; }

        public bool IsExist { get { return Key != Keys.None; } }

        public override string ToString() { return Key == Keys.None ? string.Empty : new KeysConverter().ConvertToString(Key); }
    }
}

namespace DevExpress.Utils.Win
{
    /// <summary>A control that owns a popup window (the colour editor's dropdown).</summary>
    public interface IPopupControl
    {
        Control PopupWindow { get; }
    }
}
