/*
 * Asks the user to confirm removing an installed package whose identifier is the first
 * command-line argument, then starts msiexec to uninstall it with a basic progress UI. Before any
 * dialog is shown, ReadResources replaces the four message texts from an English resource file
 * next to the executable, if that file exists. If no argument is given, an error box is shown
 * instead.
 */
using System;
using System.Windows.Forms;
using FenbeNor.ResourceManager;

namespace TxUninstaller
{
    static class Program
    {
        
        /// <summary>
        /// These are the default texts used when the resource file or a key is missing.
        /// ReadResources overwrites them, so it must run before any dialog.
        /// </summary>
        static string _unInstallMsg  = "Do you want to Remove Intellect Brokerage";
        static string _unInstallTitle = "Warning";
        static string _unInstallErrMsg  = "Error starting TxUnInstaller...!";
        static string _unInstallErrTitle = "Error";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);           
            ReadResources();
            
            string[] parms = Environment.GetCommandLineArgs();
            // GetCommandLineArgs puts the executable path at index 0, so Length > 1 means at least
            // one user argument was given. Any further arguments are ignored.
            if (parms.Length > 1)
            {
                DialogResult rslt = MessageBox.Show(_unInstallMsg, _unInstallTitle,System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation);
                if (rslt == DialogResult.Yes)
                {
                    string _fileid = parms[1];
                    string _sysPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
                    // Quotes are stripped from the identifier and it is rewrapped in one pair. /x
                    // requests removal and /qb a basic UI. For example, the argument "{ABC}"
                    // becomes /x "{ABC}" /qb.
                    System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(_sysPath + "/msiexec.exe", "/x \"" + _fileid.Replace("\"", "") + "\" /qb");
                    // Start does not wait for msiexec, so the program exits at once.
                    System.Diagnostics.Process.Start(startInfo);
                }
            }
            else
            {
                MessageBox.Show(_unInstallErrMsg, _unInstallErrTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            Application.Exit();
        }


        static void ReadResources()
        {
            FenbeNor.ResourceManager.Manager rManager = new FenbeNor.ResourceManager.Manager();
            // Any exception from loading or reading resources is swallowed, so whatever texts were
            // already set stay in use.
            try
            {
                string path = @"\CFG\Language\";
                // Only English is looked up, at the startup folder plus
                // \CFG\Language\English.Resources.
                if (System.IO.File.Exists(Application.StartupPath + path + "English.Resources"))
                {
                    rManager.ResourceManager(FenbeNor.ResourceManager.ResourceTypes.GloballyDefined, "English", "en-US", Application.StartupPath + path);
                    // Each text is replaced only when its key returns non-null, so a file that
                    // lacks a key keeps that default.
                    if (rManager.GetString("UNINSTALLMSG") != null)
                    {
                        _unInstallMsg = rManager.GetString("UNINSTALLMSG");
                    }
                    if (rManager.GetString("UNINSTALLTITLE") != null)
                    {
                        _unInstallTitle = rManager.GetString("UNINSTALLTITLE");
                    }
                    if (rManager.GetString("UNINSTALLERRMSG") != null)
                    {
                        _unInstallErrMsg = rManager.GetString("UNINSTALLERRMSG");
                    }
                    if (rManager.GetString("UNINSTALLERRTITLE") != null)
                    {
                        _unInstallErrTitle = rManager.GetString("UNINSTALLERRTITLE");
                    }
                }
            }
            catch{
            }
        }
        
    }
}
