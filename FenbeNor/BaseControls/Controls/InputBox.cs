using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Small modal dialog asking for one line of text (a new watch, workspace or basket name).
    /// After ShowDialog, m_MWResult holds the button used (Enter is OK, Escape is Cancel) and Data
    /// the text typed, or null when the dialog was cancelled or left empty.
    /// </summary>
    public class InputBox : XtraForm
    {
        private readonly LabelControl lblPrompt;
        private readonly TextEdit txtData;
        private readonly CommandButton cmdOk;
        private readonly CommandButton cmdCancel;

        public DialogResult m_MWResult = DialogResult.Cancel;

        public InputBox(string Caption, string Prompt)
        {
            this.Text = Caption;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.KeyPreview = true;
            this.ClientSize = new Size(300, 96);

            lblPrompt = new LabelControl { Text = Prompt, Location = new Point(12, 12) };
            txtData = new TextEdit { Location = new Point(12, 32), Size = new Size(276, 20) };
            cmdOk = new CommandButton { Text = "OK", Location = new Point(132, 62), Size = new Size(75, 23) };
            cmdCancel = new CommandButton { Text = "Cancel", Location = new Point(213, 62), Size = new Size(75, 23) };
            cmdOk.Click += (sender, e) => Finish(DialogResult.OK);
            cmdCancel.Click += (sender, e) => Finish(DialogResult.Cancel);

            this.Controls.Add(lblPrompt);
            this.Controls.Add(txtData);
            this.Controls.Add(cmdOk);
            this.Controls.Add(cmdCancel);
            this.ActiveControl = txtData;
        }

        /// <summary>
        /// The text typed when the dialog was closed with OK, otherwise null.
        /// </summary>
        public string Data { get; private set; }

        /// <summary>
        /// The longest text that can be typed; it applies to a dialog not yet shown.
        /// </summary>
        public int MaxLength
        {
            get { return txtData.Properties.MaxLength; }
            set { txtData.Properties.MaxLength = value; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                Finish(DialogResult.OK);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                Finish(DialogResult.Cancel);
            }
            base.OnKeyDown(e);
        }

        private void Finish(DialogResult result)
        {
            string text = txtData.Text;
            m_MWResult = result;
            Data = (result == DialogResult.OK && !string.IsNullOrEmpty(text) && text.Trim().Length > 0) ? text : null;
            this.DialogResult = result;
            this.Close();
        }
    }
}
