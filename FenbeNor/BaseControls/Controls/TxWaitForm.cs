/*
 * A DevExpress wait form whose whole client area is one docked ProgressStatusPanel; the caption
 * and description overrides pass text to the base form and then copy it onto that panel, so the
 * panel shows the current status.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FenbeNor.BaseControls.Controls
{
    public class TxWaitForm : WaitForm
    {
        // Fields
        private IContainer components = null;
        private ProgressStatusPanel progressStatusPanel1;


        // Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.progressStatusPanel1 = new ProgressStatusPanel();
            base.SuspendLayout();
            this.progressStatusPanel1.Appearance.BackColor = Color.Transparent;
            this.progressStatusPanel1.Appearance.Options.UseBackColor = true;
            this.progressStatusPanel1.AppearanceCaption.Font = new Font("Microsoft Sans Serif", 12f);
            this.progressStatusPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressStatusPanel1.AppearanceDescription.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.progressStatusPanel1.AppearanceDescription.Options.UseFont = true;
            this.progressStatusPanel1.Dock = DockStyle.Fill;
            this.progressStatusPanel1.ImageHorzOffset = 10;
            this.progressStatusPanel1.Location = new Point(0, 0);
            this.progressStatusPanel1.Name = "progressStatusPanel1";
            this.progressStatusPanel1.Size = new Size(0x114, 0x4c);
            this.progressStatusPanel1.TabIndex = 0;
            this.progressStatusPanel1.Text = "progressStatusPanel1";
            this.progressStatusPanel1.TextHorzOffset = 10;
            base.ClientSize = new Size(0x114, 0x4c);
            base.Controls.Add(this.progressStatusPanel1);
            base.Name = "TxWaitForm";
            base.ResumeLayout(false);
        }

        public TxWaitForm()
        {
            this.InitializeComponent();
            // This runs after InitializeComponent, so it wins over any designer setting.
            progressStatusPanel1.AutoHeight = false;
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            // The base call runs first, then the panel receives the same text.
            progressStatusPanel1.Caption = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            progressStatusPanel1.Description = description;
        }

        public override void ProcessCommand(Enum cmd, object arg)
        {
            base.ProcessCommand(cmd, arg);
        }
        public virtual ProgressStatusPanel TxSatusPanel
        {
            get
            {
                return progressStatusPanel1;
            }

            set
            {
                // This replaces only the field reference, so later SetCaption and SetDescription
                // calls write to the assigned panel.
                progressStatusPanel1 = value;
            }
        }
    }
}
