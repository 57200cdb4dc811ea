// Stand-in for DevExpress (DevExpress.XtraBars): written from this project's calls; not the vendor's code.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    public enum BarItemLinkAlignment { Default, Left, Right }

    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    [Flags]
    public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public delegate void HighlightedLinkChangedEventHandler(object sender, HighlightedLinkChangedEventArgs e);

    /// <summary>Raised when the mouse moves onto another link of a menu (Link) or off the menu (Link null).</summary>
    public class HighlightedLinkChangedEventArgs : EventArgs
    {
        public HighlightedLinkChangedEventArgs(BarItemLink prevLink, BarItemLink link)
        {
            PrevLink = prevLink;
            Link = link;
        }

        public BarItemLink PrevLink { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    /// <summary>Raised when a bar item is clicked; Link is the link that was clicked, or null.</summary>
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; set; }
        public BarItemLink Link { get; private set; }
    }

    /// <summary>The key combination of an item.</summary>
    public class BarShortcut
    {
        public static readonly BarShortcut Empty = new BarShortcut(Keys.None);

        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }

        public bool IsExist { get { return Key != Keys.None; } }

        public override string ToString()
        {
            return IsExist ? new KeysConverter().ConvertToString(Key) : string.Empty;
        }
    }
}
