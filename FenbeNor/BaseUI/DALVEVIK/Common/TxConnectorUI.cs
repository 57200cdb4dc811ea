using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    /// <summary>
    /// The body of the main window's "Connection Failure" dialog, shown when the link to the
    /// trading server or the price feed drops: Reconnect (ConnectClick) asks the main window to
    /// connect again, Close (CloseClick) ends the application. The dialog itself has no close box.
    /// </summary>
    public class TxConnectorUI : XtraUserControl
    {
        private readonly LabelControl lblMessage = new LabelControl();
        private readonly CommandButton btnConnect = new CommandButton();
        private readonly CommandButton btnClose = new CommandButton();

        public event EventHandler ConnectClick;
        public event EventHandler CloseClick;

        public TxConnectorUI()
        {
            this.Size = new Size(340, 80);
            lblMessage.Text = "The connection to the server has been lost.";
            lblMessage.Location = new Point(12, 12);
            btnConnect.Text = "Reconnect";
            btnConnect.Location = new Point(154, 45);
            btnConnect.Size = new Size(85, 23);
            btnConnect.Click += new EventHandler(btnConnect_Click);
            btnClose.Text = "Close";
            btnClose.Location = new Point(245, 45);
            btnClose.Size = new Size(85, 23);
            btnClose.Click += new EventHandler(btnClose_Click);
            this.Controls.AddRange(new Control[] { lblMessage, btnConnect, btnClose });
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (ConnectClick != null)
                ConnectClick(this, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (CloseClick != null)
                CloseClick(this, e);
        }
    }
}
