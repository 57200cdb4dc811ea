/*
 * Provides a lookup editor that lists index names from the cache manager's IndexStatStringBinding
 * source. The constructor clears the value and sets empty null text. BindControl then sets up a
 * single APITopic column as the shown text and APIVersion as the stored value, with a popup that
 * has no header or footer, and only after that attaches the data source. Pressing Return moves
 * focus through TxProcessControlAutoFocus while EnableAutoFocus is true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenbeNor.CacheManager;

namespace FenbeNor.BaseControls.Controls
{
    [ToolboxBitmap(typeof(ComboBoxEdit))]
	[ToolboxItem(true)]
    public class TxIndexCombo : LookUpEdit
    {
        private System.ComponentModel.IContainer components;
 
        #region .Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Defaults to true, so Return advances focus unless EnableAutoFocus is cleared.
        /// </summary>
        private bool m_EnableAutoFocus = true;
        public TxIndexCombo()
        {
            this.EditValue = null;
            this.Properties.NullText = "";
        }
        public void BindControl()
        {
            try
            {
                this.Properties.Columns.Clear();
                LookUpColumnInfo ColCountry = new LookUpColumnInfo("APITopic", "Index Name");
                this.Properties.Columns.Add(ColCountry);
                this.Properties.DisplayMember = "APITopic";
                this.Properties.ValueMember = "APIVersion";
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.AutoSearchColumnIndex = 0;
                this.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
                // ForceInitialize applies the column and member settings before DataSource is
                // assigned. Any exception during this setup is discarded, so BindControl does not
                // throw.
                this.Properties.ForceInitialize();
                this.Properties.DataSource = CacheManager.CacheManager.IndexStatStringBinding;
            }
            catch { ; }
        }
        public bool EnableAutoFocus
        {
            get
            {
                return m_EnableAutoFocus;
            }
            set
            {
                m_EnableAutoFocus = value;
            }
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                // base.OnKeyDown runs first so the editor handles Return itself before focus moves
                // on; exceptions here are discarded.
                if (e.KeyCode == Keys.Return && m_EnableAutoFocus) { TxProcessControlAutoFocus.ProcessSelectNextControl(this); }
            }
            catch
            {
                ;
            }
        }
    }
}
