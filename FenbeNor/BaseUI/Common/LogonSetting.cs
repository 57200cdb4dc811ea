/*
 * Settings panel for the logon screen, where the user picks a server, port, proxy, theme and
 * language. The constructor loads localized captions, binds the lookups to lists held by
 * CacheManager, then shows the active server, proxy, theme and language. m_SelectedServer and
 * m_SelectedProxyServer are shared by the change handlers, the typed-address handler and Apply.
 * Apply pushes the theme, host address and port, language and server choices back into
 * CacheManager and saves them to XML files under the CFG folder. It then raises
 * OnCancelSettingClicked so the host can close the panel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory.DB_Layers;
using DevExpress.XtraEditors.Controls;

namespace FenbeNor.BaseUI.Common
{
    public partial class LogonSetting : DevExpress.XtraEditors.XtraUserControl
    {
        #region Member Variables

        /// <summary>
        /// Localized captions and prompts, read once in the constructor from the language resource
        /// and copied onto the designer controls.
        /// </summary>
        private string m_cancel, m_apply, m_SSLEnable, m_Proxy, m_Themes, m_IP, m_Port, m_Languages, m_ServerIP;

        private Image m_ObjLogonSettings;

        /// <summary>
        /// Server row being edited. It is set from the active config, from an IPCombo selection or
        /// from a typed address. Apply copies its IPAddress and Port into AppContext and saves it
        /// as the active server.
        /// </summary>
        private FenbeNor.ObjectFactory.ServerConfig m_SelectedServer = null;
        /// <summary>
        /// Proxy row being edited. It is set from the active proxy config or from a ProxyCombo
        /// selection, and Apply saves it as the active proxy.
        /// </summary>
        private FenbeNor.ObjectFactory.ServerConfig m_SelectedProxyServer = null;

        #endregion

        #region Declarations
        /// <summary>
        /// Raised by the Cancel button and again at the end of Apply, so the host gets the same
        /// event for both.
        /// </summary>
        public event FenbeNor.ObjectFactory.ButtonClick OnCancelSettingClicked;
        public FenbeNor.BaseControls.Controls.TxLookUpEdit txtIP
        {
            // Gives callers direct access to the server lookup, for example to focus it or read
            // its text.
            get { return this.IPCombo; }
        }
        #endregion

        #region Constructors

        public LogonSetting()
        {
            // Must run first, because every later step reads or writes the designer-created
            // controls.
            InitializeComponent();

            m_cancel = CacheManager.CacheManager.LanguageResource.GetString("CANCEL_BTN");
            m_apply = CacheManager.CacheManager.LanguageResource.GetString("APPLY_BTN");

            m_SSLEnable = CacheManager.CacheManager.LanguageResource.GetString("SSL_Enable");
            m_Proxy = CacheManager.CacheManager.LanguageResource.GetString("Proxy_Enable");

            m_IP = CacheManager.CacheManager.LanguageResource.GetString("SelectIP");
            m_Port = CacheManager.CacheManager.LanguageResource.GetString("EnterPort");

            m_Languages = CacheManager.CacheManager.LanguageResource.GetString("Language");
            m_ServerIP = CacheManager.CacheManager.LanguageResource.GetString("ServerIP");

            this.Setting_cancel_button.Text = m_cancel;
            this.Apply_Button.Text = m_apply;
            this.SSLEnable.Text = m_SSLEnable;
            this.ProxyLabel.Text = m_Proxy;
            this.TheamsLabel.Text = m_Themes;

            this.IPLabel.Text = m_IP;
            this.lblServer.Text = m_ServerIP;

            // A missing "Language" resource keeps the designer caption instead of writing null
            // into the label.
            if (m_Languages != null)
                this.lblLanguages.Text = m_Languages;

            // These three prompts are fixed text, while the port prompt below comes from the
            // language resource.
            this.ProxyCombo.Properties.NullValuePrompt = "SelectProxy";
            ProxyCombo.Properties.NullValuePromptShowForEmptyValue = true;

            TheamsCombo.Properties.NullValuePrompt = "[Change Theame]";
            TheamsCombo.Properties.NullValuePromptShowForEmptyValue = true;

            this.IPCombo.Properties.NullValuePrompt = "SelectIP";
            this.IPCombo.Properties.NullValuePromptShowForEmptyValue = true;

            this.PortEdit.Properties.NullValuePrompt = m_Port;
            PortEdit.Properties.NullValuePromptShowForEmptyValue = true;

            //Populate language
            this.txLanguages.Properties.Columns.Clear();
            // One column, LocalDescription, is used as both display and value member. EditValue is
            // therefore the description string, which is why the active language's
            // LocalDescription is assigned further down.
            LookUpColumnInfo column = new LookUpColumnInfo("LocalDescription", "Language");
            this.txLanguages.Properties.Columns.Add(column);

            //LocalDescription
            this.txLanguages.Properties.DisplayMember = "LocalDescription";
            this.txLanguages.Properties.ValueMember = "LocalDescription";

            this.txLanguages.Properties.DataSource = FenbeNor.CacheManager.CacheManager.LanguageDB.LanguagesBindings;
            this.txLanguages.Properties.ShowFooter = false;
            this.txLanguages.Properties.ShowHeader = false;
            this.txLanguages.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.txLanguages.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.txLanguages.Properties.PopupWidth = 0;
            // DropDownRows becomes the smaller of the list count and DEFAULTPOPUPCOUNT. For
            // example, 3 languages with a larger constant gives 3 rows. A null list leaves the
            // editor default.
            if (CacheManager.CacheManager.LanguageDB.LanguagesBindings != null)
            {
                if (CacheManager.CacheManager.LanguageDB.LanguagesBindings.Count <= CacheManager.AppConstants.DEFAULTPOPUPCOUNT)
                    this.txLanguages.Properties.DropDownRows = CacheManager.CacheManager.LanguageDB.LanguagesBindings.Count;
                else
                    this.txLanguages.Properties.DropDownRows = CacheManager.AppConstants.DEFAULTPOPUPCOUNT;
            }


            // With no active language, the lookup is preset to the text "English", which shows
            // only if a row has that LocalDescription.
            LanguageMaster m_SelectedLanguage = CacheManager.CacheManager.LanguageDB.GetActiveLanguage();
            if (m_SelectedLanguage != null)
                this.txLanguages.EditValue = m_SelectedLanguage.LocalDescription;
            else
                this.txLanguages.EditValue = "English";

            // The lists are bound before any EditValue is set on these combos, so the values below
            // can resolve to data rows.
            BindControl();
            BindIPControl();
            BindProxyControl();

            RegisterNewValueProcess();

            // The handlers are attached after binding, so filling the lists does not run them.
            // UpdateServerDetails sets IPCombo.EditValue further down and can therefore raise
            // IPCombo_EditValueChanged.
            this.IPCombo.EditValueChanged += new EventHandler(IPCombo_EditValueChanged);
            this.ProxyCombo.EditValueChanged += new EventHandler(ProxyCombo_EditValueChanged);

            // The theme combo uses ThemeName as its value, so the current theme's name selects its
            // row. "DevExpress Dark Style" is the fallback.
            if (CacheManager.CacheManager.CurrentTheme != null)
                TheamsCombo.EditValue = CacheManager.CacheManager.CurrentTheme.ThemeName;
            else
                TheamsCombo.EditValue = "DevExpress Dark Style";

            // The fields change only when CacheManager returns an active config. Otherwise they
            // keep their null initial values and UpdateServerDetails skips them.
            FenbeNor.ObjectFactory.ServerConfig m_SelectedConfig = CacheManager.CacheManager.ServerConfigMaster.GetActiveConfig();
            if (m_SelectedConfig != null)
                m_SelectedServer = m_SelectedConfig;

            FenbeNor.ObjectFactory.ServerConfig m_SelectedProxyConfig = CacheManager.CacheManager.ServerConfigMaster.GetActiveProxyConfig();
            if (m_SelectedProxyConfig != null)
                m_SelectedProxyServer = m_SelectedProxyConfig;

            // The address label starts empty and bold. UpdateServerDetails fills it only when a
            // server is selected.
            this.lblIPAddress.Text = string.Empty;
            this.lblIPAddress.Font = new Font(this.lblIPAddress.Font.FontFamily, this.lblIPAddress.Font.Size, FontStyle.Bold);
            UpdateServerDetails();
            m_SelectedConfig = null;
            m_SelectedProxyConfig = null;
            // The skin is applied at once from the combo value, which both branches above set to a
            // non-null string. Only Apply stores the choice.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(TheamsCombo.EditValue.ToString());

            // Removing before adding keeps a single subscription, so one click never runs the
            // handler twice.
            this.cmdDisableProxy.Click -= new EventHandler(cmdDisableProxy_Click);
            this.cmdDisableProxy.Click += new EventHandler(cmdDisableProxy_Click);

            // With the checkbox hidden, UpdateServerDetails and Apply both skip reading and
            // writing SSLEnabled on the server row.
            SSLEnable.Visible = false;
        }

        private void cmdDisableProxy_Click(object sender, EventArgs e)
        {
            // Clearing the combo raises ProxyCombo_EditValueChanged, which reloads
            // m_SelectedProxyServer from the now empty selection. Empty names with the proxy flag
            // set to true then go to UpdateActiveServerConfig.
            this.ProxyCombo.EditValue = null;

            CacheManager.CacheManager.UpdateActiveServerConfig(string.Empty, string.Empty, true);
        }

        private void ProxyCombo_EditValueChanged(object sender, EventArgs e)
        {
            // Rows in ProxyServerDetailsBind are ServerConfig objects, so the selected row is cast
            // directly.
            m_SelectedProxyServer = (ServerConfig)this.ProxyCombo.GetSelectedDataRow();
        }

        private void IPCombo_EditValueChanged(object sender, EventArgs e)
        {
            // The selected row replaces the field before UpdateServerDetails copies its port, name
            // and address into the controls.
            m_SelectedServer = (ServerConfig)this.IPCombo.GetSelectedDataRow();
            try
            {
                UpdateServerDetails();
            }
            catch (Exception ex)
            {
                // A failure is logged, and the new selection stays in m_SelectedServer.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Copies the selected server and proxy into the controls. Any exception is swallowed,
        /// leaving the controls partly updated.
        /// </summary>
        private void UpdateServerDetails()
        {
            try
            {
                if (m_SelectedServer != null)
                {
                    this.PortEdit.Text = m_SelectedServer.Port.ToString();
                    if (SSLEnable.Visible)
                    {
                        this.SSLEnable.Checked = m_SelectedServer.SSLEnabled;
                    }
                    // The value member is DisplayName, so the row is selected by its display name.
                    this.IPCombo.EditValue = m_SelectedServer.DisplayName;
                    this.lblIPAddress.Text = m_SelectedServer.IPAddress;
                    // The port box can be edited only when the stored port is 0 or negative. A row
                    // with port 0 lets the user type one for Apply to parse. A row with port 8080
                    // locks the box showing "8080".
                    if (m_SelectedServer.Port <= 0)
                        PortEdit.Enabled = true;
                    else
                        PortEdit.Enabled = false;

                }

                // The proxy combo is set only when a proxy is known. A null proxy leaves whatever
                // the combo already shows.
                if (m_SelectedProxyServer != null)
                    this.ProxyCombo.EditValue = m_SelectedProxyServer.DisplayName;
            }
            catch
            {
                //NO Implementation as of now
            }
        }


        #endregion

        #region events
        private void Cancel_Setting_Click(object sender, EventArgs e)
        {
            if (OnCancelSettingClicked != null)
            {
                OnCancelSettingClicked(sender, e);
            }
        }

        private void Setting_cancel_button_Click(object sender, EventArgs e)
        {
            // The designer wires this handler to the Cancel button. It only raises the event, and
            // nothing is saved.
            if (OnCancelSettingClicked != null)
            {
                OnCancelSettingClicked(sender, e);
            }
        }

        private void Apply_Button_Click(object sender, EventArgs e)
        {

            // The steps run in order: theme, host address and port, language, server config, proxy
            // config, then the close event. An exception in any step after the theme skips the
            // rest, including the event.
            try
            {
                //=================For Theames Setting=======================
                try
                {
                    // The theme step has its own try, so a theme failure is logged and the server
                    // and language steps still run.
                    TxThemes m_SelectedTheme = (TxThemes)TheamsCombo.GetSelectedDataRow();
                    if (m_SelectedTheme != null)
                    {
                        // The theme is recorded in CacheManager and applied as the skin. It is
                        // then written out through the language master file Languages.xml.
                        CacheManager.CacheManager.UpdateCurrentTheme(m_SelectedTheme.ThemeName, "DevExpress Dark Style");
                        CacheManager.CacheManager.CurrentTheme = m_SelectedTheme;
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(CacheManager.CacheManager.CurrentTheme.ThemeName);
                        CacheManager.CacheManager.SaveLanguageMasterDB(Application.StartupPath + "\\CFG\\DataSource\\" + "Languages.xml");
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(ex.ToString());
                }

                if (m_SelectedServer != null)
                {
                    // The address always comes from the stored row. The port box is consulted only
                    // when the row has no positive port.
                    CacheManager.CacheManager.AppContext.HostIPAddress = m_SelectedServer.IPAddress;
                    if (m_SelectedServer.Port <= 0)
                    {
                        int myPort = 0;
                        // TryParse leaves 0 for empty or non-numeric text. For example, "abc"
                        // gives port 0, and "9000" gives 9000, which is stored on the row itself.
                        int.TryParse(PortEdit.Text, out myPort);
                        m_SelectedServer.Port = myPort;
                    }

                    CacheManager.CacheManager.AppContext.HostPort = m_SelectedServer.Port;
                }

                // The language is chosen by the editor's display text. It is saved to
                // Languages.xml and then reloaded with true.
                if (this.txLanguages.EditValue != null)
                {
                    CacheManager.CacheManager.UpdateActiveLanguage(this.txLanguages.Text,string.Empty);
                    CacheManager.CacheManager.SaveLanguageMasterDB(Application.StartupPath + "\\CFG\\DataSource\\" + "Languages.xml");
                    CacheManager.CacheManager.LoadActiveLanguage(true);
                }

                if (m_SelectedServer != null)
                {
                    if (SSLEnable.Visible)
                    {
                        m_SelectedServer.SSLEnabled = this.SSLEnable.Checked;
                    }

                    // The previous display name goes to CacheManager as OldEditValue, or an empty
                    // string when there was none. The list is then saved to TxServerDetails.xml.
                    if (this.IPCombo.EditValue != null)
                    {
                        if (this.IPCombo.OldEditValue == null)
                            CacheManager.CacheManager.UpdateActiveServerConfig(m_SelectedServer.ServerName, string.Empty, false);
                        else
                            CacheManager.CacheManager.UpdateActiveServerConfig(m_SelectedServer.ServerName, this.IPCombo.OldEditValue.ToString(), false);

                        CacheManager.CacheManager.SaveServerConfigMasterDB(Application.StartupPath + "\\CFG\\DataSource\\" + "TxServerDetails.xml");
                    }
                    
                    // Refreshes the controls. A port just parsed to a positive number now locks
                    // PortEdit.
                    this.UpdateServerDetails();
                }

                if (m_SelectedProxyServer != null)
                {
                    // A proxy row is always saved with SSL turned off.
                    m_SelectedProxyServer.SSLEnabled = false;
                    if (this.ProxyCombo.EditValue != null)
                    {
                        if (this.ProxyCombo.OldEditValue == null)
                            CacheManager.CacheManager.UpdateActiveServerConfig(m_SelectedProxyServer.ServerName, string.Empty, true);
                        else
                            CacheManager.CacheManager.UpdateActiveServerConfig(m_SelectedProxyServer.ServerName, this.ProxyCombo.OldEditValue.ToString(), true);

                        CacheManager.CacheManager.SaveServerConfigMasterDB(Application.StartupPath + "\\CFG\\DataSource\\" + "TxServerDetails.xml");
                    }
                }


                // Raised only after every step has succeeded, so the host can close the panel with
                // the settings applied.
                if (OnCancelSettingClicked != null)
                {
                    OnCancelSettingClicked(sender, e);
                }
            }
            catch (Exception ex)
            {
                // Errors after the theme step end up here. They are logged, and the panel stays
                // open.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void LogonSetting_Load(object sender, System.EventArgs e)
        {
            // The background colour is set here, on Load, and is not set in the designer.
            this.BackColor = System.Drawing.Color.CadetBlue;
        }

        #endregion

        #region Event Handlers

        private void Settings_Panel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            // Acts only on a left click while the control has a parent. It releases mouse capture,
            // then sends the parent's handle a fixed message through NativeMethods.
            if (e.Button == MouseButtons.Left && this.Parent != null)
            {

                NativeMethods.ReleaseCapture();
                NativeMethods.SendMessage(this.Parent.Handle, 0xa1, 0x2, 0);
            }
        }

        /// <summary>
        /// Function to bind data to control
        /// </summary>
        public void BindControl()
        {
            // Binds the theme lookup to LanguageDB.Themes, using ThemeName as both display and
            // value member. Any exception is swallowed, and the combo keeps whatever was set
            // before it.
            try
            {
                //populate theams themes

                TheamsCombo.Properties.Columns.Clear();
                LookUpColumnInfo m_Column = new LookUpColumnInfo("ThemeName", "Theme");
                TheamsCombo.Properties.Columns.Add(m_Column);


                TheamsCombo.Properties.DataSource = CacheManager.CacheManager.LanguageDB.Themes;
                TheamsCombo.Properties.DisplayMember = "ThemeName";
                TheamsCombo.Properties.ValueMember = "ThemeName";

                TheamsCombo.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                this.TheamsCombo.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                this.TheamsCombo.Properties.PopupWidth = 0;
                this.TheamsCombo.Properties.ShowFooter = false;
                this.TheamsCombo.Properties.ShowHeader = false;
                this.TheamsCombo.Properties.AutoSearchColumnIndex = 0;
                // ForceInitialize makes the editor load its data source now, so an EditValue
                // assigned right after can find its row.
                this.TheamsCombo.Properties.ForceInitialize();
                m_Column = null;
            }
            catch
            {
            }
        }

        public void BindIPControl()
        {
            // Binds the server lookup to ServerDetailsBind, using DisplayName as both display and
            // value member. Any failure, such as a null list, is swallowed.
            try
            {
                //populate OMS Servers.

                this.IPCombo.Properties.Columns.Clear();
                LookUpColumnInfo m_Column = new LookUpColumnInfo("DisplayName", "DisplayName");
                this.IPCombo.Properties.Columns.Add(m_Column);

                IPCombo.Properties.DataSource = CacheManager.CacheManager.ServerConfigMaster.ServerDetailsBind;
                IPCombo.Properties.DisplayMember = "DisplayName";
                IPCombo.Properties.ValueMember = "DisplayName";

                this.IPCombo.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                this.IPCombo.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                this.IPCombo.Properties.PopupWidth = 0;
                this.IPCombo.Properties.ShowFooter = false;
                this.IPCombo.Properties.ShowHeader = false;
                this.IPCombo.Properties.AutoSearchColumnIndex = 0;
                // Lists of up to 5 servers size the drop-down to fit. For example, 3 servers give
                // 3 rows, and 8 leave the editor default.
                if (CacheManager.CacheManager.ServerConfigMaster.ServerDetailsBind.Count <= 5)
                {
                    this.IPCombo.Properties.DropDownRows = CacheManager.CacheManager.ServerConfigMaster.ServerDetailsBind.Count ;
                }
                this.IPCombo.Properties.ForceInitialize();
                m_Column = null;
            }
            catch
            {
                //NO Implementation as of now
            }
        }

        public void BindProxyControl()
        {
            // Same binding as the server lookup, but for ProxyServerDetailsBind. The drop-down
            // also fits lists of 5 or fewer, and errors are swallowed.
            try
            {
                //populate proxy servers.

                this.ProxyCombo.Properties.Columns.Clear();
                LookUpColumnInfo m_Column = new LookUpColumnInfo("DisplayName", "DisplayName");
                this.ProxyCombo.Properties.Columns.Add(m_Column);

                ProxyCombo.Properties.DataSource = CacheManager.CacheManager.ServerConfigMaster.ProxyServerDetailsBind;
                ProxyCombo.Properties.DisplayMember = "DisplayName";
                ProxyCombo.Properties.ValueMember = "DisplayName";

                this.ProxyCombo.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                this.ProxyCombo.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                this.ProxyCombo.Properties.PopupWidth = 0;
                this.ProxyCombo.Properties.ShowFooter = false;
                this.ProxyCombo.Properties.ShowHeader = false;
                if (CacheManager.CacheManager.ServerConfigMaster.ProxyServerDetailsBind.Count <= 5)
                {
                    this.ProxyCombo.Properties.DropDownRows = CacheManager.CacheManager.ServerConfigMaster.ProxyServerDetailsBind.Count;
                }
                this.ProxyCombo.Properties.AutoSearchColumnIndex = 0;
                this.ProxyCombo.Properties.ForceInitialize();
                m_Column = null;
            }
            catch
            {
                //NO Implementation as of now
            }
        }
        #endregion

        #region NEW_VALUE 
        private void RegisterNewValueProcess()
        {
            // Removing before adding keeps IPCombo_ProcessNewValue subscribed once.
            this.IPCombo.ProcessNewValue -= new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(IPCombo_ProcessNewValue);

            this.IPCombo.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(IPCombo_ProcessNewValue);

        }
        private void IPCombo_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            // Handles text typed into IPCombo that matches no row. The text becomes the IPAddress
            // of a new ServerConfig named "User Defined Server", with its port parsed from
            // PortEdit (0 when not numeric).
            try
            {
                ServerConfig m_ServerConfig = new ServerConfig();
                m_ServerConfig.IPAddress = e.DisplayValue.ToString();
                m_ServerConfig.DisplayName = "User Defined Server";
                int myPort = 0;
                int.TryParse(PortEdit.Text, out myPort);
                m_ServerConfig.Port = myPort;
                // The new row is added to the shared list bound to IPCombo, and its port goes into
                // AppContext at once, before Apply.
                CacheManager.CacheManager.ServerConfigMaster.ServerDetailsBind.Add(m_ServerConfig);
                CacheManager.CacheManager.AppContext.HostPort = myPort;
                // The new row is selected by its fixed display name and becomes m_SelectedServer,
                // so Apply uses the typed address.
                this.IPCombo.EditValue = m_ServerConfig.DisplayName;
                this.IPCombo.Text = m_ServerConfig.DisplayName;
                m_SelectedServer = m_ServerConfig;
                // Handled tells the editor the typed value has been dealt with.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                // A failure is logged. e.Handled then stays unset, and m_SelectedServer changes
                // only if the failure came after it was assigned.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

    }
}
