using System;
using DevExpress.XtraBars;

namespace FenbeNor.BaseUI
{
    /// <summary>
    /// Closes a popup menu when the mouse leaves it: once the menu has shown, the helper follows
    /// its bar manager's highlighted link and hides the menu when the mouse moves off its items.
    /// The menu's events keep the helper alive, so callers need not hold it.
    /// </summary>
    public class PopupMenuCloseHelper
    {
        private readonly PopupMenu _menu;
        private BarManager _manager;

        public PopupMenuCloseHelper(PopupMenu menu)
        {
            _menu = menu;
            if (_menu != null)
            {
                _menu.Popup += new EventHandler(Menu_Popup);
            }
        }

        /// <summary>
        /// The manager is taken when the menu opens, since callers may assign it after creating
        /// the helper.
        /// </summary>
        private void Menu_Popup(object sender, EventArgs e)
        {
            if (_menu.Manager == _manager)
                return;
            if (_manager != null)
                _manager.HighlightedLinkChanged -= new HighlightedLinkChangedEventHandler(Manager_HighlightedLinkChanged);
            _manager = _menu.Manager;
            if (_manager != null)
                _manager.HighlightedLinkChanged += new HighlightedLinkChangedEventHandler(Manager_HighlightedLinkChanged);
        }

        private void Manager_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            if (e.Link == null && e.PrevLink != null && _menu.Opened)
            {
                _menu.HidePopup();
            }
        }
    }
}
