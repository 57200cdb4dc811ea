/*
 * Lists the kinds of menu, ribbon and toolbar entries as members with implicit values that count
 * up from zero in declaration order, so Page is 0 and is the default value.
 */
using System;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Marked Serializable, so renumbering these members would change stored data.
    /// </summary>
    [Serializable]
    public enum MenuTypes
    {
        Page,
        PageGroup,
        BarButtonItem,
        BarSubItem,
        BarBeginGroup,
        BarMenuItem,
        /// <summary>
        /// None is 6, not zero, so an unset MenuTypes field reads as Page rather than None.
        /// </summary>
        None,
        MenuItem,
        SubMenu,
        MenuSubFolder,
        PlusMinus,
        Separator,
        /// <summary>
        /// Seperator (12) is its own value, apart from Separator (11).
        /// </summary>
        Seperator,
        Command,
        Menu,
        Shotcut,
        /// <summary>
        /// These differ only by case from BarButtonItem and BarSubItem, yet take the separate
        /// values 16 and 17.
        /// </summary>
        BARBUTTONITEM,
        BARSUBITEM,
        BARGROUPITEM,
        BARHEADERITEM,
        ParentMenu,
        Settings,
        RepositoryItemCheckEdit,
        RepositoryItemComboBox,
        Button,
        SubItem,
        ComboBox,
        CheckedMenu,
        BarCheckItem,
        BarSplitItem,
        Item,
        Control,
        RibbonPage,
        BarButton,
        SubBarItem,
        SeperatorItem,
        SubTab,
        MenuGroup,
        MenuAndSubItemGroup,
        AnchorItem,
        MainMenu

    }
}
