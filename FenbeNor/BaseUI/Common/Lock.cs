using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// The screen lock, which the main window shows in a modal form without a close box after
    /// ApplicationSettings.LockTime minutes without input. Only the password given at
    /// logon unlocks it: Unlock (or Enter) then clears UnlockValid and closes the form. A wrong
    /// password keeps it locked and says so; while UnlockValid is set the main window refuses
    /// any other close.
    /// </summary>
    public class Lock : XtraUserControl
    {
        private readonly LabelControl lblMessage = new LabelControl();
        private readonly LabelControl lblPassword = new LabelControl();
        private readonly RemarksTextBox txtPassword = new RemarksTextBox();
        private readonly CommandButton btnUnlock = new CommandButton();

        public Lock()
        {
            this.Size = new Size(370, 80);
            UnlockValid = "The screen is locked. Enter your logon password to unlock it.";
            lblMessage.Text = UnlockValid;
            lblMessage.Location = new Point(8, 10);
            txtPassword.Name = "txtPassword";
            btnUnlock.Name = "btnUnlock";
            lblPassword.Text = "Password";
            lblPassword.Location = new Point(8, 43);
            txtPassword.Properties.PasswordChar = '*';
            txtPassword.Location = new Point(70, 40);
            txtPassword.Size = new Size(200, 20);
            txtPassword.KeyDown += new KeyEventHandler(txtPassword_KeyDown);
            btnUnlock.Text = "Unlock";
            btnUnlock.Location = new Point(280, 39);
            btnUnlock.Size = new Size(80, 22);
            btnUnlock.Click += new EventHandler(btnUnlock_Click);
            this.Controls.AddRange(new Control[] { lblMessage, lblPassword, txtPassword, btnUnlock });
        }

        /// <summary>
        /// While the screen is locked, why it stays locked; null once the logon password has been
        /// given.
        /// </summary>
        public string UnlockValid { get; private set; }

        /// <summary>
        /// Unlocks when the password is the one given at logon (compared, as ChangePassword and
        /// PasswordAuthentication do, with the trimmed cached password) and closes the lock form.
        /// </summary>
        private bool Unlock(string password)
        {
            string localPassword = CacheManager.CacheManager.LocalPassword;
            if (localPassword != null && password == localPassword.Trim())
            {
                UnlockValid = null;
                Form form = this.FindForm();
                if (form != null)
                    form.Close();
                return true;
            }

            UnlockValid = "Invalid password. The screen stays locked.";
            lblMessage.Text = UnlockValid;
            txtPassword.Text = string.Empty;
            return false;
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            try
            {
                Unlock(txtPassword.Text);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnUnlock_Click(sender, e);
        }
    }
}
