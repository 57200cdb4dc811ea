using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// The Grid Color page of the application settings: the up and down trend colours, the trend
    /// text colour and the grid selection colours (ApplicationSettings.ColorSettings).
    /// </summary>
    public class GridColorSettings : XtraUserControl
    {
        private ColorPickEdit clrUpTrend;
        private ColorPickEdit clrDownTrend;
        private ColorPickEdit clrTrendFore;
        private ColorPickEdit clrSelection;
        private ColorPickEdit clrSelectionText;
        private CommandButton cmdApply;

        public GridColorSettings()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                UpdateDataToUI();
            }
        }

        /// <summary>
        /// Shows the stored colours; without loaded settings the pickers keep their defaults.
        /// </summary>
        private void UpdateDataToUI()
        {
            if (CacheManager.CacheManager.ApplicationSettings == null || CacheManager.CacheManager.ApplicationSettings.ColorSettings == null)
                return;

            AppColorSettings _colors = CacheManager.CacheManager.ApplicationSettings.ColorSettings;
            clrUpTrend.Color = _colors.UpTrendColor;
            clrDownTrend.Color = _colors.DownTrendColor;
            clrTrendFore.Color = _colors.UpDownTrendForecolor;
            clrSelection.Color = _colors.GridSelectionColor;
            clrSelectionText.Color = _colors.GridSelectionTextColor;
        }

        private void cmdApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (CacheManager.CacheManager.CustomMessageBox.Show(this, "Grid Color Settings - Changes will take effect only after you restart the application / reopen the books.\n\nDo you want to continue saving the configuration(s).", "Warning",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;

                AppColorSettings _colors = CacheManager.CacheManager.ApplicationSettings.ColorSettings;
                _colors.UpTrendColor = clrUpTrend.Color;
                _colors.DownTrendColor = clrDownTrend.Color;
                _colors.UpDownTrendForecolor = clrTrendFore.Color;
                _colors.GridSelectionColor = clrSelection.Color;
                _colors.GridSelectionTextColor = clrSelectionText.Color;

                CacheManager.CacheManager.SaveApplicationSettingsDB();
                CacheManager.CacheManager.ApplicationSettings = CacheManager.CacheManager.LoadApplicationSettingsDB(CacheManager.CacheManager.GetActiveUserAppSettingsPath());
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Settings saved successfully", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private ColorPickEdit AddColor(string caption, int row)
        {
            FenbeNor.BaseControls.Controls.Label label = new FenbeNor.BaseControls.Controls.Label();
            label.Text = caption;
            label.Location = new Point(12, 15 + row * 30);
            label.Size = new Size(150, 20);
            ColorPickEdit picker = new ColorPickEdit();
            picker.Location = new Point(170, 12 + row * 30);
            picker.Size = new Size(120, 20);
            this.Controls.Add(label);
            this.Controls.Add(picker);
            return picker;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.clrUpTrend = AddColor("Up Trend Color", 0);
            this.clrDownTrend = AddColor("Down Trend Color", 1);
            this.clrTrendFore = AddColor("Trend Text Color", 2);
            this.clrSelection = AddColor("Selection Color", 3);
            this.clrSelectionText = AddColor("Selection Text Color", 4);
            this.cmdApply = new CommandButton();
            this.cmdApply.Name = "cmdApply";
            this.cmdApply.Text = "Apply";
            this.cmdApply.Location = new Point(215, 165);
            this.cmdApply.Size = new Size(75, 23);
            this.cmdApply.Click += new EventHandler(this.cmdApply_Click);
            this.Controls.Add(this.cmdApply);
            this.Name = "GridColorSettings";
            this.Size = new Size(400, 375);
            this.ResumeLayout(false);
        }
    }
}
