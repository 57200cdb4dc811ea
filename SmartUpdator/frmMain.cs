/*
 * Runs a two-stage update in a Windows form: it downloads a download-list file, picks the files
 * that need updating, downloads them one by one, then hands installation to UtilBase. The
 * constructor puts the list file's URL into _site, and OnShown starts the first download unless
 * _isSameVersion is set. Each FileDownloader Complete event goes to downloader_ProgressChanged.
 * The first completion loads the list and refills _site and _fileMap with the files to update;
 * later completions drop the head of _site and start the next file. The last one clicks Install,
 * and UtilBase_ProgressChanged then reports installation until Finish turns the Exit button into
 * Start.
 */
#region NameSpaces...
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FenbeNor.Checksum;
using FenbeNor.ResourceManager;
using FenbeNor.RestoreApplication;
using FenbeNor.SmartUpdator.Util;
using FenbeNor.SmartUpdator.Util.Downloader;
using FenbeNor.SmartUpdator.Properties;
#endregion

namespace FenbeNor.SmartUpdator
{
    public class frmMain : Form
    {

        #region Private Attributes Variable...

        /// <summary>
        /// Replaced by a new instance for every file in BeginDownload; the old instance's handler
        /// is removed first.
        /// </summary>
        private FileDownloader downloader;
        public long Adler32;

        /// <summary>
        /// Folder that downloads go to. RemoveTempDirectory deletes it on exit and dispose unless
        /// UtilBase.SelfUpdate is set.
        /// </summary>
        private string tempDirectory;
        /// <summary>
        /// Download queue, where index 0 is the file being downloaded. At first it holds only the
        /// download-list URL; after the list is processed it holds one URL per file to update.
        /// </summary>
        private List<string> _site = new List<string>();
        /// <summary>
        /// Keyed by bare file name (Path.GetFileName), so a file is found by name whatever folder
        /// it sits in. If two files share a name, the first entry added is kept. Used for sizes,
        /// tree details and the MD5 check of each download.
        /// </summary>
        private Dictionary<string, FileInformations> _fileMap = new Dictionary<string, FileInformations>();
      
        /// <summary>
        /// Set once the list has been processed, so a later completion whose path also contains the
        /// list file name is treated as an ordinary file advance.
        /// </summary>
        private bool _configFileDownloaded;

        private string _currentFile;
        /// <summary>
        /// Count of finished file downloads, shown on pbOverall.
        /// </summary>
        private int _statusValue;
        /// <summary>
        /// Once set by an Error or Abort event, every later downloader event is ignored.
        /// </summary>
        private bool _abortProcess;
        /// <summary>
        /// Set from outside before the form is shown; when true, OnShown starts no download.
        /// </summary>
        public bool _isSameVersion;
        public bool IsConfigFileDownloadCompleted;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Public Attribute Properties...

        /// <summary>
        /// Returns the queue object itself, so changes made through this property change the list
        /// the download handler consumes.
        /// </summary>
        public List<string> SiteList
        {
            get { return _site; }
            set { _site = value; }
        }

        #endregion

        #region Initialisation Code...

        /// <summary>
        /// Constructor...
        /// </summary>
        public frmMain()
        {
            // ReadResources must run after InitializeComponent because it writes to this.Text and
            // panel4, which only exist after that call.
            InitializeComponent();

            ReadResources();

            tempDirectory = UtilBase.CreateAutoUpdateTempFolder();
            // With server path P, server version V and list name L, the queued URL is P + V + "//"
            // + L.
            _site.Add(UtilBase.ConfigStartup.ServerPath +
                      UtilBase.ServerConfig.VersionNumber + "//" +
                      UtilBase.ServerConfig.DownloadListFileName);
            // Percent values from the downloader go up to 100.
            pbStatus.Maximum =100;
        }

