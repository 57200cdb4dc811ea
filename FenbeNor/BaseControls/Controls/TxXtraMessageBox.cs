/*
 * Shows a modal, skinnable message box that mimics the standard MessageBox API. A Show overload
 * first stores the owner and places the form, then sets the caption, the HTML-enabled message, the
 * optional icon and the button set. After that it calls ShowDialog and returns the Result field,
 * which a button click or Escape fills in before closing. On Load, SetControlLayout sizes the
 * buttons and message area, and the form grows step by step while the message still needs
 * scrollbars. OnShown then places the form again around its final size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;

namespace FenbeNor.BaseControls.Controls
{
    public class TxXtraMessageBox : XtraForm
    {
        /// <summary>
        /// Upper bounds in pixels on the form's size. The Load growth loop stops at these, and
        /// SetControlLayout caps the width at WIDTH.
        /// </summary>
        readonly int WIDTH = 800;
        readonly int HEIGHT = 600;

        /// <summary>
        /// Localized captions for the buttons. The leading "&amp;" makes the first letter a
        /// keyboard mnemonic. What the code compares is the fixed English Tag set in
        /// SetMessageBoxButtons, not these texts, so the translations can be anything.
        /// </summary>
        readonly string OK = "&" + CacheManager.CacheManager.LanguageResource.GetString("MSGBOX_OK");
        readonly string YES = "&" + CacheManager.CacheManager.LanguageResource.GetString("MSGBOX_YES");
        readonly string NO = "&" + CacheManager.CacheManager.LanguageResource.GetString("MSGBOX_NO");
        readonly string CANCEL = "&" + CacheManager.CacheManager.LanguageResource.GetString("MSGBOX_CANCEL");
        readonly string ABORT = "&" + CacheManager.CacheManager.LanguageResource.GetString("MSGBOX_ABORT");
        readonly string RETRY = "&" + CacheManager.CacheManager.LanguageResource.GetString("MSGBOX_RETRY");
        readonly string IGNORE = "&" + CacheManager.CacheManager.LanguageResource.GetString("MSGBOX_IGNORE");

        private System.ComponentModel.IContainer components;

        private PictureEdit picIcon;
        private SimpleButton btn3;
        private SimpleButton btn2;
        private SimpleButton btn1;
        private XtraScrollableControl xtraScrollable;
        private LabelControl lblMsg;
            
        /// <summary>
        /// The value Show returns. It is set only by the button handlers and by Escape. It starts
        /// as DialogResult.None, and closing the form any other way leaves it as it was.
        /// </summary>
        public DialogResult Result;
        /// <summary>
        /// The last button set passed to SetMessageBoxButtons. Escape handling and the ControlBox
        /// decision in Load read this field.
        /// </summary>
        private MessageBoxButtons buttons;
        /// <summary>
        /// Stays at its default, Button1, unless an overload that takes a default button sets it.
        /// SetControlLayout reads it during Load to choose which button gets focus.
        /// </summary>
        private MessageBoxDefaultButton defaultButton;
        /// <summary>
        /// Set by Position. Null means there is no owner, which makes Load and OnShown force the
        /// dialog to the front.
        /// </summary>
        private IWin32Window owner;
        private Screen screen;

        public TxXtraMessageBox()
        {
            // The designer sets up the controls first. The lines below then override its sizes,
            // texts and icon border, and SetControlLayout replaces the sizes again on Load.
            InitializeComponent();

            //setup default propties
            this.Width = 280;
            this.Height = 120;
            // Manual placement lets Position set Left and Top directly without Windows moving the
            // form afterwards.
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.Text = string.Empty;

            //=============================================================
            picIcon.Image = null;
            picIcon.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            picIcon.Properties.AllowFocused = false;
            picIcon.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;

            //=============================================================
            lblMsg.Text = string.Empty;
            lblMsg.AllowHtmlString = true;
            lblMsg.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            // With no wrapping and only vertical auto-size, long lines grow past the scroll area's
            // width. That makes its scrollbars appear, which is what drives the growth loop in
            // Load.
            lblMsg.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            lblMsg.Appearance.Options.UseTextOptions = true;
            lblMsg.AutoSizeMode = LabelAutoSizeMode.Vertical;

            //=============================================================
            xtraScrollable.SendToBack();
            picIcon.SendToBack();

            //=============================================================
            btn1.Text = string.Empty;
            btn2.Text = string.Empty;
            btn3.Text = string.Empty;

            //=============================================================
            this.KeyPreview = true;
            this.KeyPress += new KeyPressEventHandler(TxXtraMessageBox_KeyPress);
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region [ Windows Form Designer ]

        /// <summary>
        /// Builds the controls and wires the three button clicks and the Load handler. Most
        /// positions, sizes and texts here are placeholders that the constructor and
        /// SetControlLayout replace.
        /// </summary>
        private void InitializeComponent()
        {
            this.picIcon = new DevExpress.XtraEditors.PictureEdit();
            this.btn3 = new DevExpress.XtraEditors.SimpleButton();
            this.btn2 = new DevExpress.XtraEditors.SimpleButton();
            this.btn1 = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollable = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lblMsg = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon.Properties)).BeginInit();
            this.xtraScrollable.SuspendLayout();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(12, 12);
            this.picIcon.Name = "picIcon";
            this.picIcon.Properties.AllowFocused = false;
            this.picIcon.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Properties.Appearance.Options.UseBackColor = true;
            this.picIcon.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.picIcon.Size = new System.Drawing.Size(72, 72);
            this.picIcon.TabIndex = 3;
            // 
            // btn3
            // 
            this.btn3.Location = new System.Drawing.Point(300, 104);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(86, 26);
            this.btn3.TabIndex = 2;
            this.btn3.Text = "3";
            this.btn3.Click += new System.EventHandler(this.btn3_Click);
            // 
            // btn2
            // 
            this.btn2.Location = new System.Drawing.Point(200, 104);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(86, 26);
            this.btn2.TabIndex = 1;
            this.btn2.Text = "2";
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // btn1
            // 
            this.btn1.Location = new System.Drawing.Point(100, 104);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(86, 26);
            this.btn1.TabIndex = 0;
            this.btn1.Text = "1";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // xtraScrollable
            // 
            this.xtraScrollable.Controls.Add(this.lblMsg);
            this.xtraScrollable.Location = new System.Drawing.Point(100, 12);
            this.xtraScrollable.Name = "xtraScrollable";
            this.xtraScrollable.Size = new System.Drawing.Size(292, 72);
            this.xtraScrollable.TabIndex = 4;
            this.xtraScrollable.TabStop = false;
            // 
            // lblMsg
            // 
            this.lblMsg.AllowHtmlString = true;
            this.lblMsg.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblMsg.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblMsg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMsg.Location = new System.Drawing.Point(3, 3);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(100, 13);
            this.lblMsg.TabIndex = 5;
            this.lblMsg.Text = "HTML Message...";
            // 
            // TxXtraMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 142);
            this.Controls.Add(this.xtraScrollable);
            this.Controls.Add(this.btn3);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.picIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TxXtraMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TxXtraMessageBox";
            this.Load += new System.EventHandler(this.TxXtraMessageBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon.Properties)).EndInit();
            this.xtraScrollable.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Runs after a Show overload has set the text and buttons but before the dialog appears,
        /// so layout can use the final content. The whole body is wrapped in an empty catch, so any
        /// layout failure still leaves the dialog showing.
        /// </summary>
        private void TxXtraMessageBox_Load(object sender, EventArgs e)
        {
            try
            {
                SetControlLayout(picIcon.Visible, btn1.Visible, btn2.Visible, btn3.Visible, defaultButton);

                // Grows the form 10 px per pass in each dimension still under its limit, while the
                // message area shows either scrollbar. For example, a 280x120 form with
                // overflowing text reaches 800 wide after 52 passes and 600 high after 48. The
                // loop also stops once both limits are reached, even if scrollbars remain.
                while ((xtraScrollable.VerticalScroll.Visible || xtraScrollable.HorizontalScroll.Visible) && (this.Width < WIDTH || this.Height < HEIGHT)) 
                {
                    if (this.Width < WIDTH)
                    {
                        this.Width += 10;
                        // Moving the left edge by half the growth keeps the form centered on the
                        // same point while it widens.
                        this.Left -= 5;
                    }
                    if (this.Height < HEIGHT)
                    {
                        this.Height += 10;
                        this.Top -= 5;
                    }
                    // Relayout after each step recomputes the scroll area from the new client
                    // size, so the scrollbar test in the loop condition sees the new size.
                    SetControlLayout(picIcon.Visible, btn1.Visible, btn2.Visible, btn3.Visible, defaultButton);
                }

                // These two sets have no Cancel button, and Escape is ignored for them too. Hiding
                // the title-bar controls removes the close box, so the user must pick one of the
                // buttons.
                if (buttons == System.Windows.Forms.MessageBoxButtons.YesNo || buttons == System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore)
                {
                    this.ControlBox = false;
                }

                if (owner == null)
                {
                    // Turning TopMost on and straight off raises an ownerless dialog above other
                    // windows without leaving it permanently topmost.
                    this.TopMost = true;
                    this.TopMost = false;
                }
            }
            catch
            {  }
        }

        protected override void OnShown(EventArgs e)
        {
            // Placed again here because Load may have enlarged the form after the first Position
            // call in Show.
            Position(owner);

            base.OnShown(e);

            if (owner == null)
            {
                this.BringToFront();
            }
        }

        void TxXtraMessageBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape counts as Cancel only for sets with a Cancel button or a single OK. In the OK
            // case the result is Cancel, not OK.
            if (e.KeyChar == (char)Keys.Escape)
            {
                if (buttons == System.Windows.Forms.MessageBoxButtons.OK || buttons == System.Windows.Forms.MessageBoxButtons.OKCancel || buttons == System.Windows.Forms.MessageBoxButtons.RetryCancel || buttons == System.Windows.Forms.MessageBoxButtons.YesNoCancel)
                {
                    Result = System.Windows.Forms.DialogResult.Cancel;
                    this.Close();
                }
            }
            else if (e.KeyChar == (char)Keys.Return || e.KeyChar == (char)Keys.Enter)
            {
                // Enter clicks whichever button has focus, normally the default button that
                // SetControlLayout selected. Without KeyPreview this handler would not see the
                // key.
                if (this.ActiveControl is SimpleButton)
                {
                    (this.ActiveControl as SimpleButton).PerformClick();
                }
            }
        }

        #region [ Show ]

        /// <summary>
        /// All Show overloads follow the same order: place the form for the given owner, set the
        /// caption and message, then show or hide the icon. The button setup comes last, then the
        /// blocking ShowDialog call, after which Result is read. Overloads without a caption clear
        /// it, and overloads without an icon hide the picture box.
        /// </summary>
        public DialogResult Show(string text)
        {
            Position(null);

            this.Text = string.Empty;
            lblMsg.Text = text;
            picIcon.Visible = false;
            SetMessageBoxButtons(MessageBoxButtons.OK);

            this.ShowDialog();
            return Result;
        }

        public DialogResult Show(IWin32Window owner, string text)
        {
            Position(owner);

            this.Text = string.Empty;
            lblMsg.Text = text;
            picIcon.Visible = false;
            SetMessageBoxButtons(MessageBoxButtons.OK);

            this.ShowDialog(owner);
            return Result;
        }

        public DialogResult Show(string text, string caption)
        {
            Position(null);

            this.Text = caption;
            lblMsg.Text = text;
            picIcon.Visible = false;
            SetMessageBoxButtons(MessageBoxButtons.OK);

            this.ShowDialog();
            return Result;
        }

        /// <summary>
        /// Overloads that take a look-and-feel copy only its active skin name onto this form before
        /// layout.
        /// </summary>
        public DialogResult Show(UserLookAndFeel lookAndFeel, string text)
        {
            this.LookAndFeel.SetSkinStyle(lookAndFeel.ActiveSkinName);

            Position(null);

            this.Text = string.Empty;
            lblMsg.Text = text;
            picIcon.Visible = false;
            SetMessageBoxButtons(MessageBoxButtons.OK);

            this.ShowDialog();
            return Result;
        }

        public DialogResult Show(IWin32Window owner, string text, string caption)
        {
            Position(owner);

            this.Text = caption;
            lblMsg.Text = text;
            picIcon.Visible = false;
            SetMessageBoxButtons(MessageBoxButtons.OK);

            this.ShowDialog(owner);
            return Result;
        }

        public DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            Position(null);

            this.Text = caption;
            lblMsg.Text = text;
            picIcon.Visible = false;
            SetMessageBoxButtons(buttons);

            this.ShowDialog();
            return Result;
        }

        public DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text)
        {
            this.LookAndFeel.SetSkinStyle(lookAndFeel.ActiveSkinName);

            Position(owner);

            this.Text = string.Empty;
            lblMsg.Text = text;
            picIcon.Visible = false;
            SetMessageBoxButtons(MessageBoxButtons.OK);

            this.ShowDialog(owner);
            return Result;
        }

        public DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption)
        {
            this.LookAndFeel.SetSkinStyle(lookAndFeel.ActiveSkinName);

            Position(null);

            this.Text = caption;
            lblMsg.Text = text;
            picIcon.Visible = false;
            SetMessageBoxButtons(MessageBoxButtons.OK);

            this.ShowDialog();
            return Result;
        }

        public DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            Position(owner);

            this.Text = caption;
            lblMsg.Text = text;
            picIcon.Visible = false;
            SetMessageBoxButtons(buttons);

            this.ShowDialog(owner);
            return Result;
        }

        public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Position(null);

            this.Text = caption;
            lblMsg.Text = text;
            // GetMessageBoxIcon also plays the matching system sound, so the sound is heard before
            // the dialog opens.
            picIcon.Image = GetMessageBoxIcon(icon);
            picIcon.Visible = true;
            SetMessageBoxButtons(buttons);

            this.ShowDialog();
            return Result;
        }

        public DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption)
        {
            this.LookAndFeel.SetSkinStyle(lookAndFeel.ActiveSkinName);

            Position(owner);

            this.Text = caption;
            lblMsg.Text = text;
            picIcon.Visible = false;
            SetMessageBoxButtons(MessageBoxButtons.OK);

            this.ShowDialog(owner);
            return Result;
        }

        public DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons)
        {
            this.LookAndFeel.SetSkinStyle(lookAndFeel.ActiveSkinName);

            Position(null);

            this.Text = caption;
            lblMsg.Text = text;
            picIcon.Visible = false;
            SetMessageBoxButtons(buttons);

            this.ShowDialog();
            return Result;
        }

        public DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Position(owner);

            this.Text = caption;
            lblMsg.Text = text;
            picIcon.Image = GetMessageBoxIcon(icon);
            picIcon.Visible = true;
            SetMessageBoxButtons(buttons);

            this.ShowDialog(owner);
            return Result;
        }

        public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // Stored before showing so that SetControlLayout, which runs during Load, can focus
            // the requested button.
            this.defaultButton = defaultButton;
            Position(null);

            this.Text = caption;
            lblMsg.Text = text;
            picIcon.Image = GetMessageBoxIcon(icon);
            picIcon.Visible = true;
            SetMessageBoxButtons(buttons);

            this.ShowDialog();
            return Result;
        }

        public DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            this.LookAndFeel.SetSkinStyle(lookAndFeel.ActiveSkinName);

            Position(owner);

            this.Text = caption;
            lblMsg.Text = text;
            picIcon.Visible = false;
            SetMessageBoxButtons(buttons);

            this.ShowDialog(owner);
            return Result;
        }

        public DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            this.LookAndFeel.SetSkinStyle(lookAndFeel.ActiveSkinName);

            Position(null);

            this.Text = caption;
            lblMsg.Text = text;
            picIcon.Image = GetMessageBoxIcon(icon);
            picIcon.Visible = true;
            SetMessageBoxButtons(buttons);

            this.ShowDialog();
            return Result;
        }

        public DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            this.defaultButton = defaultButton;
            Position(owner);

            this.Text = caption;
            lblMsg.Text = text;
            picIcon.Image = GetMessageBoxIcon(icon);
            picIcon.Visible = true;
            SetMessageBoxButtons(buttons);

            this.ShowDialog(owner);
            return Result;
        }

        public DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            this.LookAndFeel.SetSkinStyle(lookAndFeel.ActiveSkinName);

            Position(owner);

            this.Text = caption;
            lblMsg.Text = text;
            picIcon.Image = GetMessageBoxIcon(icon);
            picIcon.Visible = true;
            SetMessageBoxButtons(buttons);

            this.ShowDialog(owner);
            return Result;
        }

        public DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            this.defaultButton = defaultButton;
            this.LookAndFeel.SetSkinStyle(lookAndFeel.ActiveSkinName);

            Position(null);

            this.Text = caption;
            lblMsg.Text = text;
            picIcon.Image = GetMessageBoxIcon(icon);
            picIcon.Visible = true;
            SetMessageBoxButtons(buttons);

            this.ShowDialog();
            return Result;
        }

        public DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            this.defaultButton = defaultButton;
            this.LookAndFeel.SetSkinStyle(lookAndFeel.ActiveSkinName);

            Position(owner);

            this.Text = caption;
            lblMsg.Text = text;
            picIcon.Image = GetMessageBoxIcon(icon);
            picIcon.Visible = true;
            SetMessageBoxButtons(buttons);

            this.ShowDialog(owner);
            return Result;
        }

        #endregion [ Show ]

        private void btn1_Click(object sender, EventArgs e)
        {
            // Each button's Tag holds the English result name set by SetMessageBoxButtons. A
            // hidden button has a null Tag, which maps to None.
            Result = GetDialogResult(btn1.Tag);
            this.Close();
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            Result = GetDialogResult(btn2.Tag);
            this.Close();
        }

        private void btn3_Click(object sender, EventArgs e)
        {
            Result = GetDialogResult(btn3.Tag);
            this.Close();
        }

        /// <summary>
        /// Maps a Tag to a DialogResult by its enum name. For example, "&amp;Retry" becomes "Retry"
        /// once the ampersand is removed, which matches DialogResult.Retry. A null Tag or a string
        /// that is not a DialogResult name gives None.
        /// </summary>
        private DialogResult GetDialogResult(object Name)
        {
            DialogResult result = DialogResult.None;

            if (Name != null)
            {
                string key = Name.ToString().Replace("&", string.Empty);
                string[] names = Enum.GetNames(typeof(DialogResult));
                foreach (string name in names)
                {
                    if (name == key)
                    {
                        // Only names taken from Enum.GetNames reach this call, so the match is
                        // exact and case-sensitive.
                        result = (DialogResult)Enum.Parse(typeof(DialogResult), name);
                        break;
                    }
                }
            }

            return result;
        }

        #region [ Position ]
        /// <summary>
        /// Stores the owner and computes the top-left corner for the form's current size. Show
        /// calls it before layout, and OnShown calls it again once Load has settled the size.
        /// </summary>
        private void Position(IWin32Window owner)
        {
            this.owner = owner;

            int x = 0;
            int y = 0;

            if (owner == null)
            {
                // With no owner, the dialog centers on the working area of the screen under the
                // mouse. For example, a working area starting at 0 and 1920 wide with a 280-wide
                // form gives x = 0 + (1920 - 280) / 2 = 820.
                screen = Screen.FromPoint(Cursor.Position);
                if (screen != null)
                {
                    this.StartPosition = FormStartPosition.Manual;
                    x = screen.WorkingArea.Left + (screen.WorkingArea.Width - this.Width) / 2;
                    y = screen.WorkingArea.Top + (screen.WorkingArea.Height - this.Height) / 2;
                    this.Left = x;
                    this.Top = y;
                }
                else
                {
                    this.StartPosition = FormStartPosition.Manual;
                    this.CenterToScreen();
                }
            }
            else
            {
                // For a Form owner, the form itself is the centering reference. For a child
                // Control, the code uses its nearest parent Form, or the control itself if there
                // is none.
                if (owner is Form || owner is Control)
                {
                    Control control = null;

                    if (owner is Form)
                        control = owner as Control;
                    else
                        control = FindParentForm(owner as Control);

                    if (control == null)
                        control = owner as Control;

                    this.StartPosition = FormStartPosition.Manual;

                    // Centers on the reference control using its Left, Top, Width and Height. If
                    // the control is larger than the dialog, the offsets are positive. If it is
                    // smaller, they are negative.
                    x = control.Left + (control.Width - this.Width) / 2;
                    y = control.Top + (control.Height - this.Height) / 2;

                    screen = Screen.FromControl(control);
                    if (screen != null)
                    {
                        // The right and bottom edges are pulled back inside the working area. The
                        // left and top edges are clamped at the working-area origin.
                        if ((x + this.Width) > (screen.WorkingArea.Left + screen.WorkingArea.Width))
                        {
                            // For example, a working area from 0 to 1920 and a 280-wide form
                            // centered at x = 1800 is moved to 1920 - 280 = 1640.
                            x = screen.WorkingArea.Left + screen.WorkingArea.Width - this.Width;
                        }
                        // The left clamp comes after the right clamp. A form wider than the
                        // working area therefore ends up aligned to the left edge.
                        if (x < screen.WorkingArea.Left)
                            x = screen.WorkingArea.Left;

                        if (y + this.Height > (screen.WorkingArea.Top + screen.WorkingArea.Height))
                        {
                            y = screen.WorkingArea.Top + screen.WorkingArea.Height - this.Height;
                        }
                        if (y < screen.WorkingArea.Top)
                            y = screen.WorkingArea.Top;
                    }

                    this.Left = x;
                    this.Top = y;
                }
                else
                {
                    // For any other IWin32Window, such as a bare window handle, placement is left
                    // to Windows with CenterParent.
                    this.StartPosition = FormStartPosition.CenterParent;
                }
            }
        }
        #endregion [ Position ]

        #region [ SetMessageBoxButtons ]
        /// <summary>
        /// Sets each button's visible caption, the Tag used to compute Result, and its visibility
        /// for the chosen set. Unused buttons get an empty caption and a null Tag. Button 1 is
        /// always shown. A value that matches no case leaves the buttons as a previous call left
        /// them.
        /// </summary>
        private void SetMessageBoxButtons(MessageBoxButtons buttons)
        {
            this.buttons = buttons;

            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    {
                        btn1.Text = OK;
                        btn1.Tag = "&OK";

                        btn2.Text = string.Empty;
                        btn2.Tag = null;

                        btn3.Text = string.Empty;
                        btn3.Tag = null;

                        btn1.Visible = true;
                        btn2.Visible = false;
                        btn3.Visible = false;
                        break;
                    }

                case MessageBoxButtons.OKCancel:
                    {
                        btn1.Text = OK;
                        btn1.Tag = "&OK";

                        btn2.Text = CANCEL;
                        btn2.Tag = "&Cancel";

                        btn3.Text = string.Empty;
                        btn3.Tag = null;

                        btn1.Visible = true;
                        btn2.Visible = true;
                        btn3.Visible = false;
                        break;
                    }

                // Yes/No has no Cancel, which is why Load hides the control box and Escape does
                // nothing.
                case MessageBoxButtons.YesNo:
                    {
                        btn1.Text = YES;
                        btn1.Tag = "&Yes";

                        btn2.Text = NO;
                        btn2.Tag = "&No";

                        btn3.Text = string.Empty;
                        btn3.Tag = null;

                        btn1.Visible = true;
                        btn2.Visible = true;
                        btn3.Visible = false;
                        break;
                    }

                case MessageBoxButtons.YesNoCancel:
                    {
                        btn1.Text = YES;
                        btn1.Tag = "&Yes";

                        btn2.Text = NO;
                        btn2.Tag = "&No";

                        btn3.Text = CANCEL;
                        btn3.Tag = "&Cancel";

                        btn1.Visible = true;
                        btn2.Visible = true;
                        btn3.Visible = true;
                        break;
                    }

                case MessageBoxButtons.RetryCancel:
                    {
                        btn1.Text = RETRY;
                        btn1.Tag = "&Retry";

                        btn2.Text = CANCEL;
                        btn2.Tag = "&Cancel";

                        btn3.Text = string.Empty;
                        btn3.Tag = null;

                        btn1.Visible = true;
                        btn2.Visible = true;
                        btn3.Visible = false;
                        break;
                    }

                case MessageBoxButtons.AbortRetryIgnore:
                    {
                        btn1.Text = ABORT;
                        btn1.Tag = "&Abort";

                        btn2.Text = RETRY;
                        btn2.Tag = "&Retry";

                        btn3.Text = IGNORE;
                        btn3.Tag = "&Ignore";

                        btn1.Visible = true;
                        btn2.Visible = true;
                        btn3.Visible = true;
                        break;
                    }
            }
        }
        #endregion [ SetMessageBoxButtons ]

        #region [ SetControlLayout ]
        /// <summary>
        /// Sizes and places every control from the current client size. Buttons are sized first
        /// because their height sets how much room the message area gets. Load calls this once and
        /// again on each growth step. Each call also focuses the default button.
        /// </summary>
        private void SetControlLayout(bool showIcon, bool showBtn1, bool showBtn2, bool showBtn3, MessageBoxDefaultButton defaultButton)
        {
            int buttonWidth = 0;
            int buttonHeight = 0;

            //=============================================================
            btn1.Size = btn1.CalcBestSize() + new Size(8, 2);
            btn2.Size = btn2.CalcBestSize() + new Size(8, 2);
            btn3.Size = btn3.CalcBestSize() + new Size(8, 2);

            // These comparisons pick the widest of the three buttons, even when widths tie. All
            // buttons then share that width so the row looks even.
            if (btn1.Width > btn2.Width && btn1.Width > btn3.Width)
            {
                buttonWidth = btn1.Width;
            }
            else if (btn2.Width > btn3.Width)
            {
                buttonWidth = btn2.Width;
            }
            else
            {
                buttonWidth = btn3.Width;
            }

            if (btn1.Height > btn2.Height && btn1.Height > btn3.Height)
            {
                buttonHeight = btn1.Height;
            }
            else if (btn2.Height > btn3.Height)
            {
                buttonHeight = btn2.Height;
            }
            else
            {
                buttonHeight = btn3.Height;
            }

            // A minimum button size of 76x24 keeps short captions such as OK from giving tiny
            // buttons.
            if (buttonWidth < 76)
                buttonWidth = 76;

            if (buttonHeight < 24)
                buttonHeight = 24;

            btn1.Size = new System.Drawing.Size(buttonWidth, buttonHeight);
            btn2.Size = new System.Drawing.Size(buttonWidth, buttonHeight);
            btn3.Size = new System.Drawing.Size(buttonWidth, buttonHeight);

            if (showBtn1 && showBtn2 && showBtn3)
            {
                // The needed width is three buttons plus two 12-px gaps plus 10-px margins on both
                // sides. For example, with three 76-px buttons the total is 272. If the client
                // area is 272 or narrower, the form width becomes 282.
                if (btn1.Width + btn2.Width + btn3.Width + 24 + 20 >= this.ClientRectangle.Width)
                {
                    this.Width = btn1.Width + btn2.Width + btn3.Width + 24 + 20 + 10;
                }
            }
            else if (showBtn1 && showBtn2 && !showBtn3)
            {
                if (btn1.Width + btn2.Width + 12 + 20 >= this.ClientRectangle.Width)
                {
                    this.Width = btn1.Width + btn2.Width + 12 + 20 + 10;
                }
            }
            else if (showBtn1 && !showBtn2 && !showBtn3)
            {
                if (btn1.Width + 20 >= this.ClientRectangle.Width)
                {
                    this.Width = btn1.Width + 20 + 10;
                }
            }

            // Caps the width from button widening at the same limit the Load growth loop uses.
            if (this.Width > WIDTH)
                this.Width = WIDTH;

            //=============================================================
            picIcon.Visible = showIcon;
            // The icon is drawn in a fixed 40x40 box at (8, 8), smaller than the designer's 72x72.
            picIcon.Location = new System.Drawing.Point(8, 8);
            picIcon.Size = new System.Drawing.Size(40, 40);

            //=============================================================
            if (showIcon)
            {
                // With the icon, the message area starts at x = 56 and leaves 10 px on the right,
                // so its width is the client width minus 66. Its height leaves 10 px above, the
                // button row, and 20 px below it. For a 142-high client with 24-high buttons, that
                // gives 88.
                xtraScrollable.Size = new System.Drawing.Size(this.ClientRectangle.Width - 66, this.ClientRectangle.Height - buttonHeight - 20 - 10);
                xtraScrollable.Location = new System.Drawing.Point(56, 10);
                // The label is stretched to the scroll area's client size. Vertical auto-size and
                // no-wrap text can still make it larger, which is what turns the scrollbars on.
                lblMsg.Size = new System.Drawing.Size(xtraScrollable.ClientRectangle.Width, xtraScrollable.ClientRectangle.Height);
                lblMsg.Location = new System.Drawing.Point(0, 0);
            }
            else
            {
                xtraScrollable.Size = new System.Drawing.Size(this.ClientRectangle.Width - 20, this.ClientRectangle.Height - buttonHeight - 20 - 10);
                xtraScrollable.Location = new System.Drawing.Point(10, 10);
                lblMsg.Size = new System.Drawing.Size(xtraScrollable.ClientRectangle.Width, xtraScrollable.ClientRectangle.Height);
                lblMsg.Location = new System.Drawing.Point(0, 0);
            }

            //=============================================================
            if (showBtn1 && showBtn2 && showBtn3)
            {
                // Centers the whole button row horizontally and sits it 10 px above the bottom of
                // the client area.
                btn1.Location = new System.Drawing.Point((this.ClientRectangle.Width - (btn1.Width + btn2.Width + btn3.Width + 24)) / 2 + this.ClientRectangle.Left, this.ClientRectangle.Height - buttonHeight - 10);
            }
            else if (showBtn1 && showBtn2 && !showBtn3)
            {
                btn1.Location = new System.Drawing.Point((this.ClientRectangle.Width - (btn1.Width + btn2.Width + 12)) / 2 + this.ClientRectangle.Left, this.ClientRectangle.Height - buttonHeight - 10);
            }
            else if (showBtn1 && !showBtn2 && !showBtn3)
            {
                btn1.Location = new System.Drawing.Point((this.ClientRectangle.Width - btn1.Width) / 2 + this.ClientRectangle.Left, this.ClientRectangle.Height - buttonHeight - 10);
            }

            // Buttons 2 and 3 always follow button 1 with 12-px gaps, whether or not they are
            // visible.
            btn2.Location = new System.Drawing.Point(btn1.Location.X + btn1.Size.Width + 12, this.ClientRectangle.Height - buttonHeight - 10);
            btn3.Location = new System.Drawing.Point(btn2.Location.X + btn2.Size.Width + 12, this.ClientRectangle.Height - buttonHeight - 10);

            // Gives focus to the requested button only if it is visible and enabled. Enter then
            // clicks it through the KeyPress handler. A request for a button that is not shown
            // leaves focus where it was.
            switch (defaultButton)
            {
                case MessageBoxDefaultButton.Button1:
                    if (btn1.Visible && btn1.Enabled)
                        btn1.Select();
                    break;

                case MessageBoxDefaultButton.Button2:
                    if (btn2.Visible && btn2.Enabled)
                        btn2.Select();
                    break;

                case MessageBoxDefaultButton.Button3:
                    if (btn3.Visible && btn3.Enabled)
                        btn3.Select();
                    break;
            }
        }
        #endregion [ SetControlLayout ]

        #region [ GetMessageBoxIcon ]
        /// <summary>
        /// Returns a bitmap of the system icon for the requested icon and plays the matching system
        /// sound. If anything throws, the Application icon is returned with no sound.
        /// </summary>
        private Image GetMessageBoxIcon(MessageBoxIcon icon)
        {
            Image image = SystemIcons.Application.ToBitmap(); ;

            try
            {
                // Several MessageBoxIcon names share one value, so ToString returns only one of
                // them. Each name therefore has its own branch. Stop uses the Hand image, and
                // Question plays the plain beep.
                if (icon.ToString() == "Asterisk")
                {
                    image = SystemIcons.Asterisk.ToBitmap();
                    System.Media.SystemSounds.Asterisk.Play();
                }
                else if (icon.ToString() == "Error")
                {
                    image = SystemIcons.Error.ToBitmap();
                    System.Media.SystemSounds.Hand.Play();
                }
                else if (icon.ToString() == "Exclamation")
                {
                    image = SystemIcons.Exclamation.ToBitmap();
                    System.Media.SystemSounds.Exclamation.Play();
                }
                else if (icon.ToString() == "Hand")
                {
                    image = SystemIcons.Hand.ToBitmap();
                    System.Media.SystemSounds.Hand.Play();
                }
                else if (icon.ToString() == "Information")
                {
                    image = SystemIcons.Information.ToBitmap();
                    System.Media.SystemSounds.Asterisk.Play();
                }
                else if (icon.ToString() == "Question")
                {
                    image = SystemIcons.Question.ToBitmap();
                    System.Media.SystemSounds.Beep.Play();
                }
                else if (icon.ToString() == "Stop")
                {
                    image = SystemIcons.Hand.ToBitmap();
                    System.Media.SystemSounds.Hand.Play();
                }
                else if (icon.ToString() == "Warning")
                {
                    image = SystemIcons.Warning.ToBitmap();
                    System.Media.SystemSounds.Exclamation.Play();
                }
                else
                {
                    // None and any unknown value fall back to the Application icon and play no
                    // sound.
                    image = SystemIcons.Application.ToBitmap();
                }
            }
            catch
            { }

            return image;
        }
        #endregion [ GetMessageBoxIcon ]

        /// <summary>
        /// Walks up the Parent chain from the control and returns the first Form found, or the
        /// control itself if it is a Form. It returns null if no ancestor is a Form. Position then
        /// falls back to centering on the control itself.
        /// </summary>
        public Form FindParentForm(Control control)
        {
            Form result = null;

            Control parent = control;
            if (parent is Form)
            {
                result = parent as Form;
            }
            else
            {
                // Stops at the top-level control. A Form found earlier ends the walk through the
                // break.
                while (parent.Parent != null)
                {
                    parent = parent.Parent;
                    if (parent is Form)
                    {
                        result = parent as Form;
                        break;
                    }
                }
            }

            return result;
        }
    }
}
