/*
 * Lookup editor used as a single-column combo box: BindControl points it at a data source and a
 * member name, and Enter moves focus onward in the same way as the picture editor. BindControl
 * rebuilds the column list and popup settings on each call, so calling it again rebinds the editor
 * to another source. Enter handling depends on the EnableAutoFocus flag, true by default.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.Strategy.BaseControls
{
    /// <summary>
    /// Custom Combobox with BindControl and AutoFocus
    /// </summary>
    [ToolboxBitmap(typeof(DevExpress.XtraEditors.ComboBoxEdit))] 
    public class TxScriptCombo : DevExpress.XtraEditors.LookUpEdit
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        private bool m_EnableAutoFocus = true;

        public TxScriptCombo()
            : base()
        {
            // An empty null text makes the editor show blank, not a placeholder, while no value is
            // selected.
            this.Properties.NullText = "";
        }

        /// <summary>
        /// Binds the script source from class
        /// </summary>
        public bool BindControl(object Source, string DisplayName)
        {
            bool bReturn = false;
            try
            {
                // Clearing first keeps a second call from adding a new column next to the old one.
                this.Properties.Columns.Clear();
                // The member name serves as both field name and caption; with the header hidden,
                // the caption is not shown.
                LookUpColumnInfo infoColumn = new LookUpColumnInfo(DisplayName, DisplayName);
                this.Properties.Columns.Add(infoColumn);
                this.Properties.DataSource = Source;
                this.Properties.DisplayMember = DisplayName;
                // Best-fit resizing with a zero popup width and a 10 by 10 minimum lets the popup
                // size itself to its content rather than to a fixed width.
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                // Auto-filter typing searches column 0, which is the only column added above.
                this.Properties.SearchMode = SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;
                // Forces the repository settings to be applied now, before the editor is shown.
                this.Properties.ForceInitialize();
                infoColumn = null;
                bReturn = true;
            }
            catch (Exception)
            {
            }
            // True only when every step above ran; any exception leaves bReturn false and the
            // editor possibly partly configured.
            return bReturn;
        }

        /// <summary>
        /// Enables or disables AutoFocus if [Enter] key pressed and the control is bound in a Layout Control through ITxForm
        /// </summary>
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

        /// <summary>
        /// Automatically sets the focus to Next control if it's layout control is a TxLayoutControl
        /// Here TabIndex is taken into account for chaning focus, you have to set the Tabindex 
        /// manually for the layout control
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                // Same Enter handling as the picture editor: base processing first, then an
                // exact-type match on the parent among four container types, moving forward to the
                // next tab stop with wrap. Other parents or any exception leave focus unchanged.
                if (e.KeyCode == Keys.Enter && m_EnableAutoFocus)
                {
                    if (this.Parent.GetType().Equals(typeof(TxLayoutControl)))
                        (this.Parent as TxLayoutControl).SelectNextControl((this.Parent as TxLayoutControl).ActiveControl,
                                                                        true, true, true, true);
                    else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))
                        (this.Parent as DevExpress.XtraBars.Docking.DockPanel).SelectNextControl(
                            (this.Parent as DevExpress.XtraBars.Docking.DockPanel).ActiveControl,
                            true, true, true, true);
                    else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraEditors.XtraForm)))
                        (this.Parent as DevExpress.XtraEditors.XtraForm).SelectNextControl((this.Parent as DevExpress.XtraEditors.XtraForm).ActiveControl,
                                                                                            true, true, true, true);
                    else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraEditors.XtraUserControl)))
                        (this.Parent as DevExpress.XtraEditors.XtraUserControl).SelectNextControl(
                            (this.Parent as DevExpress.XtraEditors.XtraUserControl).ActiveControl,
                            true, true, true, true);
                }
            }
            catch
            {
            }
        }
    }
}
