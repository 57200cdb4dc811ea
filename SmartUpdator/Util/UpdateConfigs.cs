using System.Collections.Generic;
using FenbeNor.RestoreApplication;

namespace FenbeNor.SmartUpdator.Util
{
    /// <summary>
    /// The updater's own settings (CFG\DataSource\StartupConfig.xml): where the update server's
    /// files are (ServerPath, taken from the active entry of TxServerDetails.xml at each start),
    /// the name of the update info file there (ServerFileName), the installed version, and the
    /// program started at the end with its arguments.
    /// </summary>
    public class StartupConfig
    {
        public string ServerPath { get; set; }
        public string ServerFileName { get; set; }
        public string CurrentVersion { get; set; }
        public string StartupApplicationName { get; set; }
        public string StartupApplicationParam { get; set; }
        public string FtpUID { get; set; }
        public string FtpPWD { get; set; }
    }

    /// <summary>
    /// The update info file on the server (ServerPath + ServerFileName): the version it offers,
    /// whether the update is forced or mandatory, and the name of the download list in the
    /// version's folder.
    /// </summary>
    public class UpdateInfo
    {
        public string VersionNumber { get; set; }
        public bool ForceUpdate { get; set; }
        public bool IsMandatory { get; set; }
        public string DownloadListFileName { get; set; }
    }

    /// <summary>
    /// A version's download list: its files, and the settings the startup config takes over once
    /// they are installed (CurrentVersion becomes the update's version).
    /// </summary>
    public class DownloadList : StartupConfig
    {
        public List<FileInformations> FilesList { get; set; }
    }
}
