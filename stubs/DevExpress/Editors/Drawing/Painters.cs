// Stand-in for DevExpress (DevExpress.XtraEditors.Drawing): written from this project's calls; not the vendor's code.
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>Draws an editor; the stand-in's editors are WinForms controls that draw themselves.</summary>
    public class BaseEditPainter
    {
    }

    public class TextEditPainter : BaseEditPainter { }

    public class ButtonEditPainter : TextEditPainter { }

    /// <summary>What an editor button is drawn from: the button and its bounds.</summary>
    public class EditorButtonObjectInfoArgs : ObjectInfoArgs
    {
        public EditorButtonObjectInfoArgs(EditorButton button) { Button = button; }
        public EditorButtonObjectInfoArgs(GraphicsCache cache, EditorButton button) : base(cache) { Button = button; }
        public EditorButton Button { get; set; }
    }
}
