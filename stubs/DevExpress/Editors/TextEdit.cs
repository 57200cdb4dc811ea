// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data.Mask;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A text editor over a TextBox (MaskBox). Typing sets EditValue as the text changes (a number
    /// for a numeric mask); a value set in code is shown with the display format. Keys that a
    /// numeric or regular-expression mask refuses are not typed.
    /// </summary>
    public class TextEdit : BaseEdit
    {
        private readonly TextBox maskBox;
        private bool settingText;
        private bool showingNullText;
        private bool showingPrompt;
        private string lastAcceptedText = string.Empty;

        public TextEdit()
        {
            maskBox = new MaskBoxTextBox();
            maskBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            maskBox.TextChanged += OnMaskBoxTextChanged;
            maskBox.LostFocus += delegate { if (!ContainsFocus) OnEditorLeave(); };
            maskBox.Enter += delegate (object s, EventArgs e) { OnEditorEnter(e); };
            // The focus can come back to the box without Enter (the box was the form's first one): the prompt goes too.
            maskBox.GotFocus += delegate { if (showingNullText) SetMaskBoxText(string.Empty); EndNullText(); };
            SetInnerControl(maskBox);
            OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "TextEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        /// <summary>The TextBox that shows and edits the text.</summary>
        [Browsable(false)]
        public TextBox MaskBox { get { return maskBox; } }

        /// <summary>The shown text; setting it sets EditValue from it.</summary>
        public override string Text
        {
            get { return showingNullText ? string.Empty : maskBox.Text; }
            set
            {
                value = value ?? string.Empty;
                EndNullText();
                // The text is shown first, so that the value's change events read the new text.
                SetMaskBoxText(value);
                SetEditValue(ParseEditValue(value), false);
                SetMaskBoxText(value);
                base.Text = value;
            }
        }

        public int SelectionStart { get { return maskBox.SelectionStart; } set { maskBox.SelectionStart = value; } }

        public int SelectionLength { get { return maskBox.SelectionLength; } set { maskBox.SelectionLength = value; } }

        public string SelectedText { get { return maskBox.SelectedText; } set { maskBox.SelectedText = value; } }

        public void SelectAll() { maskBox.SelectAll(); }

        public void DeselectAll() { maskBox.SelectionLength = 0; }

        public void Select(int start, int length)
        {
            start = Math.Max(0, Math.Min(start, maskBox.TextLength));
            maskBox.Select(start, Math.Max(0, Math.Min(length, maskBox.TextLength - start)));
        }

        public void ScrollToCaret() { maskBox.ScrollToCaret(); }

        public void Cut() { maskBox.Cut(); }
        public void Copy() { maskBox.Copy(); }
        public void Paste() { maskBox.Paste(); }

        /// <summary>Raised when the text box gets the focus.</summary>
        protected virtual void OnEditorEnter(EventArgs e)
        {
            if (showingNullText) SetMaskBoxText(string.Empty);
            EndNullText();
        }

        /// <summary>The null text or prompt gives way to the value: the mask and colours come back.</summary>
        private void EndNullText()
        {
            if (!showingNullText) return;
            showingNullText = false;
            if (!showingPrompt) return;
            showingPrompt = false;
            maskBox.PasswordChar = Properties.PasswordChar;
            maskBox.ResetForeColor();
            ApplyAppearance();
        }

        /// <summary>The focus left the editor: the text is shown formatted again.</summary>
        protected virtual void OnEditorLeave()
        {
            UpdateDisplayText();
        }

        /// <summary>The value that typed text stands for: the text, or a number under a numeric mask.</summary>
        protected virtual object ParseEditValue(string text)
        {
            if (Properties.Mask.MaskType == MaskType.Numeric)
            {
                if (string.IsNullOrWhiteSpace(text)) return null;
                decimal d;
                NumericMaskManager m = (NumericMaskManager)Properties.Mask.CreateDefaultMaskManager();
                return m.TryParse(text, out d) ? (object)d : text;
            }
            return text;
        }

        private void OnMaskBoxTextChanged(object sender, EventArgs e)
        {
            if (settingText) return;
            EndNullText();
            if (!AcceptsTyping)
            {
                SetMaskBoxText(lastAcceptedText);
                return;
            }
            OnTextTyped(maskBox.Text);
            base.OnTextChanged(EventArgs.Empty);
        }

        /// <summary>Text typed by the user; the editor's value follows it unless EditValueChanging cancels.</summary>
        protected virtual void OnTextTyped(string text)
        {
            if (SetEditValue(ParseEditValue(text), false))
                lastAcceptedText = text;
            else
            {
                int caret = Math.Max(0, maskBox.SelectionStart - 1);
                SetMaskBoxText(lastAcceptedText);
                maskBox.SelectionStart = Math.Min(caret, maskBox.TextLength);
            }
        }

        /// <summary>Whether typing changes the text (a read-only editor keeps it).</summary>
        protected virtual bool AcceptsTyping { get { return !Properties.ReadOnly; } }

        /// <summary>Puts text in the text box without taking it as typed.</summary>
        protected void SetMaskBoxText(string text)
        {
            if (maskBox.Text == text) { lastAcceptedText = text; return; }
            settingText = true;
            try { maskBox.Text = text; lastAcceptedText = text; }
            finally { settingText = false; }
            base.OnTextChanged(EventArgs.Empty);
        }

        protected override void UpdateDisplayText()
        {
            if (maskBox == null) return;
            object v = EditValue;
            // The prompt stands in grey and unmasked in an empty editor without the focus.
            bool prompt = Properties.NullValuePrompt.Length > 0 && (v == null || Properties.NullValuePromptShowForEmptyValue && string.Empty.Equals(v));
            if (!maskBox.Focused && (prompt || v == null && Properties.NullText.Length > 0))
            {
                showingNullText = true;
                showingPrompt = prompt;
                if (prompt) { maskBox.PasswordChar = '\0'; maskBox.ForeColor = SystemColors.GrayText; }
                SetMaskBoxText(prompt ? Properties.NullValuePrompt : Properties.NullText);
                return;
            }
            EndNullText();
            if (maskBox.Focused && v != null && !(v is string) && ParseEditValue(maskBox.Text) != null && Equals(ParseEditValue(maskBox.Text), v))
                return;
            SetMaskBoxText(v == null ? string.Empty : GetDisplayText(v));
        }

        protected override void OnPropertiesChanged()
        {
            if (maskBox == null) return;
            RepositoryItemTextEdit p = Properties;
            maskBox.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            maskBox.CharacterCasing = p.CharacterCasing;
            maskBox.ReadOnly = p.ReadOnly || !TextEditable;
            // A text box that only shows a chosen value keeps the window colour of an editable one.
            if (!p.ReadOnly && !TextEditable && !p.Appearance.Options.UseBackColor) maskBox.BackColor = SystemColors.Window;
            if (p.PasswordChar != '\0') maskBox.PasswordChar = p.PasswordChar;
            maskBox.UseSystemPasswordChar = p.UseSystemPasswordChar;
            maskBox.ContextMenu = p.ContextMenu;
            if (p.ContextMenuStrip != null) maskBox.ContextMenuStrip = p.ContextMenuStrip;
            maskBox.BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            HorzAlignment h = p.Appearance.TextOptions.HAlignment;
            if (h == HorzAlignment.Default && p.Mask.MaskType == MaskType.Numeric) h = HorzAlignment.Far;
            maskBox.TextAlign = h == HorzAlignment.Far ? HorizontalAlignment.Right : h == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            base.OnPropertiesChanged();
        }

        /// <summary>Whether the text can be typed (a dropdown editor may forbid it).</summary>
        protected virtual bool TextEditable { get { return true; } }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || maskBox.ReadOnly) return;
            MaskType type = Properties.Mask.MaskType;
            if (type != MaskType.Numeric && type != MaskType.RegEx && type != MaskType.Regular) return;
            string text = maskBox.Text;
            int start = maskBox.SelectionStart, length = maskBox.SelectionLength;
            string next = text.Substring(0, start) + e.KeyChar + text.Substring(Math.Min(text.Length, start + length));
            if (!Properties.Mask.CreateDefaultMaskManager().IsValidEditText(next))
            {
                e.Handled = true;
                if (Properties.Mask.BeepOnError) System.Media.SystemSounds.Beep.Play();
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (Properties.AutoHeight && maskBox != null) Height = maskBox.PreferredHeight;
        }

        private sealed class MaskBoxTextBox : TextBox
        {
            public MaskBoxTextBox() { AutoSize = false; }
        }
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            MaskBox.Multiline = true;
            MaskBox.AcceptsReturn = true;
            Size = new Size(100, 96);
            OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "MemoEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        protected override void OnPropertiesChanged()
        {
            if (MaskBox != null && base.Properties is RepositoryItemMemoEdit)
            {
                MaskBox.WordWrap = Properties.WordWrap;
                MaskBox.ScrollBars = Properties.ScrollBars;
                MaskBox.AcceptsReturn = Properties.AcceptsReturn;
                MaskBox.AcceptsTab = Properties.AcceptsTab;
                AppearanceObject ro = Properties.AppearanceReadOnly;
                if (Properties.ReadOnly && ro.Options.UseBackColor) MaskBox.BackColor = ro.BackColor;
            }
            base.OnPropertiesChanged();
        }

        protected override void OnFontChanged(EventArgs e) { }
    }
}
