/*
 * A DevExpress label control subclass whose only added behavior is disposing its optional
 * components container.
 */
namespace FenbeNor.Strategy.BaseControls
{
    using System.Windows.Forms;
    using System.ComponentModel;
    using DevExpress.XtraEditors.Repository;
    using FenbeNor.CacheManager;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.Utils;
    using DevExpress.XtraLayout;
    using DevExpress.XtraBars.Docking;

    /// <summary>
    /// TxLableControl
    /// </summary>
    public class TxLabelControl : DevExpress.XtraEditors.LabelControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The container is released only during an explicit dispose and only if
            // InitializeComponent created it; otherwise only the base label is disposed.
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

        public TxLabelControl()
        {
        }
    }
}
