/*
 * Lists notification mode options implicitly numbered from zero in declared order; since it is
 * Serializable, inserting or reordering members changes the numbers that later members serialize
 * as.
 */
using System;

namespace FenbeNor.ObjectFactory
{
    [Serializable]
    public enum NotifyMode
    {
        Pattren,
        Normal,
        BarHighlight,
        CellHighlight,
        Cell,
        None,
        ByColor,
        Number,
        Default,
        Style2,
        Row,
        Foreground,
        Increase,
        RowChange,
        STANDARD,
        Color,
        Stay,
        CellNotify,
        VersionControl,
        Update,
        BackColor,
        Off,
        NotifyOnlyChanges,
        NOTIFYALL,
        CurrentCell,
        Static,
        FocusedRow,
        Single,
        Pattrens
    }
}