        /// <summary>
        /// Constructor...
        /// </summary>
        /// <param name="DownloadPath"></param>
        public frmMain(string DownloadPath)
        {
            InitializeComponent();

            ReadResources();

            // Both buttons stay disabled until the list has been processed, when the download
            // handler enables them again.
            btnExit.Enabled = false;
            btnDownload.Enabled = false;

            // Uses the caller's folder as the download folder instead of creating one.
            tempDirectory = DownloadPath;
            _site.Add(UtilBase.ConfigStartup.ServerPath +
                     UtilBase.ServerConfig.VersionNumber + "//" +
                     UtilBase.ServerConfig.DownloadListFileName);
            
            lblVersion.Text = string.Format("Current Ver. {0}", UtilBase.ConfigStartup.CurrentVersion);
            lblVersion.Visible = true;

            lblNewVersion.Text = string.Format("Ver. {0}", UtilBase.ServerConfig.VersionNumber);
            lblNewVersion.Visible = true;

            lblInfo.Visible = false;
            lblPercentage.Visible = false;

            pbStatus.DisplayStyle = ProgressBarDisplayText.CustomText;
            pbOverall.DisplayStyle = ProgressBarDisplayText.CustomText;

            pbStatus.ForeColor = Color.Blue;
            pbOverall.ForeColor = Color.DarkGreen;

            // Only this constructor subscribes to install progress, so installation feedback
            // reaches the form only when it is built this way.
            UtilBase.ProgressChanged += UtilBase_ProgressChanged;
        }

        /// <summary>
        /// Builds only the controls and resources; no download folder or queue entry is set up
        /// here.
        /// </summary>
        public frmMain(bool Value)
        {
            InitializeComponent();
            ReadResources();
        }

        

        /// <summary>
        /// Downloads the head of the queue, which at this point is the list file. _currentFile
        /// supplies the name shown in lblInfo.
        /// </summary>
        public void StartDownload()
        {
            _currentFile = Path.GetFileName(_site[0]);

            UtilBase.StatusLogger.Write("INFOR : Download started : " + _site[0]);
            // No Adler-32 value, no signed hash and no relative progress for the list download.
            BeginDownload(_site, 0, null, false, false);
            
        }

        #endregion

        #region Protected Functions...

        /// <summary>
        /// The download starts only once the form is visible. TopMost is switched on and back off
        /// to bring the window to the front without keeping it above other windows.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            if (!_isSameVersion)
                StartDownload();
            TopMost = true;
            this.BringToFront();
            this.Activate();
            TopMost = false;
            base.OnShown(e);
        }

        #endregion

        #region Delegate Related...

