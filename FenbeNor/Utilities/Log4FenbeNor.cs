using System;
using System.IO;

namespace FenbeNor.Utilities
{
    /// <summary>
    /// The terminal's file logger. Each kind of entry goes to its own file under
    /// Logs\yyyy\ beside the program, one file per day: Information, Debug, Error, Data and RawData.
    /// </summary>
    public static class Log4FenbeNor
    {
        static readonly object _locker = new object();
        static string _folder;

        static bool _information;
        static bool _debug;
        static bool _error = true;
        static bool _data;
        static bool _rawData;

        public static bool IsDebugLogEnabled
        {
            get { return _debug; }
        }

        /// <summary>
        /// Flags, one character each, "1" to enable: information, debug, error, data, raw data.
        /// A missing character leaves that log off.
        /// </summary>
        public static void InitializeLogs(string EnableLogs)
        {
            string flags = (EnableLogs ?? string.Empty).PadRight(5, '0');
            _information = flags[0] == '1';
            _debug = flags[1] == '1';
            _error = flags[2] == '1';
            _data = flags[3] == '1';
            _rawData = flags[4] == '1';
        }

        public static void LogInformation(string Message)
        {
            if (_information) Write("Information", Message);
        }

        public static void LogDebug(string Message)
        {
            if (_debug) Write("Debug", Message);
        }

        public static void LogError(string Message)
        {
            if (_error) Write("Error", Message);
        }

        public static void LogHexDumpData(string HexData, string Channel = "")
        {
            if (_data) Write("Data", "[" + Channel + "] " + HexData);
        }

        public static void LogHexDumpString(string Text, string Channel = "")
        {
            if (_rawData) Write("RawData", "[" + Channel + "] " + Text);
        }

        static void Write(string LogType, string Message)
        {
            try
            {
                DateTime now = DateTime.Now;
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", now.ToString("yyyy"));
                lock (_locker)
                {
                    if (folder != _folder)
                    {
                        Directory.CreateDirectory(folder);
                        _folder = folder;
                    }
                    File.AppendAllText(Path.Combine(folder, LogType + now.ToString("ddMMyyyy") + ".log"),
                        now.ToString("HH:mm:ss.fff") + " [" + System.Threading.Thread.CurrentThread.ManagedThreadId + "] " + Message + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
    }
}
