namespace FenbeNor.Graph.UI
{
    partial class frmIndicatorInput
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIndicatorInput));
            this.MyIndicatorInput = new IndicatorInput();
            this.SuspendLayout();
            // 
            // MyIndicatorInput
            // 
            this.MyIndicatorInput.Location = new System.Drawing.Point(0, 0);
            this.MyIndicatorInput.Name = "MyIndicatorInput";
            this.MyIndicatorInput.Size = new System.Drawing.Size(275, 230);
            this.MyIndicatorInput.TabIndex = 0;
            // 
            // frmIndicatorInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 228);
            this.Controls.Add(this.MyIndicatorInput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIndicatorInput";
            this.Text = "Indicator Input";
            this.Activated += new System.EventHandler(this.frmIndicatorInput_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmIndicatorInput_FormClosed);
            this.Load += new System.EventHandler(this.frmIndicatorInput_Load);
            this.Shown += new System.EventHandler(this.frmIndicatorInput_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private IndicatorInput MyIndicatorInput;
    }
}
