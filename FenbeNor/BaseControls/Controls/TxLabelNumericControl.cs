using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

#pragma warning disable 1591

namespace FenbeNor.BaseControls.Controls
{
    public partial class TxLabelNumericControl : LabelControl
    {
        private string formatString = "{0:#,#0.00}";
        private bool _showZeroValue = true;

        #region [ Constructor ]
        public TxLabelNumericControl()
        {
            this.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        }
        #endregion [ Constructor ]

        private double _data;

        public bool ShowZeroValue
        {
            get { return _showZeroValue; }
            set { _showZeroValue = value; }
        }

        public string FormatString
        {
            get { return formatString; }
            set
            {
                this.formatString = value;
                this.Text = this.Text;
                this.Refresh();
            }
        }
        #region [ Public Properties ]
        public override string Text
        {
            get
            {
                _data = 0;
                double.TryParse(base.Text, out _data);

                if (_showZeroValue)
                {
                    return string.Format(this.formatString, _data);
                }
                else
                {
                    if (_data.Equals(0))
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return string.Format(this.formatString, _data);
                    }
                }
            }
            set
            {
                CacheManager.CacheManager.CrossThread(this, () => setData(value), false);
            }
        }
        #endregion [ Public Properties ]

        private string getData()
        {
            return base.Text;
        }

        private void setData(string data)
        {
            base.Text = data;
        }
    }
}
#pragma warning restore 1591
