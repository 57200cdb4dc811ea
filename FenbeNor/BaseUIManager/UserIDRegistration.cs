using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;

namespace FenbeNor.BaseUIManager
{
    /// <summary>
    /// Quick user registration, which the main window opens when the server answers an investor
    /// maintenance request with 1011 (an investor not yet registered). Register hands the
    /// registration record (ObjectFactory.UserIDRegistration) on as an INVADDLQ request; Register
    /// and Cancel both close the window.
    /// </summary>
    public class UserIDRegistration : XtraUserControl
    {
        private readonly TextEdit txtUserID = new TextEdit();
        private readonly TextEdit txtUserName = new TextEdit();
        private readonly TextEdit txtSettlorID = new TextEdit();
        private readonly TextEdit txtPrefix = new TextEdit();
        private readonly TextEdit txtSuffix = new TextEdit();
        private readonly TextEdit txtJointAcNo = new TextEdit();
        private readonly CommandButton btnRegister = new CommandButton();
        private readonly CommandButton btnCancel = new CommandButton();

        public event OperationCompeled OperationCompleted;

        public UserIDRegistration()
        {
            this.Size = new Size(360, 150);
            AddField("User ID", txtUserID, 8, 8);
            AddField("User Name", txtUserName, 180, 8);
            AddField("Settlor ID", txtSettlorID, 8, 38);
            AddField("Joint A/C No", txtJointAcNo, 180, 38);
            AddField("Prefix", txtPrefix, 8, 68);
            AddField("Suffix", txtSuffix, 180, 68);
            btnRegister.Text = "Register";
            btnRegister.Location = new Point(196, 108);
            btnRegister.Size = new Size(75, 23);
            btnRegister.Click += new EventHandler(btnRegister_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(277, 108);
            btnCancel.Size = new Size(75, 23);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            this.Controls.AddRange(new Control[] { btnRegister, btnCancel });
        }

        private void AddField(string caption, TextEdit edit, int x, int y)
        {
            LabelControl label = new LabelControl();
            label.Text = caption;
            label.Location = new Point(x, y + 3);
            edit.Location = new Point(x + 72, y);
            edit.Size = new Size(92, 20);
            this.Controls.AddRange(new Control[] { label, edit });
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            FenbeNor.ObjectFactory.UserIDRegistration registration = new FenbeNor.ObjectFactory.UserIDRegistration();
            registration.UserID = txtUserID.Text.Trim();
            registration.UserName = txtUserName.Text.Trim();
            registration.SettlorID = txtSettlorID.Text.Trim();
            registration.JointAcNo = txtJointAcNo.Text.Trim();
            registration.Prefix = txtPrefix.Text.Trim();
            registration.Suffix = txtSuffix.Text.Trim();
            registration.APITopic = AppConstants.INVADDLQ;
            if (OperationCompleted != null)
            {
                OperationCompleted(registration, AppConstants.INVADDLQ);
            }
            CloseForm();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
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
