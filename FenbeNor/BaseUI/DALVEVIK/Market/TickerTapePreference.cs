/*
 * Hosts a ticker tape preferences panel whose editors mirror the shared
 * CacheManager.TickerTapeConfig object. On load, the config values are copied into the color,
 * font, symbol option and roll editors, and the direction radio group is filled. The restore
 * buttons only reset single editors to the config's default values. Apply writes every editor back
 * into the config and saves it to an XML file in the active workspace path. It then asks the user
 * whether to raise ApplyTickerTapePreference now. A chosen font is held in _Font until Apply, so
 * closing the panel without Apply leaves the config untouched.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using FenbeNor.BaseControls.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using DevExpress.Tutorials.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.BaseUI.DALVEVIK.Properties;

namespace FenbeNor.BaseUI.DALVEVIK.Market
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    public partial class TickerTapePreference : XtraUserControl
    {
        #region + Private +
        /// <summary>
        /// Pending font from the font dialog or the font restore button; while it is null, Apply
        /// keeps the config's existing TickFont.
        /// </summary>
        private Font _Font = null;
        #endregion

        #region + Member +
        #region - Event -
        /// <summary>
        /// Raised from the Apply handler only when the user answers Yes, passing on that click's
        /// sender and arguments.
        /// </summary>
        public event FenbeNor.ObjectFactory.ButtonClick ApplyTickerTapePreference;
        #endregion
        #endregion

        #region + Constructor +
        public TickerTapePreference()
        {
            InitializeComponent();
        }
        #endregion

        #region + Methods +
        #region - Private -
        #region -- Event --
        private void TickerTapePreference_Load(object sender, EventArgs e)
        {
            // A ScrollRender of 0 shows the Offset row and hides the Shift row; any other value
            // does the reverse, so only one of the two values is editable at a time, though Apply
            // saves both.
            if (CacheManager.TickerTapeConfig.ScrollRender == 0)
            {
                layOffset.Visibility = LayoutVisibility.Always;
                layOffsetRestore.Visibility = LayoutVisibility.Always;
                layShift.Visibility = LayoutVisibility.Never;
                layShiftRestore.Visibility = LayoutVisibility.Never;
            }
            else
            {
                layOffset.Visibility = LayoutVisibility.Never;
                layOffsetRestore.Visibility = LayoutVisibility.Never;
                layShift.Visibility = LayoutVisibility.Always;
                layShiftRestore.Visibility = LayoutVisibility.Always;
            }

            // Replaces the designer's fixed 1 to 5 range, so the upper bound follows
            // DisplayOptionCount from the config.
            txtTextOption.Properties.Increment = 1;
            txtTextOption.Properties.IsFloatValue = false;
            txtTextOption.Properties.MinValue = 1;
            txtTextOption.Properties.MaxValue = CacheManager.TickerTapeConfig.DisplayOptionCount;

            // The item values 0 and 1 are what ScrollDirection stores; Apply later parses the
            // selected value back into an int.
            object[] comboItems = { 0, 1 };
            string[] comboLabels = { "Right-Left", "Left-Right" };
            for (int i = 0; i < comboItems.Length; i++)
            {
                optDirection.Properties.Items.Add(new RadioGroupItem(comboItems[i], comboLabels[i]));
            }

            if (CacheManager.TickerTapeConfig != null)
            {
                // Setting EditValue may already raise txtTextOption_EditValueChanged; the explicit
                // sample call below keeps the label right even when no change event fires.
                txtTextOption.EditValue = CacheManager.TickerTapeConfig.DisplayOption;
                ShowTextOptionSample(CacheManager.TickerTapeConfig.DisplayOptionType,
                    CacheManager.TickerTapeConfig.DisplayOption);
                chkShowArrow.Checked = CacheManager.TickerTapeConfig.ShowArrow;
                chkScroll.Checked = CacheManager.TickerTapeConfig.ScrollOn;

                txtBaseline.EditValue = CacheManager.TickerTapeConfig.BaseLine;
                txtScrollOffset.EditValue = CacheManager.TickerTapeConfig.ScrollOffset;
                txtShiftOffset.EditValue = CacheManager.TickerTapeConfig.ScrollShift;
                // The radio group selects the item whose value equals ScrollDirection; a value
                // other than 0 or 1 leaves no item selected.
                optDirection.EditValue = CacheManager.TickerTapeConfig.ScrollDirection;

                clrUpTrend.Color = CacheManager.TickerTapeConfig.UpColor;
                clrDownTrend.Color = CacheManager.TickerTapeConfig.DownColor;
                clrForeColor.Color = CacheManager.TickerTapeConfig.ForeColor;
                clrBackColor.Color = CacheManager.TickerTapeConfig.BackColor;

                // The labels show the saved font, while _Font stays null, so Apply leaves TickFont
                // alone unless the dialog or restore button is used.
                lblFontName.Text = "Name: " + CacheManager.TickerTapeConfig.TickFont.FontFamily.Name;
                lblFontStlye.Text = "Style: " + CacheManager.TickerTapeConfig.TickFont.Style;
                lblFontSize.Text = "Size: " + CacheManager.TickerTapeConfig.TickFont.Size;
            }

            // The handlers are attached after the colors are set, so the editors use the
            // named-color text from here on.
            clrUpTrend.CustomDisplayText += ColorControl_CustomDisplayText;
            clrDownTrend.CustomDisplayText += ColorControl_CustomDisplayText;
            clrForeColor.CustomDisplayText += ColorControl_CustomDisplayText;
            clrBackColor.CustomDisplayText += ColorControl_CustomDisplayText;
        }

        /// <summary>
        /// Expects e.Value to be a Color; a named color such as Color.Red shows as "Red", while a
        /// custom ARGB color shows no text, only its swatch.
        /// </summary>
        private void ColorControl_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            System.Drawing.Color colorValue = (Color)e.Value;
            if (colorValue.IsNamedColor)
            {
                e.DisplayText = ((Color)e.Value).Name;
            }
            else
            {
                e.DisplayText = string.Empty;
            }
        }

        /// <summary>
        /// Copies each editor value into the config through ToString and TryParse; a failed parse
        /// stores 0. For example, a baseline of 0.5 becomes "0.5" and then 0.5f.
        /// </summary>
        private void cmdApply_Click(object sender, EventArgs e)
        {
            int temp_int = 0;
            float temp_float = 0;

            if (CacheManager.TickerTapeConfig != null)
            {
                int.TryParse(txtTextOption.EditValue.ToString(), out temp_int);
                CacheManager.TickerTapeConfig.DisplayOption = temp_int;
                CacheManager.TickerTapeConfig.ShowArrow = chkShowArrow.Checked;
                CacheManager.TickerTapeConfig.ScrollOn = chkScroll.Checked;

                float.TryParse(txtBaseline.EditValue.ToString(), out temp_float);
                CacheManager.TickerTapeConfig.BaseLine = temp_float;

                float.TryParse(txtScrollOffset.EditValue.ToString(), out temp_float);
                CacheManager.TickerTapeConfig.ScrollOffset = temp_float;

                float.TryParse(txtShiftOffset.EditValue.ToString(), out temp_float);
                CacheManager.TickerTapeConfig.ScrollShift = temp_float;

                // The radio group value is the boxed 0 or 1 from the item list, so "1" parses back
                // to 1 for Left-Right.
                int.TryParse(optDirection.EditValue.ToString(), out temp_int);
                CacheManager.TickerTapeConfig.ScrollDirection = temp_int;

                CacheManager.TickerTapeConfig.UpColor = clrUpTrend.Color;
                CacheManager.TickerTapeConfig.DownColor = clrDownTrend.Color;
                CacheManager.TickerTapeConfig.ForeColor = clrForeColor.Color;
                CacheManager.TickerTapeConfig.BackColor = clrBackColor.Color;

                // The font is replaced only after the dialog was confirmed or the default was
                // restored in this session.
                if (_Font != null)
                {
                    CacheManager.TickerTapeConfig.TickFont = _Font;
                }
                CacheManager.TickerTapeConfig.ShowArrow = chkShowArrow.Checked;

                // The file name is appended without a separator, so the workspace path value must
                // already end with one for the file to land inside that folder.
                CacheManager.SaveTickerTapeConfigDB(CacheManager.GetActiveWSPath + "TickerTapeConfig.xml");
            }

            // The config is already saved at this point, so answering No only defers notifying the
            // ticker; it does not discard the changes.
            DialogResult dlgResult = CacheManager.CustomMessageBox.Show(this,
                "Click 'Yes' to Apply the new settings now, and 'No' to apply it later.\n\nALERT: Clicking 'Yes' may clear the ticker grid off its data!",
                "Rolling Ticker Settings",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (dlgResult == DialogResult.Yes)
            {
                // With no subscriber, Yes does nothing beyond the save above.
                if (ApplyTickerTapePreference != null)
                {
                    ApplyTickerTapePreference(sender, e);
                }
            }
        }

        /// <summary>
        /// Each restore handler changes only its editor; the default reaches the config and the
        /// file only when Apply is clicked.
        /// </summary>
        private void cmdUpTrendRestore_Click(object sender, EventArgs e)
        {
            if (CacheManager.TickerTapeConfig != null)
            {
                clrUpTrend.Color = CacheManager.TickerTapeConfig.UpColorDefault;
            }
        }

        private void cmdDownTrendRestore_Click(object sender, EventArgs e)
        {
            if (CacheManager.TickerTapeConfig != null)
            {
                clrDownTrend.Color = CacheManager.TickerTapeConfig.DownColorDefault;
            }
        }

        private void cmdForeColorRestore_Click(object sender, EventArgs e)
        {
            if (CacheManager.TickerTapeConfig != null)
            {
                clrForeColor.Color = CacheManager.TickerTapeConfig.ForeColorDefault;
            }
        }

        private void cmdBackColorRestore_Click(object sender, EventArgs e)
        {
            if (CacheManager.TickerTapeConfig != null)
            {
                clrBackColor.Color = CacheManager.TickerTapeConfig.BackColorDefault;
            }
        }

        /// <summary>
        /// The dialog starts from a clone of the saved TickFont, so a pending _Font is only the
        /// seed when TickFont is null, and Arial 10 is used when both are null. Cancelling leaves
        /// _Font unchanged.
        /// </summary>
        private void cmdFontDialog_Click(object sender, EventArgs e)
        {
            if (CacheManager.TickerTapeConfig != null)
            {
                Font tfont = null;
                if (CacheManager.TickerTapeConfig.TickFont != null)
                {
                    // Cloning keeps the dialog from working on the config's own Font object.
                    tfont = (Font)CacheManager.TickerTapeConfig.TickFont.Clone();
                }
                else if (_Font != null)
                {
                    tfont = (Font)_Font.Clone();
                }
                else
                {
                    tfont = new Font("Arial", 10F);
                }

                XtraFontDialog dialog = new XtraFontDialog(tfont);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    _Font = dialog.ResultFont;

                    lblFontName.Text = "Name: " + _Font.FontFamily.Name;
                    lblFontStlye.Text = "Style: " + _Font.Style;
                    lblFontSize.Text = "Size: " + _Font.Size;
                }
            }
        }

        /// <summary>
        /// Assigns the default Font object itself, not a copy, so after Apply TickFont and
        /// TickFontDefault refer to the same instance.
        /// </summary>
        private void cmdFontRestore_Click(object sender, EventArgs e)
        {
            if (CacheManager.TickerTapeConfig != null)
            {
                _Font = CacheManager.TickerTapeConfig.TickFontDefault;

                lblFontName.Text = "Name: " + _Font.FontFamily.Name;
                lblFontStlye.Text = "Style: " + _Font.Style;
                lblFontSize.Text = "Size: " + _Font.Size;
            }
        }

        private void cmdTextOptionRestore_Click(object sender, EventArgs e)
        {
            if (CacheManager.TickerTapeConfig != null)
            {
                txtTextOption.EditValue = CacheManager.TickerTapeConfig.DisplayOptionDefault;
            }
        }

        /// <summary>
        /// Rebuilds the sample text whenever the option spin value changes, including changes made
        /// by Load and by the restore button.
        /// </summary>
        private void txtTextOption_EditValueChanged(object sender, EventArgs e)
        {
            int option = 1;
            // TryParse overwrites option with 0 on failure, so the initial 1 is not kept. Option 0
            // falls into the default branch of ShowTextOptionSample.
            int.TryParse(txtTextOption.EditValue.ToString(), out option);
            ShowTextOptionSample(CacheManager.TickerTapeConfig.DisplayOptionType, option);
        }
        #endregion

        /// <summary>
        /// Fills lblSample with a format line and an example line for the given display type and
        /// option.
        /// </summary>
        private void ShowTextOptionSample(int intType, int intOption)
        {
            // Types above 2 are treated as 2. For example, type 5 with option 4 shows the symbol,
            // quantity, price and net change sample. A type of 0 or below matches no case and
            // leaves the label text unchanged.
            if (intType > 2)
            {
                intType = 2;
            }

            switch (intType)
            {
                case 1:
                    // For type 1, options other than 2 or 3 show the full timestamp, quantity and
                    // price format.
                    switch (intOption)
                    {
                        case 1:
                            lblSample.Text = "Sample: <timestamp> <symbol> <quantity> @ <price> {<net change>}\n09:09:09 ABCD.E0000 99,999 @ 999,999.00 {-999.99}";
                            break;

                        case 2:
                            lblSample.Text = "Sample: <timestamp> <symbol> {<net change>}\n09:09:09 ABCD.E0000 {-999.99}";
                            break;

                        case 3:
                            lblSample.Text = "Sample: <symbol> {<net change>}\nABCD.E0000 {-999.99}";
                            break;

                        default:
                            lblSample.Text = "Sample: <timestamp> <symbol> <quantity> @ <price> {<net change>}\n09:09:09 ABCD.E0000 99,999 @ 999,999.00 {-999.99}";
                            break;
                    }
                    break;

                case 2:
                    // For type 2, options outside 1 to 5 fall back to the symbol and price sample
                    // of option 1.
                    switch (intOption)
                    {
                        case 1:
                            lblSample.Text = "Sample: <symbol> @ <price>\nAAAAAA @ 999,999.00";
                            break;

                        case 2:
                            lblSample.Text = "Sample: <symbol> @ <price> {<net change>}\nAAAAAA @ 999,999.00 {-999.99}";
                            break;

                        case 3:
                            lblSample.Text = "Sample: <symbol> <quantity> @ <price>\nAAAAAA 99,999 @ 999,999.00";
                            break;

                        case 4:
                            lblSample.Text = "Sample: <symbol> <quantity> @ <price> {<net change>}\nAAAAAA 99,999 @ 999,999.00 {-999.99}";
                            break;

                        case 5:
                            lblSample.Text = "Sample: <timestamp> <symbol> <quantity> @ <price> {<net change>}\n09:09:09 AAAAAA 99,999 @ 999,999.00 {-999.99}";
                            break;

                        default:
                            lblSample.Text = "Sample: <symbol> @ <price>\nAAAAAA @ 999,999.00";
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Resets only the arrow checkbox to ShowArrowDefault.
        /// </summary>
        private void cmdArrowRestore_Click(object sender, EventArgs e)
        {
            if (CacheManager.TickerTapeConfig != null)
            {
                chkShowArrow.Checked = CacheManager.TickerTapeConfig.ShowArrowDefault;
            }
        }

        private void cmdScrollRestore_Click(object sender, EventArgs e)
        {
            if (CacheManager.TickerTapeConfig != null)
            {
                chkScroll.Checked = CacheManager.TickerTapeConfig.ScrollOnDefault;
            }
        }

        /// <summary>
        /// The baseline spin keeps the designer range of 0 to 1, so the default is shown within
        /// those limits.
        /// </summary>
        private void cmdBaselineRestore_Click(object sender, EventArgs e)
        {
            if (CacheManager.TickerTapeConfig != null)
            {
                txtBaseline.EditValue = CacheManager.TickerTapeConfig.BaseLineDefault;
            }
        }

        /// <summary>
        /// The offset row may be hidden when ScrollRender is not 0, but the default is still
        /// written to its editor.
        /// </summary>
        private void cmdOffsetRestore_Click(object sender, EventArgs e)
        {
            if (CacheManager.TickerTapeConfig != null)
            {
                txtScrollOffset.EditValue = CacheManager.TickerTapeConfig.ScrollOffsetDefault;
            }
        }

        private void cmdShiftRestore_Click(object sender, EventArgs e)
        {
            if (CacheManager.TickerTapeConfig != null)
            {
                txtShiftOffset.EditValue = CacheManager.TickerTapeConfig.ScrollShiftDefault;
            }
        }

        /// <summary>
        /// The default direction selects a radio item only if it equals 0 or 1.
        /// </summary>
        private void cmdDirectonRestore_Click(object sender, EventArgs e)
        {
            if (CacheManager.TickerTapeConfig != null)
            {
                optDirection.EditValue = CacheManager.TickerTapeConfig.ScrollDirectionDefault;
            }
        }
        #endregion
        #endregion
    }
}
