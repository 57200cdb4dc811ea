using System;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Levels are declared from least to most severe, so numeric comparisons such as at least Warn
    /// depend on this order.
    /// </summary>
    public enum Severity
    {
        Debug,
        Info,
        Warn,
        Error,
        Fatal,
        DEBUG = Debug,
        INFO = Info,
        WARN = Warn,
        ERROR = Error,
        FATAL = Fatal,
        Information = Info,
        Warning = Warn,
        Medium,
        High,
        Critical
    }

    /// <summary>
    /// Log delegator interface which is used to add log to the EventLogger 
    /// any classes which are implementing IEventLogger can routethe log entries to the 
    /// eventlogger
    /// </summary>
    public interface IEventLogger
    {
        /// <summary>
        /// Logging with debug level
        /// </summary>
        void Debug(string Text);
        /// <summary>
        /// Logging with warn log level
        /// </summary>
        void Warn(string Text);
        /// <summary>
        /// Logging with error log level
        /// </summary>
        void Error(string Text);
        
         /// <summary>
         /// Logging the exception
         /// </summary>
        void Error(Exception Ex);

        /// <summary>
        /// Logs a message together with an exception, so the context text and the exception stay in
        /// one entry.
        /// </summary>
        void Error(string Text, Exception ex);
    }
}
