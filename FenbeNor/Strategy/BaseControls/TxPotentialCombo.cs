/*
 * A DevExpress lookup editor that lists the cached CacheManager.StrategyWraperDB.Potentials as a
 * single column with no header or footer, filtering as the user types. The list is loaded only
 * when BindControl is called; each call clears and rebuilds the columns and returns false instead
 * of throwing when a step fails. Pressing Enter moves focus to the next tab stop of a recognized
 * parent while EnableAutoFocus is true.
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
    public class TxPotentialCombo : LookUpEdit
    {
        private System.ComponentModel.IContainer components;

        public TxPotentialCombo()
        {
            // A blank NullText keeps the box empty rather than showing placeholder text when no
            // item is chosen.
            Properties.NullText = "";
        }

        /// <summary>
        /// With no argument the column and display member both use the field DisplayString, so
        /// items in Potentials need a member of that name for text to appear; any other field name
        /// may be passed. Returns true only when every step completed.
        /// </summary>
        public bool BindControl(String DisplayName = "DisplayString")
        {
            bool IsSuccess = false;
            try
            {
                // Remove all the lookupColumns.
                this.Properties.Columns.Clear();

                LookUpColumnInfo DisplayColumn = new LookUpColumnInfo(DisplayName, DisplayName);
                this.Properties.Columns.Add(DisplayColumn);

                // The cache is read when this line runs, so calling BindControl again picks up
                // whatever list the cache holds at that moment.
                this.Properties.DataSource = FenbeNor.Strategies.CacheManager.CacheManager.StrategyWraperDB.Potentials;

                //Add DisplayMember
                this.Properties.DisplayMember = DisplayName;

                this.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;

                this.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                // Zero width with a 10 by 10 minimum leaves the popup size to the best-fit column
                // rather than a fixed width.
                this.Properties.PopupWidth = 0; 

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;

                this.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
                // Column 0 is the only column, so auto-filter matches typed text against the
                // display field.
                this.Properties.AutoSearchColumnIndex = 0;

                // Pushes the new column and data settings into the editor now instead of when it
                // is first shown.
                this.Properties.ForceInitialize();
                DisplayColumn = null;
                IsSuccess = true;
            }
            catch (Exception err)
            {

            }
            return IsSuccess;
        }

        public bool EnableAutoFocus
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

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Base handling runs before the focus move so subscribers see Enter while this
                // editor still has focus.
                base.OnKeyDown((KeyEventArgs)e);
                if (e.KeyCode == Keys.Return)
                {
                    if (m_EnableAutoFocus)
                    {
                        // Exact-type checks: a parent derived from one of these four types matches
                        // nothing and focus stays. SelectNextControl goes forward from the
                        // parent's active control over tab stops, into nested containers, wrapping
                        // at the end; any exception is caught and dropped.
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
        /// Disposes the components container only if it exists and disposal comes from code;
        /// base.Dispose always follows.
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
