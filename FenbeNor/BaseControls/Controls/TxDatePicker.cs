/*
 * Date editor whose mask and display format both come from the cached date format; it refuses
 * empty input and starts at the current date and time. Its calendar draws Saturday and Sunday
 * cells on a shaded fill, darker when highlighted. Pressing Enter passes focus to the next control
 * while EnableAutoFocus is true.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using FenbeNor.CacheManager;
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FenbeNor.BaseControls.Controls
{
    public class TxDatePicker : DateEdit
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region Constructor
        public TxDatePicker()
            : base()
        {
            InitializeComponent();
            // Mask and display format share one string, so typed and shown dates use the same
            // pattern.
            Properties.EditMask = CacheManager.CacheManager.GetDateDisplayFormat();
            Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            Properties.DisplayFormat.FormatString = CacheManager.CacheManager.GetDateDisplayFormat();
            // DateTime.Now carries the time of day as well as the date.
            EditValue = DateTime.Now;
            Properties.HighlightHolidays = true;
            // Every calendar day cell passes through TxDatePicker_DrawItem.
            DrawItem += new DevExpress.XtraEditors.Calendar.CustomDrawDayNumberCellEventHandler(TxDatePicker_DrawItem);
        }

        void TxDatePicker_DrawItem(object sender, DevExpress.XtraEditors.Calendar.CustomDrawDayNumberCellEventArgs e)
        {
            try
            {
                if (e.Date.DayOfWeek == DayOfWeek.Saturday || e.Date.DayOfWeek == DayOfWeek.Sunday)
                {
                    // Highlighted weekend cells get the slightly darker tint.
                    Brush brush = e.Highlighted ? new SolidBrush(Color.FromArgb(230, 230, 200)) : new SolidBrush(Color.FromArgb(245, 245, 205));
                    // Inset by one pixel on each side: bounds at (10,5) sized 30x20 give a fill at
                    // (11,6) sized 28x18, leaving the cell edge visible.
                    RectangleF rf = new RectangleF(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
                    e.Cache.FillRectangle(brush, rf);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Private Variables
        private bool m_EnableAutoFocus = true;
        #endregion

        #region Properties
        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }
        #endregion

        #region Events
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);

                // Enter moves focus onward unless EnableAutoFocus is false; any exception in key
                // handling is swallowed.
                if ((e.KeyCode == Keys.Return) && (m_EnableAutoFocus))
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }
            }
            catch { }
        }
        #endregion
    }
}
