using System;
using System.Diagnostics;

namespace FenbeNor.Utilities
{
    /// <summary>
    /// Memory figures of this process for the logs: a snapshot, and what one piece of work (a
    /// master file, say) added between InitProcess and LogMemoryUsage.
    /// </summary>
    public class MemoryManager
    {
        private long m_StartWorkingSet;
        private long m_StartManaged;
        private string m_Process = string.Empty;
        private DateTime m_StartTime;

        public void InitProcess(string ProcessName)
        {
            m_Process = ProcessName;
            m_StartTime = DateTime.Now;
            m_StartWorkingSet = Process.GetCurrentProcess().WorkingSet64;
            m_StartManaged = GC.GetTotalMemory(false);
        }

        public string SnapCurrentMemoryInfo()
        {
            Process current = Process.GetCurrentProcess();
            return String.Format("WorkingSet={0} KB, PrivateBytes={1} KB, Managed={2} KB",
                current.WorkingSet64 / 1024, current.PrivateMemorySize64 / 1024, GC.GetTotalMemory(false) / 1024);
        }

        public void LogMemoryUsage(string FileName, string Exchange)
        {
            Log4FenbeNor.LogInformation(String.Format("[Memory] {0} {1} Product {2}: WorkingSet +{3} KB, Managed +{4} KB in {5} ms ({6})",
                Exchange, FileName, m_Process,
                (Process.GetCurrentProcess().WorkingSet64 - m_StartWorkingSet) / 1024,
                (GC.GetTotalMemory(false) - m_StartManaged) / 1024,
                (long)(DateTime.Now - m_StartTime).TotalMilliseconds,
                SnapCurrentMemoryInfo()));
        }
    }
}
