/*
 * Two date-related editors share one Enter-to-advance behavior. TxDatePicker is a DevExpress date
 * editor whose constructor takes its edit mask and display format from
 * CacheManager.GetDateDisplayFormat, forbids null input and starts at the current local date and
 * time. TxDateCombo is a lookup editor whose BindControl builds a single visible column and
 * attaches a data source, by default the cached ExpiryDate collection. It then tunes the popup
 * into a compact, header-less list with auto-filter search. Both editors advance focus on Enter
 * through the parent container when EnableAutoFocus is true.
 */
namespace FenbeNor.Strategy.BaseControls
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using DevExpress.XtraEditors.Repository;
    using FenbeNor.CacheManager;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.Utils;
    using DevExpress.XtraLayout;
    using DevExpress.XtraBars.Docking;
    using FenbeNor.ObjectFactory;
    using FenbeNor.BaseControls.Controls;

    /// <summary>
    /// Date Picker
    /// </summary>
    public class TxDatePicker : DevExpress.XtraEditors.DateEdit
    {
        private System.ComponentModel.IContainer components = null;
        private Boolean m_EnableAutoFocus = true;

        public TxDatePicker()
        {
            // Creates the components container, which Dispose later releases.
            InitializeComponent();
            // The mask and the display format come from the same call, so typing and the unfocused
            // display follow one pattern.
            this.Properties.EditMask = CacheManager.GetDateDisplayFormat();
            // With null input disallowed, the user cannot clear the date through the editor's
            // null-input keys.
            this.Properties.AllowNullInput = DefaultBoolean.False;
            this.Properties.DisplayFormat.FormatString = CacheManager.GetDateDisplayFormat();
            // Seeds the editor with the current date and time, so a new picker does not start
            // empty.
            this.EditValue = DateTime.Now;
        }       

        /// <summary>
        /// When Enter Pressed, auto focus to next control
        /// </summary>
        public Boolean EnableAutoFocus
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
                // Base key handling runs first, then Enter may move focus; the catch swallows
                // errors from either step.
                base.OnKeyDown(e);

                if (e.KeyCode == Keys.Enter)
                {
                    if (m_EnableAutoFocus)
                    {
                        // The parent's exact type is compared, not inherited types, so a form
                        // derived from XtraForm matches no branch and focus stays put.
                        // SelectNextControl searches forward from the container's ActiveControl
                        // over tab stops in nested containers and wraps at the end.
                        if (this.Parent.GetType().Equals(typeof(TxLayoutControl)))
                        {
                            (this.Parent as TxLayoutControl).SelectNextControl
                                ((this.Parent as TxLayoutControl).ActiveControl,
                                true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(DockPanel)))
                        {
                            (this.Parent as DockPanel).SelectNextControl
                                ((this.Parent as DockPanel).ActiveControl,
                                true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraEditors.XtraForm)))
                        {
                            (this.Parent as DevExpress.XtraEditors.XtraForm).SelectNextControl
                                ((this.Parent as DevExpress.XtraEditors.XtraForm).ActiveControl,
                                true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraEditors.XtraUserControl)))
                        {
                            (this.Parent as DevExpress.XtraEditors.XtraUserControl).SelectNextControl
                                ((this.Parent as DevExpress.XtraEditors.XtraUserControl).ActiveControl,
                                true, true, true, true);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the container made in the constructor only when called with disposing set
            // to true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }

    /// <summary>
    /// TxDateCombo
    /// </summary>
    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class TxDateCombo : DevExpress.XtraEditors.LookUpEdit
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
        }
        private Boolean m_EnableAutoFocus = true;

        public TxDateCombo()
        {
            // An empty NullText shows a blank box instead of the editor's default null text when
            // no row is selected.
            this.Properties.NullText = "";
        }

        /// <summary>
        ///  Bind control data
        /// </summary>
        /// <returns></returns>
        public bool BindControl(string DisplayName = "DisplayString")
        {
            // Set to true only after every step below succeeds. Any exception leaves it false and
            // keeps whatever settings were already applied, such as the cleared columns.
            bool Success = false;

            try
            {
                // Clearing first stops repeated calls from stacking columns, so after each call
                // the popup has only the one column added next.
                this.Properties.Columns.Clear();

                // The same name serves as field name and caption; with the default value the
                // column reads the DisplayString member of each row.
                LookUpColumnInfo DisplayNameCol = new LookUpColumnInfo(DisplayName, DisplayName);

                this.Properties.Columns.Add(DisplayNameCol);

                // Binds to the shared cached ExpiryDate collection, so every TxDateCombo bound
                // through this overload lists the same entries.
                this.Properties.DataSource = FenbeNor.Strategies.CacheManager.CacheManager.StrategyWraperDB.ExpiryDate;
                this.Properties.DisplayMember = DisplayName;

                // Best-fit resizing with a 10 by 10 minimum and a PopupWidth of 0 lets the popup
                // size itself to the column content instead of a fixed width.
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;

                this.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;

                // AutoFilter narrows the list as the user types; index 0 is the single column
                // added above.
                this.Properties.SearchMode = SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;

                // Applies the new column and data source settings right away rather than waiting
                // for the editor to be shown.
                this.Properties.ForceInitialize();

                DisplayNameCol = null;

                Success = true;
            }
            catch (Exception)
            {
            }

            return Success;
        }


        /// <summary>
        /// Same setup as the parameterless overload, but the caller supplies the data source, so
        /// any list whose items have a member named DisplayName can be shown.
        /// </summary>
        public bool BindControl(Object Source, string DisplayName = "DisplayString")
        {
            bool Success = false;

            try
            {
                this.Properties.Columns.Clear();

                LookUpColumnInfo DisplayNameCol = new LookUpColumnInfo(DisplayName, DisplayName);

                this.Properties.Columns.Add(DisplayNameCol);

                this.Properties.DataSource = Source;
                this.Properties.DisplayMember = DisplayName;

                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;

                this.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;

                this.Properties.SearchMode = SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;

                this.Properties.ForceInitialize();

                DisplayNameCol = null;

                Success = true;
            }
            catch (Exception)
            {
            }

            // False means one of the steps above threw, and the editor may then be only partly
            // configured.
            return Success;
        }

        /// <summary>
        /// When Enter pressed, auto focus to next control
        /// </summary>
        public Boolean EnableAutoFocus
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

                if (e.KeyCode == Keys.Enter)
                {
                    if (m_EnableAutoFocus)
                    {
                        // Same exact-type dispatch as TxDatePicker: an unlisted or derived parent
                        // type leaves focus unchanged, and so does a null Parent, whose exception
                        // the catch absorbs.
                        if (this.Parent.GetType().Equals(typeof(TxLayoutControl)))
                        {
                            (this.Parent as TxLayoutControl).SelectNextControl
                                ((this.Parent as TxLayoutControl).ActiveControl,
                                true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(DockPanel)))
                        {
                            (this.Parent as DockPanel).SelectNextControl
                                ((this.Parent as DockPanel).ActiveControl,
                                true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraEditors.XtraForm)))
                        {
                            (this.Parent as DevExpress.XtraEditors.XtraForm).SelectNextControl
                                ((this.Parent as DevExpress.XtraEditors.XtraForm).ActiveControl,
                                true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraEditors.XtraUserControl)))
                        {
                            (this.Parent as DevExpress.XtraEditors.XtraUserControl).SelectNextControl
                                ((this.Parent as DevExpress.XtraEditors.XtraUserControl).ActiveControl,
                                true, true, true, true);
                        }
                    }
                }
            }
            catch
            {

            }
        }
    }


}
