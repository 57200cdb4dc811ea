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
        BarMenuItem

    }
}
