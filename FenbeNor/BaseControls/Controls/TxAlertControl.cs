/*
 * Subclasses the DevExpress AlertControl without adding behaviour. The parameterless constructor
 * leaves everything to the base default, and the container overload forwards the container to the
 * base constructor unchanged.
 */
using DevExpress.XtraBars.Alerter;

namespace FenbeNor.BaseControls.Controls
{
    public class TxAlertControl : AlertControl
    {
        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        public TxAlertControl()
        {

        }

        public TxAlertControl(System.ComponentModel.IContainer container)
            : base(container)
        {
        }

    }
}
