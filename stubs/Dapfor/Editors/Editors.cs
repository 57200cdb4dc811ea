// Stand-in for Dapfor (Dapfor.Net.Editors): written from this project's calls; not the vendor's code.
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Dapfor.Net.Ui;

namespace Dapfor.Net.Editors
{
    /// <summary>Why the grid opens a cell editor.</summary>
    public enum StartEditReason
    {
        UserOpen
    }

    /// <summary>Why a cell editor closed.</summary>
    public enum StopEditReason
    {
        ClickOnGrid,
        EditCanceled
    }

    /// <summary>What the grid offers a cell editor: hosting a control over the cell until it closes.</summary>
    public interface IGridEditorService
    {
        /// <summary>Shows the control over the bounds and returns once the edit has closed.</summary>
        StopEditReason CellEditControl(Control control, Rectangle bounds, StartEditReason reason);

        /// <summary>Closes the control that CellEditControl shows.</summary>
        void CloseCellControl(StopEditReason reason);
    }

    /// <summary>Base of the in-place cell editors.</summary>
    public class UITypeEditorEx : UITypeEditor
    {
        /// <summary>Edits the cell; the base leaves it as it is.</summary>
        public virtual StopEditReason EditCell(IGridEditorService service, Cell cell, StartEditReason reason)
        {
            return StopEditReason.EditCanceled;
        }
    }

    /// <summary>Shows a bool value as a check box; a click on it flips the value.</summary>
    public class CheckBoxEditor : UITypeEditorEx
    {
        public override StopEditReason EditCell(IGridEditorService service, Cell cell, StartEditReason reason)
        {
            if (cell == null || !(cell.Value is bool)) return StopEditReason.EditCanceled;
            cell.Value = !(bool)cell.Value;
            return StopEditReason.ClickOnGrid;
        }

        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            Rectangle r = e.Bounds;
            int size = Math.Min(13, Math.Min(r.Width, r.Height) - 2);
            if (size <= 0) return;
            var box = new Rectangle(r.X + (r.Width - size) / 2, r.Y + (r.Height - size) / 2, size, size);
            ControlPaint.DrawCheckBox(e.Graphics, box, e.Value is bool && (bool)e.Value ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
        }
    }
}
