// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    /// <summary>Message boxes: shown with an XtraMessageBoxForm (Mono's MessageBox form throws on a letter typed into it).</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return Show((IWin32Window)null, text, string.Empty); }
        public static DialogResult Show(string text, string caption) { return Show((IWin32Window)null, text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return Show((IWin32Window)null, text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Show((IWin32Window)null, text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return Show((IWin32Window)null, text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return Show(owner, text, string.Empty); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return Show(owner, text, caption, MessageBoxButtons.OK); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return Show(owner, text, caption, buttons, MessageBoxIcon.None); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Show((IWin32Window)null, text, caption, buttons, icon); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Show(owner, text, caption, buttons, icon); }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            DialogResult[][] sets = { new[] { DialogResult.OK }, new[] { DialogResult.OK, DialogResult.Cancel }, new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore },
                new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }, new[] { DialogResult.Yes, DialogResult.No }, new[] { DialogResult.Retry, DialogResult.Cancel } };
            Icon image = icon == MessageBoxIcon.Error ? SystemIcons.Error : icon == MessageBoxIcon.Question ? SystemIcons.Question
                : icon == MessageBoxIcon.Warning ? SystemIcons.Warning : icon == MessageBoxIcon.Information ? SystemIcons.Information : null;
            using (XtraMessageBoxForm form = new XtraMessageBoxForm { StartPosition = FormStartPosition.CenterScreen })
                return form.ShowMessageBoxDialog(new XtraMessageBoxArgs(owner, text, caption, sets[(int)buttons], image, (int)defaultButton >> 8));
        }
    }

    /// <summary>What an XtraMessageBoxForm shows: text, caption, buttons (as their results), icon and default button.</summary>
    public class XtraMessageBoxArgs
    {
        public XtraMessageBoxArgs() { Buttons = new[] { DialogResult.OK }; Text = string.Empty; Caption = string.Empty; }

        public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex)
            : this(null, owner, text, caption, buttons, icon, defaultButtonIndex) { }

        public XtraMessageBoxArgs(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex)
        {
            LookAndFeel = lookAndFeel; Owner = owner; Text = text; Caption = caption; Buttons = buttons; Icon = icon; DefaultButtonIndex = defaultButtonIndex;
        }

        public UserLookAndFeel LookAndFeel { get; set; }
        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public DialogResult[] Buttons { get; set; }
        public Icon Icon { get; set; }
        public int DefaultButtonIndex { get; set; }
    }

    /// <summary>A message box form with one button per DialogResult of its arguments.</summary>
    public class XtraMessageBoxForm : XtraForm
    {
        public XtraMessageBoxForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);
        }

        /// <summary>Shows the box modally and returns the result of the button pressed.</summary>
        public DialogResult ShowMessageBoxDialog(XtraMessageBoxArgs args)
        {
            Controls.Clear();
            Text = args.Caption ?? string.Empty;
            TableLayoutPanel table = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, RowCount = 2, Dock = DockStyle.Fill };
            if (args.Icon != null)
                table.Controls.Add(new PictureBox { Image = args.Icon.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(0, 0, 12, 0) }, 0, 0);
            table.Controls.Add(new Label { Text = args.Text ?? string.Empty, AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(0, 4, 0, 12) }, 1, 0);
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            DialogResult[] results = args.Buttons != null && args.Buttons.Length > 0 ? args.Buttons : new[] { DialogResult.OK };
            Button[] created = new Button[results.Length];
            for (int i = results.Length - 1; i >= 0; i--)
            {
                Button b = new Button { Text = ButtonText(results[i]), DialogResult = results[i], AutoSize = true, MinimumSize = new Size(75, 23) };
                created[i] = b;
                buttons.Controls.Add(b);
            }
            table.Controls.Add(buttons, 0, 1);
            table.SetColumnSpan(buttons, 2);
            Controls.Add(table);
            int def = Math.Max(0, Math.Min(args.DefaultButtonIndex, created.Length - 1));
            AcceptButton = created[def];
            ActiveControl = created[def];
            foreach (DialogResult r in results)
                if (r == DialogResult.Cancel || r == DialogResult.No) { CancelButton = created[Array.IndexOf(results, r)]; break; }
            if (args.LookAndFeel != null) LookAndFeel.Assign(args.LookAndFeel);
            return args.Owner != null ? ShowDialog(args.Owner) : ShowDialog();
        }

        private static string ButtonText(DialogResult r)
        {
            switch (r)
            {
                case DialogResult.OK: return "OK";
                case DialogResult.Cancel: return "Cancel";
                case DialogResult.Abort: return "Abort";
                case DialogResult.Retry: return "Retry";
                case DialogResult.Ignore: return "Ignore";
                case DialogResult.Yes: return "Yes";
                case DialogResult.No: return "No";
                default: return r.ToString();
            }
        }
    }
}
