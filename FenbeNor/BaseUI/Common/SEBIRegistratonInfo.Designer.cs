namespace FenbeNor.BaseUI.Common
{
    partial class SEBIRegistratonInfo
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column1 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column2 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column3 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column4 = new Dapfor.Net.Ui.Column();
            this.grid1 = new Dapfor.Net.Ui.Grid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.DataConnection.AllowEdit = false;
            this.grid1.DataConnection.AllowNew = false;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            column1.Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            column1.Id = "MarketName";
            column1.Name = "Market";
            column1.Width = 300;
            column2.Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            column2.Id = "MemberName";
            column2.Name = "Member Name";
            column2.Width = 300;
            column3.Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            column3.Id = "UserID";
            column3.Name = "User ID";
            column3.Width = 150;
            column4.Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            column4.Id = "SEBIRegNo";
            column4.Name = "SEBI  Reg No";
            column4.Width = 200;
            header1.Columns.Add(column1);
            header1.Columns.Add(column2);
            header1.Columns.Add(column3);
            header1.Columns.Add(column4);
            header1.StretchMode = Dapfor.Net.Ui.ColumnStretchMode.All;
            this.grid1.Headers.Add(header1);
            this.grid1.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ExpandByContent;
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(642, 123);
            this.grid1.TabIndex = 0;
            this.grid1.Text = "grid1";
            // 
            // SEBIRegistratonInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 123);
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
