using System;
using System.Text;

namespace IxmeRa.Services
{
    /// <summary>
    /// The diagnostics the add-in collects while the user has them switched on (the ribbon's
    /// diagnostics switch), for the user to send with feedback (FeedbackDialog). They are cleared
    /// when the active workbook changes.
    /// </summary>
    public static class Feedback
    {
        static readonly object _lock = new object();
        static readonly StringBuilder _diagnostics = new StringBuilder();
        static bool _enabled;

        /// <summary>Raised when HasDiagnostics changes.</summary>
        public static event EventHandler DiagnosticsAvailableChanged;

        /// <summary>Raised when DiagnosticsEnabled changes.</summary>
        public static event EventHandler DiagnosticsEnabledChanged;

        public static bool DiagnosticsEnabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value)
                    return;
                _enabled = value;
                Raise(DiagnosticsEnabledChanged);
            }
        }

        /// <summary>The diagnostics collected, a line each ("\n").</summary>
        public static string Diagnostics
        {
            get
            {
                lock (_lock)
                    return _diagnostics.ToString();
            }
        }

        public static bool HasDiagnostics
        {
            get { return Diagnostics.Length > 0; }
        }

        /// <summary>
        /// Adds a line while diagnostics are switched on; always adds it even while they are off.
        /// </summary>
        public static void AddDiagnostics(string text, bool always)
        {
            if (!DiagnosticsEnabled && !always)
                return;
            bool first;
            lock (_lock)
            {
                first = _diagnostics.Length == 0;
                _diagnostics.Append(text).Append('\n');
            }
            if (first)
                Raise(DiagnosticsAvailableChanged);
        }

        public static void ClearDiagnostics()
        {
            bool had;
            lock (_lock)
            {
                had = _diagnostics.Length > 0;
                _diagnostics.Length = 0;
            }
            if (had)
                Raise(DiagnosticsAvailableChanged);
        }

        static void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(null, EventArgs.Empty);
        }
    }
}
