/*
 * A settings control with a left navigation bar and a main panel holding three settings panels.
 * Clicking one of the bar's three items hides every panel, then shows and focuses the chosen one
 * and, when the control has a parent, retitles that parent and sets its height from the panel's
 * height. The constructor stores each panel's designed height before any docking changes it, then
 * runs the click handler for the first order entry link so that panel shows from the start. Popup
 * queries and closing are passed on to the order entry panel.
 */
namespace FenbeNor.BaseUI.Common
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraNavBar;
    using FenbeNor.BaseControls.Controls;
    using FenbeNor.Utilities;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ApplicationSettings : XtraUserControl
    {
        /// <summary>
        /// Heights are read once in the constructor from the designer sizes. With the order entry
        /// panel's designed height of 309, the parent becomes 309 + 125 = 434 tall.
        /// </summary>
        private int _oeSettingsHeight;
        private int _genSettingsHeight;
        private int _genGridColorHeight;
        private IContainer components;
        private NavBarControl navBarControl1;
        private NavBarGroup navGrpOrderEntry;
        private NavBarItem navItemOrderEntry;
        private NavBarGroup navGrpGeneral;
        private NavBarItem navItemGeneral;
        private TxSplitControl txSplitControl1;
        private Panel pnlMain;
        private GeneralSettings objGeneralSettings;
        private OrderEntrySettings objOrderEntrySettings;
        private NavBarItem navItemGridColor;
        private GridColorSettings objGridColorSettings;

        public ApplicationSettings()
        {
            this.InitializeComponent();
            // Selecting link 0 of the order entry group keeps the bar's highlight in step with the
            // panel shown by the direct handler call below.
            int linkIndex = 0;
            NavBarGroup navGrpOrderEntry = this.navGrpOrderEntry;
            this.navBarControl1.ActiveGroup = navGrpOrderEntry;
            navGrpOrderEntry.SelectedLinkIndex = linkIndex;
            _genSettingsHeight = objGeneralSettings.Height;
            _oeSettingsHeight = objOrderEntrySettings.Height;
            _genGridColorHeight = objGridColorSettings.Height;
            // Parent is still null during construction, so this call only switches panels; the
            // title and height are applied on later clicks.
            this.navBarItem_LinkClicked(this.navBarControl1, new NavBarLinkEventArgs(navGrpOrderEntry.ItemLinks[linkIndex]));
        }

        public bool IsPopupFormVisible()
        {
            // A popup counts only while the order entry panel is the one being shown.
            return objOrderEntrySettings.Visible && objOrderEntrySettings.IsPopupFormVisible();
        }

        public void ClosePopupForm()
        {
            objOrderEntrySettings.ClosePopupForm();
        }

        private void navBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            try
            {
                // Hiding every panel first leaves exactly the chosen one visible afterwards.
                this.HideControls();
                // The handler branches on item Name strings, which must match the names set in
                // InitializeComponent; an unmatched name leaves all panels hidden.
                if (e.Link.Item.Name.Equals("navItemOrderEntry"))
                {
                    objOrderEntrySettings.Visible = true;
                    if (objOrderEntrySettings.CanSelect)
                    {
                        objOrderEntrySettings.Select();
                    }
                    if (objOrderEntrySettings.CanFocus)
                    {
                        objOrderEntrySettings.Focus();
                    }
                    if (this.Parent != null)
                    {
                        this.Parent.Text = "Application Settings - OrderEntry Settings";
                        this.Parent.Height = _oeSettingsHeight + 125;
                    }
                }
                else if (e.Link.Item.Name.Equals("navItemGeneral"))
                {
                    objGeneralSettings.Visible = true;
                    if (objGeneralSettings.CanSelect)
                    {
                        objGeneralSettings.Select();
                    }
                    if (objGeneralSettings.CanFocus)
                    {
                        objGeneralSettings.Focus();
                    }
                    if (this.Parent != null)
                    {
                        this.Parent.Text = "Application Settings - General Settings";
                        // Each panel gets its own extra height: 125, 50 or 130.
                        this.Parent.Height = _genSettingsHeight + 50;
                    }
                }
                else if (e.Link.Item.Name.Equals("navItemGridColor"))
                {
                    objGridColorSettings.Visible = true;
                    if (objGridColorSettings.CanSelect)
                    {
                        objGridColorSettings.Select();
                    }
                    if (objGridColorSettings.CanFocus)
                    {
                        objGridColorSettings.Focus();
                    }
                    if (this.Parent != null)
                    {
                        this.Parent.Text = "Application Settings - Grid Color Settings";
                        this.Parent.Height = _genGridColorHeight + 130;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed switch can leave nothing
                // visible.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void HideControls()
        {
            foreach (Control control in pnlMain.Controls)
            {
                // Each panel is docked to fill the main panel on first hide, so its Height stops
                // matching the value stored in the constructor.
                if (control.Dock != DockStyle.Fill)
                {
                    control.Dock = DockStyle.Fill;
                }
                control.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid color item sits in the General group beside General, and only the order entry
        /// panel starts visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.navBarControl1 = new NavBarControl();
            this.navGrpOrderEntry = new NavBarGroup();
            this.navItemOrderEntry = new NavBarItem();
            this.navGrpGeneral = new NavBarGroup();
            this.navItemGeneral = new NavBarItem();
            this.navItemGridColor = new NavBarItem();
            this.txSplitControl1 = new TxSplitControl();
            this.pnlMain = new Panel();
            this.objGridColorSettings = new GridColorSettings();
            this.objOrderEntrySettings = new OrderEntrySettings();
            this.objGeneralSettings = new GeneralSettings();
            ((ISupportInitialize)this.navBarControl1).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navGrpOrderEntry;
            this.navBarControl1.Dock = DockStyle.Left;
            this.navBarControl1.Groups.AddRange(new NavBarGroup[] {
                this.navGrpOrderEntry,
                this.navGrpGeneral});
            this.navBarControl1.Items.AddRange(new NavBarItem[] {
                this.navItemOrderEntry,
                this.navItemGeneral,
                this.navItemGridColor});
            this.navBarControl1.Location = new Point(0, 0);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 131;
            this.navBarControl1.Size = new Size(131, 367);
            this.navBarControl1.TabIndex = 5;
            this.navBarControl1.Text = "navBarControl1";
            // 
            // navGrpOrderEntry
            // 
            this.navGrpOrderEntry.Caption = "Order Entry";
            this.navGrpOrderEntry.Expanded = true;
            this.navGrpOrderEntry.ItemLinks.AddRange(new NavBarItemLink[] {
                new NavBarItemLink(this.navItemOrderEntry)});
            this.navGrpOrderEntry.Name = "navGrpOrderEntry";
            // 
            // navItemOrderEntry
            // 
            this.navItemOrderEntry.Caption = "Order Entry";
            this.navItemOrderEntry.Name = "navItemOrderEntry";
            this.navItemOrderEntry.LinkClicked += new NavBarLinkEventHandler(this.navBarItem_LinkClicked);
            // 
            // navGrpGeneral
            // 
            this.navGrpGeneral.Caption = "General";
            this.navGrpGeneral.Expanded = true;
            this.navGrpGeneral.ItemLinks.AddRange(new NavBarItemLink[] {
                new NavBarItemLink(this.navItemGeneral),
                new NavBarItemLink(this.navItemGridColor)});
            this.navGrpGeneral.Name = "navGrpGeneral";
            // 
            // navItemGeneral
            // 
            this.navItemGeneral.Caption = "General";
            this.navItemGeneral.Name = "navItemGeneral";
            this.navItemGeneral.LinkClicked += new NavBarLinkEventHandler(this.navBarItem_LinkClicked);
            // 
            // navItemGridColor
            // 
            this.navItemGridColor.Caption = "Grid Color";
            this.navItemGridColor.Name = "navItemGridColor";
            this.navItemGridColor.LinkClicked += new NavBarLinkEventHandler(this.navBarItem_LinkClicked);
            // 
            // txSplitControl1
            // 
            this.txSplitControl1.Location = new Point(131, 0);
            this.txSplitControl1.Name = "txSplitControl1";
            this.txSplitControl1.Size = new Size(5, 367);
            this.txSplitControl1.TabIndex = 6;
            this.txSplitControl1.TabStop = false;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.objGridColorSettings);
            this.pnlMain.Controls.Add(this.objOrderEntrySettings);
            this.pnlMain.Controls.Add(this.objGeneralSettings);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(136, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(511, 367);
            this.pnlMain.TabIndex = 7;
            // 
            // objGridColorSettings
            // 
            this.objGridColorSettings.Location = new Point(0, 0);
            this.objGridColorSettings.Name = "objGridColorSettings";
            this.objGridColorSettings.Size = new Size(400, 375);
            this.objGridColorSettings.TabIndex = 2;
            this.objGridColorSettings.Visible = false;
            // 
            // objOrderEntrySettings
            // 
            this.objOrderEntrySettings.Location = new Point(3, 3);
            this.objOrderEntrySettings.Name = "objOrderEntrySettings";
            this.objOrderEntrySettings.Size = new Size(487, 309);
            this.objOrderEntrySettings.TabIndex = 0;
            // 
            // objGeneralSettings
            // 
            this.objGeneralSettings.Location = new Point(0, 3);
            this.objGeneralSettings.Name = "objGeneralSettings";
            this.objGeneralSettings.Size = new Size(492, 490);
            this.objGeneralSettings.TabIndex = 1;
            this.objGeneralSettings.Visible = false;
            // 
            // ApplicationSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.txSplitControl1);
            this.Controls.Add(this.navBarControl1);
            this.Name = "ApplicationSettings";
            this.Size = new Size(647, 367);
            ((ISupportInitialize)this.navBarControl1).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
