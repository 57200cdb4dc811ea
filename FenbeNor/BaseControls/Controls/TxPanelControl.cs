/*
 * Panel control that, on construction, makes its background transparent and opts out of the
 * application-wide look and feel in favour of the Windows XP theme.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Registrator;
using DevExpress.Data;
using DevExpress.LookAndFeel;


namespace FenbeNor.BaseControls.Controls
{
    public class TxPanelControl : PanelControl
    {
        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            components = new System.ComponentModel.Container();
        }
        #endregion

        public TxPanelControl()
        {
            InitControl();
        }
        private void InitControl()
        {
            // UseBackColor must be set for the transparent BackColor to override the default
            // appearance.
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            // Turning off the default look and feel lets UseWindowsXPTheme take effect for this
            // panel regardless of the application's skin.
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.LookAndFeel.UseWindowsXPTheme = true;

        }
        
    }
}
