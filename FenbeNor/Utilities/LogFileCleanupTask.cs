using System;
using System.IO;

namespace FenbeNor.Utilities
{
    /// <summary>
    /// Removes old log files: every file under a folder, its sub-folders included, last written
    /// before a cutoff. A file that can't be deleted is logged and left.
    /// </summary>
    public class LogFileCleanupTask
    {
        public void CleanUp(DateTime OlderThan, string Folder)
        {
            if (!Directory.Exists(Folder))
                return;

            foreach (string file in Directory.GetFiles(Folder, "*", SearchOption.AllDirectories))
            {
                try
                {
                    if (File.GetLastWriteTime(file) < OlderThan)
                        File.Delete(file);
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(ex.ToString());
                }
            }
        }
    }
}
