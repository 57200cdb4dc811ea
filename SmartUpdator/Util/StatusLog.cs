using System;
using System.IO;
using System.Windows.Forms;

namespace FenbeNor.SmartUpdator.Util
{
    /// <summary>
    /// The updater's log: each Write is one line, with the time, in Logs\SmartUpdator.log beside
    /// the program.
    /// </summary>
    public class StatusLog
    {
        readonly object _locker = new object();

        public void Write(string Message)
        {
            try
            {
                string folder = Path.Combine(Application.StartupPath, "Logs");
                lock (_locker)
                {
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, "SmartUpdator.log"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + Message + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
    }
}
