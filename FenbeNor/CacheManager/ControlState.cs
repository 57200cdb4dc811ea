using System;
using System.Windows.Forms;

namespace FenbeNor.CacheManager
{
    /// <summary>
    /// Where a floating workspace panel was last placed: its caption, window state, floating flag,
    /// size and screen position. CacheManager.WSControlState keeps one per workspace and panel name
    /// (SaveWSControlState writes it, LoadWSControlState puts the panel back there).
    /// </summary>
    [Serializable]
    public class ControlState
    {
        public string Text { get; set; }

        public FormWindowState WindowState { get; set; }

        public bool IsFloating { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public int X { get; set; }

        public int Y { get; set; }
    }
}
