/*
 * Restores a previous version of the files under the current directory from its "Backups"
 * subfolder, in two background passes. After a confirmation prompt, the search worker walks the
 * backup tree depth-first, creating each matching target folder and queuing a source and target
 * path per file. The copy worker then copies every queued file over its target. Both workers send
 * progress as an object array whose first entry is a file name or count and whose second is a
 * FileProcessStatus. The UI-thread handlers use it to drive the label and bar, and the search
 * handler starts the copy worker on Finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenbeNor.RestoreApplication.Properties;

namespace FenbeNor.RestoreApplication
{
    public partial class frmMain : Form
    {
        #region Feilds

        /// <summary>
        /// Backup root, set by the search worker before the walk; WalkDirectory strips it from each
        /// file's folder to get the path relative to the backup.
        /// </summary>
        string _pathName = string.Empty;
        /// <summary>
        /// Filled by the search worker and later read by the UI thread, for the count, and by the
        /// copy worker, in depth-first walk order.
        /// </summary>
        List<FileInformations> _filesList = new List<FileInformations>();
        /// <summary>
        /// Both workers are created once and reused; their handlers are attached per run and
        /// detached when the run completes.
        /// </summary>
        BackgroundWorker _bwFileSearch = new BackgroundWorker();
        BackgroundWorker _bwFileCopy = new BackgroundWorker();        
        
        #endregion

        #region Ctor
        
        public frmMain()
        {
            InitializeComponent();

            this.Icon = Resources.dws;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "...::: Zentora FenbeNor Restore Application :::...";
        }
        
        #endregion

        #region Methods

        private void WalkDirectory(string directory)
        {
            // Clearing first keeps entries from an earlier run out of this one.
            _filesList.Clear();
            if (Directory.Exists(directory))
            {
                WalkDirectory(new System.IO.DirectoryInfo(directory));
            }

            // Finished is reported even when the backup folder is missing; the list then stays
            // empty and the UI shows the not-found warning.
            _bwFileSearch.ReportProgress(0, new object[] { 0, FileProcessStatus.Finished, string.Empty, 0, null });
        }

        private void WalkDirectory(DirectoryInfo directory)
        {
            //Output directory name
            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine("\nProcessing Directory : " + directory.Name);

            FileInfo[] files = directory.GetFiles();
            int fileCont = files.Count();

            // An Init report per folder makes the UI reset the bar to that folder's file count, so
            // the bar tracks one folder at a time.
            _bwFileSearch.ReportProgress(0, new object[] { fileCont, FileProcessStatus.Init });
            
            // Collect information for each file
            foreach (FileInfo objFile in directory.GetFiles())
            {
                _bwFileSearch.ReportProgress(0, new object[] { objFile.Name, FileProcessStatus.Started, string.Empty, 0, null });
                
                FileInformations objFileInfo = new FileInformations();

                string sourceDir = Path.GetDirectoryName(objFile.FullName);
                // Example: root C:\App\Backups and file folder C:\App\Backups\Data give "\Data";
                // the leading separator is dropped, giving target C:\App\Data\. Files directly in
                // the root give "" and target C:\App\.
                string actualSrcDir = sourceDir.Replace(_pathName, string.Empty);

                string designationDir = string.Empty;

                if (actualSrcDir.Length > 0)
                {
                    designationDir = Path.Combine(Environment.CurrentDirectory + "\\", actualSrcDir.Substring(1, actualSrcDir.Length - 1)) + "\\";
                }
                else
                {
                    designationDir = Path.Combine(Environment.CurrentDirectory + "\\", actualSrcDir);
                }

                // Target folders are created during the scan, before any copy runs.
                if (!Directory.Exists(designationDir))
                {
                    Directory.CreateDirectory(designationDir);
                }

                if (actualSrcDir.Length > 0)
                {
                    objFileInfo.SourcePath = Path.GetDirectoryName(objFile.FullName);
                    objFileInfo.DesignationPath = designationDir;
                    objFileInfo.FileName = objFile.Name;
                }
                else
                {
                    objFileInfo.SourcePath = Path.GetDirectoryName(objFile.FullName);
                    objFileInfo.DesignationPath = designationDir;
                    objFileInfo.FileName = Path.GetFileName(objFile.Name);
                }

                _filesList.Add(objFileInfo);

                _bwFileSearch.ReportProgress(0, new object[] { objFile.Name, FileProcessStatus.Completed, string.Empty, 0, null });
            }

            // Recursively call this same method on each subdirectory
            DirectoryInfo[] subdirectories = directory.GetDirectories();
            // Subfolders are walked after the current folder's files, so a parent's files come
            // before its children's in the list.
            foreach (DirectoryInfo subdirectory in subdirectories)
            {
                WalkDirectory(subdirectory);
            }
        }

        #endregion

        #region Methods-Events

        private void btnRestore_Click(object sender, EventArgs e)
        {
            // Disabled so a second click cannot start the worker while it is busy.
            btnRestore.Enabled = false;
            // The handlers below write percentages through CustomText, so that style is needed for
            // the text to show.
            pbRestoreStatus.DisplayStyle = ProgressBarDisplayText.CustomText;
            
            _bwFileSearch.WorkerReportsProgress = true;
            _bwFileSearch.WorkerSupportsCancellation = true;
            // Handlers are attached on each click and detached in RunWorkerCompleted; without the
            // detach a later click would run each handler twice.
            _bwFileSearch.DoWork += new DoWorkEventHandler(_bwFileSearch_DoWork);
            _bwFileSearch.ProgressChanged += new ProgressChangedEventHandler(_bwFileSearch_ProgressChanged);
            _bwFileSearch.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bwFileSearch_RunWorkerCompleted);

            _bwFileSearch.RunWorkerAsync();
        }

        void _bwFileSearch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _bwFileSearch.DoWork -= new DoWorkEventHandler(_bwFileSearch_DoWork);
            _bwFileSearch.ProgressChanged -= new ProgressChangedEventHandler(_bwFileSearch_ProgressChanged);
            _bwFileSearch.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_bwFileSearch_RunWorkerCompleted);

            // Exceptions from the walk, such as an unreadable folder, arrive here; only then is
            // the button enabled again. Declining the prompt ends the work without any report.
            if (e.Error != null)
            {
                MessageBox.Show(this, e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnRestore.Enabled = true;
            }
        }

        void _bwFileSearch_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                object[] progressInfo = (object[])e.UserState;
                
                // Each Started and Completed report advances the bar by one; Value stops growing
                // once it reaches Maximum.
                int progVal = pbRestoreStatus.Value + 1;

                switch ((FileProcessStatus)progressInfo[1])
                {
                    case FileProcessStatus.Init:
                        pbRestoreStatus.Maximum = (int)progressInfo[0];
                        pbRestoreStatus.Value = 0;
                        break;
                    case FileProcessStatus.Started:
                        lblStatus.Text = "Scaning Started : " + progressInfo[0].ToString();
                        if (progVal <= pbRestoreStatus.Maximum)
                        {
                            pbRestoreStatus.Value = progVal;
                        }
                        // Example: Maximum 4 and Value 0 give progVal 1, so Value becomes 1 and
                        // the text "25%" (integer division).
                        pbRestoreStatus.CustomText = ((progVal * 100) / pbRestoreStatus.Maximum).ToString() + "%";
                        break;
                    case FileProcessStatus.Completed:
                        lblStatus.Text = "Scaning Completed : " + progressInfo[0].ToString();
                        if (progVal <= pbRestoreStatus.Maximum)
                        {
                            pbRestoreStatus.Value = progVal;
                        }
                        // After every completed file the text reads 100%, whatever Value is.
                        pbRestoreStatus.CustomText = "100%";
                        break;
                    case FileProcessStatus.Finished:
                        // The copy pass starts only from this report, so it always follows a
                        // finished scan.
                        if (_filesList.Count > 0)
                        {
                            _bwFileCopy.WorkerReportsProgress = true;
                            _bwFileCopy.WorkerSupportsCancellation = true;
                            _bwFileCopy.DoWork += new DoWorkEventHandler(_bwFileCopy_DoWork);
                            _bwFileCopy.ProgressChanged += new ProgressChangedEventHandler(_bwFileCopy_ProgressChanged);
                            _bwFileCopy.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bwFileCopy_RunWorkerCompleted);

                            // Unlike the scan, the copy pass has no Init report; the bar spans the
                            // whole list at once.
                            pbRestoreStatus.Maximum = _filesList.Count;
                            pbRestoreStatus.Value = 0;

                            _bwFileCopy.RunWorkerAsync();
                        }
                        else
                        {
                            MessageBox.Show(this, "Previouse version not found\nUnable to restore.", "Warning",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        void _bwFileCopy_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Detached so the next run attaches a single set of handlers.
            _bwFileCopy.DoWork -= new DoWorkEventHandler(_bwFileCopy_DoWork);
            _bwFileCopy.ProgressChanged -= new ProgressChangedEventHandler(_bwFileCopy_ProgressChanged);
            _bwFileCopy.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_bwFileCopy_RunWorkerCompleted);
        }

        void _bwFileCopy_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                object[] progressInfo = (object[])e.UserState;

                int progVal = pbRestoreStatus.Value + 1;

                switch ((FileProcessStatus)progressInfo[1])
                {
                    case FileProcessStatus.Started:
                        lblStatus.Text = "Restore Started : " + progressInfo[0].ToString();
                        if (progVal <= pbRestoreStatus.Maximum)
                        {
                            pbRestoreStatus.Value = progVal;
                        }
                        pbRestoreStatus.CustomText = ((progVal * 100) / pbRestoreStatus.Maximum).ToString() + "%";
                        break;
                    case FileProcessStatus.Completed:
                        lblStatus.Text = "Restore Completed : " + progressInfo[0].ToString();
                        if (progVal <= pbRestoreStatus.Maximum)
                        {
                            pbRestoreStatus.Value = progVal;
                        }
                        pbRestoreStatus.CustomText = "100%";
                        break;
                    // Reached only when every file was copied, since the worker reports Finished
                    // after its loop.
                    case FileProcessStatus.Finished:
                        MessageBox.Show(this, "Previouse version restored sucessfully", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void _bwFileCopy_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Copies in list order, one file at a time.
                foreach (FileInformations fileInfo in _filesList)
                {
                    _bwFileCopy.ReportProgress(0, new object[] { fileInfo.FileName, FileProcessStatus.Started, string.Empty, 0, null });

                    // SourcePath comes from GetDirectoryName and has no trailing separator, hence
                    // the added "\\". DesignationPath always ends with one. The copy overwrites the
                    // target only once the backup has been opened, so a backup that can't be read
                    // leaves the current file in place.
                    File.Copy(fileInfo.SourcePath + "\\" + fileInfo.FileName, fileInfo.DesignationPath + fileInfo.FileName, true);

                    _bwFileCopy.ReportProgress(0, new object[] { fileInfo.FileName, FileProcessStatus.Completed, string.Empty, 0, null });
                }
                _bwFileCopy.ReportProgress(0, new object[] { 0, FileProcessStatus.Finished, string.Empty, 0, null });
            }
            catch (Exception ex)
            {
                // A failed copy ends the loop at that file: later files are not copied and no
                // Finished report is sent. Invoke shows the message on the UI thread.
                Invoke(new Action(() => MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error)));
            }
        }

        void _bwFileSearch_DoWork(object sender, DoWorkEventArgs e)
        {
            // Invoke runs the prompt on the UI thread with the form as owner and blocks the worker
            // until the user answers; the boxed result is cast back to DialogResult.
            if ((DialogResult)Invoke(new Func<DialogResult>(() => MessageBox.Show(this, "Are you sure, want to restore previouse version", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question))) == DialogResult.Yes)
            {
                // The backup root is always the "Backups" folder under the process's current
                // directory, which is also where files are restored.
                _pathName = Path.Combine(Environment.CurrentDirectory, "Backups");
                WalkDirectory(_pathName);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Exits the whole application rather than only this form; the form has no control box,
            // so this button is the shown way out.
            Application.Exit(new System.ComponentModel.CancelEventArgs());
        }
        
        #endregion
    }
}
