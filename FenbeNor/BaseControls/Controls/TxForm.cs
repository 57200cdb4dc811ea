/*
 * Base form that can be borderless and can be shown without taking activation. Its keyboard hook
 * closes the form on Escape while focus is inside it, and the hook runs only between
 * StartKeyListening and StopKeyListening. On closing it asks a first child implementing
 * IPersistentWidget to save its grid layout, then passes focus handling to ApplicationFocus before
 * base closing.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using FenbeNor.Interfaces;
using DevExpress.XtraEditors;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// TxForm class
    /// </summary>
    public class TxForm : XtraForm
    {
        private bool _customBorder;
        private bool _doWithoutActivation;
        private System.ComponentModel.IContainer components;
        public bool DoWithoutActivation
        {
            get { return _doWithoutActivation; }
            set { _doWithoutActivation = value; }
        }

        private readonly KeyBordHook _keyBordHook = new KeyBordHook();

        public TxForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs the default constructor first, then removes the border.
        /// </summary>
        public TxForm(bool CustomBorder)
            : this()
        {
            _customBorder = CustomBorder;
            this.FormBorderStyle = FormBorderStyle.None;
        }

        protected override bool ShowWithoutActivation
        {
            // Returns true when DoWithoutActivation is set, otherwise the base value.
            get { return _doWithoutActivation ? _doWithoutActivation : base.ShowWithoutActivation; }
        }

        /// <summary>
        /// Each call adds the handler again before Start, so repeated calls make it run once per
        /// call. Hook failures are logged.
        /// </summary>
        private void InitKeyHook()
        {
            try
            {
                _keyBordHook.OnKeyPressEvent += _KeyBordHook_OnKeyPressEvent;
                _keyBordHook.Start();
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }            
        }

        /// <summary>
        /// The ContainsFocus check limits closing to times when this form or one of its children
        /// has focus.
        /// </summary>
        void _KeyBordHook_OnKeyPressEvent(object sender, KeyPressEventArgs e)
        {
            //When tx form control active and escape key pressed then close the form
            if (e.KeyChar == Convert.ToChar(Keys.Escape) && ContainsFocus)
            {
                this.Close();
            }
        }

        public void StartKeyListening() { InitKeyHook(); }

        public void StopKeyListening()
        {
            _keyBordHook.Stop();
        }

        /// <summary>
        /// Layout-saving errors are ignored so closing continues. Owner focus is processed before
        /// base OnClosing runs.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                if (Controls.Count > 0)
                {
                    if (Controls[0] is IPersistentWidget)
                    {
                        (Controls[0] as IPersistentWidget).SaveIGridLayout();
                    }
                }
            }
            catch { }
            ApplicationFocus.ProcessOwnerFocus(this);  
            base.OnClosing(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: font scaling, double buffering and the form icon from resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TxForm));
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 307);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TxForm";
            this.ResumeLayout(false);
        }
    }
}
