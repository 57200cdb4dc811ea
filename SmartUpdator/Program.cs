/*
 * Runs an update check before starting the main program. Main refuses to continue if another copy
 * from this startup folder is running. It loads the startup and server configs, builds the
 * download URL, then downloads the entry file into a temp folder while a status form runs on its
 * own thread. The version comparison, the force flag and the site list decide whether the update
 * form runs or StartProcess is called. The static tempDirectory links Main to RemoveTempDirectory,
 * which deletes whatever folder it holds.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Threading;

namespace FenbeNor.SmartUpdator
{
    static class Program
    {
        /// <summary>
        /// Set from CreateAutoUpdateTempFolder and deleted by RemoveTempDirectory; it stays null if
        /// an exception occurs earlier, and Directory.Exists returns false for null, so cleanup in
        /// the catch then does nothing.
        /// </summary>
        private static String tempDirectory;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DialogResult result;
            // Both names are matched by full path inside this startup folder, so copies started
            // from another folder do not block startup.
            if (AppCloneExists(new string[] { "GWS.exe", "FenbeNor.SmartUpdator.exe" }))
            {
                MessageBox.Show("Intellect is already running. Cannot run another instance.", "Intellect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            frmStatus _statusFrm = new frmStatus();
            frmMain mainForm = new frmMain(true);
            try
            {
                FenbeNor.SmartUpdator.Util.UtilBase.LoadStartupConfig();
                FenbeNor.SmartUpdator.Util.UtilBase.LoadServerConfigMasterDB(Application.StartupPath + "\\CFG\\DataSource\\TxServerDetails.xml");

                FenbeNor.ObjectFactory.ServerConfig serverConfig = FenbeNor.SmartUpdator.Util.UtilBase.ServerConfigMaster.GetActiveConfig();
                if (serverConfig != null && FenbeNor.SmartUpdator.Util.UtilBase.ConfigStartup != null)
                {
                    FenbeNor.SmartUpdator.Util.UtilBase.ConfigStartup.ServerPath = "http://" + serverConfig.IPAddress + ":" + serverConfig.Port + "/" + "gwsbin/";
                }
                tempDirectory = FenbeNor.SmartUpdator.Util.UtilBase.CreateAutoUpdateTempFolder();
                do
                {
                    // A new event and thread are made on every retry, because the status form is
                    // closed again on each failure path.
                    ManualResetEvent statusReady = new ManualResetEvent(false);
                    ThreadStart ts = new ThreadStart(() =>
                        {
                            _statusFrm.ShowInTaskbar = false;
                            // Reading Handle creates the window on the status thread before the
                            // event is set, so later InvokeRequired checks return true and Close
                            // can be marshalled to that thread.
                            IntPtr statusHandle = _statusFrm.Handle;
                            statusReady.Set();
                            // ShowDialog runs the status thread's own message loop, which ends
                            // when Close is invoked.
                            _statusFrm.ShowDialog();
                        });

                    Thread statusThread = new Thread(ts);
                    statusThread.Start();
                    // Blocks Main until the status form's handle exists.
                    statusReady.WaitOne();

                    FenbeNor.SmartUpdator.Util.UtilBase.StatusLogger.Write("INFO : Trying to download : " + FenbeNor.SmartUpdator.Util.UtilBase.ConfigStartup.ServerPath + FenbeNor.SmartUpdator.Util.UtilBase.ConfigStartup.ServerFileName);
                    bool downloadStatus = FenbeNor.Utilities.UtilitiesBase.HTTPFileDownload
                        (
                        FenbeNor.SmartUpdator.Util.UtilBase.ConfigStartup.ServerPath + FenbeNor.SmartUpdator.Util.UtilBase.ConfigStartup.ServerFileName,
                        tempDirectory + @"\",
                        FenbeNor.SmartUpdator.Util.UtilBase.ConfigStartup.ServerFileName
                        );
                    // On success the downloaded file is parsed into ServerConfig, whose version
                    // drives the branches below.
                    if (downloadStatus)
                    {
                        FenbeNor.SmartUpdator.Util.UtilBase.LoadServerConfigFile(tempDirectory + "\\" + FenbeNor.SmartUpdator.Util.UtilBase.ConfigStartup.ServerFileName);
                        FenbeNor.SmartUpdator.Util.UtilBase.StatusLogger.Write("INFO : ServerConfig.VersionNumber : " + FenbeNor.SmartUpdator.Util.UtilBase.ServerConfig.VersionNumber + " , CurrentVersion : " + FenbeNor.SmartUpdator.Util.UtilBase.ConfigStartup.CurrentVersion);
                        // Any version difference, higher or lower, or a set ForceUpdate flag sends
                        // the user to the update form.
                        if (FenbeNor.SmartUpdator.Util.VersionTools.Compare(FenbeNor.SmartUpdator.Util.UtilBase.ServerConfig.VersionNumber, FenbeNor.SmartUpdator.Util.UtilBase.ConfigStartup.CurrentVersion) != 0 || FenbeNor.SmartUpdator.Util.UtilBase.ServerConfig.ForceUpdate)
                        {
                            if (_statusFrm.InvokeRequired)
                            {
                                _statusFrm.Invoke((MethodInvoker)(() => _statusFrm.Close()));
                            }
                            else
                            {
                                _statusFrm.Close();
                            }
                            // Application.Run blocks until the form closes; the return skips
                            // RemoveTempDirectory, so the temp folder is left for frmMain.
                            Application.Run(new frmMain(tempDirectory));
                            return;
                        }

                        // Reached only when ForceUpdate is off and the versions match.
                        if (FenbeNor.SmartUpdator.Util.VersionTools.Compare(FenbeNor.SmartUpdator.Util.UtilBase.ServerConfig.VersionNumber, FenbeNor.SmartUpdator.Util.UtilBase.ConfigStartup.CurrentVersion) == 0)
                        {
                            frmMain message = new frmMain(tempDirectory);
                            message._isSameVersion = true;
                            message.StartDownload();
                            // Polls while pumping the main thread's messages with DoEvents; the 5
                            // ms sleep keeps the loop from spinning at full speed.
                            while (!message.IsConfigFileDownloadCompleted)
                            {
                                Application.DoEvents();
                                Thread.Sleep(5);
                            }
                            // A non-empty SiteList shows the same-version form; an empty list
                            // deletes the temp folder and calls StartProcess directly.
                            if (message.SiteList.Count > 0)
                            {
                                if (_statusFrm.InvokeRequired)
                                {
                                    _statusFrm.Invoke((MethodInvoker)(() => _statusFrm.Close()));
                                }
                                else
                                {
                                    _statusFrm.Close();
                                }
                                Application.Run(message);
                                return;
                            }
                            else
                            {
                                if (_statusFrm.InvokeRequired)
                                {
                                    _statusFrm.Invoke((MethodInvoker)(() => _statusFrm.Close()));
                                }
                                else
                                {
                                    _statusFrm.Close();
                                }
                                RemoveTempDirectory();
                                FenbeNor.SmartUpdator.Util.UtilBase.StartProcess(mainForm);
                                return;
                            }
                        }
                        else
                        {
                            if (_statusFrm.InvokeRequired)
                            {
                                _statusFrm.Invoke((MethodInvoker)(() => _statusFrm.Close()));
                            }
                            else
                            {
                                _statusFrm.Close();
                            }
                            RemoveTempDirectory();
                            FenbeNor.SmartUpdator.Util.UtilBase.StartProcess(mainForm);
                            return;
                        }
                    }
                    else
                    {
                        // Download failed; the status form is closed first so the Retry/Cancel box
                        // is not hidden behind it.
                        if (_statusFrm.InvokeRequired)
                        {
                            _statusFrm.Invoke((MethodInvoker)(() => _statusFrm.Close()));
                        }
                        else
                        {
                            _statusFrm.Close();
                        }
                        // Retry repeats the whole download with a new status thread; Cancel ends
                        // the loop.
                        result = MessageBox.Show(mainForm, "Unable to get module entry file", "Intellect FenbeNor : Warning", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                    }
                } while (result == DialogResult.Retry);
                if (result == DialogResult.Ignore)
                {
                    RemoveTempDirectory();
                    FenbeNor.SmartUpdator.Util.UtilBase.StartProcess(mainForm);
                }
                else
                {
                    // Cancel path: the temp folder is removed and the application exits.
                    RemoveTempDirectory();
                    Application.Exit();
                }
            }
            catch (Exception exp)
            {
                // Any exception is logged in full, then the status form is closed and StartProcess
                // is still called with mainForm before cleanup and exit.
                FenbeNor.SmartUpdator.Util.UtilBase.StatusLogger.Write("ERROR : " + exp.ToString());
                if (_statusFrm.InvokeRequired)
                {
                    _statusFrm.Invoke((MethodInvoker)(() => _statusFrm.Close()));
                }
                else
                {
                    _statusFrm.Close();
                }
                FenbeNor.SmartUpdator.Util.UtilBase.StartProcess(mainForm);
                RemoveTempDirectory();
                Application.Exit();
            }
            
        }

        /// <summary>
        /// Deletes the temp folder recursively; errors are swallowed so cleanup never throws to the
        /// caller.
        /// </summary>
        private static void RemoveTempDirectory()
        {
            if (Directory.Exists(tempDirectory))
            {
                try
                {
                    Directory.Delete(tempDirectory, true);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns true if a process with one of the given names (without extension) runs from this
        /// startup folder and is not the current process.
        /// </summary>
        private static bool AppCloneExists(params string[] AppFileNames)
        {
            bool ExistsInstance = false;
            try
            {
                System.Diagnostics.Process[] processAr = null;
                System.Diagnostics.Process me = System.Diagnostics.Process.GetCurrentProcess();

                foreach (string _fileName in AppFileNames)
                {
                    // GetProcessesByName expects the name without extension, while the path match
                    // below needs the full file name.
                    processAr = System.Diagnostics.Process.GetProcessesByName(Path.GetFileNameWithoutExtension(_fileName));
                    String fileNameToMatch = Path.Combine(Application.StartupPath, _fileName);
                    foreach (System.Diagnostics.Process testClone in processAr)
                    {
                        // MainModule can throw for some processes; the outer catch then ends the
                        // whole search and returns whatever was found so far.
                        if (testClone.MainModule.FileName == fileNameToMatch && testClone.Id != me.Id)
                        {
                            ExistsInstance = true;
                            // Break leaves only the inner loop, so the remaining names are still
                            // checked, though the result cannot change back to false.
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return ExistsInstance;
        }
    }
}