        /// <summary>
        /// Install progress from UtilBase. For Updating and Complete the payload is a file path.
        /// For Complete, percentDone is used as a count: pbStatus.Maximum was set to the file count
        /// when Install was clicked, so 3 done of 12 files shows 3*100/12 = 25%. Finish saves
        /// settings and turns btnExit into &amp;Start. Error expects an Exception payload.
        /// </summary>
        void UtilBase_ProgressChanged(int percentDone, int unweightedPercent, string extraStatus, ProgressStatus status,
                                      object payload)
        {
            try
            {
                if (status == ProgressStatus.Updating)
                {
                    lblInfo.Text = "Installing : " + Path.GetFileName(payload.ToString());
                    lblPercentage.Text = string.Empty;
                }
                else if (status == ProgressStatus.Complete)
                {
                    pbStatus.Value = percentDone;
                    pbStatus.CustomText = (percentDone*100/UtilBase.UpdateFileList.FilesList.Count).ToString() + @"%";
                    lblInfo.Text = "Installation Completed : " + Path.GetFileName(payload.ToString());
                    lblPercentage.Text = string.Empty;
                    // Image index 5 marks the file's tree node as installed.
                    UpdateIcon(payload.ToString(), 5);
                }
                else if (status == ProgressStatus.Finish)
                {
                    // Saving here stores the new server version as the current version in the
                    // startup config.
                    SaveSettings();
                    pbStatus.Value = pbStatus.Maximum;
                    pbStatus.CustomText = @"100%";
                    pbStatus.Invalidate(true);
                    lblInfo.Text = "Installation Completed!";
                    lblPercentage.Text = string.Empty;
                    // The &Start text sends the next click to the start branch of btnExit_Click.
                    btnExit.Text = @"&Start";
                    btnExit.Enabled = true;
                }
                else if (status == ProgressStatus.Error)
                {
                    Exception ex = payload as Exception;
                
                    MessageBox.Show(ex.Message + "\n\n" + extraStatus + "\n\nInstallation terminated...!",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    btnExit.Text = @"&Exit";
                    btnExit.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure while updating the UI re-enables the Exit button, so the form can
                // still be closed.
                btnExit.Enabled = true;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                UtilBase.StatusLogger.Write("ERROR : " + ex);
            }
        }

        #endregion

        #region Onloading Functions...

        /// <summary>
        /// To Download the latest files from server...
        /// </summary>
        /// <param name="sites"></param>
        /// <param name="adler32"></param>
        /// <param name="signedSHA1Hash"></param>
        /// <param name="relativeProgress"></param>
        /// <param name="checkSigning"></param>
        private void BeginDownload(List<string> sites, long adler32,
                                   byte[] signedSHA1Hash, bool relativeProgress,
                                   bool checkSigning)
        {
            // Removes the handler from the previous downloader so a finished downloader can no
            // longer raise events into this form.
            if (downloader != null)
                downloader.ProgressChanged -= downloader_ProgressChanged;

            // Every call passes the same queue and download folder; callers here always pass 0,
            // null and false.
            downloader = new FileDownloader(sites, tempDirectory)
                             {
                                 Adler32 = adler32,
                                 UseRelativeProgress = relativeProgress,
                                 SignedSHA1Hash = signedSHA1Hash,
                                 PublicSignKey = null
                             };

            downloader.ProgressChanged += downloader_ProgressChanged;
            downloader.Download();
        }

        /// <summary>
        /// Called when progress changed during download...
        /// </summary>
        /// <param name="percentDone"></param>
        /// <param name="unweightedPercent"></param>
        /// <param name="extraStatus"></param>
        /// <param name="status"></param>
        /// <param name="payload"></param>
        private void downloader_ProgressChanged(int percentDone, int unweightedPercent, string extraStatus,
                                                ProgressStatus status, object payload)
        {
             // After an error or abort, late events from the downloader must not restart or
             // advance the queue.
             if (_abortProcess)
                return;

            #region MyRegion

            // Events with percentDone of 0 leave the labels and bar unchanged. The value is
            // clamped because after list processing pbStatus.Maximum becomes the file count minus
            // one and no longer 100.
            if (percentDone > 0)
            {
                if (extraStatus != null)
                {
                    lblInfo.Text = @"Downloading File : " + _currentFile;

                    if (lblInfo.Visible == true && !string.IsNullOrEmpty(lblInfo.Text))
                        lblPercentage.Text = extraStatus;
                }
                else
                {
                    lblInfo.Text = @"Downloading File : " + _currentFile;
                    lblPercentage.Text = string.Empty;
                }

                if (percentDone <= pbStatus.Maximum)
                    pbStatus.Value = percentDone;
                else
                    pbStatus.Value = pbStatus.Maximum;
            }
            
            #endregion

            // A listed file whose MD5 differs from the CrcChecksum of the download list fails as a
            // broken download does, before anything is installed.
            FileInformations listed;
            // Only files in _fileMap are checked, so the list file itself never is. An empty
            // CrcChecksum skips the check, and the comparison ignores letter case.
            if (status == ProgressStatus.Complete && payload is string &&
                _fileMap.TryGetValue(Path.GetFileName(payload.ToString()), out listed) &&
                !string.IsNullOrEmpty(listed.CrcChecksum) &&
                !string.Equals(new MD5Checksum().CalculateChecksum(payload.ToString()), listed.CrcChecksum, StringComparison.OrdinalIgnoreCase))
            {
                status = ProgressStatus.Error;
                payload = new InvalidDataException(Path.GetFileName(payload.ToString()) + " does not match its checksum in the download list.");
            }

            #region Abort Process...

            //stop/abort Downloading from Web
            if (status == ProgressStatus.Error || (status == ProgressStatus.Abort))
            {
                // Setting the flag first makes every later event return at the top of this method.
                _abortProcess = true;

                btnDownload.Enabled = false;
                btnExit.Enabled = true;
                btnExit.Text = @"&Exit";
                // Both Error and Abort expect an Exception payload for the message text.
                Exception ex = payload as Exception;
                MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                UtilBase.StatusLogger.Write("ERROR : " + payload.ToString());
                return;
            }

            #endregion

            #region Completed...

            // For Complete, the payload is the local path of the finished file.
            if (status == ProgressStatus.Complete && payload != null && payload is string)
            {
                // A path containing the list file name is the list itself until
                // _configFileDownloaded is set.
                if (payload.ToString().Contains(UtilBase.ServerConfig.DownloadListFileName))
                {
                    if (!_configFileDownloaded)
                    {
                        pbStatus.Value = 0;
                        lblInfo.Visible = true;
                        lblPercentage.Visible = true;

                        lblInfo.Text = @"Preparing update(s)...";
                        lblPercentage.Text = string.Empty;
                        // Repaints the label before the file loop, which runs on the UI thread.
                        Application.DoEvents();

                        UtilBase.StatusLogger.Write("INFO : Download completed : " + _site[0]);
                        // The list URL is dropped, and the queue is refilled below with one URL
                        // per file that needs updating.
                        _site.Clear();

                        // Fills UtilBase.UpdateFileList, which the loop below walks.
                        UtilBase.LoadDownloadListConfigFile(payload.ToString());
                        bool processFile = false;
                        
                        btnExit.Enabled = false;
                        //Process the Downloaded Files...
                        MD5Checksum chk = new MD5Checksum();
                        List<FileInformations> removeFile = new List<FileInformations>();
                        
                        // With 5 listed files Maximum is 4; ctr then counts 1 to 5 and the fifth
                        // step is clamped to 4.
                        pbStatus.Maximum = UtilBase.UpdateFileList.FilesList.Count - 1;
                        int ctr = 0;
                        pbStatus.Value = ctr;                        
                        
                        #region Process Loop...
                        
                        FileVersionInfo fvi = null;
                        foreach (FileInformations file in UtilBase.UpdateFileList.FilesList)
                        {                            
                            processFile = false;
                            fvi = null;

                            UtilBase.StatusLogger.Write("INFO : Processing File : " + file.DesignationFileName);

                            // The installed path is the listed file's folder under the startup
                            // path plus DesignationFileName; a FileName of "bin\a.dll" with
                            // DesignationFileName "a.dll" gives StartupPath\bin\a.dll.
                            string destFile =Application.StartupPath + "\\" + file.FileName;
                            string dirPath = Path.GetDirectoryName(destFile);
                            destFile = dirPath + "\\" + file.DesignationFileName;

                            if (File.Exists(destFile))
                            {
                                // A forced update needs both the server flag and the file's own
                                // flag. Leaving fvi null makes the file count as missing, so it is
                                // downloaded.
                                if (UtilBase.ServerConfig.ForceUpdate && file.ForceUpdate)
                                {
                                    UtilBase.StatusLogger.Write("INFO : File Force Update : [" + destFile + "]");
                                    fvi = null;
                                }
                                else
                                    fvi = FileVersionInfo.GetVersionInfo(destFile);
                            }
                            else
                                fvi = null;

                            // Missing or forced files are always queued.
                            if (fvi == null)
                            {
                                processFile = true;
                                UtilBase.StatusLogger.Write("INFO : File Not Found : [" + destFile + "]");
                            }
                            else if (String.IsNullOrEmpty(fvi.FileVersion) == true)
                            {
                                // A file without a version resource is compared by checksum only
                                // when RequiredToUpdate is set; otherwise processFile stays false
                                // and the file is skipped.
                                bool compareChecksum = false;

                                if (file.RequiredToUpdate==true)
                                {
                                    compareChecksum = true;
                                    processFile = false;
                                }
                                
                                if (compareChecksum == true)
                                {
                                    // MD5 of the installed file compared with the list's
                                    // CrcChecksum; this comparison is case-sensitive, unlike the
                                    // check made after download.
                                    string crcSum = chk.CalculateChecksum(destFile);
                                    if (file.CrcChecksum != crcSum)
                                        processFile = true;
                                    else
                                        processFile = false;
                                }
                                
                                
                            }
                            //File Version Check..
                            else
                            {
                                // Any difference in either direction queues the file, so an
                                // installed version newer than the listed one is replaced as well.
                                int versionComparison = VersionTools.Compare(fvi.FileVersion, file.FileVersion);
                                if (versionComparison != 0)
                                {
                                        processFile = true;
                                }

                            #endregion

                            }

                            if (processFile)
                            {

                                // Same URL pattern as the list file, with the file's relative name
                                // in place of the list name.
                                _site.Add(UtilBase.ConfigStartup.ServerPath +
                                        UtilBase.ServerConfig.VersionNumber + "//" + file.FileName);

                                string fName = Path.GetFileName(file.FileName);
                                if (!_fileMap.ContainsKey(fName))
                                    _fileMap.Add(fName, file);

                                // For a mandatory server update the button exits instead of
                                // skipping to the application.
                                if (UtilBase.ServerConfig.IsMandatory)
                                    btnExit.Text = @"&Exit";

                                UtilBase.StatusLogger.Write("INFO : File Added for Processing : " + file.FileName);
                            }
                            else
                            {
                                // Skipped files are collected and removed after the loop, because
                                // changing FilesList inside the foreach would throw.
                                removeFile.Add(file);
                            }

                            ctr++;
                            try
                            {
                                if (ctr < pbStatus.Maximum)
                                    pbStatus.Value = ctr;
                                else
                                    pbStatus.Value = pbStatus.Maximum;

                                
                            }
                            catch (Exception ex)
                            {
                                pbStatus.Value = pbStatus.Maximum;
                                UtilBase.StatusLogger.Write("ERROR : " + ex.ToString());
                            }
                        }


                        foreach (FileInformations file in removeFile)
                        {
                            UtilBase.UpdateFileList.FilesList.Remove(file);
                            UtilBase.StatusLogger.Write("INFO : File Removed from Processing : " + file.DesignationFileName);
                            Application.DoEvents();
                        }


                        // The overall bar counts queued files, and _statusValue advances it by one
                        // per finished file.
                        pbOverall.Maximum = _site.Count;
                        _configFileDownloaded = true;
                        IsConfigFileDownloadCompleted = true;

                        // The tree is built from the refilled queue and _fileMap.
                        PopulateTreeView();

                        btnExit.Enabled = true;
                        btnDownload.Enabled = true;

                        if (_site.Count <= 0)
                        {
                            // btnExit normally still reads &Skip from the designer at this point,
                            // so the click goes through the start branch of btnExit_Click.
                            SaveSettings();
                            // Exit has been asked for: no more messages are pumped here, so the
                            // loop sees it and the updater ends.
                            btnExit.PerformClick();
                            return;
                        }

                        // The queue waits for the user: btnDownload still reads "&Download
                        // Update(s)", so its click starts the first file download.
                        lblInfo.Text = @"Ready to update(s)...";
                        lblPercentage.Text = string.Empty;
                        Application.DoEvents();

                        return;
                    }

                    // Advances the queue for a file whose path contains the list name, as the else
                    // branch does for other files.
                    if (_site.Count > 0)
                    {
                        UtilBase.StatusLogger.Write("INFO : Download completed : " + _site[0]);
                        UpdateIcon(_site[0]);
                        _site.RemoveAt(0);

                        UtilBase.StatusLogger.Write("INFO : Download started : " + _site[0]);
                        _currentFile = Path.GetFileName(_site[0]);
                        UpdateSize(_site[0]);
                        BeginDownload(_site, 0, null, false, false);

                        _statusValue += 1;
                        pbOverall.Value = _statusValue;
                       
                        Application.DoEvents();
                        return;
                    }
                    
                }

                else
                {

                    // With more than one entry, the finished head is removed, its tree icon is set
                    // to index 9, and the next file's size and download are started.
                    if (_site.Count > 1)
                    {
                        UtilBase.StatusLogger.Write("INFO : Download completed : " + _site[0]);
                        UpdateIcon(_site[0]);

                        _site.RemoveAt(0);
                        UpdateSize(_site[0]);

                        UtilBase.StatusLogger.Write("INFO : Download started : " + _site[0]);
                        _currentFile = Path.GetFileName(_site[0]);
                        BeginDownload(_site, 0, null, false, false);

                        _statusValue += 1;
                        pbOverall.Value = _statusValue;
                       
                        Application.DoEvents();
                        return;
                    }
                    
                    // Last file: the queue is emptied and the overall bar filled before the final
                    // reset below.
                    if (_site.Count == 1)
                    {
                        UtilBase.StatusLogger.Write("INFO : Download completed : " + _site[0]);
                        UpdateIcon(_site[0]);

                        _site.RemoveAt(0);
                        pbOverall.Value = pbOverall.Maximum;
                        Application.DoEvents();
                    }

                    // Reached once the queue is empty; both bars are reset for the install phase.
                    pbOverall.Value = 0;
                    pbStatus.Value = 0;
                    lblInfo.Text = @"Download Completed!";
                    lblPercentage.Text = string.Empty;
                    UtilBase.StatusLogger.Write("INFO : Download Completed.....");

                    pbStatus.CustomText = "";
                    pbStatus.Invalidate();
                    pbOverall.CustomText = "Download Completed";
                    btnDownload.Enabled = true;
                    btnExit.Enabled = false;

                    btnDownload.Text = @"Install Update(s)";
                    Application.DoEvents();
                    
                    // The text was changed to "Install Update(s)" just above, so this click takes
                    // the install branch.
                    btnDownload.PerformClick();
                }
                
            }
            #endregion
        }
        #endregion

        #region Common Functions...

        /// <summary>
        /// To Install the Downloaded Updates...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // The button's text picks the action: download the queued files, or install them.
            btnDownload.Enabled = false;
            btnExit.Enabled = false;
            
            if (btnDownload.Text.Contains("Download"))
            {
                lblInfo.Visible = true;
                lblPercentage.Visible = true;
                UtilBase.StatusLogger.Write("INFO : Download started : " + _site[0]);
                BeginDownload(_site, 0, null, false, false);
            }
            else if (btnDownload.Text.Contains("Install"))
            {
                btnExit.Enabled = false;
                // Matches the percentDone*100/Count arithmetic in UtilBase_ProgressChanged, which
                // sees the same pruned file list.
                pbStatus.Maximum = UtilBase.UpdateFileList.FilesList.Count;
                pbOverall.Visible = false;
                // Progress and completion come back through UtilBase.ProgressChanged.
                UtilBase.InstallUpdates(tempDirectory);
            }
        }

