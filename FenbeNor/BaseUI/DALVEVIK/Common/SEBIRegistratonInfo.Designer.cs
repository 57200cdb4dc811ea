namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    partial class SEBIRegistratonInfo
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
            Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column1 = new Dapfor.Net.Ui.Column();
            this.grid1 = new Dapfor.Net.Ui.Grid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            column1.Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            column1.Id = "DisplayString";
            column1.Name = "Informations";
            column1.Width = 806;
            header1.Columns.Add(column1);
            header1.StretchMode = Dapfor.Net.Ui.ColumnStretchMode.All;
            this.grid1.Headers.Add(header1);
            this.grid1.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideAlways;
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(817, 167);
            this.grid1.TabIndex = 0;
            this.grid1.Text = "grid1";
            // 
            // SEBIRegistratonInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 167);
            this.Controls.Add(this.grid1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SEBIRegistratonInfo";
            this.Text = "Registraton Information";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SEBIRegistratonInfo_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
        }

        private Dapfor.Net.Ui.Grid grid1;
    }
}
