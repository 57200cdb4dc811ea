/*
 * Hosts an IndicatorInput control that fills the form. Load replaces any earlier entry in the
 * static dicOpen under the form's name, and FormClosed clears the dictionary and resets the status
 * bar. KeyPreview lets key releases from child controls reach the form, and each release hands the
 * form to ProcessFormClosureFocus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenbeNor.Graph.UI
{
    public partial class frmIndicatorInput : DevExpress.XtraEditors.XtraForm
    {
        #region Variables

        /// <summary>
        /// Static and shared by all instances; the fixed key means it holds at most this form.
        /// </summary>
        public static Dictionary<string, Form> dicOpen = new Dictionary<string, Form>();

        #endregion

        public frmIndicatorInput()
        {
            InitializeComponent();
        }

        #region UI specific functions

        private void frmIndicatorInput_Load(object sender, EventArgs e)
        {
            if (dicOpen.ContainsKey("frmIndicatorInput"))
            {
                dicOpen.Remove("frmIndicatorInput");
            }
            // Removing first means Add cannot throw when the form loads again while an old entry
            // remains.
            dicOpen.Add("frmIndicatorInput", this);

            MyIndicatorInput.Dock = DockStyle.Fill;

            // Without KeyPreview, key events raised on child controls would not reach the form's
            // KeyUp handler.
            this.KeyPreview = true;
            this.KeyUp += new KeyEventHandler(frmIndicatorInput_KeyUp);
        }

        private void frmIndicatorInput_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender != null)
            {
                // Runs on every key release, whichever key was pressed.
                FenbeNor.UIFocusHelper.ApplicationFocus.ProcessFormClosureFocus(this);
            }
        }

        private void frmIndicatorInput_Shown(object sender, EventArgs e)
        {

        }

        private void frmIndicatorInput_Activated(object sender, EventArgs e)
        {
            Utilities.Commons.UpdateStatusbar(this.Text, string.Empty, string.Empty, string.Empty);
        }

        private void frmIndicatorInput_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clear empties the whole dictionary, not only this form's entry.
            dicOpen.Clear();
            Utilities.Commons.UpdateStatusbar("Start", string.Empty, string.Empty, string.Empty);
        }


        #endregion


    }
}
