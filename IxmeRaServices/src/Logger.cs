using System.Diagnostics;

namespace IxmeRa.Services.Logging
{
    /// <summary>
    /// Records what the add-in notes as it runs (a failure it carries on past, say) to the trace
    /// listeners.
    /// </summary>
    public static class Logger
    {
        public static void Log(string category, string source, string action, string message)
        {
            Trace.WriteLine(string.Format("{0}: {1}.{2}: {3}", category, source, action, message));
        }
    }
}
