using System.Drawing;
using System.Windows.Forms;

namespace FenbeNor.SmartUpdator
{
    /// <summary>
    /// The small window shown while the updater asks the server for its update info.
    /// </summary>
    public class frmStatus : Form
    {
        public frmStatus()
        {
            Label lblStatus = new Label();
            lblStatus.Dock = DockStyle.Fill;
            lblStatus.Font = new Font("Arial", 9F, FontStyle.Bold);
            lblStatus.Text = "Checking for update(s)...";
            lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(lblStatus);
            this.ClientSize = new Size(300, 60);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "...::: Intellect Brokerage Smart Updater :::...";
            this.TopMost = true;
        }
    }
}
