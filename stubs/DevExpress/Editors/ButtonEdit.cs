// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A text editor with buttons at its side (Properties.Buttons), shown as small WinForms buttons.
    /// A click raises ButtonPressed and then OnClickButton, which raises ButtonClick.
    /// </summary>
    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> sideButtons = new List<Button>();
        private string buttonsSignature;

        public ButtonEdit()
        {
            CreateSideButtons();
        }

        public override string EditorTypeName { get { return "ButtonEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick
        {
            add { Properties.ButtonClick += value; }
            remove { Properties.ButtonClick -= value; }
        }

        public event ButtonPressedEventHandler ButtonPressed
        {
            add { Properties.ButtonPressed += value; }
            remove { Properties.ButtonPressed -= value; }
        }

        protected override bool TextEditable { get { return Properties.TextEditStyle == TextEditStyles.Standard; } }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (MaskBox != null) CreateSideButtons();
        }

        /// <summary>One WinForms button per visible editor button, right (or left) of the text box.</summary>
        private void CreateSideButtons()
        {
            if (MaskBox == null || !(base.Properties is RepositoryItemButtonEdit)) return;
            List<EditorButton> shown = new List<EditorButton>(GetShownButtons());
            System.Text.StringBuilder sig = new System.Text.StringBuilder();
            foreach (EditorButton eb in shown)
                sig.Append(eb.GetHashCode()).Append(eb.Kind).Append(eb.Caption).Append(eb.Visible).Append(eb.Enabled).Append(eb.Width).Append(eb.IsLeft).Append(eb.Image != null).Append('|');
            // Properties change often; the buttons are built again only when they changed.
            if (sig.ToString() == buttonsSignature) return;
            buttonsSignature = sig.ToString();
            SuspendLayout();
            foreach (Button b in sideButtons) { Controls.Remove(b); b.Dispose(); }
            sideButtons.Clear();
            List<EditorButton> buttons = shown;
            for (int i = buttons.Count - 1; i >= 0; i--)
            {
                EditorButton eb = buttons[i];
                if (!eb.Visible) continue;
                Button b = new Button();
                b.TabStop = false;
                b.FlatStyle = FlatStyle.System;
                b.Text = eb.DisplayCaption;
                b.Image = eb.Image;
                b.Enabled = eb.Enabled;
                b.Font = new Font(FontFamily.GenericSansSerif, 6.5f);
                b.Width = eb.Width > 0 ? eb.Width : (b.Text.Length > 2 ? 8 + 6 * b.Text.Length : 18);
                b.Dock = eb.IsLeft ? DockStyle.Left : DockStyle.Right;
                b.Tag = eb;
                b.MouseDown += OnSideButtonMouseDown;
                b.Click += OnSideButtonClick;
                if (!string.IsNullOrEmpty(eb.ToolTip)) DevExpress.Utils.ToolTipController.DefaultController.SetToolTip(b, eb.ToolTip);
                sideButtons.Add(b);
                Controls.Add(b);
            }
            // The text box fills what the buttons leave: it must come first in z-order.
            MaskBox.BringToFront();
            ResumeLayout(true);
        }

        /// <summary>The buttons shown at the side: Properties.Buttons.</summary>
        protected virtual IEnumerable<EditorButton> GetShownButtons() { return Properties.Buttons; }

        /// <summary>Builds the side buttons again.</summary>
        protected void RefreshSideButtons() { CreateSideButtons(); }

        private void OnSideButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            EditorButton eb = (EditorButton)((Button)sender).Tag;
            Properties.RaiseButtonPressed(this, new ButtonPressedEventArgs(eb));
        }

        private void OnSideButtonClick(object sender, EventArgs e)
        {
            EditorButton eb = (EditorButton)((Button)sender).Tag;
            if (!MaskBox.Focused) MaskBox.Focus();
            PerformClick(eb);
        }

        /// <summary>Acts as if the button was clicked.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button == null || !Enabled) return;
            OnClickButton(new EditorButtonObjectInfoArgs(button));
        }

        /// <summary>A side button was clicked: raises ButtonClick.</summary>
        protected virtual void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            Properties.RaiseButtonClick(this, new ButtonPressedEventArgs(buttonInfo.Button));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            foreach (EditorButton eb in Properties.Buttons)
            {
                if (eb.Shortcut != null && eb.Shortcut.IsExist && eb.Shortcut.Key == e.KeyData)
                {
                    e.Handled = true;
                    PerformClick(eb);
                    return;
                }
            }
        }
    }
}
