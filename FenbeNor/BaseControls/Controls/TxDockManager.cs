/*
 * Extends the DevExpress dock manager so that caption images are shown and redraw suspension goes
 * through the base class's non-public SetRedraw method. SuspendRedraw and ResumeRedraw do nothing
 * for a null control, before initialization, or when the host Form allows transparency;
 * ResumeRedraw also refreshes the control once its handle exists.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;


namespace FenbeNor.BaseControls.Controls
{
    public class TxDockManager : DockManager
    {
        private IContainer components = null;

        #region .Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        public TxDockManager() { this.DockingOptions.ShowCaptionImage = true; }
        public TxDockManager(IContainer container) : base(container) { this.DockingOptions.ShowCaptionImage = true; }
        public TxDockManager(ContainerControl form) : base(form) { this.DockingOptions.ShowCaptionImage = true; }

        internal void Redraw(Control control, bool value)
        {
            // Looks up the non-public instance SetRedraw declared on DockManager and passes the
            // control and flag as its two arguments, in that order.
            System.Reflection.MethodInfo methodInfo = typeof(DevExpress.XtraBars.Docking.DockManager).GetMethod("SetRedraw", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            methodInfo.Invoke(this, new object[] { control, value });
        }

        /// <summary>
        /// True unless Form is a Windows Forms Form with AllowTransparency set; a missing Form or a
        /// container that is not a Form yields true.
        /// </summary>
        private bool AllowSyspendRedraw
        {
            get
            {
                if (Form != null)
                {
                    Form form = (Form as Form);
                    if (form != null) return !form.AllowTransparency;
                }
                return true;
            }
        }

        protected override void SuspendRedraw(Control control)
        {
            if (control == null || !IsInitialized) return;
            if (!this.AllowSyspendRedraw) return;
            Redraw(control, false);
        }

        protected override void ResumeRedraw(Control control)
        {
            if (control == null || !IsInitialized) return;
            if (!this.AllowSyspendRedraw) return;
            Redraw(control, true);
            // Refresh runs only on a control whose handle exists, forcing a repaint once redraw is
            // re-enabled.
            if (control.IsHandleCreated) control.Refresh();
        }
    }
}
