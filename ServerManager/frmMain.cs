/*
 * Edits server and proxy entries kept in an XML file under the application folder, plus the
 * logging switches in a GWS or CAGWS .exe.config file beside it. All server and proxy edits go
 * through the shared m_ServerConfig: a handler copies the text boxes into a ServerConfig with
 * SetDataToObject, changes the master's dictionaries or active status, writes the whole master
 * with SaveServerConfigMasterDB, and then often calls BindControls, which reloads the file and
 * rebinds both combo boxes. SetDataToUI and ClearControls move data the other way. On each tab,
 * the Add New button's caption ("&Add New" or "&Save") tracks whether the user is entering a new
 * item. Logger check boxes are read on Load and written back only by the logger Apply button.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Configuration;

using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;

namespace FenbeNor.Server.Manager
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Relative path, appended to Application.StartupPath on every load and save, so the XML
        /// file always sits under the executable's folder.
        /// </summary>
        const string ServerConfigDBPath = @"\CFG\DataSource\TxServerDetails.xml";
        /// <summary>
        /// Created empty so handlers have an object before the first load. LoadServerConfigMasterDB
        /// replaces it with the deserialized instance on each BindControls call.
        /// </summary>
        ServerConfigMaster m_ServerConfig = new ServerConfigMaster();

        /// <summary>
        /// Data source of cmbIPAddress, so items added here show up in the combo without any
        /// further binding calls.
        /// </summary>
        BindingList<string> _ipAddress = new BindingList<string>();
        /// <summary>
        /// Placeholder shown at index 0 of the bind-IP list. SetDataToObject stores it as an empty
        /// BindBCastIP, and SetDataToUI maps an empty BindBCastIP back to it.
        /// </summary>
        string _defaultBindIP = "----Select----";

        /// <summary>
        /// Set in frmMain_Load to the first logging config file found. The logger Apply button
        /// writes to it, and writes nothing if that file is missing.
        /// </summary>
        string _loggerConfigFile;

        /// <summary>
        /// Wires the server-tab and proxy-tab handlers. The designer already hooks cmbServerList's
        /// selection change and both logger buttons.
        /// </summary>
        public frmMain()
        {
            // Must run first, because the handler wiring below needs the controls it creates.
            InitializeComponent();

            this.Load += new EventHandler(frmMain_Load);
            this.btnApply.Click += new EventHandler(btnApply_Click);
            this.btnAddNew.Click += new EventHandler(btnAddNew_Click);
            this.btnDelete.Click += new EventHandler(btnDelete_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);

            this.btnProxyApply.Click += new EventHandler(btnProxyApply_Click);
            this.btnProxyAddNew.Click += new EventHandler(btnProxyAddNew_Click);
            this.btnProxyDelete.Click += new EventHandler(btnProxyDelete_Click);
            this.btnProxyCancel.Click += new EventHandler(btnProxyCancel_Click);
            this.cmbProxy.SelectedIndexChanged += new EventHandler(cmbProxy_SelectedIndexChanged);
            this.btnRemoveProxy.Click += new EventHandler(btnRemoveProxy_Click);
        }

        /// <summary>
        /// Deletes the selected proxy after a Yes/No prompt, keyed by its ServerName, then saves
        /// and rebinds so the combo shows the file's new contents.
        /// </summary>
        private void btnProxyDelete_Click(object sender, EventArgs e)
        {
            string languageString = null;
            string[] languageResult = null;

            try
            {
                // The tab caption becomes "Proxy Info [name]" once a server is selected, so only
                // the first 10 characters are compared; for example "Proxy Info
                // [Main]".Substring(0, 10) gives "Proxy Info".
                if ((tabInfo.SelectedTab.Text.Substring(0, 10) == "Proxy Info") && cmbProxy.SelectedItem != null)
                {
                    ServerConfig m_item = cmbProxy.SelectedItem as ServerConfig;

                    // A looked-up string holds message and caption separated by '~'. The built-in
                    // default below follows the same layout, so index 0 is the text and index 1
                    // the caption.
                    languageString = CacheManager.CacheManager.LanguageResource.GetString("MSGCONFDELPROXY");

                    if (languageString == null)
                        languageString = "Do you want to Delete the Proxy~Delete";

                    languageResult = languageString.Split('~');


                    // Button2 (No) is the default, so pressing Enter does not delete. The item's
                    // DisplayName is appended in brackets to the question.
                    if (MessageBox.Show(this, languageResult[0] + " [" + m_item.DisplayName + "]", languageResult[1], MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Nothing is saved or rebound when the key is already gone.
                        if (m_ServerConfig.ProxyServerDetails.ContainsKey(m_item.ServerName))
                        {
                            m_ServerConfig.ProxyServerDetails.Remove(m_item.ServerName);

                            //Reset the Active Status
                            m_ServerConfig.UpdateActiveProxyStatus(m_item.ServerName, null);

                            // If the save throws, the exception reaches this handler's catch and
                            // BindControls below is skipped.
                            SaveServerConfigMasterDB(Application.StartupPath + ServerConfigDBPath);

                            BindControls();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// One button with two modes chosen by its caption. "&amp;Add New" clears the proxy fields
        /// and switches to "&amp;Save". "&amp;Save" validates the fields, rejects a duplicate name,
        /// then adds, saves, rebinds and switches back.
        /// </summary>
        private void btnProxyAddNew_Click(object sender, EventArgs e)
        {
            string languageString = null;
            string[] languageResult = null;

            try
            {
                if (btnProxyAddNew.Text == "&Add New")
                {
                    if (tabInfo.SelectedTab.Text.Substring(0, 10) == "Proxy Info")
                    {
                        // Clears only the proxy fields. Apply and Delete are disabled below, which
                        // is also the signal btnProxyCancel_Click uses to tell add mode apart.
                        ClearControls(true);
                        btnProxyAddNew.Text = "&Save";
                        btnProxyApply.Enabled = false;
                        btnProxyDelete.Enabled = false;

                        txtProxyName.Focus();
                    }
                }
                else if (btnProxyAddNew.Text == "&Save")
                {
                    // ValidateData runs after the tab check, so its error boxes appear only while
                    // the proxy tab is shown.
                    if ((tabInfo.SelectedTab.Text.Substring(0, 10) == "Proxy Info") && ValidateData(true))
                    {
                        ServerConfig m_item = new ServerConfig();
                        // Copies the name, IP and port from the proxy text boxes into the new
                        // object.
                        SetDataToObject(m_item, true);

                        //validate server name becomes unique
                        if (m_ServerConfig.ProxyServerDetails.ContainsKey(m_item.DisplayName))
                        {
                            // The proxy dictionary is keyed by name, so an existing DisplayName
                            // stops the add. The form stays in "&Save" mode so the user can change
                            // the name.
                            languageString = CacheManager.CacheManager.LanguageResource.GetString("MSGCONFPROXYEXIST");

                            if (languageString == null)
                                languageString = "Proxy Name already found!~Error";

                            languageResult = languageString.Split('~');

                            MessageBox.Show(this, languageResult[0], languageResult[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtProxyName.Focus();
                            return;
                        }

                        // A new proxy's key and ServerName are both its DisplayName at creation
                        // time.
                        m_item.ServerName = m_item.DisplayName;

                        m_ServerConfig.ProxyServerDetails.Add(m_item.ServerName, m_item);

                        SaveServerConfigMasterDB(Application.StartupPath + ServerConfigDBPath);

                        BindControls();

                        btnProxyAddNew.Text = "&Add New";
                        btnProxyApply.Enabled = true;
                        btnProxyDelete.Enabled = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the proxy text boxes into the selected proxy object, saves the master and reports
        /// success. The combo is not rebound afterwards.
        /// </summary>
        private void btnProxyApply_Click(object sender, EventArgs e)
        {
            string languageString = null;
            string[] languageResult = null;

            try
            {
                if ((tabInfo.SelectedTab.Text.Substring(0, 10) == "Proxy Info") && (cmbProxy.SelectedItem != null) && ValidateData(true))
                {
                    ServerConfig m_item = cmbProxy.SelectedItem as ServerConfig;

                    // ServerName is not touched here, so editing the name changes only DisplayName
                    // and the dictionary key stays the same.
                    SetDataToObject(m_item, true);

                    //Reset the Active Status
                    m_ServerConfig.UpdateActiveProxyStatus(m_item.ServerName, null);

                    SaveServerConfigMasterDB(Application.StartupPath + ServerConfigDBPath);

                    languageString = CacheManager.CacheManager.LanguageResource.GetString("MSGDEFAULTPROXYCHANGED");

                    if (languageString == null)
                        languageString = "Default proxy config changed sucessfully~Information";

                    languageResult = languageString.Split('~');

                    // Shown only when SaveServerConfigMasterDB returns normally; a failed save
                    // rethrows and skips this message.
                    MessageBox.Show(this, languageResult[0], languageResult[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// With Apply and Delete both enabled the tab is not in add mode, so Cancel closes the
        /// whole application. Otherwise it leaves add mode and reloads the selected proxy into the
        /// fields.
        /// </summary>
        private void btnProxyCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if ((btnProxyApply.Enabled) && (btnProxyDelete.Enabled))
                {
                    Application.Exit();
                }
                else
                {
                    btnProxyApply.Enabled = true;
                    btnProxyAddNew.Enabled = true;
                    btnProxyDelete.Enabled = true;
                    btnProxyAddNew.Text = "&Add New";

                    if (cmbProxy.SelectedItem != null)
                    {
                        ServerConfig m_item = cmbProxy.SelectedItem as ServerConfig;
                        // Restores the fields that ClearControls(true) emptied when add mode
                        // began.
                        SetDataToUI(m_item, true);
                    }
                }
            }
            catch
            {
            }
        }
     
        /// <summary>
        /// Clears the proxy selection and fields, sets the active proxy status with two nulls,
        /// saves, and reloads from the file.
        /// </summary>
        private void btnRemoveProxy_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting SelectedItem to null can raise cmbProxy_SelectedIndexChanged, which also
                // clears the proxy fields.
                cmbProxy.SelectedItem = null;
                
                ClearControls(true);
                
                //Reset the Active Status
                m_ServerConfig.UpdateActiveProxyStatus(null, null);

                SaveServerConfigMasterDB(Application.StartupPath + ServerConfigDBPath);

                BindControls();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the chosen proxy, or empties the proxy fields when nothing is selected, for
        /// example after a rebind with an empty proxy list.
        /// </summary>
        private void cmbProxy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbProxy.SelectedItem != null)
            {
                ServerConfig m_item = cmbProxy.SelectedItem as ServerConfig;
                // SetDataToUI fills proxy fields only while cmbServerList also has a selection.
                SetDataToUI(m_item, true);
            }
            else
            {
                ClearControls(true);
            }
        }
        
        /// <summary>
        /// Same flow as btnProxyDelete_Click but for server entries, with an 11-character "Server
        /// Info" prefix check and UpdateActiveStatus instead of the proxy variant.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                string languageString = null;
                string[] languageResult = null;

                // "Server Info [Main]".Substring(0, 11) gives "Server Info", so the check still
                // matches after the caption gains the server name.
                if ((tabInfo.SelectedTab.Text.Substring(0, 11) == "Server Info") && (cmbServerList.SelectedItem != null))    
                {
                    ServerConfig m_item = cmbServerList.SelectedItem as ServerConfig;

                    languageString = CacheManager.CacheManager.LanguageResource.GetString("MSGCONFDELSERVERINFO");

                    if (languageString == null)
                        languageString = "Do you want to Delete the Server~Delete";

                    languageResult = languageString.Split('~');


                    if (MessageBox.Show(this, languageResult[0] + " [" + m_item.DisplayName + "]", languageResult[1], MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (m_ServerConfig.ServerDetails.ContainsKey(m_item.ServerName))
                        {
                            m_ServerConfig.ServerDetails.Remove(m_item.ServerName);

                            //Reset the Active Status
                            m_ServerConfig.UpdateActiveStatus(m_item.ServerName, null);

                            SaveServerConfigMasterDB(Application.StartupPath + ServerConfigDBPath);

                            BindControls();
                        }
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Two-mode button driven by its caption, like btnProxyAddNew_Click. Here ServerName is set
        /// from DisplayName before the duplicate check, and the key tested is that same name.
        /// </summary>
        private void btnAddNew_Click(object sender, EventArgs e)
        {
            string languageString = null;
            string[] languageResult = null;

            try
            {
                if (btnAddNew.Text == "&Add New")
                {
                    if (tabInfo.SelectedTab.Text.Substring(0,11) == "Server Info")
                    {
                        // Resets the server fields to empty text, "/" for the URL, the placeholder
                        // bind IP and SSL off.
                        ClearControls();
                        btnAddNew.Text = "&Save";
                        btnApply.Enabled = false;
                        btnDelete.Enabled = false;

                        txtServerName.Focus();
                    }
                }
                else if (btnAddNew.Text == "&Save")
                {
                    if ((tabInfo.SelectedTab.Text.Substring(0, 11) == "Server Info") && ValidateData())
                    {
                        ServerConfig m_item = new ServerConfig();
                        // Copies all server fields, including the bind IP and SSL flag, into the
                        // new object.
                        SetDataToObject(m_item);

                        m_item.ServerName = m_item.DisplayName;

                        //validate server name becomes unique
                        if (m_ServerConfig.ServerDetails.ContainsKey(m_item.DisplayName))
                        {
                            languageString = CacheManager.CacheManager.LanguageResource.GetString("MSGCONFDELSERVERINFOEXIST");

                            if (languageString == null)
                                languageString = "Server Name already found!~Error";

                            languageResult = languageString.Split('~');

                            MessageBox.Show(this, languageResult[0], languageResult[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtServerName.Focus();
                            return;
                        }

                        // Added under the name just checked, so a second add with the same name is
                        // refused above before it gets here.
                        m_ServerConfig.ServerDetails.Add(m_item.ServerName, m_item);

                        SaveServerConfigMasterDB(Application.StartupPath + ServerConfigDBPath);

                        BindControls();

                        btnAddNew.Text = "&Add New";
                        btnApply.Enabled = true;
                        btnDelete.Enabled = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the server fields into the selected entry, sets its active status with a null
        /// second argument, saves, and confirms. ServerName stays unchanged even if the name field
        /// was edited.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            string languageString = null;
            string[] languageResult = null;

            try
            {
                // ValidateData is evaluated last, so no error boxes appear when another tab is
                // active or no server is selected.
                if ((tabInfo.SelectedTab.Text.Substring(0, 11) == "Server Info") && (cmbServerList.SelectedItem != null) && ValidateData())
                {
                    ServerConfig m_item = cmbServerList.SelectedItem as ServerConfig;

                    SetDataToObject(m_item);

                    //Reset the Active Status
                    m_ServerConfig.UpdateActiveStatus(m_item.ServerName, null);

                    SaveServerConfigMasterDB(Application.StartupPath + ServerConfigDBPath);

                    languageString = CacheManager.CacheManager.LanguageResource.GetString("MSGCONFSERVERCONFCHNGSUCCESS");

                    if (languageString == null)
                        languageString = "Default server config changed sucessfully~Information";

                    languageResult = languageString.Split('~');

                    MessageBox.Show(this, languageResult[0], languageResult[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the file itself as an exe configuration through a file map, so any path to a
        /// .config file works. Returns null if opening fails.
        /// </summary>
        public Configuration GetConfigurationByFile(string FileName)
        {
            Configuration configuration = null;

            try
            {
                ExeConfigurationFileMap myFileMap = new ExeConfigurationFileMap();
                myFileMap.ExeConfigFilename = FileName;
                configuration = ConfigurationManager.OpenMappedExeConfiguration(myFileMap, ConfigurationUserLevel.None);
            }
            catch
            {
            }

            return configuration;
        }

        /// <summary>
        /// Passes FileName to OpenExeConfiguration, which takes it as the executable's path and
        /// opens that executable's own configuration. Returns null if this fails.
        /// </summary>
        public Configuration GetConfigurationByEXEFile(string FileName)
        {
            Configuration configuration = null;

            try
            {
                ExeConfigurationFileMap myFileMap = new ExeConfigurationFileMap();
                myFileMap.ExeConfigFilename = FileName;
                configuration = ConfigurationManager.OpenExeConfiguration(FileName);
            }
            catch
            {
            }

            return configuration;
        }

        /// <summary>
        /// Fills the bind-IP list before BindControls, because BindControls leads to SetDataToUI,
        /// which selects a stored BindBCastIP in cmbIPAddress; then loads the logging switches.
        /// </summary>
        void frmMain_Load(object sender, EventArgs e)
        {
            // Cleared first so the list never holds duplicate addresses if Load runs again.
            _ipAddress.Clear();

            ListIPAddress();

            // The placeholder goes in after the host addresses so it always sits at index 0.
            _ipAddress.Insert(0, _defaultBindIP);

            // DropDownList restricts the bind IP to the listed addresses or the placeholder, so
            // free text is never typed in.
            this.cmbIPAddress.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIPAddress.DataSource = _ipAddress;

            this.cmbIPAddress.SelectedItem = _defaultBindIP;

            BindControls();

            // GWS.exe.config is preferred. CAGWS.exe.config is tried only when the first file does
            // not exist.
            _loggerConfigFile = Application.StartupPath + "\\GWS.exe.config";

            if (!File.Exists(_loggerConfigFile))
            {
                _loggerConfigFile = Application.StartupPath + "\\CAGWS.exe.config";
            }

            // If neither file exists, all logging check boxes stay as the designer set them
            // (unchecked).
            if (File.Exists(_loggerConfigFile))
            {
                Configuration configuration = GetConfigurationByFile(_loggerConfigFile);

                if (configuration != null)
                {
                    string TempValue;
                    // Reset to false before each parse, so a value that fails bool.TryParse leaves
                    // its box unchecked.
                    bool retVal = false;

                    // ReadLogConfiguration returns only "true", "false" or "0"; "0" fails
                    // bool.TryParse and gives false. For example a stored "True" becomes "0" and
                    // the box stays unchecked.
                    TempValue = ReadLogConfiguration(ref configuration, "EnableInformationLog").ToString();
                    bool.TryParse(TempValue, out retVal);
                    this.chkEnableInformationLog.Checked = retVal;

                    retVal = false;
                    TempValue = ReadLogConfiguration(ref configuration, "EnableDebugLog").ToString();
                    bool.TryParse(TempValue, out retVal);
                    this.chkEnableDebugLog.Checked = retVal;

                    retVal = false;
                    TempValue = ReadLogConfiguration(ref configuration, "EnableErrorLog").ToString();
                    bool.TryParse(TempValue, out retVal);
                    this.chkEnableErrorLog.Checked = retVal;

                    retVal = false;
                    TempValue = ReadLogConfiguration(ref configuration, "EnableDataLog").ToString();
                    bool.TryParse(TempValue, out retVal);
                    this.chkEnableDataLog.Checked = retVal;

                    retVal = false;
                    TempValue = ReadLogConfiguration(ref configuration, "EnableRawDataLog").ToString();
                    bool.TryParse(TempValue, out retVal);
                    this.chkEnableRawDataLog.Checked = retVal;

                    retVal = false;
                    TempValue = ReadLogConfiguration(ref configuration, "EnableMessageParserLog").ToString();
                    bool.TryParse(TempValue, out retVal);
                    this.chkEnableMessageParserLog.Checked = retVal;

                    retVal = false;
                    TempValue = ReadLogConfiguration(ref configuration, "EnableMulticastLog").ToString();
                    bool.TryParse(TempValue, out retVal);
                    this.chkEnableMulticastLog.Checked = retVal;

                }
            }

        }

        /// <summary>
        /// Normalises one appSettings value. Only the exact lowercase strings "true" and "false"
        /// pass through; anything else, a null value, or an exception (such as from a missing key)
        /// gives "0". The ref parameter is read only.
        /// </summary>
        private object ReadLogConfiguration(ref Configuration AppConfig, string Node)
        {
            string retVal = "0";

            try
            {
                retVal = AppConfig.AppSettings.Settings[Node].Value;

                if (retVal != null)
                {
                    if (retVal.Equals("true"))
                        retVal = "true";
                    else if (retVal.Equals("false"))
                        retVal = "false";
                    else
                        retVal = "0";
                }
                else
                    retVal = "0";
            }
            catch
            {
                retVal = "0";
            }

            return retVal;
        }

        /// <summary>
        /// Reloads the XML file into m_ServerConfig and rebinds both combo boxes, so any in-memory
        /// change not yet saved is discarded by each call.
        /// </summary>
        private void BindControls()
        {
            try
            {
                LoadServerConfigMasterDB(Application.StartupPath + ServerConfigDBPath);

                // Rebinding the data source can fire cmbServerList_SelectedIndexChanged, which
                // refreshes the tab captions and the server fields.
                cmbServerList.DataSource = m_ServerConfig.ServerDetailsBind;

                cmbServerList.DisplayMember = "DisplayName";
                cmbServerList.ValueMember = "ServerName";

                // When no entry is active and the list is not empty, the first entry is marked
                // enabled in both the bind list and the dictionary before GetActiveConfig is asked
                // again below. This change is not written to the file here.
                ServerConfig ActiveConfig = m_ServerConfig.GetActiveConfig();

                if (ActiveConfig == null)
                {
                    if (m_ServerConfig.ServerDetailsBind.Count > 0)
                    {
                        m_ServerConfig.ServerDetailsBind[0].IsEnabled = true;
                        m_ServerConfig.ServerDetails[m_ServerConfig.ServerDetailsBind[0].ServerName].IsEnabled = true;
                    }
                }

                // Selects whatever GetActiveConfig returns after the possible change above.
                cmbServerList.SelectedItem = m_ServerConfig.GetActiveConfig();

                cmbProxy.DataSource = m_ServerConfig.ProxyServerDetailsBind;

                cmbProxy.DisplayMember = "DisplayName";
                cmbProxy.ValueMember = "ServerName";

                // The proxy list binds after the server list, so SetDataToUI sees a selected
                // server when it fills the proxy fields.
                cmbProxy.SelectedItem = m_ServerConfig.GetActiveProxyConfig(); 

            }
            catch
            {

            }

        }

        /// <summary>
        /// Replaces m_ServerConfig with the deserialized file and rebuilds both binding lists. A
        /// missing file shows an error box and leaves the current object as it was.
        /// </summary>
        private void LoadServerConfigMasterDB(string FileName)
        {
            string languageString = null;
            string[] languageResult = null;

            try
            {
                if (System.IO.File.Exists(FileName))
                {
                    XmlSerializer mySerializer = new XmlSerializer(typeof(ServerConfigMaster));

                    // To read the file, create a FileStream.
                    System.IO.TextReader myFileStream = new System.IO.StreamReader(FileName);

                    // Call the Deserialize method and cast to the object type.
                    m_ServerConfig = mySerializer.Deserialize(myFileStream) as ServerConfigMaster;
                    // Closed before the bindings are generated; an exception thrown during
                    // Deserialize skips this Close.
                    myFileStream.Close();

                    // Deserialize's result is cast with "as", so a root of another type gives null
                    // and the binding lists are not generated.
                    if (m_ServerConfig != null)
                    {
                        m_ServerConfig.GenerateProxyDataBinding();
                        m_ServerConfig.GenerateDataBinding();
                    }
                }
                else
                {
                    languageString = CacheManager.CacheManager.LanguageResource.GetString("MSGINFOFILENOTFOUND");

                    if (languageString == null)
                        languageString = "INFO : File not found : ~Error";

                    languageResult = languageString.Split('~');

                    MessageBox.Show(this, languageResult[0], languageResult[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Overwrites the whole file with the serialized master, then rebuilds the binding lists.
        /// On failure it shows the exception message and rethrows, so the calling handler stops
        /// before rebinding or showing success.
        /// </summary>
        private void SaveServerConfigMasterDB(string FileName)
        {
            try
            {
                XmlSerializer mySerializer = new XmlSerializer(typeof(ServerConfigMaster));

                // FileMode.Create truncates an existing file, so the file holds only the newly
                // serialized master.
                FileStream myFileStream = new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.Read);

                StreamWriter myWriter = new StreamWriter(myFileStream);
                mySerializer.Serialize(myWriter, m_ServerConfig);
                // Closing the writer also closes the underlying FileStream.
                myWriter.Close();

                if (m_ServerConfig != null)
                {
                    m_ServerConfig.GenerateDataBinding();
                    m_ServerConfig.GenerateProxyDataBinding();  
                }
            }
            catch (Exception ex)
            {
                string languageString = CacheManager.CacheManager.LanguageResource.GetString("STRERRORONSAVE");

                if (languageString == null)
                    languageString = "Error on Save";

                MessageBox.Show(this, ex.Message, languageString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Rethrown after the message box, so the caller's later steps do not run.
                throw;
            }
        }

        /// <summary>
        /// With Apply and Delete both enabled the server tab is not in add mode, so this "Close"
        /// button exits the application. Otherwise it leaves add mode and shows the selected server
        /// again.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if ((btnApply.Enabled) && (btnDelete.Enabled))
                {
                    Application.Exit();
                }
                else
                {
                    btnDelete.Enabled = true;
                    btnApply.Enabled = true;
                    btnAddNew.Enabled = true;
                    btnAddNew.Text = "&Add New";

                    if (cmbServerList.SelectedItem != null)
                    {
                        ServerConfig m_item = cmbServerList.SelectedItem as ServerConfig;
                        SetDataToUI(m_item);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Puts the selected server's name into both tab captions, which is why the tab checks
        /// elsewhere compare only a prefix, then shows its fields.
        /// </summary>
        private void cmbServerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbServerList.SelectedItem != null)
                {
                    ServerConfig m_item = cmbServerList.SelectedItem as ServerConfig;
                    this.pageServer.Text = "Server Info [" + m_item.DisplayName + "]";
                    this.pageProxy.Text = "Proxy Info [" + m_item.DisplayName + "]";
                    SetDataToUI(m_item);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills either the server fields or the proxy fields from _item. Nothing is written unless
        /// cmbServerList has a selection, even when IsProxy is true.
        /// </summary>
        private void SetDataToUI(ServerConfig _item, bool IsProxy=false)
        {
            try
            {
                if (cmbServerList.SelectedItem != null)
                {
                    if (!IsProxy)
                    {
                        txtServerName.Text = _item.DisplayName;
                        txtIPAddress.Text = _item.IPAddress;
                        txtPort.Text = _item.Port.ToString();
                        txtURL.Text = _item.URL;

                        // An empty or null BindBCastIP selects the placeholder. A stored address
                        // that is not in the list cannot be selected in a DropDownList combo.
                        if (string.IsNullOrEmpty(_item.BindBCastIP))
                            cmbIPAddress.SelectedItem = _defaultBindIP;
                        else
                            cmbIPAddress.SelectedItem = _item.BindBCastIP;

                        chkSSLEnabled.Checked = _item.SSLEnabled;
                    }
                    else
                    {
                        txtProxyName.Text = _item.DisplayName;
                        txtProxyIPAddress.Text = _item.IPAddress;
                        txtProxyPort.Text = _item.Port.ToString();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets one group of fields. The server URL starts as "/" rather than empty text, and the
        /// bind IP returns to the placeholder.
        /// </summary>
        private void ClearControls(bool IsProxy = false)
        {
            try
            {
                if (IsProxy)
                {
                    txtProxyIPAddress.Text = string.Empty;
                    txtProxyName.Text = string.Empty;
                    txtProxyPort.Text = string.Empty;
                }
                else
                {
                    txtServerName.Text = string.Empty;
                    txtIPAddress.Text = string.Empty;
                    txtPort.Text = string.Empty;
                    txtURL.Text = "/";
                    cmbIPAddress.SelectedItem = _defaultBindIP;
                    chkSSLEnabled.Checked = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies text boxes into _item. Port text that does not parse becomes 0, but each caller
        /// runs ValidateData first, which rejects that case. ServerName is never set here.
        /// </summary>
        private void SetDataToObject(ServerConfig _item, bool IsProxy= false)
        {
            try
            {
                if (IsProxy)
                {
                    _item.DisplayName = txtProxyName.Text;
                    _item.IPAddress = txtProxyIPAddress.Text;

                    int port = 0;
                    // For example "8080" becomes 8080, while "80a" fails to parse and leaves 0.
                    int.TryParse(txtProxyPort.Text.ToString(), out port);
                    _item.Port = port;
                }
                else
                {
                    // Server fields are copied whenever an item is given, even with an empty list.
                    // A null _item is left alone.
                    if (_item != null)
                    {
                        _item.DisplayName = txtServerName.Text;
                        _item.IPAddress = txtIPAddress.Text;

                        int port = 0;
                        int.TryParse(txtPort.Text.ToString(), out port);
                        _item.Port = port;

                        _item.URL = txtURL.Text;

                        // The placeholder is stored as an empty string, matching the reverse
                        // mapping in SetDataToUI.
                        if (cmbIPAddress.SelectedItem.ToString() == _defaultBindIP)
                            _item.BindBCastIP = string.Empty;
                        else
                            _item.BindBCastIP = cmbIPAddress.SelectedItem.ToString();

                        _item.SSLEnabled = chkSSLEnabled.Checked;
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Checks the fields in a fixed order: name, IP, port text, then port value. At the first
        /// failure it shows a localised error box, focuses that field and returns false. An
        /// exception also gives false.
        /// </summary>
        private bool ValidateData(bool IsProxy = false)
        {
            bool retVal = true;

            string languageString = null;
            string[] languageResult = null;

            try
            {
                if (IsProxy)
                {
                    if (string.IsNullOrEmpty(txtProxyName.Text))
                    {
                        languageString = CacheManager.CacheManager.LanguageResource.GetString("MSGENTERPROXYNAME");

                        if (languageString == null)
                            languageString = "Enter the Proxy name~Error";

                        languageResult = languageString.Split('~');

                        MessageBox.Show(this, languageResult[0], languageResult[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtProxyName.Focus();
                        return false;
                    }

                    if (string.IsNullOrEmpty(txtProxyIPAddress.Text))
                    {
                        languageString = CacheManager.CacheManager.LanguageResource.GetString("MSGENTERPROXYIPADDRESS");

                        if (languageString == null)
                            languageString = "Enter the ProxyIP Address~Error";

                        languageResult = languageString.Split('~');

                        MessageBox.Show(this, languageResult[0], languageResult[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtProxyIPAddress.Focus();
                        return false;
                    }

                    if (string.IsNullOrEmpty(txtProxyPort.Text))
                    {
                        languageString = CacheManager.CacheManager.LanguageResource.GetString("MSGENTERPROXYPORT");

                        if (languageString == null)
                            languageString = "Enter the Proxy Port~Error";

                        languageResult = languageString.Split('~');

                        MessageBox.Show(this, languageResult[0], languageResult[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtProxyPort.Focus();
                        return false;
                    }

                    // A port that does not parse leaves 0; "abc", "0" and "-5" all fail, while any
                    // value from 1 up to int.MaxValue passes.
                    int portNum = 0;
                    int.TryParse(txtProxyPort.Text, out portNum);

                    if (portNum <= 0)
                    {
                        languageString = CacheManager.CacheManager.LanguageResource.GetString("MSGINVALIDPROXYPORT");

                        if (languageString == null)
                            languageString = "Invalid Proxy Port number~Error";

                        languageResult = languageString.Split('~');

                        MessageBox.Show(this, languageResult[0], languageResult[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtProxyPort.Focus();
                        return false;
                    }

                }
                else
                {
                    // The IP text is checked only for emptiness, not for address format.
                    if (string.IsNullOrEmpty(txtServerName.Text))
                    {
                        languageString = CacheManager.CacheManager.LanguageResource.GetString("MSGENTERSERVERNAME");

                        if (languageString == null)
                            languageString = "Enter the server name~Error";

                        languageResult = languageString.Split('~');

                        MessageBox.Show(this, languageResult[0], languageResult[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtServerName.Focus();
                        return false;
                    }

                    if (string.IsNullOrEmpty(txtIPAddress.Text))
                    {
                        languageString = CacheManager.CacheManager.LanguageResource.GetString("MSGENTERIPADDRESS");

                        if (languageString == null)
                            languageString = "Enter the IP Address~Error";

                        languageResult = languageString.Split('~');

                        MessageBox.Show(this, languageResult[0], languageResult[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtIPAddress.Focus();
                        return false;
                    }

                    if (string.IsNullOrEmpty(txtPort.Text))
                    {
                        languageString = CacheManager.CacheManager.LanguageResource.GetString("MSGEMTERPORT");

                        if (languageString == null)
                            languageString = "Enter the Port~Error";

                        languageResult = languageString.Split('~');

                        MessageBox.Show(this, languageResult[0], languageResult[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtPort.Focus();
                        return false;
                    }

                    // Same rule as the proxy port: "abc", "0" and "-5" fail, while any value from
                    // 1 up to int.MaxValue passes.
                    int portNum = 0;
                    int.TryParse(txtPort.Text, out portNum);

                    if (portNum <= 0)
                    {
                        languageString = CacheManager.CacheManager.LanguageResource.GetString("MSGINVALIDPORT");

                        if (languageString == null)
                            languageString = "Invalid Port number~Error";

                        languageResult = languageString.Split('~');

                        MessageBox.Show(this, languageResult[0], languageResult[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtPort.Focus();
                        return false;
                    }

                }
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// After a Yes/No prompt, writes all seven check box states into the logging config file
        /// found at Load and saves it. Any exception, such as a missing key, shows the error
        /// message instead.
        /// </summary>
        private void btnLoggerApply_Click(object sender, EventArgs e)
        {
            string languageString = null;
            string[] languageResult = null;

            try
            {
                // This string has three '~' parts: question, note and caption. The first two are
                // joined with a blank line for the message text.
                languageString = CacheManager.CacheManager.LanguageResource.GetString("MSGCONGDAVECURRENTCONFIG");

                if (languageString == null)
                    languageString = "Do you want to save the current configuration~Changes will reflect on the Start/Re-start of GWS~Warning";

                languageResult = languageString.Split('~');

                if ((MessageBox.Show(this, languageResult[0]+"\n\n"+languageResult[1], languageResult[2], MessageBoxButtons.YesNo, MessageBoxIcon.Warning)) == DialogResult.Yes)
                {
                    if (File.Exists(_loggerConfigFile))
                    {

                        Configuration configuration = GetConfigurationByFile(_loggerConfigFile);

                        if (configuration != null)
                        {
                            // ToLower turns "True" into "true", the exact form
                            // ReadLogConfiguration accepts when the form loads again.
                            configuration.AppSettings.Settings["EnableInformationLog"].Value = this.chkEnableInformationLog.Checked.ToString().ToLower();
                            configuration.AppSettings.Settings["EnableDebugLog"].Value = this.chkEnableDebugLog.Checked.ToString().ToLower();;
                            configuration.AppSettings.Settings["EnableErrorLog"].Value = this.chkEnableErrorLog.Checked.ToString().ToLower();
                            configuration.AppSettings.Settings["EnableDataLog"].Value = this.chkEnableDataLog.Checked.ToString().ToLower();
                            configuration.AppSettings.Settings["EnableRawDataLog"].Value = this.chkEnableRawDataLog.Checked.ToString().ToLower();
                            configuration.AppSettings.Settings["EnableMessageParserLog"].Value = this.chkEnableMessageParserLog.Checked.ToString().ToLower();
                            configuration.AppSettings.Settings["EnableMulticastLog"].Value = this.chkEnableMulticastLog.Checked.ToString().ToLower();

                            // Writes the modified configuration back to the same file that was
                            // opened.
                            configuration.Save();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                languageString = CacheManager.CacheManager.LanguageResource.GetString("STRERRORONSAVE");

                if (languageString == null)
                    languageString = "Error on Save";

                languageResult = languageString.Split('~');

                // The caption uses the whole looked-up string, not a part of the split result.
                MessageBox.Show(this, ex.Message, languageString, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Exits the whole application, not just this tab.
        /// </summary>
        private void btnLoggerCancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Adds each address of the local host name to _ipAddress, in the order DNS returns them.
        /// Any failure is swallowed, leaving only the placeholder that frmMain_Load adds
        /// afterwards.
        /// </summary>
        private void ListIPAddress()
        {
            try
            {
                string strHostName = string.Empty;

                // Getting Ip address of local machine...
                // First get the host name of local machine.
                strHostName = System.Net.Dns.GetHostName();

                Console.WriteLine("Local Machine's Host Name: " + strHostName);
                // Then using host name, get the IP address list..
                IPHostEntry ipEntry = System.Net.Dns.GetHostByName(strHostName);
                // Can hold both IPv4 and IPv6 entries; each one is added in its ToString form,
                // which is also the form stored in BindBCastIP.
                IPAddress[] addr = ipEntry.AddressList;

                for (int i = 0; i < addr.Length; i++)
                {
                    _ipAddress.Add(addr[i].ToString()); 
                }

            }
            catch
            {
            }
        }


    }
}