        /// <summary>
        /// To Update the current download file size...
        /// </summary>
        /// <param name="Name"></param>
        private void UpdateSize(string Name)
        {
            // Shows the next file's listed size as the bar's text; names not in _fileMap leave the
            // text unchanged.
            string Fname = Path.GetFileName(Name);

            if (_fileMap.ContainsKey(Fname))
                pbStatus.CustomText = downloader.BytesToString(_fileMap[Fname].FileSize, false);
        }

        /// <summary>
        /// To remove the temporary directory created during download...
        /// </summary>
        private void RemoveTempDirectory()
        {
            // Delete errors are ignored so that exit and dispose still go ahead.
            if (!Directory.Exists(tempDirectory))
                return;
            try
            {
                Directory.Delete(tempDirectory, true);
            }
            catch { /* ignore */ }
        }

        /// <summary>
        /// To change treeview icon...
        /// </summary>
        private void UpdateIcon(string Name, int Idx = 9)
        {
            // Sets the icon of every per-file tree node (second level) whose text contains the
            // file name without its extension; "a.dll" matches by "a". Index 9 is the default for
            // a finished download, and 5 is used for installed files. Errors are ignored.
            try
            {
                foreach (TreeNode node in treeView1.Nodes)
                {
                    foreach (TreeNode tNode in node.Nodes)
                    {
                        string fn = Path.GetFileName(Name).Replace(Path.GetExtension(Name), "");
                        if (tNode.Text.ToLower().Contains(fn))
                        {
                            tNode.ImageIndex = Idx;
                            tNode.SelectedImageIndex = Idx;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Show the available update list in the treeview...
        /// </summary>
        private void PopulateTreeView()
        {
            // Adds a root node with one child per queued URL, each showing its version (or
            // timestamp when there is no version), name and size. Image indexes: 6 for the root, 1
            // for details, 2 for pending files. Each call adds another root node.
            TreeNode rootNode = treeView1.Nodes.Add("Available update(s)");
            rootNode.ImageIndex = 6;
            rootNode.SelectedImageIndex = 6;
            foreach (String st in _site)
            {
                TreeNode tn = null;
                string fname = Path.GetFileName(st);
                string dFn = _fileMap[fname].DesignationFileName;
                if (_fileMap.ContainsKey(fname))
                {
                    tn = rootNode.Nodes.Add(dFn);
                    if (!string.IsNullOrEmpty(_fileMap[fname].FileVersion))
                    {
                        TreeNode tVer = tn.Nodes.Add("Version : " + _fileMap[fname].FileVersion);
                        tVer.ImageIndex = 1;
                        tVer.SelectedImageIndex = 1;
                    }
                    else
                    {
                        TreeNode tVer = tn.Nodes.Add("Time : " + _fileMap[fname].FileTimeStamp.ToString());
                        tVer.ImageIndex = 1;
                        tVer.SelectedImageIndex = 1;
                    }

                    TreeNode tFn = tn.Nodes.Add("Name : " + Path.GetFileName(st));
                    tFn.ImageIndex = 1;
                    tFn.SelectedImageIndex = 1;

                    TreeNode tSize =
                        tn.Nodes.Add("Size : " + downloader.BytesToString(_fileMap[fname].FileSize, false));
                    tSize.ImageIndex = 1;
                    tSize.SelectedImageIndex = 1;
                }
                else
                {
                    tn = rootNode.Nodes.Add(fname);
                    tn.Expand();
                }
                tn.ImageIndex = 2;
                tn.SelectedImageIndex = 2;
            }

            rootNode.Expand();
        }

        /// <summary>
        /// Skip the update process and Start transaction...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // The button's current text decides the action. &Exit quits. &Skip and &Start start
            // the application through UtilBase.StartProcess. The download folder is kept for a
            // self-update, unless StartProcess returns false.
            if (btnExit.Text == "&Exit")
            {
                RemoveTempDirectory();
                Application.Exit();
            }
            else if (btnExit.Text == @"&Skip" || btnExit.Text == @"&Start")
            {                
                if (!UtilBase.SelfUpdate)
                RemoveTempDirectory();

                if (!UtilBase.StartProcess(this))
                RemoveTempDirectory();

                Application.Exit();
            }
        }

        /// <summary>
        /// Save application settings in Config file...
        /// </summary>
        private void SaveSettings()
        {
            // Copies the list's server settings and the server version into the startup config and
            // saves it, so the next run compares against the new version. Failures are only
            // logged.
            try
            {
                UtilBase.ConfigStartup.ServerPath = UtilBase.UpdateFileList.ServerPath;
                UtilBase.ConfigStartup.StartupApplicationName = UtilBase.UpdateFileList.StartupApplicationName;
                UtilBase.ConfigStartup.StartupApplicationParam = UtilBase.UpdateFileList.StartupApplicationParam;
                UtilBase.ConfigStartup.ServerFileName = UtilBase.UpdateFileList.ServerFileName;
                UtilBase.ConfigStartup.CurrentVersion = UtilBase.ServerConfig.VersionNumber;
                UtilBase.ConfigStartup.FtpUID = UtilBase.UpdateFileList.FtpUID;
                UtilBase.ConfigStartup.FtpPWD = UtilBase.UpdateFileList.FtpPWD;

                UtilBase.SaveStartupConfig();
            }
            catch (Exception ex)
            {
                UtilBase.StatusLogger.Write("ERROR : " + ex.ToString());
            }
        }

        #endregion

        private void lblVersion_Click(object sender, EventArgs e)
        {

        }


        #region Onloading Function

        /// <summary>
        /// Also deletes the download folder, except during a self-update.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!UtilBase.SelfUpdate)
                RemoveTempDirectory();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The initial button texts "&amp;Download Update(s)" and "&amp;Skip" are
        /// the texts the click handlers branch on. The image list's index order is the one
        /// UpdateIcon and PopulateTreeView use.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.btnDownload = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblPercentage = new System.Windows.Forms.Label();
            this.pbOverall = new FenbeNor.RestoreApplication.TxProgressBar();
            this.pbStatus = new FenbeNor.RestoreApplication.TxProgressBar();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblNewVersion = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDownload
            // 
            this.btnDownload.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDownload.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDownload.Location = new System.Drawing.Point(210, 338);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(126, 23);
            this.btnDownload.TabIndex = 0;
            this.btnDownload.Text = "&Download Update(s)";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "10.png");
            this.imageList1.Images.SetKeyName(1, "alert.gif");
            this.imageList1.Images.SetKeyName(2, "arrow_down_red.png");
            this.imageList1.Images.SetKeyName(3, "Priority_16x16.png");
            this.imageList1.Images.SetKeyName(4, "mail-send-receive.png");
            this.imageList1.Images.SetKeyName(5, "save_accept.png");
            this.imageList1.Images.SetKeyName(6, "browse1.png");
            this.imageList1.Images.SetKeyName(7, "arrow_down1.png");
            this.imageList1.Images.SetKeyName(8, "Filtered.png");
            this.imageList1.Images.SetKeyName(9, "gtk-sort-descending.png");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.treeView1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 68);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(422, 145);
            this.panel2.TabIndex = 6;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 1;
            this.treeView1.Size = new System.Drawing.Size(422, 145);
            this.treeView1.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblPercentage);
            this.panel3.Controls.Add(this.pbOverall);
            this.panel3.Controls.Add(this.pbStatus);
            this.panel3.Controls.Add(this.lblInfo);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 213);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(422, 118);
            this.panel3.TabIndex = 8;
            // 
            // lblPercentage
            // 
            this.lblPercentage.AutoSize = true;
            this.lblPercentage.Location = new System.Drawing.Point(10, 30);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(25, 13);
            this.lblPercentage.TabIndex = 11;
            this.lblPercentage.Text = "Info";
            // 
            // pbOverall
            // 
            this.pbOverall.CustomText = null;
            this.pbOverall.DisplayStyle = FenbeNor.RestoreApplication.ProgressBarDisplayText.Percentage;
            this.pbOverall.Location = new System.Drawing.Point(13, 83);
            this.pbOverall.Name = "pbOverall";
            this.pbOverall.Size = new System.Drawing.Size(397, 23);
            this.pbOverall.TabIndex = 10;
            // 
            // pbStatus
            // 
            this.pbStatus.CustomText = null;
            this.pbStatus.DisplayStyle = FenbeNor.RestoreApplication.ProgressBarDisplayText.Percentage;
            this.pbStatus.Location = new System.Drawing.Point(13, 52);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(397, 23);
            this.pbStatus.TabIndex = 9;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(10, 8);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(25, 13);
            this.lblInfo.TabIndex = 8;
            this.lblInfo.Text = "Info";
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Location = new System.Drawing.Point(342, 338);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 9;
            this.btnExit.Text = "&Skip";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(422, 68);
            this.panel1.TabIndex = 5;
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = Resources.verBg;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel4.Controls.Add(this.lblVersion);
            this.panel4.Controls.Add(this.lblNewVersion);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(422, 68);
            this.panel4.TabIndex = 10;
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblVersion.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(299, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(120, 20);
            this.lblVersion.TabIndex = 10;
            this.lblVersion.Text = "Current Ver.";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNewVersion
            // 
            this.lblNewVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblNewVersion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblNewVersion.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewVersion.ForeColor = System.Drawing.Color.White;
            this.lblNewVersion.Location = new System.Drawing.Point(138, 41);
            this.lblNewVersion.Name = "lblNewVersion";
            this.lblNewVersion.Size = new System.Drawing.Size(120, 20);
            this.lblNewVersion.TabIndex = 0;
            this.lblNewVersion.Text = "Ver.";
            this.lblNewVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 367);
            this.ControlBox = false;
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnDownload);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "...::: Intellect Brokerage Smart Updater :::...";
            this.TopMost = true;
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        private Button btnDownload;
        private ImageList imageList1;
        private Panel panel1;
        private Panel panel2;
        private TreeView treeView1;
        private Panel panel3;
        private TxProgressBar pbOverall;
        private TxProgressBar pbStatus;
        private Label lblInfo;
        private Button btnExit;
        private Panel panel4;
        private Label lblNewVersion;
        private Label lblPercentage;

