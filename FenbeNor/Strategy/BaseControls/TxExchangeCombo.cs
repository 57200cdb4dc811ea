/*
 * A DevExpress lookup editor that a caller fills with any data source through BindControl, which
 * shows one caller-named column with no header or footer and filters as the user types.
 * BindControl reports a failed step by returning false rather than throwing, so callers should
 * check its result. Pressing Enter while EnableAutoFocus is true moves focus to the next tab stop
 * of the parent, but only when that parent is exactly a TxLayoutControl, DockPanel, XtraForm or
 * XtraUserControl.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenbeNor.Strategies.CacheManager;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.Strategy.BaseControls
{
    [System.Drawing.ToolboxBitmap(typeof(ComboBoxEdit))]
    public class TxExchangeCombo : LookUpEdit
    {
        private System.ComponentModel.IContainer components;

        public TxExchangeCombo()
        {
            // An empty NullText leaves the edit box blank instead of showing placeholder text
            // while nothing is selected.
            Properties.NullText = "";
        }

        /// <summary>
        /// Rebuilds the lookup from scratch on each call, so binding again with a new Source or
        /// DisplayName replaces the earlier setup rather than adding a second column. Returns true
        /// only when every step ran; an exception part way leaves the editor partly configured and
        /// returns false.
        /// </summary>
        public bool BindControl(Object Source, String DisplayName)
        {
            bool IsSuccess = false;
            try
            {
                // Remove all the lookupColumns.
                this.Properties.Columns.Clear();

                // DisplayName is both the bound field name and the caption: for "Code" each row's
                // Code value is shown.
                LookUpColumnInfo DisplayColumn = new LookUpColumnInfo(DisplayName, DisplayName);
                this.Properties.Columns.Add(DisplayColumn);

                this.Properties.DataSource = Source;

                //Add DisplayMember
                this.Properties.DisplayMember = DisplayName;

                this.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;

                this.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                // A zero popup width with this small minimum size keeps the popup from being held
                // to a fixed width, so the best-fit column sets it.
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;

                this.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
                // Index 0 is the single column added above, so type-ahead filtering matches
                // against the display text.
                this.Properties.AutoSearchColumnIndex = 0;

                this.Properties.ForceInitialize();
                DisplayColumn = null;
                IsSuccess = true;
            }
            catch (Exception err)
            {

            }
            return IsSuccess;
        }

        public Boolean EnableAutoFocus
        {
            get
            {
                return this.m_EnableAutoFocus;
            }
            set
            {
                this.m_EnableAutoFocus = value;
            }
        }

        private bool m_EnableAutoFocus = true;

        /// <summary>
        /// Base handling runs first, so the editor and any KeyDown subscribers see Enter before
        /// focus moves away.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown((KeyEventArgs)e);
                if (e.KeyCode == Keys.Return)
                {
                    if (m_EnableAutoFocus)
                    {
                        // Matching is by exact type, so a container derived from one of these four
                        // types matches no branch and focus stays here. Each branch calls
                        // SelectNextControl from the parent's active control, going forward over
                        // tab stops only, entering nested containers and wrapping from the last
                        // control to the first. Any exception, including one from a missing
                        // parent, is caught and discarded.
                        if (this.Parent.GetType().Equals(typeof(TxLayoutControl)))
                        {
                            ((TxLayoutControl)(this.Parent as TxLayoutControl)).SelectNextControl(((TxLayoutControl)(this.Parent as TxLayoutControl)).ActiveControl, true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))
                        {
                            ((DevExpress.XtraBars.Docking.DockPanel)(this.Parent as DevExpress.XtraBars.Docking.DockPanel)).SelectNextControl(((DevExpress.XtraBars.Docking.DockPanel)(this.Parent as DevExpress.XtraBars.Docking.DockPanel)).ActiveControl, true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(XtraForm)))
                        {
                            ((XtraForm)(this.Parent as XtraForm)).SelectNextControl(((XtraForm)(this.Parent as XtraForm)).ActiveControl, true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(XtraUserControl)))
                        {
                            ((XtraUserControl)(this.Parent as XtraUserControl)).SelectNextControl(((XtraUserControl)(this.Parent as XtraUserControl)).ActiveControl, true, true, true, true);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The components container is released only when disposing from code and only if it was
        /// created; base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
