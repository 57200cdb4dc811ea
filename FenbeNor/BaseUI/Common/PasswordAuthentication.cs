using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// Asks an investor for the logon password again before a protected screen opens. It sits in
    /// a borderless modal form; OK sets CacheManager.IsAuthenticated when the password matches the
    /// one given at logon, and OK or Cancel closes the form. The caller reads the flag afterwards.
    /// </summary>
    public class PasswordAuthentication : XtraUserControl
    {
        private readonly LabelControl lblPassword = new LabelControl();
        private readonly RemarksTextBox txtPassword = new RemarksTextBox();
        private readonly CommandButton btnOk = new CommandButton();
        private readonly CommandButton btnCancel = new CommandButton();

        public PasswordAuthentication()
        {
            this.Size = new Size(330, 40);
            lblPassword.Text = "Password";
            lblPassword.Location = new Point(8, 12);
            txtPassword.Properties.PasswordChar = '*';
            txtPassword.Location = new Point(70, 9);
            txtPassword.Size = new Size(130, 20);
            txtPassword.KeyDown += new KeyEventHandler(txtPassword_KeyDown);
            btnOk.Text = "OK";
            btnOk.Location = new Point(206, 8);
            btnOk.Size = new Size(55, 22);
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(266, 8);
            btnCancel.Size = new Size(55, 22);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            this.Controls.AddRange(new Control[] { lblPassword, txtPassword, btnOk, btnCancel });
        }

        /// <summary>
        /// True when the text is the password given at logon (compared as ChangePassword does,
        /// against the trimmed cached value).
        /// </summary>
        public static bool Authenticate(string password)
        {
            string localPassword = CacheManager.CacheManager.LocalPassword;
            CacheManager.CacheManager.IsAuthenticated = localPassword != null && password == localPassword.Trim();
            return CacheManager.CacheManager.IsAuthenticated;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                Authenticate(txtPassword.Text);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            CloseForm();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnOk_Click(sender, e);
            else if (e.KeyCode == Keys.Escape)
                CloseForm();
        }

        private void CloseForm()
        {
            Form form = this.FindForm();
            if (form != null)
                form.Close();
        }
    }
}
