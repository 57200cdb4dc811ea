using System;
using System.Text;
using System.Windows.Forms;

namespace FenbeNor.Utilities
{
    /// <summary>
    /// The properties of the machine the terminal runs on, logged at start up: one "Name : value"
    /// line each.
    /// </summary>
    public class SystemProperties
    {
        public string SystemInformation()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Machine Name : " + Environment.MachineName);
            sb.AppendLine("User Name : " + Environment.UserName);
            sb.AppendLine("OS Version : " + Environment.OSVersion);
            sb.AppendLine("64 Bit OS : " + Environment.Is64BitOperatingSystem);
            sb.AppendLine("64 Bit Process : " + Environment.Is64BitProcess);
            sb.AppendLine("CLR Version : " + Environment.Version);
            sb.AppendLine("Processor Count : " + Environment.ProcessorCount);
            sb.AppendLine("Working Set : " + Environment.WorkingSet);
            sb.AppendLine("Screen : " + Screen.PrimaryScreen.Bounds.Size);
            sb.AppendLine("Application Path : " + Application.StartupPath);
            return sb.ToString();
        }
    }
}