        #endregion

        private Label lblVersion;

        /// <summary>
        /// Replaces the title and header image with entries from files under CFG when those files
        /// exist; otherwise the designer defaults stay. Any exception is ignored, so missing or
        /// broken resources never stop the form.
        /// </summary>
        private void ReadResources()
        {
            Manager Lang = new Manager();
            Manager resImages = new Manager();

            try
            {
                string LangPath = "\\CFG\\Language\\";
                string LangResExtn = ".Resources";
                if (File.Exists(Application.StartupPath + LangPath + "English" + LangResExtn))
                {
                    Lang.ResourceManager(ResourceTypes.FILE, "English", "en-US", Application.StartupPath + LangPath);
                    // A null string leaves the designer title in place.
                    if (Lang.GetString("UPDATOR_TITLE") != null)
                    {
                        this.Text = Lang.GetString("UPDATOR_TITLE");
                    }
                }

                string ResPath = "\\CFG\\Resources\\";
                string ResName = "fenbenor.images";
                if (File.Exists(Application.StartupPath + ResPath + ResName + LangResExtn))
                {
                    resImages.ResourceManager(ResourceTypes.FILE, ResName, "en-US", Application.StartupPath + ResPath);
                    if (resImages.GetImage("UpdatorHeader") != null)
                    {
                        // The header image is loaded from the resource file as a second, optional
                        // override of the designer background.
                        panel4.BackgroundImage = resImages.GetImage("UpdatorHeader");
                    }
                }
            }
            catch
            {
                
            }
        }

        
    }
}
