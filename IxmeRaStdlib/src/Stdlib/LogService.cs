using System;

namespace IxmeRa.Stdlib
{
    /// <summary>
    /// Logs a failure that is carried on past, with where it happened, to the session log
    /// (ApplicationBase.OutputToLog).
    /// </summary>
    public sealed class LogService
    {
        public static readonly LogService Instance = new LogService();

        LogService()
        {
        }

        /// <summary>
        /// Logs that method of the type failed with the exception; message, when not empty, says
        /// what it was doing.
        /// </summary>
        public void LogException(string typeName, string message, string method, Exception e)
        {
            ApplicationBase.OutputToLog(string.Format("{0}.{1} failed{2}", typeName, method, string.IsNullOrEmpty(message) ? "" : ": " + message));
            ApplicationBase.LogException(e);
        }
    }
}
