using System;
using System.Windows.Forms;
using FenbeNor.Utilities;

namespace FenbeNor.UIFocusHelper
{
    /// <summary>
    /// Hands the keyboard focus back when a window closes or hides, so it does not stay on a
    /// window that is going away: first to the window's owner, then to the application's active
    /// window (the main window when no other window is active).
    /// </summary>
    public static class ApplicationFocus
    {
        /// <summary>
        /// Closes the form given (a form, or a control hosted in one), after handing the focus to
        /// its owner, and then restores the application focus. Nothing happens for anything that
        /// is not in a form.
        /// </summary>
        public static void ProcessFormClosureFocus(object sender)
        {
            try
            {
                Form form = GetForm(sender);
                if (form == null)
                {
                    return;
                }
                ProcessOwnerFocus(form);
                if (!form.IsDisposed)
                {
                    form.Close();
                }
                ProcessApplicationFocus();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Activates the owner of the form given (its MDI parent for an MDI child), when that
        /// owner is still shown.
        /// </summary>
        public static void ProcessOwnerFocus(object sender)
        {
            try
            {
                Form form = GetForm(sender);
                if (form == null)
                {
                    return;
                }
                Form owner = form.Owner ?? form.MdiParent;
                if (owner != null && !owner.IsDisposed && owner.Visible)
                {
                    owner.Activate();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Activates the application's active window, or the main window when none is active, and
        /// puts the focus back on that window's active control.
        /// </summary>
        public static void ProcessApplicationFocus()
        {
            try
            {
                Form target = Form.ActiveForm;
                if (target == null || target.IsDisposed || !target.Visible)
                {
                    target = CacheManager.CacheManager.UIManagerForm;
                }
                if (target == null || target.IsDisposed || !target.Visible)
                {
                    return;
                }
                if (target.InvokeRequired)
                {
                    target.BeginInvoke(new MethodInvoker(ProcessApplicationFocus));
                    return;
                }
                if (target != Form.ActiveForm)
                {
                    target.Activate();
                }
                Control active = target.ActiveControl;
                if (active != null && active.CanFocus)
                {
                    active.Focus();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private static Form GetForm(object sender)
        {
            Form form = sender as Form;
            if (form == null && sender is Control)
            {
                form = ((Control)sender).FindForm();
            }
            return form;
        }
    }
}
