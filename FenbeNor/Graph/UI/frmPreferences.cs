using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.Graph.Utilities;
using FenbeNor.Utilities;

namespace FenbeNor.Graph.UI
{
    /// <summary>
    /// The MTAS chart preferences (the user's UserPref.Xml, through Graph.Utilities.Preferences):
    /// theme, chart colours and the x and y grids. OK keeps and saves them; "Apply to all" does
    /// the same and then raises OnApplyToAllClick, so that the owner applies them to every chart
    /// of the workspace WsKey. A window opened for a single chart has no "Apply to all".
    /// </summary>
    public class frmPreferences : XtraForm
    {
        private static readonly string[] Themes = { "ClassicWhite", "ClassicBlack", "CustomTheme" };

        private readonly ComboBoxEdit cmbTheme = new ComboBoxEdit();
        private readonly ColorEdit clrFore = new ColorEdit();
        private readonly ColorEdit clrBack = new ColorEdit();
        private readonly ColorEdit clrGrid = new ColorEdit();
        private readonly ColorEdit clrUp = new ColorEdit();
        private readonly ColorEdit clrDown = new ColorEdit();
        private readonly CheckEdit chkXGrid = new CheckEdit();
        private readonly CheckEdit chkYGrid = new CheckEdit();
        private readonly SimpleButton btnOK = new SimpleButton();
        private readonly SimpleButton btnApplyToAll = new SimpleButton();
        private readonly SimpleButton btnCancel = new SimpleButton();

        public event Commons.ButtonClick OnApplyToAllClick;

        /// <summary>
        /// The workspace whose charts the preferences are for.
        /// </summary>
        public string WsKey { get; set; }

        public frmPreferences(bool SingleChart)
        {
            this.Text = "Preferences";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ClientSize = new Size(330, 215);

            AddField("Theme", cmbTheme, 8);
            AddField("Fore colour", clrFore, 36);
            AddField("Back colour", clrBack, 64);
            AddField("Grid colour", clrGrid, 92);
            AddField("Up colour", clrUp, 120);
            AddField("Down colour", clrDown, 148);
            chkXGrid.Text = "X grid";
            chkXGrid.Location = new Point(240, 36);
            chkYGrid.Text = "Y grid";
            chkYGrid.Location = new Point(240, 64);
            btnOK.Text = "OK";
            btnOK.Location = new Point(8, 182);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnApplyToAll.Text = "Apply to all";
            btnApplyToAll.Location = new Point(88, 182);
            btnApplyToAll.Visible = !SingleChart;
            btnApplyToAll.Click += new EventHandler(btnApplyToAll_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(248, 182);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            this.Controls.AddRange(new Control[] { chkXGrid, chkYGrid, btnOK, btnApplyToAll, btnCancel });

            cmbTheme.Properties.Items.AddRange(Themes);
            if (Array.IndexOf(Themes, Preferences.StartUp.Theme) >= 0)
            {
                cmbTheme.SelectedItem = Preferences.StartUp.Theme;
            }
            ShowColors();
            chkXGrid.Checked = Preferences.StartUp.ShowXgrid;
            chkYGrid.Checked = Preferences.StartUp.ShowYgrid;
            cmbTheme.SelectedIndexChanged += new EventHandler(cmbTheme_SelectedIndexChanged);
        }

        private void AddField(string caption, BaseEdit edit, int y)
        {
            LabelControl label = new LabelControl();
            label.Text = caption;
            label.Location = new Point(8, y + 3);
            edit.Location = new Point(90, y);
            edit.Size = new Size(130, 20);
            this.Controls.AddRange(new Control[] { label, edit });
        }

        private void ShowColors()
        {
            clrFore.Color = Preferences.Colors.ForeColor;
            clrBack.Color = Preferences.Colors.BackColor;
            clrGrid.Color = Preferences.Colors.GridColor;
            clrUp.Color = Preferences.Colors.UpColor;
            clrDown.Color = Preferences.Colors.DownColor;
        }

        /// <summary>
        /// Another theme shows that theme's stored colours.
        /// </summary>
        private void cmbTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbTheme.SelectedItem != null && Preferences.ReadThemeColors(cmbTheme.SelectedItem.ToString()))
            {
                ShowColors();
            }
        }

        /// <summary>
        /// Keeps the choices in Preferences and writes them to the user's preference file.
        /// </summary>
        private void SavePreferences()
        {
            if (cmbTheme.SelectedItem != null)
            {
                Preferences.StartUp.Theme = cmbTheme.SelectedItem.ToString();
            }
            Preferences.Colors.ForeColor = clrFore.Color;
            Preferences.Colors.BackColor = clrBack.Color;
            Preferences.Colors.GridColor = clrGrid.Color;
            Preferences.Colors.UpColor = clrUp.Color;
            Preferences.Colors.DownColor = clrDown.Color;
            Preferences.StartUp.ShowXgrid = chkXGrid.Checked;
            Preferences.StartUp.ShowYgrid = chkYGrid.Checked;
            Preferences.WriteUserPref();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                SavePreferences();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            this.Close();
        }

        private void btnApplyToAll_Click(object sender, EventArgs e)
        {
            try
            {
                SavePreferences();
                if (OnApplyToAllClick != null)
                {
                    OnApplyToAllClick(this, e);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
