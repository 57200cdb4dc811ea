using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.RestoreApplication;

namespace FenbeNor.SmartUpdator.Util
{
    /// <summary>
    /// The updater's settings and steps: its startup config, the server list of
    /// TxServerDetails.xml, the update info and download list fetched from the server, the
    /// install of the downloaded files and the start of the configured program. The files are
    /// read and written with XmlSerializer.
    /// </summary>
    public static class UtilBase
    {
        const string StartupConfigFile = "\\CFG\\DataSource\\StartupConfig.xml";

        static readonly StatusLog _statusLogger = new StatusLog();
        static ServerConfigMaster _serverConfigMaster = new ServerConfigMaster();

        public static event ProgressChangedHandler ProgressChanged;

        public static StatusLog StatusLogger
        {
            get { return _statusLogger; }
        }

        /// <summary>
        /// Null when StartupConfig.xml is missing or can't be read.
        /// </summary>
        public static StartupConfig ConfigStartup { get; set; }

        public static ServerConfigMaster ServerConfigMaster
        {
            get { return _serverConfigMaster; }
            set { _serverConfigMaster = value; }
        }

        public static UpdateInfo ServerConfig { get; set; }

        public static DownloadList UpdateFileList { get; set; }

        /// <summary>
        /// Set when the install replaced the updater's own program file.
        /// </summary>
        public static bool SelfUpdate { get; set; }

        public static void LoadStartupConfig()
        {
            ConfigStartup = Load<StartupConfig>(Application.StartupPath + StartupConfigFile);
        }

        public static void SaveStartupConfig()
        {
            using (StreamWriter writer = new StreamWriter(Application.StartupPath + StartupConfigFile))
            {
                new XmlSerializer(typeof(StartupConfig)).Serialize(writer, ConfigStartup);
            }
        }

        /// <summary>
        /// Reads the server list as the terminal does; a missing or unreadable file leaves the
        /// list as it was.
        /// </summary>
        public static void LoadServerConfigMasterDB(string FileName)
        {
            ServerConfigMaster master = Load<ServerConfigMaster>(FileName);
            if (master != null)
            {
                master.GenerateDataBinding();
                ServerConfigMaster = master;
            }
        }

        public static void LoadServerConfigFile(string FileName)
        {
            ServerConfig = Load<UpdateInfo>(FileName);
        }

        public static void LoadDownloadListConfigFile(string FileName)
        {
            UpdateFileList = Load<DownloadList>(FileName);
        }

        static T Load<T>(string FileName) where T : class
        {
            try
            {
                using (StreamReader reader = new StreamReader(FileName))
                {
                    return new XmlSerializer(typeof(T)).Deserialize(reader) as T;
                }
            }
            catch (Exception ex)
            {
                StatusLogger.Write("ERROR : Unable to read " + FileName + " : " + ex.Message);
                return null;
            }
        }

        public static string CreateAutoUpdateTempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "FenbeNor.SmartUpdator");
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Copies each file of the download list from the download folder to its place under the
        /// program folder, where the window checked it. A file that is there already moves to the
        /// same place under Backups first, where the restore tool finds it: a running program or
        /// a loaded library can be moved but not overwritten.
        /// </summary>
        public static void InstallUpdates(string TempDirectory)
        {
            int installed = 0;
            string destFile = null;
            try
            {
                foreach (FileInformations file in UpdateFileList.FilesList)
                {
                    destFile = Path.GetDirectoryName(Application.StartupPath + "\\" + file.FileName) + "\\" + file.DesignationFileName;
                    OnProgressChanged(installed, installed, null, ProgressStatus.Updating, destFile);
                    Directory.CreateDirectory(Path.GetDirectoryName(destFile));
                    if (File.Exists(destFile))
                    {
                        string backupFile = Path.GetDirectoryName(Application.StartupPath + "\\Backups\\" + file.FileName) + "\\" + file.DesignationFileName;
                        Directory.CreateDirectory(Path.GetDirectoryName(backupFile));
                        File.Delete(backupFile);
                        File.Move(destFile, backupFile);
                        if (string.Equals(Path.GetFullPath(destFile), Path.GetFullPath(Application.ExecutablePath), StringComparison.OrdinalIgnoreCase))
                            SelfUpdate = true;
                    }
                    File.Copy(TempDirectory + "\\" + Path.GetFileName(file.FileName), destFile);
                    installed++;
                    StatusLogger.Write("INFO : Installed : " + destFile);
                    OnProgressChanged(installed, installed, null, ProgressStatus.Complete, destFile);
                }
            }
            catch (Exception ex)
            {
                StatusLogger.Write("ERROR : " + ex);
                OnProgressChanged(installed, installed, destFile, ProgressStatus.Error, ex);
                return;
            }
            OnProgressChanged(installed, installed, null, ProgressStatus.Finish, null);
        }

        static void OnProgressChanged(int percentDone, int unweightedPercent, string extraStatus, ProgressStatus status, object payload)
        {
            ProgressChangedHandler handler = ProgressChanged;
            if (handler != null)
                handler(percentDone, unweightedPercent, extraStatus, status, payload);
        }

        /// <summary>
        /// Starts the configured program (StartupApplicationName under the program folder, with
        /// StartupApplicationParam). False, after a message to the user, when it can't.
        /// </summary>
        public static bool StartProcess(Form Owner)
        {
            try
            {
                string program = Path.Combine(Application.StartupPath, ConfigStartup.StartupApplicationName);
                StatusLogger.Write("INFO : Starting : " + program + " " + ConfigStartup.StartupApplicationParam);
                Process.Start(new ProcessStartInfo(program, ConfigStartup.StartupApplicationParam ?? string.Empty)
                {
                    UseShellExecute = false,
                    WorkingDirectory = Application.StartupPath
                });
                return true;
            }
            catch (Exception ex)
            {
                StatusLogger.Write("ERROR : " + ex);
                MessageBox.Show(Owner, "Unable to start the application", "Intellect FenbeNor : Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
    }
}
