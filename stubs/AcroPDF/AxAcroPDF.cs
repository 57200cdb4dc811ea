// Stand-in for AxAcroPDFLib.AxAcroPDF, the Windows Forms wrapper of Adobe Reader's ActiveX PDF viewer,
// which can't run here. A plain Control, not an AxHost: it takes the file that the code gives it and
// shows that file's name in place of the pages, which it does not render.
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : Control, ISupportInitialize
    {
        public AxAcroPDF()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public AxHost.State OcxState { get; set; }

        string fileName; // the file last given to LoadFile

        public bool LoadFile(string fileName)
        {
            this.fileName = fileName;
            Invalidate();
            return File.Exists(fileName);
        }

        // The stand-in has no toolbar to show or hide.
        public void setShowToolbar(bool on)
        {
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, fileName ?? "", Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
