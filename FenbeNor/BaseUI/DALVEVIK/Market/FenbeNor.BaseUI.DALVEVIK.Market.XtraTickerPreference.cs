/*
 * Lets a user edit the ticker display settings held in CacheManager.CacheManager.XtraTickerConfig.
 * Load copies that config into spin edits, color pickers, font labels and the arrow checkbox. Each
 * restore button puts a default from the same config back into its control only, and a font choice
 * waits in _Font. cmdApply_Click writes the controls back into the config, saves it under the
 * active workspace path, then asks whether to apply now and raises ApplyXtraTickerPreference on
 * Yes. Changing the symbol option refreshes a sample label through ShowTextOptionSample.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using FenbeNor.ObjectFactory;

namespace FenbeNor.BaseUI.DALVEVIK.Market
{
    public partial class XtraTickerPreference : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Backing delegate for ApplyXtraTickerPreference; it stays null until a handler
        /// subscribes, and cmdApply_Click reads it directly.
        /// </summary>
        private ButtonClick m_ApplyXtraTickerPreference;
        /// <summary>
        /// Font picked in this control but not yet applied; it is null until the font dialog
        /// returns OK or the font restore button runs, and Apply copies it into the config only
        /// when it is set.
        /// </summary>
        private Font _Font;

        public XtraTickerPreference()
        {
            // Only builds the controls; their values are filled in later by
            // XtraTickerPreference_Load.
            InitializeComponent();
        }

        public event ButtonClick ApplyXtraTickerPreference
        {
            // Lock-free subscribe: the combined delegate is swapped in only if m_ApplyXtraTickerPreference still holds the
            // value it was built from. If another thread changed m_ApplyXtraTickerPreference in between, the loop rebuilds
            // from the new value so no handler is lost.
            add
            {
                ButtonClick handler = m_ApplyXtraTickerPreference;
                ButtonClick expected;
                do
                {
                    expected = handler;
                    ButtonClick updated = (ButtonClick)Delegate.Combine(expected, value);
                    handler = Interlocked.CompareExchange<ButtonClick>(ref m_ApplyXtraTickerPreference, updated, expected);
                }
                while (handler != expected);
            }
            remove
            {
                ButtonClick handler = m_ApplyXtraTickerPreference;
                ButtonClick expected;
                do
                {
                    expected = handler;
                    ButtonClick updated = (ButtonClick)Delegate.Remove(expected, value);
                    handler = Interlocked.CompareExchange<ButtonClick>(ref m_ApplyXtraTickerPreference, updated, expected);
                }
                while (handler != expected);
            }
        }

        private void ColorControl_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // The handler is attached only to the four color pickers in Load, so e.Value is
            // expected to be a Color.
            Color _color = (Color)e.Value;
            if (_color.IsNamedColor)
            {
                e.DisplayText = ((Color)e.Value).Name;
            }
            else
            {
                // Any color that is not named, including Color.Empty, shows blank text instead of
                // its component values.
                e.DisplayText = String.Empty;
            }
        }

        private void XtraTickerPreference_Load(Object sender, EventArgs e)
        {
            // Both spin edits are limited to whole numbers from 1 up to a maximum taken from the
            // config, so typed or spun values stay in the range the ticker accepts.
            txtRows.Properties.Increment = 1;
            txtRows.Properties.IsFloatValue = false;
            txtRows.Properties.MinValue = 1;
            txtRows.Properties.MaxValue = CacheManager.CacheManager.XtraTickerConfig.DISPLAY_ROWS_MAX;

            txtTextOption.Properties.Increment = 1;
            txtTextOption.Properties.IsFloatValue = false;
            txtTextOption.Properties.MinValue = 1;
            txtTextOption.Properties.MaxValue = CacheManager.CacheManager.XtraTickerConfig.DISPLAY_OPTION_MAX;

            if (CacheManager.CacheManager.XtraTickerConfig != null)
            {
                // Assigning EditValue here also raises txtTextOption_EditValueChanged, which fills
                // the sample label for the loaded option.
                txtRows.EditValue = CacheManager.CacheManager.XtraTickerConfig.ROWS;
                txtTextOption.EditValue = CacheManager.CacheManager.XtraTickerConfig.DISPLAY_OPTION;

                // The display-text handlers are attached before the colors are assigned so the
                // first values shown already use the name-or-blank format.
                clrUpTrend.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(ColorControl_CustomDisplayText);
                clrDownTrend.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(ColorControl_CustomDisplayText);
                clrForeColor.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(ColorControl_CustomDisplayText);
                clrBackColor.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(ColorControl_CustomDisplayText);

                // Colors are stored in the config as HTML color strings and converted to Color
                // values for the pickers.
                clrUpTrend.Color = ColorTranslator.FromHtml(CacheManager.CacheManager.XtraTickerConfig.UP_COLOR);
                clrDownTrend.Color = ColorTranslator.FromHtml(CacheManager.CacheManager.XtraTickerConfig.DOWN_COLOR);
                clrForeColor.Color = ColorTranslator.FromHtml(CacheManager.CacheManager.XtraTickerConfig.FORE_COLOR);
                clrBackColor.Color = ColorTranslator.FromHtml(CacheManager.CacheManager.XtraTickerConfig.BACK_COLOR);

                // Only the labels show the current font; _Font stays null, so Apply leaves the
                // config font unchanged unless the user picks or restores one.
                lblFontName.Text = "Name: " + CacheManager.CacheManager.XtraTickerConfig.TickerFont.FontFamily.Name;
                lblFontStlye.Text = "Style: " + CacheManager.CacheManager.XtraTickerConfig.TickerFont.Style;
                lblFontSize.Text = "Size: " + CacheManager.CacheManager.XtraTickerConfig.TickerFont.Size;

                chkShowArrow.Checked = CacheManager.CacheManager.XtraTickerConfig.SHOW_ARROW;
            }
        }

        private void cmdApply_Click(Object sender, EventArgs e)
        {
            int intRow = 1;
            if (CacheManager.CacheManager.XtraTickerConfig != null)
            {
                // int.TryParse sets intRow to 0 when parsing fails, so the starting value of 1 is
                // replaced either way.
                int.TryParse(txtRows.EditValue.ToString(), out intRow);
                CacheManager.CacheManager.XtraTickerConfig.ROWS = intRow;

                // intRow is reused; the display option is parsed the same way as the row count.
                int.TryParse(txtTextOption.EditValue.ToString(), out intRow);
                CacheManager.CacheManager.XtraTickerConfig.DISPLAY_OPTION = intRow;

                // ColorTranslator.ToHtml turns each picked color back into the string form that
                // Load reads with FromHtml.
                CacheManager.CacheManager.XtraTickerConfig.UP_COLOR = ColorTranslator.ToHtml(clrUpTrend.Color);
                CacheManager.CacheManager.XtraTickerConfig.DOWN_COLOR = ColorTranslator.ToHtml(clrDownTrend.Color);
                CacheManager.CacheManager.XtraTickerConfig.FORE_COLOR = ColorTranslator.ToHtml(clrForeColor.Color);
                CacheManager.CacheManager.XtraTickerConfig.BACK_COLOR = ColorTranslator.ToHtml(clrBackColor.Color);

                if (_Font != null)
                {
                    CacheManager.CacheManager.XtraTickerConfig.TickerFont = _Font;
                }

                CacheManager.CacheManager.XtraTickerConfig.SHOW_ARROW = chkShowArrow.Checked;

                //Save the configuration to Database
                CacheManager.CacheManager.SaveXtraTickerConfigDB(CacheManager.CacheManager.GetActiveWSPath + "XtraTickerConfig.xml");
            }

            // The prompt appears even when the config is null, and both answers keep the saved
            // settings; No only skips the immediate apply.
            DialogResult _result = CacheManager.CacheManager.CustomMessageBox.Show(this, "Click 'Yes' to Apply the new settings now, and 'No' to apply it later.\n\nALERT: Clicking 'Yes' will clear the ticker grid off its data!", "Ticker Settings", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // m_ApplyXtraTickerPreference is null when nothing subscribed; then 'Yes' only saves.
            if (_result == DialogResult.Yes && m_ApplyXtraTickerPreference != null)
            {
                // The button's own sender and event args are passed on to subscribers.
                m_ApplyXtraTickerPreference(sender, e);
            }
        }

        /// <summary>
        /// Each restore handler changes only the control; the default reaches the config and the
        /// saved file only when Apply is clicked.
        /// </summary>
        private void cmdUpTrendRestore_Click(Object sender, EventArgs e)
        {
            if (CacheManager.CacheManager.XtraTickerConfig != null)
            {
                clrUpTrend.Color = ColorTranslator.FromHtml(CacheManager.CacheManager.XtraTickerConfig.UP_COLOR_DEFAULT);
            }
        }

        private void cmdDownTrendRestore_Click(Object sender, EventArgs e)
        {
            if (CacheManager.CacheManager.XtraTickerConfig != null)
            {
                clrDownTrend.Color = ColorTranslator.FromHtml(CacheManager.CacheManager.XtraTickerConfig.DOWN_COLOR_DEFAULT);
            }
        }

        private void cmdForeColorRestore_Click(Object sender, EventArgs e)
        {
            if (CacheManager.CacheManager.XtraTickerConfig != null)
            {
                clrForeColor.Color = ColorTranslator.FromHtml(CacheManager.CacheManager.XtraTickerConfig.FORE_COLOR_DEFAULT);
            }
        }

        private void cmdBackColorRestore_Click(Object sender, EventArgs e)
        {
            if (CacheManager.CacheManager.XtraTickerConfig != null)
            {
                clrBackColor.Color = ColorTranslator.FromHtml(CacheManager.CacheManager.XtraTickerConfig.BACK_COLOR_DEFAULT);
            }
        }

        private void cmdFontDialog_Click(Object sender, EventArgs e)
        {
            // Does nothing when the config is null, like the other restore and edit handlers.
            if (CacheManager.CacheManager.XtraTickerConfig != null)
            {
                #region "_skin.Font VALIDATED"

                Font _skin_font = null;

                // The dialog is seeded from the config font first, then from a font already picked
                // here, and finally from Arial 10 when neither exists.
                if (CacheManager.CacheManager.XtraTickerConfig.TickerFont != null)
                {
                    // Cloned so the dialog works on its own copy rather than the instance held by
                    // the config.
                    _skin_font = (Font)CacheManager.CacheManager.XtraTickerConfig.TickerFont.Clone();
                }
                else if (_Font != null)
                {
                    _skin_font = (Font)_Font.Clone();
                }
                else
                {
                    _skin_font = new System.Drawing.Font("Arial", 10);
                }

                #endregion

                DevExpress.Tutorials.Controls.XtraFontDialog _fontDlg = new DevExpress.Tutorials.Controls.XtraFontDialog(_skin_font);
                if (_fontDlg.ShowDialog() == DialogResult.OK)
                {

                    // The chosen font is kept in _Font and shown in the labels; the config is
                    // untouched until Apply.
                    _Font = _fontDlg.ResultFont;

                    lblFontName.Text = "Name: " + _Font.FontFamily.Name;
                    lblFontStlye.Text = "Style: " + _Font.Style;
                    lblFontSize.Text = "Size: " + _Font.Size;
                }
            }
        }

        private void cmdFontRestore_Click(Object sender, EventArgs e)
        {
            if (CacheManager.CacheManager.XtraTickerConfig != null)
            {
                // The config's default font is assigned to _Font, so Apply will write that same
                // object back as TickerFont.
                _Font = CacheManager.CacheManager.XtraTickerConfig.FONT_DEFAULT;

                lblFontName.Text = "Name: " + _Font.FontFamily.Name;
                lblFontStlye.Text = "Style: " + _Font.Style;
                lblFontSize.Text = "Size: " + _Font.Size;
            }
        }

        private void cmdTextOptionRestore_Click(Object sender, EventArgs e)
        {
            if (CacheManager.CacheManager.XtraTickerConfig != null)
            {
                txtTextOption.EditValue = CacheManager.CacheManager.XtraTickerConfig.DISPLAY_OPTION_DEFAULT;
            }
        }

        private void cmdRowsRestore_Click(Object sender, EventArgs e)
        {
            if (CacheManager.CacheManager.XtraTickerConfig != null)
            {
                txtRows.EditValue = CacheManager.CacheManager.XtraTickerConfig.ROWS_DEFAULT;
                // The rows restore button also restores the arrow checkbox, because both sit in
                // the Row Settings group.
                chkShowArrow.Checked = CacheManager.CacheManager.XtraTickerConfig.SHOW_ARROW_DEFAULT;
            }
        }

        private void txtTextOption_EditValueChanged(Object sender, EventArgs e)
        {
            int intOption = 1;
            // If parsing fails, intOption becomes 0, which lands in the default branch of
            // ShowTextOptionSample and shows the first sample of the type.
            int.TryParse(txtTextOption.EditValue.ToString(), out intOption);
            // The sample's type comes from the config's DISPLAY_OPTION_TYPE, while the option
            // number comes from the spin edit.
            ShowTextOptionSample(CacheManager.CacheManager.XtraTickerConfig.DISPLAY_OPTION_TYPE, intOption);
        }

        private void txtTextOption_Spin(Object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
        }

        /// <summary>
        /// A restricted/safeguard method to display defined sample texts for each TextOption for a quick reference only...
        /// NOTE: If the TextOption.Count is updated, this method must be updated as well to match the new count of TextOptions...
        /// </summary>
        private void ShowTextOptionSample(int intType, int intOption)
        {
            #region "ShowTextOptionSample"

            // Types above 2 are clamped, so any larger type uses the type-2 samples; a type of 0
            // or below matches no case and leaves lblSample as it was. Example: type 5 with option
            // 7 becomes type 2, hits the default branch, and shows "<symbol> @ <price>".
            if (intType > 2)
            {
                intType = 2;
            }

            switch (intType)
            {
                case 1://"Marketdata"
                    // Type 1 defines options 1 to 3; any other option falls back to the full
                    // option-1 layout.
                    switch (intOption)
                    {
                        case 1://"<timestamp> <symbol> <quantity> @ <price> {<net change>}"
                            lblSample.Text = "Sample:\n" + "<timestamp> <symbol> <quantity> @ <price> {<net change>}" + "\n\n" + "09:09:09 ABCD.E0000 99,999 @ 999,999.00 {-999.99}";
                            break;
                        case 2://"<timestamp> <symbol> {<net change>}"
                            lblSample.Text = "Sample:\n" + "<timestamp> <symbol> {<net change>}" + "\n\n" + "09:09:09 ABCD.E0000 {-999.99}";
                            break;
                        case 3://"<symbol> {<net change>}"
                            lblSample.Text = "Sample:\n" + "<symbol> {<net change>}" + "\n\n" + "ABCD.E0000 {-999.99}";
                            break;
                        default:
                            lblSample.Text = "Sample:\n" + "<timestamp> <symbol> <quantity> @ <price> {<net change>}" + "\n\n" + "09:09:09 ABCD.E0000 99,999 @ 999,999.00 {-999.99}";
                            break;
                    }
                    break;
                case 2://"Scrollbar, ALL"
                    // Type 2 defines options 1 to 5; any other option falls back to the option-1
                    // sample.
                    switch (intOption)
                    {
                        case 1://"<symbol> @ <price>"
                            lblSample.Text = "Sample:\n" + "<symbol> @ <price>" + "\n\n" + "AAAAAA @ 999,999.00";
                            break;
                        case 2://"<symbol> @ <price> {<net change>}"
                            lblSample.Text = "Sample:\n" + "<symbol> @ <price> {<net change>}" + "\n\n" + "AAAAAA @ 999,999.00 {-999.99}";
                            break;
                        case 3://"<symbol> <quantity> @ <price>"
                            lblSample.Text = "Sample:\n" + "<symbol> <quantity> @ <price>" + "\n\n" + "AAAAAA 99,999 @ 999,999.00";
                            break;
                        case 4://"<symbol> <quantity> @ <price> {<net change>}"
                            lblSample.Text = "Sample:\n" + "<symbol> <quantity> @ <price> {<net change>}" + "\n\n" + "AAAAAA 99,999 @ 999,999.00 {-999.99}";
                            break;
                        case 5://"<timestamp> <symbol> <quantity> @ <price> {<net change>}"
                            lblSample.Text = "Sample:\n" + "<timestamp> <symbol> <quantity> @ <price> {<net change>}" + "\n\n" + "09:09:09 AAAAAA 99,999 @ 999,999.00 {-999.99}";
                            break;
                        default:
                            lblSample.Text = "Sample:\n" + "<symbol> @ <price>" + "\n\n" + "AAAAAA @ 999,999.00";
                            break;
                    }
                    break;
            }

            #endregion
        }
    }
}
