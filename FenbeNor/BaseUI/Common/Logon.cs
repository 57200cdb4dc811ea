/*
 * Builds and runs a login screen. The constructor loads localized strings and a background image
 * from the shared cache, sets up the user ID and password boxes, hooks key and OTP events, and
 * hides the link panels. On Load the control takes the image's size, places its panels from stored
 * positions or anchors them bottom-right, fills in the web links and focuses the user ID. The
 * Logon button, or Enter in Password, validates the input, writes the credentials to the cache,
 * disables the control and raises OnLogonClicked. The host then calls ActivateControls to retry,
 * or ActivateOTP/ShowOTP to swap in the OTP step. Closing sets WindowResponse to Cancel and ends
 * the application.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenbeNor.Utilities;
using FenbeNor.VersionControler;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.CacheManager;
using System.Drawing;

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// Hosts talk to this control only through its four events, WindowResponse and its public
    /// methods. ActivateControls, ActivateOTP, ShowOTP and SetLastLogonUser marshal to the UI
    /// thread themselves. SetFocus and SetServerIP do not, so they must be called on the UI thread.
    /// </summary>
    public class Logon : XtraUserControl
    {
        /// <summary>
        /// These are the Win32 message and hit-test values that Logon_panel_MouseDown sends to the
        /// parent window to start a drag.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HTCAPTION = 0x2;

        /// <summary>
        /// Ignore until a button decides. Validation sets OK; closing sets Cancel.
        /// </summary>
        private DialogResult m_Result = DialogResult.Ignore;
        /// <summary>
        /// The container owns every label, link label, text box and button built with
        /// this.components in InitializeComponent, and Dispose releases them through it. The
        /// panels, the LinkLabelEx icons and ctrlOTP are not added to it; they are reached only
        /// through the Controls tree.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private FenbeNor.BaseControls.Controls.CommandButton Settings_button;
        private FenbeNor.BaseControls.Controls.CommandButton Logon_Button;
        private FenbeNor.BaseControls.Controls.CommandButton Cancel_Button;
        private FenbeNor.BaseControls.Controls.RemarksTextBox Password;
        private FenbeNor.BaseControls.Controls.RemarksTextBox UserName;
        private FenbeNor.BaseControls.Controls.TxPanelControl Logon_panel;
        private FenbeNor.BaseControls.Controls.TxPanelControl grpOTP;
        /// <summary>
        /// Docked to fill grpOTP, so the OTP step takes the whole of that panel. It is shown and
        /// hidden only through ShowHideOTP and ActivateLogon.
        /// </summary>
        private OTP ctrlOTP;
        private FenbeNor.BaseControls.Controls.Label lblVersion;
        private FenbeNor.BaseControls.Controls.TxPanelControl Panel_Links;
        private FenbeNor.BaseControls.Controls.LinkLabel lnkBSEInvComplaints;
        private FenbeNor.BaseControls.Controls.LinkLabel lnkTerms;
        private FenbeNor.BaseControls.Controls.LinkLabel lnkGrievances;
        private FenbeNor.BaseControls.Controls.LinkLabel lnkAMO;
        private FenbeNor.BaseControls.Controls.LinkLabel lnkAMFI;
        private FenbeNor.BaseControls.Controls.LinkLabel lnkDisclaimer;
        private FenbeNor.BaseControls.Controls.LinkLabel lnkMCX;
        private FenbeNor.BaseControls.Controls.LinkLabel lnkNCDEX;
        private FenbeNor.BaseControls.Controls.LinkLabel lnkFMC;
        private FenbeNor.BaseControls.Controls.LinkLabel lnkBSE;
        private FenbeNor.BaseControls.Controls.LinkLabel lnkNSE;
        private FenbeNor.BaseControls.Controls.LinkLabel lnkSEBI;
        private FenbeNor.BaseControls.Controls.LinkLabel lnkForgetPWD;
        private FenbeNor.BaseControls.Controls.LinkLabel lnkRegNow;
        private FenbeNor.BaseControls.Controls.LinkLabel lnkMCX_SX;
        private FenbeNor.BaseControls.Controls.TxPanelControl Panel_SocialLinks;
        private FenbeNor.BaseControls.Controls.LinkLabelEx lnkTwitter;
        private FenbeNor.BaseControls.Controls.LinkLabelEx lnkFaceBook;
        private FenbeNor.BaseControls.Controls.Label lblFollow;
        private FenbeNor.BaseControls.Controls.LinkLabelEx lnkYouTube;
        private FenbeNor.BaseControls.Controls.LinkLabelEx lnkGooglePlus;
        private FenbeNor.BaseControls.Controls.TxPanelControl Panel_Download;
        private FenbeNor.BaseControls.Controls.LinkLabelEx lnkWindowsApp;
        private FenbeNor.BaseControls.Controls.Label label3;
        private FenbeNor.BaseControls.Controls.Label label2;
        private FenbeNor.BaseControls.Controls.LinkLabelEx lnkAndroidApp;
        private FenbeNor.BaseControls.Controls.TxPanelControl Panel_Research;
        private FenbeNor.BaseControls.Controls.Label label4;
        private FenbeNor.BaseControls.Controls.Label label5;
        private FenbeNor.BaseControls.Controls.LinkLabelEx lnkResearch;
        private FenbeNor.BaseControls.Controls.TxPanelControl Panel_AskExpert;
        private FenbeNor.BaseControls.Controls.Label label6;
        private FenbeNor.BaseControls.Controls.Label label7;
        private FenbeNor.BaseControls.Controls.LinkLabelEx lnkAskExperts;
        private FenbeNor.BaseControls.Controls.LinkLabel lnkForgetSLP;
        private FenbeNor.BaseControls.Controls.Label lblConnected;

        /// <summary>
        /// Logon_Load reads this image's Width and Height to size the whole control. Every anchored
        /// position and every relative stored position therefore scales from this image.
        /// </summary>
        private Image m_ObjLogon;
        /// <summary>
        /// These strings are read once from the language resource in the constructor. A later
        /// language change does not reach them. m_lblVersion and m_lblConnectString are read again
        /// by SetServerIP, and the two error strings by the validation and key handlers.
        /// </summary>
        private string m_LogonText;
        private string m_UserName;
        private string m_Password;
        private string m_username_error;
        private string m_Password_error;
        private string m_Setting;
        private string m_cancel;
        private string m_Close;
        private string m_lnkRegNow;
        private string m_lnkForgetPWD;
        private string m_lblFollow;
        private string m_lblVersion;
        private string m_lblConnectString;

        protected override void Dispose(bool disposing)
        {
            // Child cleanup in the cache runs before the designer components and the base class
            // are disposed.
            CacheManager.CacheManager.DisposeAllChilds(this);
            // Managed components are released only on an explicit Dispose (disposing true). A
            // finalizer call leaves them alone and goes straight to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. Each panel gets BeginInit/SuspendLayout before its children are
        /// configured, and EndInit/ResumeLayout/PerformLayout after. The pairs must stay matched,
        /// or layout stays suspended. The sizes and locations set here are only defaults: the
        /// constructor hides the link panels, and Logon_Load and PositionControls later move the
        /// panels to fit the background image. The button texts are placeholders that the
        /// constructor replaces with localized text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Panel_SocialLinks = new FenbeNor.BaseControls.Controls.TxPanelControl();
            this.lnkYouTube = new FenbeNor.BaseControls.Controls.LinkLabelEx();
            this.lnkGooglePlus = new FenbeNor.BaseControls.Controls.LinkLabelEx();
            this.lnkTwitter = new FenbeNor.BaseControls.Controls.LinkLabelEx();
            this.lnkFaceBook = new FenbeNor.BaseControls.Controls.LinkLabelEx();
            this.lblFollow = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.Panel_Links = new FenbeNor.BaseControls.Controls.TxPanelControl();
            this.lnkMCX_SX = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.lnkBSEInvComplaints = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.lnkTerms = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.lnkGrievances = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.lnkAMO = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.lnkAMFI = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.lnkDisclaimer = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.lnkMCX = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.lnkNCDEX = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.lnkFMC = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.lnkBSE = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.lnkNSE = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.lnkSEBI = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.grpOTP = new FenbeNor.BaseControls.Controls.TxPanelControl();
            this.lnkForgetSLP = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.ctrlOTP = new OTP();
            this.Logon_panel = new FenbeNor.BaseControls.Controls.TxPanelControl();
            this.lblConnected = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lnkForgetPWD = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.lnkRegNow = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.lblVersion = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.UserName = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.Password = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.Cancel_Button = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.Settings_button = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.Logon_Button = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.Panel_Download = new FenbeNor.BaseControls.Controls.TxPanelControl();
            this.label3 = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.label2 = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lnkAndroidApp = new FenbeNor.BaseControls.Controls.LinkLabelEx();
            this.lnkWindowsApp = new FenbeNor.BaseControls.Controls.LinkLabelEx();
            this.Panel_Research = new FenbeNor.BaseControls.Controls.TxPanelControl();
            this.label4 = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.label5 = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lnkResearch = new FenbeNor.BaseControls.Controls.LinkLabelEx();
            this.Panel_AskExpert = new FenbeNor.BaseControls.Controls.TxPanelControl();
            this.label6 = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.label7 = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lnkAskExperts = new FenbeNor.BaseControls.Controls.LinkLabelEx();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_SocialLinks)).BeginInit();
            this.Panel_SocialLinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_Links)).BeginInit();
            this.Panel_Links.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpOTP)).BeginInit();
            this.grpOTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Logon_panel)).BeginInit();
            this.Logon_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Password.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_Download)).BeginInit();
            this.Panel_Download.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_Research)).BeginInit();
            this.Panel_Research.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_AskExpert)).BeginInit();
            this.Panel_AskExpert.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_SocialLinks
            // 
            this.Panel_SocialLinks.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Panel_SocialLinks.Appearance.Options.UseBackColor = true;
            this.Panel_SocialLinks.BorderStyle = BorderStyles.NoBorder;
            this.Panel_SocialLinks.Controls.Add(this.lnkYouTube);
            this.Panel_SocialLinks.Controls.Add(this.lnkGooglePlus);
            this.Panel_SocialLinks.Controls.Add(this.lnkTwitter);
            this.Panel_SocialLinks.Controls.Add(this.lnkFaceBook);
            this.Panel_SocialLinks.Controls.Add(this.lblFollow);
            this.Panel_SocialLinks.Location = new System.Drawing.Point(279, 159);
            this.Panel_SocialLinks.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Panel_SocialLinks.LookAndFeel.UseWindowsXPTheme = true;
            this.Panel_SocialLinks.Name = "Panel_SocialLinks";
            this.Panel_SocialLinks.Size = new System.Drawing.Size(245, 40);
            this.Panel_SocialLinks.TabIndex = 27;
            // 
            // lnkYouTube
            // 
            this.lnkYouTube.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkYouTube.Image = Properties.Resources.YoutTube;
            this.lnkYouTube.Link = null;
            this.lnkYouTube.Location = new System.Drawing.Point(200, 0);
            this.lnkYouTube.Name = "lnkYouTube";
            this.lnkYouTube.OpenInAppBrowser = false;
            this.lnkYouTube.Size = new System.Drawing.Size(40, 40);
            this.lnkYouTube.TabIndex = 6;
            // 
            // lnkGooglePlus
            // 
            this.lnkGooglePlus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkGooglePlus.Image = Properties.Resources.GooglePlus;
            this.lnkGooglePlus.Link = null;
            this.lnkGooglePlus.Location = new System.Drawing.Point(161, -1);
            this.lnkGooglePlus.Name = "lnkGooglePlus";
            this.lnkGooglePlus.OpenInAppBrowser = false;
            this.lnkGooglePlus.Size = new System.Drawing.Size(40, 40);
            this.lnkGooglePlus.TabIndex = 4;
            // 
            // lnkTwitter
            // 
            this.lnkTwitter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkTwitter.Image = Properties.Resources.Twitter;
            this.lnkTwitter.Link = null;
            this.lnkTwitter.Location = new System.Drawing.Point(122, 0);
            this.lnkTwitter.Name = "lnkTwitter";
            this.lnkTwitter.OpenInAppBrowser = false;
            this.lnkTwitter.Size = new System.Drawing.Size(40, 40);
            this.lnkTwitter.TabIndex = 3;
            // 
            // lnkFaceBook
            // 
            this.lnkFaceBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkFaceBook.Image = Properties.Resources.Facebook;
            this.lnkFaceBook.Link = null;
            this.lnkFaceBook.Location = new System.Drawing.Point(82, 0);
            this.lnkFaceBook.Name = "lnkFaceBook";
            this.lnkFaceBook.OpenInAppBrowser = false;
            this.lnkFaceBook.Size = new System.Drawing.Size(40, 40);
            this.lnkFaceBook.TabIndex = 2;
            // 
            // lblFollow
            // 
            this.lblFollow.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFollow.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblFollow.Location = new System.Drawing.Point(3, 12);
            this.lblFollow.Name = "lblFollow";
            this.lblFollow.Size = new System.Drawing.Size(70, 13);
            this.lblFollow.TabIndex = 1;
            this.lblFollow.Text = "Follow Us On";
            // 
            // Panel_Links
            // 
            this.Panel_Links.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Panel_Links.Appearance.Options.UseBackColor = true;
            this.Panel_Links.BorderStyle = BorderStyles.NoBorder;
            this.Panel_Links.Controls.Add(this.lnkMCX_SX);
            this.Panel_Links.Controls.Add(this.lnkBSEInvComplaints);
            this.Panel_Links.Controls.Add(this.lnkTerms);
            this.Panel_Links.Controls.Add(this.lnkGrievances);
            this.Panel_Links.Controls.Add(this.lnkAMO);
            this.Panel_Links.Controls.Add(this.lnkAMFI);
            this.Panel_Links.Controls.Add(this.lnkDisclaimer);
            this.Panel_Links.Controls.Add(this.lnkMCX);
            this.Panel_Links.Controls.Add(this.lnkNCDEX);
            this.Panel_Links.Controls.Add(this.lnkFMC);
            this.Panel_Links.Controls.Add(this.lnkBSE);
            this.Panel_Links.Controls.Add(this.lnkNSE);
            this.Panel_Links.Controls.Add(this.lnkSEBI);
            this.Panel_Links.Location = new System.Drawing.Point(102, 206);
            this.Panel_Links.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Panel_Links.LookAndFeel.UseWindowsXPTheme = true;
            this.Panel_Links.Name = "Panel_Links";
            this.Panel_Links.Size = new System.Drawing.Size(431, 44);
            this.Panel_Links.TabIndex = 26;
            // 
            // lnkMCX_SX
            // 
            this.lnkMCX_SX.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkMCX_SX.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 75, 145);
            this.lnkMCX_SX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkMCX_SX.Link = null;
            this.lnkMCX_SX.Location = new System.Drawing.Point(371, 26);
            this.lnkMCX_SX.MouseOverColor = System.Drawing.Color.FromArgb(0, 146, 211);
            this.lnkMCX_SX.Name = "lnkMCX_SX";
            this.lnkMCX_SX.OpenInAppBrowser = false;
            this.lnkMCX_SX.Size = new System.Drawing.Size(53, 13);
            this.lnkMCX_SX.TabIndex = 14;
            this.lnkMCX_SX.Text = "MCX-SX |";
            this.lnkMCX_SX.TextAsLink = false;
            // 
            // lnkBSEInvComplaints
            // 
            this.lnkBSEInvComplaints.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkBSEInvComplaints.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 75, 145);
            this.lnkBSEInvComplaints.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkBSEInvComplaints.Link = null;
            this.lnkBSEInvComplaints.Location = new System.Drawing.Point(214, 26);
            this.lnkBSEInvComplaints.MouseOverColor = System.Drawing.Color.FromArgb(0, 146, 211);
            this.lnkBSEInvComplaints.Name = "lnkBSEInvComplaints";
            this.lnkBSEInvComplaints.OpenInAppBrowser = false;
            this.lnkBSEInvComplaints.Size = new System.Drawing.Size(152, 13);
            this.lnkBSEInvComplaints.TabIndex = 13;
            this.lnkBSEInvComplaints.Text = "BSE-Investor-Complaints |";
            this.lnkBSEInvComplaints.TextAsLink = false;
            // 
            // lnkTerms
            // 
            this.lnkTerms.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkTerms.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 75, 145);
            this.lnkTerms.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkTerms.Link = null;
            this.lnkTerms.Location = new System.Drawing.Point(90, 26);
            this.lnkTerms.MouseOverColor = System.Drawing.Color.FromArgb(0, 146, 211);
            this.lnkTerms.Name = "lnkTerms";
            this.lnkTerms.OpenInAppBrowser = false;
            this.lnkTerms.Size = new System.Drawing.Size(120, 13);
            this.lnkTerms.TabIndex = 12;
            this.lnkTerms.Text = "Terms && Conditions |";
            this.lnkTerms.TextAsLink = false;
            // 
            // lnkGrievances
            // 
            this.lnkGrievances.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkGrievances.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 75, 145);
            this.lnkGrievances.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkGrievances.Link = null;
            this.lnkGrievances.Location = new System.Drawing.Point(3, 26);
            this.lnkGrievances.MouseOverColor = System.Drawing.Color.FromArgb(0, 146, 211);
            this.lnkGrievances.Name = "lnkGrievances";
            this.lnkGrievances.OpenInAppBrowser = false;
            this.lnkGrievances.Size = new System.Drawing.Size(83, 13);
            this.lnkGrievances.TabIndex = 11;
            this.lnkGrievances.Text = "| Grievances |";
            this.lnkGrievances.TextAsLink = false;
            // 
            // lnkAMO
            // 
            this.lnkAMO.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkAMO.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 75, 145);
            this.lnkAMO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkAMO.Link = null;
            this.lnkAMO.Location = new System.Drawing.Point(371, 6);
            this.lnkAMO.MouseOverColor = System.Drawing.Color.FromArgb(0, 146, 211);
            this.lnkAMO.Name = "lnkAMO";
            this.lnkAMO.OpenInAppBrowser = false;
            this.lnkAMO.Size = new System.Drawing.Size(36, 13);
            this.lnkAMO.TabIndex = 10;
            this.lnkAMO.Text = "AMO |";
            this.lnkAMO.TextAsLink = false;
            // 
            // lnkAMFI
            // 
            this.lnkAMFI.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkAMFI.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 75, 145);
            this.lnkAMFI.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkAMFI.Link = null;
            this.lnkAMFI.Location = new System.Drawing.Point(327, 6);
            this.lnkAMFI.MouseOverColor = System.Drawing.Color.FromArgb(0, 146, 211);
            this.lnkAMFI.Name = "lnkAMFI";
            this.lnkAMFI.OpenInAppBrowser = false;
            this.lnkAMFI.Size = new System.Drawing.Size(39, 13);
            this.lnkAMFI.TabIndex = 9;
            this.lnkAMFI.Text = "AMFI |";
            this.lnkAMFI.TextAsLink = false;
            // 
            // lnkDisclaimer
            // 
            this.lnkDisclaimer.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkDisclaimer.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 75, 145);
            this.lnkDisclaimer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkDisclaimer.Link = null;
            this.lnkDisclaimer.Location = new System.Drawing.Point(253, 6);
            this.lnkDisclaimer.MouseOverColor = System.Drawing.Color.FromArgb(0, 146, 211);
            this.lnkDisclaimer.Name = "lnkDisclaimer";
            this.lnkDisclaimer.OpenInAppBrowser = false;
            this.lnkDisclaimer.Size = new System.Drawing.Size(69, 13);
            this.lnkDisclaimer.TabIndex = 8;
            this.lnkDisclaimer.Text = "Disclaimer |";
            this.lnkDisclaimer.TextAsLink = false;
            // 
            // lnkMCX
            // 
            this.lnkMCX.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkMCX.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 75, 145);
            this.lnkMCX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkMCX.Link = null;
            this.lnkMCX.Location = new System.Drawing.Point(214, 6);
            this.lnkMCX.MouseOverColor = System.Drawing.Color.FromArgb(0, 146, 211);
            this.lnkMCX.Name = "lnkMCX";
            this.lnkMCX.OpenInAppBrowser = false;
            this.lnkMCX.Size = new System.Drawing.Size(34, 13);
            this.lnkMCX.TabIndex = 7;
            this.lnkMCX.Text = "MCX |";
            this.lnkMCX.TextAsLink = false;
            // 
            // lnkNCDEX
            // 
            this.lnkNCDEX.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkNCDEX.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 75, 145);
            this.lnkNCDEX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkNCDEX.Link = null;
            this.lnkNCDEX.Location = new System.Drawing.Point(164, 6);
            this.lnkNCDEX.MouseOverColor = System.Drawing.Color.FromArgb(0, 146, 211);
            this.lnkNCDEX.Name = "lnkNCDEX";
            this.lnkNCDEX.OpenInAppBrowser = false;
            this.lnkNCDEX.Size = new System.Drawing.Size(45, 13);
            this.lnkNCDEX.TabIndex = 6;
            this.lnkNCDEX.Text = "NCDEX |";
            this.lnkNCDEX.TextAsLink = false;
            // 
            // lnkFMC
            // 
            this.lnkFMC.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkFMC.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 75, 145);
            this.lnkFMC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkFMC.Link = null;
            this.lnkFMC.Location = new System.Drawing.Point(126, 6);
            this.lnkFMC.MouseOverColor = System.Drawing.Color.FromArgb(0, 146, 211);
            this.lnkFMC.Name = "lnkFMC";
            this.lnkFMC.OpenInAppBrowser = false;
            this.lnkFMC.Size = new System.Drawing.Size(33, 13);
            this.lnkFMC.TabIndex = 5;
            this.lnkFMC.Text = "FMC |";
            this.lnkFMC.TextAsLink = false;
            // 
            // lnkBSE
            // 
            this.lnkBSE.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkBSE.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 75, 145);
            this.lnkBSE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkBSE.Link = null;
            this.lnkBSE.Location = new System.Drawing.Point(91, 6);
            this.lnkBSE.MouseOverColor = System.Drawing.Color.FromArgb(0, 146, 211);
            this.lnkBSE.Name = "lnkBSE";
            this.lnkBSE.OpenInAppBrowser = false;
            this.lnkBSE.Size = new System.Drawing.Size(30, 13);
            this.lnkBSE.TabIndex = 4;
            this.lnkBSE.Text = "BSE |";
            this.lnkBSE.TextAsLink = false;
            // 
            // lnkNSE
            // 
            this.lnkNSE.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkNSE.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 75, 145);
            this.lnkNSE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkNSE.Link = null;
            this.lnkNSE.Location = new System.Drawing.Point(53, 6);
            this.lnkNSE.MouseOverColor = System.Drawing.Color.FromArgb(0, 146, 211);
            this.lnkNSE.Name = "lnkNSE";
            this.lnkNSE.OpenInAppBrowser = false;
            this.lnkNSE.Size = new System.Drawing.Size(33, 13);
            this.lnkNSE.TabIndex = 3;
            this.lnkNSE.Text = " NSE |";
            this.lnkNSE.TextAsLink = false;
            // 
            // lnkSEBI
            // 
            this.lnkSEBI.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkSEBI.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 75, 145);
            this.lnkSEBI.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkSEBI.Link = null;
            this.lnkSEBI.Location = new System.Drawing.Point(3, 6);
            this.lnkSEBI.MouseOverColor = System.Drawing.Color.FromArgb(0, 146, 211);
            this.lnkSEBI.Name = "lnkSEBI";
            this.lnkSEBI.OpenInAppBrowser = false;
            this.lnkSEBI.Size = new System.Drawing.Size(45, 13);
            this.lnkSEBI.TabIndex = 2;
            this.lnkSEBI.Text = "| SEBI |";
            this.lnkSEBI.TextAsLink = false;
            // 
            // grpOTP
            // 
            this.grpOTP.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grpOTP.Appearance.Options.UseBackColor = true;
            this.grpOTP.BorderStyle = BorderStyles.NoBorder;
            this.grpOTP.Controls.Add(this.lnkForgetSLP);
            this.grpOTP.Controls.Add(this.ctrlOTP);
            this.grpOTP.Location = new System.Drawing.Point(8, 149);
            this.grpOTP.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpOTP.LookAndFeel.UseWindowsXPTheme = true;
            this.grpOTP.Name = "grpOTP";
            this.grpOTP.Size = new System.Drawing.Size(258, 102);
            this.grpOTP.TabIndex = 22;
            // 
            // lnkForgetSLP
            // 
            this.lnkForgetSLP.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkForgetSLP.Appearance.ForeColor = System.Drawing.Color.White;
            this.lnkForgetSLP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkForgetSLP.Link = null;
            this.lnkForgetSLP.Location = new System.Drawing.Point(4, 65);
            this.lnkForgetSLP.MouseOverColor = System.Drawing.Color.FromArgb(0, 146, 211);
            this.lnkForgetSLP.Name = "lnkForgetSLP";
            this.lnkForgetSLP.OpenInAppBrowser = false;
            this.lnkForgetSLP.Size = new System.Drawing.Size(94, 13);
            this.lnkForgetSLP.TabIndex = 9;
            this.lnkForgetSLP.Text = "Forgot Password";
            this.lnkForgetSLP.TextAsLink = false;
            this.lnkForgetSLP.Visible = false;
            // 
            // ctrlOTP
            // 
            this.ctrlOTP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlOTP.Location = new System.Drawing.Point(0, 0);
            this.ctrlOTP.Name = "ctrlOTP";
            this.ctrlOTP.Size = new System.Drawing.Size(258, 102);
            this.ctrlOTP.TabIndex = 0;
            this.ctrlOTP.WindowResponse = System.Windows.Forms.DialogResult.Ignore;
            // 
            // Logon_panel
            // 
            this.Logon_panel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Logon_panel.Appearance.Options.UseBackColor = true;
            this.Logon_panel.BorderStyle = BorderStyles.NoBorder;
            this.Logon_panel.Controls.Add(this.lblConnected);
            this.Logon_panel.Controls.Add(this.lnkForgetPWD);
            this.Logon_panel.Controls.Add(this.lnkRegNow);
            this.Logon_panel.Controls.Add(this.lblVersion);
            this.Logon_panel.Controls.Add(this.UserName);
            this.Logon_panel.Controls.Add(this.Password);
            this.Logon_panel.Controls.Add(this.Cancel_Button);
            this.Logon_panel.Controls.Add(this.Settings_button);
            this.Logon_panel.Controls.Add(this.Logon_Button);
            this.Logon_panel.Location = new System.Drawing.Point(176, 4);
            this.Logon_panel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Logon_panel.LookAndFeel.UseWindowsXPTheme = true;
            this.Logon_panel.Name = "Logon_panel";
            this.Logon_panel.Size = new System.Drawing.Size(270, 140);
            this.Logon_panel.TabIndex = 21;
            this.Logon_panel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Logon_panel_MouseDown);
            // 
            // lblConnected
            // 
            this.lblConnected.Location = new System.Drawing.Point(174, 100);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(64, 13);
            this.lblConnected.TabIndex = 9;
            this.lblConnected.Text = "Connected...";
            // 
            // lnkForgetPWD
            // 
            this.lnkForgetPWD.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkForgetPWD.Appearance.ForeColor = System.Drawing.Color.White;
            this.lnkForgetPWD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkForgetPWD.Link = null;
            this.lnkForgetPWD.Location = new System.Drawing.Point(106, 117);
            this.lnkForgetPWD.MouseOverColor = System.Drawing.Color.FromArgb(0, 146, 211);
            this.lnkForgetPWD.Name = "lnkForgetPWD";
            this.lnkForgetPWD.OpenInAppBrowser = false;
            this.lnkForgetPWD.Size = new System.Drawing.Size(162, 13);
            this.lnkForgetPWD.TabIndex = 8;
            this.lnkForgetPWD.Text = "Forgot Password / Login ID |";
            this.lnkForgetPWD.TextAsLink = false;
            // 
            // lnkRegNow
            // 
            this.lnkRegNow.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkRegNow.Appearance.ForeColor = System.Drawing.Color.White;
            this.lnkRegNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkRegNow.Link = null;
            this.lnkRegNow.Location = new System.Drawing.Point(10, 117);
            this.lnkRegNow.MouseOverColor = System.Drawing.Color.FromArgb(0, 146, 211);
            this.lnkRegNow.Name = "lnkRegNow";
            this.lnkRegNow.OpenInAppBrowser = false;
            this.lnkRegNow.Size = new System.Drawing.Size(94, 13);
            this.lnkRegNow.TabIndex = 7;
            this.lnkRegNow.Text = "| Register Now |";
            this.lnkRegNow.TextAsLink = false;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(80, 99);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(42, 13);
            this.lblVersion.TabIndex = 5;
            this.lblVersion.Text = "Version :";
            // 
            // UserName
            // 
            this.UserName.EnableAutoFocus = true;
            this.UserName.Location = new System.Drawing.Point(53, 8);
            this.UserName.Name = "UserName";
            this.UserName.Properties.BorderStyle = BorderStyles.Simple;
            this.UserName.Size = new System.Drawing.Size(150, 20);
            this.UserName.TabIndex = 0;
            // 
            // Password
            // 
            this.Password.EnableAutoFocus = true;
            this.Password.Location = new System.Drawing.Point(53, 34);
            this.Password.Name = "Password";
            this.Password.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Password.Properties.Appearance.Options.UseFont = true;
            this.Password.Properties.BorderStyle = BorderStyles.Simple;
            this.Password.Size = new System.Drawing.Size(150, 20);
            this.Password.TabIndex = 1;
            this.Password.Enter += new System.EventHandler(this.Password_Enter);
            this.Password.Leave += new System.EventHandler(this.Password_Leave);
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.Location = new System.Drawing.Point(174, 68);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(75, 22);
            this.Cancel_Button.TabIndex = 4;
            this.Cancel_Button.Text = "commandButton1";
            this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);
            // 
            // Settings_button
            // 
            this.Settings_button.Location = new System.Drawing.Point(93, 68);
            this.Settings_button.Name = "Settings_button";
            this.Settings_button.Size = new System.Drawing.Size(75, 22);
            this.Settings_button.TabIndex = 3;
            this.Settings_button.Text = "commandButton1";
            this.Settings_button.Click += new System.EventHandler(this.Settings_button_Click);
            // 
            // Logon_Button
            // 
            this.Logon_Button.Location = new System.Drawing.Point(11, 68);
            this.Logon_Button.Name = "Logon_Button";
            this.Logon_Button.Size = new System.Drawing.Size(75, 23);
            this.Logon_Button.TabIndex = 2;
            this.Logon_Button.Text = "commandButton1";
            this.Logon_Button.Click += new System.EventHandler(this.Logon_Button_Click);
            // 
            // Panel_Download
            // 
            this.Panel_Download.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Panel_Download.Appearance.Options.UseBackColor = true;
            this.Panel_Download.BorderStyle = BorderStyles.NoBorder;
            this.Panel_Download.Controls.Add(this.label3);
            this.Panel_Download.Controls.Add(this.label2);
            this.Panel_Download.Controls.Add(this.lnkAndroidApp);
            this.Panel_Download.Controls.Add(this.lnkWindowsApp);
            this.Panel_Download.Location = new System.Drawing.Point(0, 0);
            this.Panel_Download.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Panel_Download.LookAndFeel.UseWindowsXPTheme = true;
            this.Panel_Download.Name = "Panel_Download";
            this.Panel_Download.Size = new System.Drawing.Size(145, 42);
            this.Panel_Download.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(66, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Mobile Apps";
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label2.Location = new System.Drawing.Point(66, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Download";
            // 
            // lnkAndroidApp
            // 
            this.lnkAndroidApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkAndroidApp.Image = Properties.Resources.Android;
            this.lnkAndroidApp.Link = null;
            this.lnkAndroidApp.Location = new System.Drawing.Point(31, 4);
            this.lnkAndroidApp.Name = "lnkAndroidApp";
            this.lnkAndroidApp.OpenInAppBrowser = false;
            this.lnkAndroidApp.Size = new System.Drawing.Size(33, 32);
            this.lnkAndroidApp.TabIndex = 1;
            // 
            // lnkWindowsApp
            // 
            this.lnkWindowsApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkWindowsApp.Image = Properties.Resources.Windows8;
            this.lnkWindowsApp.Link = null;
            this.lnkWindowsApp.Location = new System.Drawing.Point(1, 4);
            this.lnkWindowsApp.Name = "lnkWindowsApp";
            this.lnkWindowsApp.OpenInAppBrowser = false;
            this.lnkWindowsApp.Size = new System.Drawing.Size(33, 32);
            this.lnkWindowsApp.TabIndex = 0;
            // 
            // Panel_Research
            // 
            this.Panel_Research.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Panel_Research.Appearance.Options.UseBackColor = true;
            this.Panel_Research.BorderStyle = BorderStyles.NoBorder;
            this.Panel_Research.Controls.Add(this.label4);
            this.Panel_Research.Controls.Add(this.label5);
            this.Panel_Research.Controls.Add(this.lnkResearch);
            this.Panel_Research.Location = new System.Drawing.Point(0, 48);
            this.Panel_Research.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Panel_Research.LookAndFeel.UseWindowsXPTheme = true;
            this.Panel_Research.Name = "Panel_Research";
            this.Panel_Research.Size = new System.Drawing.Size(145, 42);
            this.Panel_Research.TabIndex = 29;
            // 
            // label4
            // 
            this.label4.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(49, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Reports";
            // 
            // label5
            // 
            this.label5.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label5.Location = new System.Drawing.Point(49, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 17);
            this.label5.TabIndex = 2;
            this.label5.Text = "Research";
            // 
            // lnkResearch
            // 
            this.lnkResearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkResearch.Image = Properties.Resources.Research;
            this.lnkResearch.Link = null;
            this.lnkResearch.Location = new System.Drawing.Point(2, 1);
            this.lnkResearch.Name = "lnkResearch";
            this.lnkResearch.OpenInAppBrowser = false;
            this.lnkResearch.Size = new System.Drawing.Size(42, 42);
            this.lnkResearch.TabIndex = 0;
            // 
            // Panel_AskExpert
            // 
            this.Panel_AskExpert.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Panel_AskExpert.Appearance.Options.UseBackColor = true;
            this.Panel_AskExpert.BorderStyle = BorderStyles.NoBorder;
            this.Panel_AskExpert.Controls.Add(this.label6);
            this.Panel_AskExpert.Controls.Add(this.label7);
            this.Panel_AskExpert.Controls.Add(this.lnkAskExperts);
            this.Panel_AskExpert.Location = new System.Drawing.Point(0, 96);
            this.Panel_AskExpert.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Panel_AskExpert.LookAndFeel.UseWindowsXPTheme = true;
            this.Panel_AskExpert.Name = "Panel_AskExpert";
            this.Panel_AskExpert.Size = new System.Drawing.Size(145, 42);
            this.Panel_AskExpert.TabIndex = 30;
            // 
            // label6
            // 
            this.label6.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(55, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "7 am. to 11 pm.";
            // 
            // label7
            // 
            this.label7.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label7.Location = new System.Drawing.Point(55, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 17);
            this.label7.TabIndex = 2;
            this.label7.Text = "Ask Expert";
            // 
            // lnkAskExperts
            // 
            this.lnkAskExperts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkAskExperts.Image = Properties.Resources.Ask;
            this.lnkAskExperts.Link = null;
            this.lnkAskExperts.Location = new System.Drawing.Point(2, 2);
            this.lnkAskExperts.Name = "lnkAskExperts";
            this.lnkAskExperts.OpenInAppBrowser = false;
            this.lnkAskExperts.Size = new System.Drawing.Size(50, 42);
            this.lnkAskExperts.TabIndex = 0;
            // 
            // Logon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel_AskExpert);
            this.Controls.Add(this.Panel_Research);
            this.Controls.Add(this.Panel_Download);
            this.Controls.Add(this.Panel_SocialLinks);
            this.Controls.Add(this.Panel_Links);
            this.Controls.Add(this.grpOTP);
            this.Controls.Add(this.Logon_panel);
            this.DoubleBuffered = true;
            this.Name = "Logon";
            this.Size = new System.Drawing.Size(536, 254);
            this.Load += new System.EventHandler(this.Logon_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Panel_SocialLinks)).EndInit();
            this.Panel_SocialLinks.ResumeLayout(false);
            this.Panel_SocialLinks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_Links)).EndInit();
            this.Panel_Links.ResumeLayout(false);
            this.Panel_Links.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpOTP)).EndInit();
            this.grpOTP.ResumeLayout(false);
            this.grpOTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Logon_panel)).EndInit();
            this.Logon_panel.ResumeLayout(false);
            this.Logon_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Password.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_Download)).EndInit();
            this.Panel_Download.ResumeLayout(false);
            this.Panel_Download.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_Research)).EndInit();
            this.Panel_Research.ResumeLayout(false);
            this.Panel_Research.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_AskExpert)).EndInit();
            this.Panel_AskExpert.ResumeLayout(false);
            this.Panel_AskExpert.PerformLayout();
            this.ResumeLayout(false);
        }

        public Logon()
        {
            // InitializeComponent must run first, because every line below sets properties on
            // controls it creates.
            InitializeComponent();
            // Each value is looked up by key in the shared cache's image and language resources.
            // The cache therefore has to be loaded before this control is constructed.
            m_ObjLogon = CacheManager.CacheManager.ImageResource.GetImage("IntellectLogon");
            m_LogonText = CacheManager.CacheManager.LanguageResource.GetString("LOGON_BTN");
            m_UserName = CacheManager.CacheManager.LanguageResource.GetString("USERNAME_TEXT");
            m_Password = CacheManager.CacheManager.LanguageResource.GetString("PASSWORD_TEXT");
            m_username_error = CacheManager.CacheManager.LanguageResource.GetString("USERNAME_ERROR");
            m_Password_error = CacheManager.CacheManager.LanguageResource.GetString("PASSWORD_ERROR");
            m_Setting = CacheManager.CacheManager.LanguageResource.GetString("SETTING_BTN");
            m_cancel = CacheManager.CacheManager.LanguageResource.GetString("CANCEL_BTN");
            m_Close = CacheManager.CacheManager.LanguageResource.GetString("CLOSE_BTN");
            m_lnkRegNow = CacheManager.CacheManager.LanguageResource.GetString("LnkRegNow");
            m_lnkForgetPWD = CacheManager.CacheManager.LanguageResource.GetString("LnkForgetPWD");
            m_lblFollow = CacheManager.CacheManager.LanguageResource.GetString("LblFollow");
            m_lblVersion = CacheManager.CacheManager.LanguageResource.GetString("LblVersion");
            m_lblConnectString = CacheManager.CacheManager.LanguageResource.GetString("STRCONNECTINGTO");

            Settings_button.Text = m_Setting;
            Logon_Button.Text = m_LogonText;
            // The close button's caption comes from the close string; the cancel string loaded
            // above is not used for it.
            Cancel_Button.Text = m_Close;
            lblVersion.Text =  m_lblVersion;
            lnkRegNow.Text = m_lnkRegNow;
            lnkForgetPWD.Text = m_lnkForgetPWD;
            lblFollow.Text = m_lblFollow;
	        // NullValuePrompt shows the localized hint inside the empty box. The ShowForEmptyValue
	        // flag makes the hint appear for an empty string too, not only for a null value.
	        UserName.Properties.NullValuePrompt = m_UserName;
            UserName.Properties.NullValuePromptShowForEmptyValue = true;

            // When INV_CODE_LENGTH is zero or negative, the user ID falls back to 15 characters.
            if (CacheManager.CacheManager.INV_CODE_LENGTH > 0)
            {
                UserName.Properties.MaxLength = CacheManager.CacheManager.INV_CODE_LENGTH;
            }
            else
            {
                UserName.Properties.MaxLength = 15;
            }
            // remove border style Simple from username nad password controls.
            UserName.BorderStyle = BorderStyles.Office2003;
            this.Password.Properties.NullValuePrompt = m_Password;
            this.Password.Properties.NullValuePromptShowForEmptyValue = true;
            // Each typed character is displayed as this mask character, in whatever font
            // Password_Enter has applied at the time.
            Password.Properties.PasswordChar = '<';
            // The password limit is fixed at 15 characters, unlike the user ID, which follows
            // INV_CODE_LENGTH.
            Password.Properties.MaxLength = 15;
            Password.BorderStyle = BorderStyles.Office2003;

            // Each handler is removed before it is added, so attaching twice still leaves exactly
            // one subscription.
            Password.KeyDown -= new KeyEventHandler(Password_KeyDown);
            Password.KeyDown += new KeyEventHandler(Password_KeyDown);

            Password.KeyPress -= new KeyPressEventHandler(_KeyPress);
            Password.KeyPress += new KeyPressEventHandler(_KeyPress);
            UserName.KeyDown -= new KeyEventHandler(UserName_KeyDown);
            UserName.KeyDown += new KeyEventHandler(UserName_KeyDown);
            // The OTP control's three buttons are relayed: Generate goes to OnGenerateOTPClicked,
            // Logon disables this control and goes to OnOTPLogonClicked, and Exit takes the same
            // close path as Cancel_Button.
            ctrlOTP.OnGenerateOTPClicked -= new ButtonClick(ctrlOTP_OnGenerateOTPClicked);
            ctrlOTP.OnGenerateOTPClicked += new ButtonClick(ctrlOTP_OnGenerateOTPClicked);
            ctrlOTP.OnLogonClicked -= new ButtonClick(ctrlOTP_OnLogonClicked);
            ctrlOTP.OnLogonClicked += new ButtonClick(ctrlOTP_OnLogonClicked);
            ctrlOTP.OnExitClicked -= new ButtonClick(ctrlOTP_OnExitClicked);
            ctrlOTP.OnExitClicked += new ButtonClick(ctrlOTP_OnExitClicked);

            // In design mode the version lookup is skipped, and the designer labels stay as they
            // are.
            if (!this.DesignMode)
            {
                VersionControler.VersionControler v = new VersionControler.VersionControler();
                System.Version l_version = v.GetCurrentVersion();
                // Only the style changes to bold; the font family and point size of the label are
                // kept.
                lblVersion.Font = new Font(lblVersion.Font.FontFamily, lblVersion.Font.SizeInPoints, FontStyle.Bold);
                lblVersion.Appearance.ForeColor = Color.White;
                // This overwrites the localized version text set above with the full four-part
                // version. SetServerIP later rewrites it again.
                lblVersion.Text = "Version : " + l_version.ToString();

                lblConnected.Font = new Font(lblConnected.Font.FontFamily, lblConnected.Font.SizeInPoints);
                lblConnected.Appearance.ForeColor = Color.White;
                // The label starts hidden. Only SetServerIP shows it, and only when an active
                // server config is found.
                lblConnected.Text = "Conneted...";
                lblConnected.Visible = false;
            }
            
            // All link panels start hidden. Only the bool constructor shows Panel_Links, and
            // stored positions may show others.
            Panel_Links.Visible = false;
            Panel_SocialLinks.Visible = false;
            Panel_AskExpert.Visible = false;
            Panel_Download.Visible = false;
            Panel_Research.Visible=false;
        }

        /// <summary>
        /// This runs the default constructor first, then shows the exchange links and trims the
        /// version to Major.Minor. The ShowLinks value is not read.
        /// </summary>
        public Logon(bool ShowLinks)
            : this()
        {
            if (!this.DesignMode)
            {
                VersionControler.VersionControler v = new VersionControler.VersionControler();
                System.Version l_version = v.GetCurrentVersion();
                lblVersion.Text = "Version : " + l_version.Major + "." + l_version.Minor;
                Panel_Links.Visible = true;
            }
        }
        /// <summary>
        /// The OTP control is passed on as the sender. Cancel_Button_Click reads neither sender nor
        /// e, so the result is the same as clicking Close.
        /// </summary>
        void ctrlOTP_OnExitClicked(object sender, EventArgs e)
        {
            Cancel_Button_Click(sender, e);
        }
        void ctrlOTP_OnLogonClicked(object sender, EventArgs e)
        {
            // As with the main logon, the control is disabled only when a handler exists, and
            // stays disabled until a caller re-enables it.
            if (OnOTPLogonClicked != null)
            {
                this.Enabled = false;
                OnOTPLogonClicked(sender, e);
            }
        }
        /// <summary>
        /// Unlike the OTP logon, this leaves the control enabled, so the user can request another
        /// code while waiting.
        /// </summary>
        void ctrlOTP_OnGenerateOTPClicked(object sender, EventArgs e)
        {
            if (OnGenerateOTPClicked != null)
            {
                OnGenerateOTPClicked(sender, e);
            }
        }
        /// <summary>
        /// Swallows spaces typed into Password. Pasted text is not filtered here.
        /// </summary>
        private void _KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ') e.Handled = true;
        }
        /// <summary>
        /// ActivateOTP and ShowOTP do the same thing. Both marshal to the UI thread and show the
        /// OTP step.
        /// </summary>
        public void ActivateOTP()
        {
            // Invoke is synchronous. A background caller waits until the OTP step has been shown
            // on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate
                {
                    ShowHideOTP(true);
                }));
            }
            else
            {
                ShowHideOTP(true);
            }
        }
        public void ShowOTP()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate
                {
                    ShowHideOTP(true);
                }));
            }
            else
            {
                ShowHideOTP(true);
            }
        }
        /// <summary>
        /// Shows the OTP step in place of the user and password panel. The control's Enabled state
        /// follows Show, so passing false would disable the whole control. The stored password in
        /// ctrlOTP is cleared each time.
        /// </summary>
        private void ShowHideOTP(bool Show)
        {
            this.Enabled = Show;
            Logon_panel.Visible = !Show;

            grpOTP.Enabled = Show;
            grpOTP.Visible = Show;

            // The entry is cleared each time the step opens, so no code typed in an earlier
            // attempt remains in the box.
            this.ctrlOTP.ClearPassword();
            ctrlOTP.Enabled = Show;
            ctrlOTP.Visible = Show;
            ctrlOTP.ShowHideGenerateOTP();
            // An OTPResponseStatus of "T" selects the SLP layout of the OTP control; any other
            // value, including null, selects the OTP layout.
            if (CacheManager.CacheManager.UserContext.OTPResponseStatus == "T")
            {
                ctrlOTP.SetSLPAttributes();
            }
            else
            {
                ctrlOTP.SetOTPAttributes();
            }
            // Focus is moved only when showing, so the user can type the code at once.
            if (Show)
            {
                ctrlOTP.Select();
                ctrlOTP.Focus();
            }
        }
        public void CloseOTP() {
        }
        /// <summary>
        /// None of these events is raised without a subscriber; each raiser checks for null first.
        /// With no OnLogonClicked handler, a valid logon still writes the credentials to the cache,
        /// but nothing else happens and the control stays enabled.
        /// </summary>
        public event ButtonClick OnSettingsClicked;
        public event ButtonClick OnLogonClicked;
        public event ButtonClick OnGenerateOTPClicked;
        public event ButtonClick OnOTPLogonClicked;
        /// <summary>
        /// Set to OK by a passing validation and to Cancel by any close. The setter lets the host
        /// reset it, for example back to Ignore before a retry.
        /// </summary>
        public DialogResult WindowResponse
        {
            get { return m_Result; }
            set { m_Result = value; }
        }

        private void Logon_Load(object sender, EventArgs e)
        {
            try
            {
                this.BackgroundImage = m_ObjLogon;
                // The control takes the background image's size, so every later placement depends
                // on that image. If the image is null, the whole load step ends in the catch
                // below, and web links and focus are skipped too.
                this.Width = m_ObjLogon.Width;
                this.Height = m_ObjLogon.Height;
                // Stored positions take precedence. In that branch Logon_panel and grpOTP are not
                // shown or hidden here; they keep their constructor or designer state unless an
                // entry sets Visible for them.
                if (CacheManager.CacheManager.LogonControlPosition != null && CacheManager.CacheManager.LogonControlPosition.Count > 0)
                {
                    PositionControls();
                }
                else {
                    // Without stored positions, the login panel is anchored to the bottom-right
                    // corner. For example, with a 536 x 254 image: Left = 536 - 270 - 90 = 176 and
                    // Top = 254 - 140 - 45 = 69.
                    Logon_panel.Location = new System.Drawing.Point(this.Width - Logon_panel.Width - 90, this.Height - Logon_panel.Height - 45);
                    // The OTP panel is offset using Logon_panel's size, not its own. For example,
                    // 536 - 270 - 50 = 216 and 254 - 140 - 25 = 89. It stays hidden until
                    // ShowHideOTP shows it.
                    grpOTP.Location = new Point(this.Width - Logon_panel.Width - 50, this.Height - Logon_panel.Height - 25);
                    Logon_panel.Visible = true;
                    grpOTP.Visible = false;
                    // This pins Panel_Links flush to the bottom-right corner. Its visibility is
                    // still set by the constructor chosen.
                    Panel_Links.Location = new Point(this.Width - Panel_Links.Width, this.Height - Panel_Links.Height);
                }
                // ProcessWebLinks catches and logs its own failures, so a bad URL entry does not
                // stop SetFocus from running.
                ProcessWebLinks();
                // This is needed so that, after a failed logon, focus goes back to the user ID.
                SetFocus();//After Current Instance Fails Logon, this is required so that focus would be set back
            }
            catch
            {
            }
        }
        /// <summary>
        /// Public, so a host can put focus back on the user ID after a failed attempt. It does not
        /// marshal to the UI thread.
        /// </summary>
        public void SetFocus() 
        {
            // A disabled box cannot take focus, so the call is skipped while the control is
            // disabled.
            if (UserName.Enabled)
                UserName.Focus();
        }
      

        /// <summary>
        /// This only forwards the click. Nothing is validated or disabled, and WindowResponse is
        /// left unchanged.
        /// </summary>
        private void Settings_button_Click(object sender, EventArgs e)
        {
            if (OnSettingsClicked != null)
                OnSettingsClicked(sender, e);
        }

        /// <summary>
        /// The control stays disabled until ActivateControls or ShowOTP runs. If no handler is
        /// attached to OnLogonClicked, it is not disabled.
        /// </summary>
        private void Logon_Button_Click(object sender, EventArgs e)
        {
            // Validation writes the user ID and password into the cache before the event fires, so
            // an OnLogonClicked handler can read them from UserContext.
            if (CheckLogonvalidations())
            {
                if (OnLogonClicked != null)
                {
                    //disable the controls here 
                    //on response enable in activateLogon
                    this.Enabled = false;
                    OnLogonClicked(sender, e);
                }
            }
        }
        /// <summary>
        /// Checks run in order: both empty, then user ID, then password. The first failure shows a
        /// message, selects the field at fault and returns false.
        /// </summary>
        private bool CheckLogonvalidations()
        {
            // This case uses a fixed English message, while the single-field checks below use
            // localized text. For example, an empty user ID with password "abc" skips this check
            // and fails the next one, and focus goes to UserName.
            if ((UserName.Text == string.Empty) && (Password.Text == string.Empty))
            {
                CacheManager.CacheManager.CustomMessageBox.Show(
                    this,
                    "Enter Valid UserID and Password",
                    "Login Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                UserName.Select();
                return false;
            }

            // A missing EditValue counts as empty even when Text is set. Only the exact empty
            // string is rejected, so a user ID made only of spaces passes. Spaces can be typed
            // into UserName but are swallowed in Password.
            if ((null == UserName.EditValue) || (null == UserName.Text) || (UserName.Text == string.Empty))
            {
                CacheManager.CacheManager.CustomMessageBox.Show(
                    this,
                    m_username_error,
                    "Login Failed",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                UserName.Select();
                return false;
            }

            if ((Password.EditValue == null) || (Password.Text == null) || (Password.Text == string.Empty))
            {
                CacheManager.CacheManager.CustomMessageBox.Show(
                    this,
                    m_Password_error,
                    "Login Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Password.Select();
                return false;
            }
            // Only on success are the result and credentials written to the shared cache. A failed
            // check leaves the earlier values in place.
            m_Result = DialogResult.OK;
            CacheManager.CacheManager.UserContext.UserName = UserName.Text;
            CacheManager.CacheManager.UserContext.Password = Password.Text;
            // The same password text goes to both UserContext.Password and LocalPassword; both
            // keep it until the next successful validation overwrites them.
            CacheManager.CacheManager.LocalPassword = Password.Text;
            return true;
        }

        /// <summary>
        /// Enter checks the password first, then runs the full validation, so an empty user ID is
        /// still caught.
        /// </summary>
        private void Password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // This check comes before the full validation. So with both boxes empty, Enter
                // here shows the password error, not the both-empty message that the Logon button
                // would show.
                if ((Password.EditValue == null) || (Password.Text == null) || (Password.Text == string.Empty))
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(
                        this,
                        m_Password_error,
                        "Login Failed",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                    Password.Select();
                    return;
                }
                else
                {
                    // From here on this follows the same path as Logon_Button_Click: validate,
                    // store the credentials, disable the control and raise OnLogonClicked.
                    if (CheckLogonvalidations())
                    {
                        if (OnLogonClicked != null)
                        {
                            //disable the controls here 
                            //on response enable in activateLogon
                            this.Enabled = false;
                            OnLogonClicked(sender, e);
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Enter on a non-empty user ID only moves to Password; it never starts the logon.
        /// </summary>
        private void UserName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if ((UserName.EditValue == null) || (UserName.Text == null) || (UserName.Text == string.Empty))
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(
                        this,
                        m_username_error,
                        "Login Failed",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
                    UserName.Select();
                    return;
                }
                // Enter in UserName only moves focus to Password. The password check and the logon
                // wait for Enter in Password or a click on Logon.
                Password.Select();
            }
        }
       

        /// <summary>
        /// Closing from either screen sets Cancel, disposes the parent if there is one, and then
        /// ends the whole application.
        /// </summary>
        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            // The result is set before anything is disposed, so code that reads WindowResponse
            // while the parent is closing already sees Cancel.
            m_Result = DialogResult.Cancel;
            if (base.Parent != null)
            {
                // The type must match exactly; a subclass of TxForm takes the other branch. Both
                // branches dispose the parent.
                if (base.Parent.GetType().Equals(typeof(FenbeNor.BaseControls.Controls.TxForm)))
                {
                    (base.Parent as FenbeNor.BaseControls.Controls.TxForm).Dispose();
                }
                else
                {
                    base.Parent.Dispose();
                }
            }
            // Application.Exit runs whether or not a parent was found, closing all open forms and
            // ending the message loops.
            Application.Exit();
        }


        /// <summary>
        /// For example, a control font of 8.25 pt gives a 6.25 pt Webdings font. A new Font object
        /// is created each time the box is entered.
        /// </summary>
        private void Password_Enter(object sender, EventArgs e)
        {
            // On entry the password box switches to Webdings, 2 points smaller than this control's
            // font.
            Password.Font = new Font("Webdings",base.Appearance.Font.SizeInPoints-2);
        }

        private void Password_Leave(object sender, EventArgs e)
        {
            // The original font is restored only when the box is left empty; typed text keeps the
            // Webdings font.
            if (Password.Text == null || string.IsNullOrEmpty(Password.Text))
            {
               Password.Font=base.Appearance.Font;
            }
        }


        /// <summary>
        /// Only a left press moves the window. When there is no parent, nothing happens.
        /// </summary>
        private void Logon_panel_MouseDown(object sender, MouseEventArgs e)
        {
            // Drag window when the client is drag
            if (e.Button == MouseButtons.Left && base.Parent != null)
            {
                NativeMethods.ReleaseCapture();
                // Sending a non-client left-button-down with a caption hit test makes Windows drag
                // the parent window as if its title bar were pressed. ReleaseCapture must come
                // first, or the panel keeps the mouse capture and the drag does not start.
                NativeMethods.SendMessage(base.Parent.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        /// <summary>
        /// Can be called from any thread. The work is marshalled to the UI thread, and any failure
        /// is logged, not thrown.
        /// </summary>
        public void ActivateControls()
        {
            // Control.Invoke rethrows an exception raised inside the delegate on the calling
            // thread. The catch below therefore logs failures from ActivateLogon too, not only
            // failures of the Invoke call itself.
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate
                    {
                        ActivateLogon();
                    }));
                }
                else
                {
                    ActivateLogon();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Reverses the state set by the logon handlers and by ShowHideOTP: it re-enables this
        /// control, restores the login panel and hides the OTP panel. Focus goes to Password so a
        /// retry needs only the password.
        /// </summary>
        private void ActivateLogon()
        {
            this.Enabled = true;
            Logon_panel.Visible = true;
            // The OTP entry is not cleared here; ShowHideOTP clears it the next time the OTP step
            // opens.
            grpOTP.Enabled = false;
            grpOTP.Visible = false;
            ctrlOTP.Enabled = false;
            ctrlOTP.Visible = false;
            Password.Select();
            this.Focus();
        }
        /// <summary>
        /// The text is set on the thread that owns UserName; it may be called from any thread.
        /// </summary>
        public void SetLastLogonUser(string UserName)
        {
            // The parameter shadows the field. this.UserName is the text box, while the bare
            // UserName inside the delegate is the string passed in.
            if (this.UserName.InvokeRequired)
            {
                this.UserName.Invoke(new MethodInvoker(delegate
                {
                    this.UserName.Text = UserName;
                }));
            }
            else {
                this.UserName.Text = UserName;
            }
        }
        public void SetServerIP()
        {
            try
            {
                VersionControler.VersionControler v = new VersionControler.VersionControler();
                System.Version l_version = v.GetCurrentVersion();
                lblVersion.Text = string.Format("{0} {1}", m_lblVersion, l_version);
                // The connection text has the form "{prefix}  {IPAddress} : {Port}", with two
                // spaces after the prefix.
                ServerConfig cmd = CacheManager.CacheManager.ServerConfigMaster.GetActiveConfig();
                if (cmd != null)
                {
                    // The label is only filled and shown when an active server config exists.
                    // Otherwise it keeps its earlier text and visibility.
                    lblConnected.Text = string.Format("{0}  {1} : {2}", m_lblConnectString, cmd.IPAddress, cmd.Port);
                    lblConnected.Visible = true;
                }
                // This centers the label under Settings_button. For example, with Left 93 and
                // Width 75, the center is 93 + 37 = 130; subtract half the label's width to get
                // Left.
                lblVersion.Left = Math.Abs(Settings_button.Left + Settings_button.Width / 2 - lblVersion.Width / 2);
                lblVersion.Top = Settings_button.Top + Settings_button.Height + 10;
                lblConnected.Left = Math.Abs(Settings_button.Left + Settings_button.Width / 2 - lblConnected.Width / 2);
                // The connection label sits 5 pixels under the version label, which itself sits 10
                // pixels under the Settings button.
                lblConnected.Top = lblVersion.Top + lblVersion.Height + 5;
                // The links' row goes 5 pixels under the connection label, which lies on the
                // designer's row of the links, and the panel grows to hold it.
                lnkRegNow.Top = lnkForgetPWD.Top = lblConnected.Top + lblConnected.Height + 5;
                // The panel only grows; it never shrinks. With the designer values (Settings Top
                // 68, Height 22, label heights 13): version Top = 68 + 22 + 10 = 100, connected
                // Top = 100 + 13 + 5 = 118, links Top = 118 + 13 + 5 = 136, and height = max(140,
                // 136 + 13 + 5) = 154.
                Logon_panel.Height = Math.Max(Logon_panel.Height, lnkForgetPWD.Top + lnkForgetPWD.Height + 5);
                lblVersion.ForeColor = Color.DarkSlateGray;
                lblConnected.ForeColor = Color.DarkSlateGray;
                
            }
            catch
            { 
            }
		}
		/// <summary>
		/// A link is set only for keys present in WebPageURL; missing keys leave the link null. One
		/// failure stops all the links after it, and the failure is logged.
		/// </summary>
		private void ProcessWebLinks() {
            try {
                // Each entry is looked up with ContainsKey before the indexer, so a missing key is
                // skipped rather than thrown. Every link that is set also gets OpenInAppBrowser
                // false, which matches the designer value.
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_SEBI"))
                {
                    lnkSEBI.Link = CacheManager.CacheManager.WebPageURL["MNU_SEBI"].URL;
                    lnkSEBI.OpenInAppBrowser = false;
                }
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_NSE")) {
                    lnkNSE.Link = CacheManager.CacheManager.WebPageURL["MNU_NSE"].URL;
                    lnkNSE.OpenInAppBrowser = false;
                }
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_BSE"))
                {
                    lnkBSE.Link = CacheManager.CacheManager.WebPageURL["MNU_BSE"].URL;
                    lnkBSE.OpenInAppBrowser = false;
                }
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_FMC")) {
                    lnkFMC.Link = CacheManager.CacheManager.WebPageURL["MNU_FMC"].URL;
                    lnkFMC.OpenInAppBrowser = false;
                }
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_NCDEX")) {
                    lnkNCDEX.Link = CacheManager.CacheManager.WebPageURL["MNU_NCDEX"].URL;
                    lnkNCDEX.OpenInAppBrowser = false;
                }
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_MCX")) {
                    lnkMCX.Link = CacheManager.CacheManager.WebPageURL["MNU_MCX"].URL;
                    lnkMCX.OpenInAppBrowser = false;
                }
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_DISCLAIMER")) {
                    lnkDisclaimer.Link = CacheManager.CacheManager.WebPageURL["MNU_DISCLAIMER"].URL;
                    lnkDisclaimer.OpenInAppBrowser = false;
                }
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_AMFI")) {
                    lnkAMFI.Link = CacheManager.CacheManager.WebPageURL["MNU_AMFI"].URL;
                    lnkAMFI.OpenInAppBrowser = false;
                }
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_AMO")) {
                    lnkAMO.Link = CacheManager.CacheManager.WebPageURL["MNU_AMO"].URL;
                    lnkAMO.OpenInAppBrowser = false;
                }
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_TERMSCONDITIONS")) {
                    lnkTerms.Link = CacheManager.CacheManager.WebPageURL["MNU_TERMSCONDITIONS"].URL;
                    lnkTerms.OpenInAppBrowser = false;
                }
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_BSEINVESTORCOMPLAINTS")) {
                    lnkBSEInvComplaints.Link = CacheManager.CacheManager.WebPageURL["MNU_BSEINVESTORCOMPLAINTS"].URL;
                    lnkBSEInvComplaints.OpenInAppBrowser = false;
                }
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_FORGETPWD")) {
                    lnkForgetPWD.Link = CacheManager.CacheManager.WebPageURL["MNU_FORGETPWD"].URL;
                    lnkForgetPWD.OpenInAppBrowser = false;
                }
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_MCX_SX")) {
                    lnkMCX_SX.Link = CacheManager.CacheManager.WebPageURL["MNU_MCX_SX"].URL;
                    lnkMCX_SX.OpenInAppBrowser = false;
                }
                string ls_EmailID = CacheManager.CacheManager.LanguageResource.GetString("IDS_KGREIVANCES");
                // When the resource string is null, the grievance link stays unset. An empty
                // string still produces a mailto link.
                if (ls_EmailID != null)
                {
                    // Only the address part comes from the resource. The subject and body text are
                    // fixed in the string as written.
                    lnkGrievances.Link = "mailto:" +ls_EmailID+ "?subject=Clarifications&body=Enter Your Queries  ";
                    lnkGrievances.OpenInAppBrowser = false;
                }
                // The registration link follows the same rule as the grievance link: a null
                // resource leaves it unset, and any other value builds a mailto link.
                string ls_EmailID1 = CacheManager.CacheManager.LanguageResource.GetString("IDS_KREGISTRATION");
                if (ls_EmailID1 != null)
                {
                    lnkRegNow.Link = "mailto:" + ls_EmailID1 + "?subject=Applying For Registration&body=Enter Your Details  ";
                    lnkRegNow.OpenInAppBrowser = false;
                }
                //for Panel 2 Ask Expert, Research
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_ASKEXPERT"))
                {
                    lnkAskExperts.Link = CacheManager.CacheManager.WebPageURL["MNU_ASKEXPERT"].URL;
                    lnkAskExperts.OpenInAppBrowser = false;
                }
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_RESEARCH"))
                {
                    lnkResearch.Link = CacheManager.CacheManager.WebPageURL["MNU_RESEARCH"].URL;
                    lnkResearch.OpenInAppBrowser = false;
                }
       
                //for Panel 3 windowApp and androidApp
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_WINDOWSAPP"))
                {
                    lnkWindowsApp.Link = CacheManager.CacheManager.WebPageURL["MNU_WINDOWSAPP"].URL;
                    lnkWindowsApp.OpenInAppBrowser = false;
                }
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_ANDROIDAPP"))
                {
                    lnkAndroidApp.Link = CacheManager.CacheManager.WebPageURL["MNU_ANDROIDAPP"].URL;
                    lnkAndroidApp.OpenInAppBrowser = false;
                }
                //For Panel 4 FaceBook,Twitter,GooglePlus,YouTube
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_FACEBOOK"))
                {
                    lnkFaceBook.Link = CacheManager.CacheManager.WebPageURL["MNU_FACEBOOK"].URL;
                    lnkFaceBook.OpenInAppBrowser = false;
                }
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_TWITTER"))
                {
                    lnkTwitter.Link = CacheManager.CacheManager.WebPageURL["MNU_TWITTER"].URL;
                    lnkTwitter.OpenInAppBrowser = false;
                }
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_GOOGLEPLUS"))
                {
                    lnkGooglePlus.Link = CacheManager.CacheManager.WebPageURL["MNU_GOOGLEPLUS"].URL;
                    lnkGooglePlus.OpenInAppBrowser = false;
                }
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_YOUTUBE"))
                {
                    lnkYouTube.Link = CacheManager.CacheManager.WebPageURL["MNU_YOUTUBE"].URL;
                    lnkYouTube.OpenInAppBrowser = false;
                }
                // Setting this link does not make it visible. The designer hides lnkForgetSLP, and
                // nothing here changes that.
                if (CacheManager.CacheManager.WebPageURL.ContainsKey("MNU_FORGETPWD_SLP")) {
                    lnkForgetSLP.Link = CacheManager.CacheManager.WebPageURL["MNU_FORGETPWD_SLP"].URL;
                    lnkForgetSLP.OpenInAppBrowser = false;
                }
            }
            catch (Exception ex) {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Only direct children of this control are matched, by Name against ObjectID. Nested
        /// controls such as UserName or lnkSEBI are never moved here. Only the first matching entry
        /// is applied, so a later entry with the same ObjectID is ignored.
        /// </summary>
        private void PositionControls() {
            try {
                foreach (Control ctl in this.Controls) {
                    foreach (ControlPosition ctlPos in CacheManager.CacheManager.LogonControlPosition) {
                        // The match is an exact, case-sensitive string comparison, and an entry
                        // with a null ObjectID never matches. ApplyProperty logs its own failures,
                        // so only a failure while scanning, such as a null entry in the list,
                        // stops the remaining controls.
                        if (ctl.Name.Equals(ctlPos.ObjectID)) {
                            ApplyProperty(ctl, ctlPos);                           
                            break;
                        }
                    }
                }
            }
            catch (Exception ex) {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Applies one stored position to a control. "Relative" treats Top and Left as percentages
        /// of this control's current size. "Absolute" treats them as pixels. Any other Position
        /// value leaves the control untouched.
        /// </summary>
        private void ApplyProperty(Control control, ControlPosition ctlPos)
        {
            // Position is compared case-sensitively, so "relative" in lower case matches neither
            // branch and the control is left as it is. A null Position throws inside the try and
            // is logged.
            try
            {
                // Height and Width must already match the background image before this runs.
                // Logon_Load sets them first, so relative positions scale against the image size.
                if (ctlPos.Position.Equals("Relative"))
                {
                    // Adding 0.5 before the int cast rounds to the nearest pixel. For example,
                    // with Height 254 and Top 50: 254 / 100 * 50 + 0.5 = 127.5, which becomes 127.
                    control.Top = (int)((float)this.Height / 100d * ctlPos.Top + 0.5);
                    // Left scales the same way against Width. For example, with Width 536 and a
                    // stored Left of 25: 536 / 100 * 25 + 0.5 = 134.5, which becomes 134.
                    control.Left = (int)((float)this.Width / 100d * ctlPos.Left + 0.5);
                    // The stored Visible flag overrides the constructor, which is how panels such
                    // as Panel_SocialLinks can become visible even though they start hidden.
                    control.Visible = ctlPos.Visible;
                    control.Enabled = ctlPos.Enabled;
                }
                //Absolute
                else if (ctlPos.Position.Equals("Absolute"))
                {
                    // The same rounding applies here without scaling. For example, a stored Top of
                    // 12.6 becomes 13.
                    control.Top = (int)(ctlPos.Top + 0.5);
                    // The int cast truncates toward zero, so for negative values the added 0.5
                    // rounds up rather than to the nearest pixel. For example, -2.6 + 0.5 = -2.1,
                    // which becomes -2.
                    control.Left = (int)(ctlPos.Left + 0.5);
                    control.Visible = ctlPos.Visible;
                    control.Enabled = ctlPos.Enabled;
                }
            }
            catch (Exception ex) {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
	}
}
