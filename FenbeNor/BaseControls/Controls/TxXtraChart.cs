/*
 * A DevExpress chart control that only adds a component container, created in the constructor and
 * disposed with the control.
 */
using System.ComponentModel;
using DevExpress.XtraCharts;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// chart control used by the application
    /// </summary>
    public class TxXtraChart : ChartControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public TxXtraChart()
        {
            // Creating components here is what lets Dispose release it when disposing is true.
            InitializeComponent();
        }
    }
}
