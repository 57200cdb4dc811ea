/*
 * Shows a server-side timestamp as local time text in a right-aligned label. When UseFormater is
 * on, any string assigned to Text is parsed as a long, converted through
 * CacheManager.ConvertServerTimeToLocal and formatted with FormatString; otherwise the string is
 * shown as given. Both paths pass the write to CacheManager.CrossThread together with the control,
 * and both end in SetBaseText.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.CacheManager;
using FenbeNor.ResourceManager;


namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Summary description for TxLabelDateTimeControl.	
    /// </summary>	
    public class TxLabelDateTimeControl : LabelControl
    {
        /// <summary>
        /// Last parsed timestamp; it is reset to 0 before every parse, and 0 means nothing is
        /// shown.
        /// </summary>
        private long _data = 0;
        private System.ComponentModel.IContainer components;
        private string _text = string.Empty;
        private bool _useFormater = true;
        private string formatString = "HH:mm:ss";

        public TxLabelDateTimeControl()
            : base()
        {
            this.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            AutoSizeMode = LabelAutoSizeMode.Horizontal;
        }

        public string FormatString
        {
            get { return formatString; }
            set
            {
                formatString = value;
                // Re-runs the Text setter with the current text so the new format is applied, then
                // repaints.
                this.Text = this.Text;
                Refresh();
            }
        }
        public bool UseFormater
        {
            get { return _useFormater; }
            set { _useFormater = value; }
        }
        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Example with formatting on: "abc" and "0" both leave _data at 0, so the label is
                // cleared; any other number becomes a local time string in FormatString, by
                // default HH:mm:ss.
                if (_useFormater)
                {
                    CacheManager.CacheManager.CrossThread(this, () =>
                        {
                            _data = 0;
                            long.TryParse(value, out _data);
                            _text = string.Empty;
                            if (_data != 0)
                            {
                                _text = CacheManager.CacheManager.ConvertServerTimeToLocal(_data).ToString(formatString);
                            }
                            SetBaseText(_text);
                            _text = string.Empty;
                        }
                    , false);
                }
                else
                {
                    CacheManager.CacheManager.CrossThread(this, () =>
                    {
                        SetBaseText(value);
                    }
                    , false);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region private
        delegate string SetText();
        private string GetBaseText()
        {
            return base.Text;
        }
        /// <summary>
        /// Writes base.Text directly; assigning this.Text here would re-enter the overriding setter
        /// and format the value again.
        /// </summary>
        private void SetBaseText(string v)
        {
            base.Text = v;
        }
        #endregion
    }
}
