using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace IxmeRa.AddinChecks
{
    /// <summary>
    /// One start-up logged by the loader or launcher.
    /// </summary>
    public sealed class LogSession
    {
        public DateTime? Started;
        /// <summary>Add-in version, taken from the log header line.</summary>
        public string Version;
        /// <summary>First line after the timestamp.</summary>
        public string Header;
        /// <summary>Second line: the folder the process ran from.</summary>
        public string InstallDir;
        /// <summary>ok, short, failed, started, problems, ran or unknown.</summary>
        public string Outcome;
        public string Exception;
        /// <summary>The exception was logged after the loader had already reported a successful start-up, so it came from Ixmera code running afterwards.</summary>
        public bool ExceptionAfterStartUp;
        /// <summary>An exception the loader retried past; the add-in still came up on the retry.</summary>
        public string RetryException;
        public string Body;
        public SessionKind Kind;

        /// <summary>Logged by tooling rather than by the add-in or its loader.</summary>
        public bool IsTooling
        {
            get { return Kind != SessionKind.AddIn && Kind != SessionKind.Loader; }
        }

        /// <summary>Short all-in-one label for the log table.</summary>
        public string Label
        {
            get
            {
                switch (Kind)
                {
                    case SessionKind.AddIn:
                        return RetryException != null && Outcome != "failed" ? "retried" : Outcome;
                    case SessionKind.Loader: return "loader";
                    case SessionKind.Utility: return "utility";
                    case SessionKind.Launcher: return "launcher";
                    case SessionKind.Check: return "check";
                    case SessionKind.TroubleShooter: return "t-shoot";
                    default: return Outcome;
                }
            }
        }
    }

    public sealed class LogAnalysis
    {
        public readonly List<LogSession> Sessions = new List<LogSession>();
        public LogSession LastFailure;
        public string LastException;
        /// <summary>Index of the first session in the recent window.</summary>
        public int RecentStart;
        public int RecentCount;
        public int RecentFailures;
        /// <summary>IxmeRa.ExcelAddin.Loader reported a start-up failure.</summary>
        public int LoaderFailures;
        /// <summary>Failed sessions logged by tooling.</summary>
        public int ToolingFailures;
        public int RuntimeErrors;
        public string LastRuntimeError;
        public LogSession LastRuntimeErrorSession;
        /// <summary>Start-ups that had to retry the ribbon load.</summary>
        public int RetriedStarts;
        public string LastRetryException;
        public LogSession LastRetriedSession;
        /// <summary>The last few failures were followed by successful starts; the add-in is working again.</summary>
        public bool Recovered;
        public string SummaryLine;
    }

    public static class AddinLog
    {
        /// <summary>Sessions treated as the current problem; older ones are kept for history.</summary>
        public const int RecentWindow = 20;

        public const string RibbonRetrying = "GetRibbon failed, retrying";
        public const string RibbonRetrySucceeded = "GetRibbon retry succeeded";

        public static string LogPath
        {
            get { return SessionLog.LogPath; }
        }

        /// <summary>
        /// Reads the whole log, sharing it with the add-in's writers.
        /// </summary>
        public static string Read(string path)
        {
            var text = ReadShared(path, Encoding.Unicode);
            // A log written as UTF-8 without a byte-order mark does not decode as UTF-16, so it is read again as UTF-8.
            if (text.IndexOf("Start log") < 0)
            {
                var utf8 = ReadShared(path, Encoding.UTF8);
                if (text.IndexOf('\0') >= 0 || utf8.IndexOf("Start log") >= 0)
                    text = utf8;
            }
            return text;
        }

        static string ReadShared(string path, Encoding encoding)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (var reader = new StreamReader(stream, encoding, true))
                return reader.ReadToEnd();
        }

        public static LogAnalysis Analyse(string text)
        {
            var analysis = new LogAnalysis();
            // The lookahead splits before each "Start log " without consuming it, so every session
            // keeps its own header line; text before the first marker becomes a session of its
            // own.
            var parts = Regex.Split(text, "(?=Start log )");
            foreach (var part in parts)
            {
                if (string.IsNullOrEmpty(part) || part.Trim().Length == 0)
                    continue;
                analysis.Sessions.Add(ParseSession(part));
            }

            // The recent window counts only the add-in's and the loader's sessions, so diagnostics run near the end
            // do not crowd out the session that failed.
            var start = analysis.Sessions.Count;
            var counted = 0;
            // Walks back from the newest session; start ends on the oldest of the last 20 add-in
            // or loader sessions, and tooling sessions between them fall inside the window too.
            for (var i = analysis.Sessions.Count - 1; i >= 0; i--)
            {
                if (analysis.Sessions[i].IsTooling)
                    continue;
                start = i;
                if (++counted == RecentWindow)
                    break;
            }
            // With no add-in or loader sessions at all, the window falls back to the last 20
            // sessions of any kind.
            if (counted == 0)
                start = Math.Max(0, analysis.Sessions.Count - RecentWindow);
            analysis.RecentStart = start;
            analysis.RecentCount = analysis.Sessions.Count - start;

            var recoveredAfterFailure = false;
            for (var i = start; i < analysis.Sessions.Count; i++)
            {
                var session = analysis.Sessions[i];
                if (session.IsTooling)
                {
                    if (session.Outcome == "failed")
                        analysis.ToolingFailures++;
                    continue;
                }

                if (session.Outcome == "failed")
                {
                    analysis.RecentFailures++;
                    if (session.Kind == SessionKind.Loader)
                        analysis.LoaderFailures++;
                    analysis.LastFailure = session;
                    if (session.Exception != null)
                        analysis.LastException = session.Exception;
                    // A failure resets the flag, so Recovered is true only when a success came
                    // after the last failure in the window.
                    recoveredAfterFailure = false;
                }
                else if (session.Outcome == "ok" || session.Outcome == "started")
                {
                    recoveredAfterFailure = true;

                    if (session.RetryException != null)
                    {
                        analysis.RetriedStarts++;
                        analysis.LastRetryException = session.RetryException;
                        analysis.LastRetriedSession = session;
                    }

                    // An exception after a successful start-up is a runtime error, unless it is a WebException.
                    if (session.ExceptionAfterStartUp
                        && session.Exception.IndexOf("WebException", StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        analysis.RuntimeErrors++;
                        analysis.LastRuntimeError = session.Exception;
                        analysis.LastRuntimeErrorSession = session;
                    }
                }
            }

            var versions = new List<string>();
            for (var i = start; i < analysis.Sessions.Count; i++)
            {
                var session = analysis.Sessions[i];
                if (session.Kind != SessionKind.AddIn)
                    continue;
                if (!string.IsNullOrEmpty(session.Version) && !versions.Contains(session.Version))
                    versions.Add(session.Version);
            }

            // No failure in the window means nothing to recover from, even if every session
            // succeeded.
            analysis.Recovered = recoveredAfterFailure && analysis.LastFailure != null;

            var loader = analysis.LoaderFailures > 0
                ? ", " + analysis.LoaderFailures + " reported by the loader" : "";
            var other = analysis.ToolingFailures > 0
                ? ", " + analysis.ToolingFailures + " from IxmeRa.Services.Utility (ignored)" : "";

            // Placeholders run out of order so the retry count ({6}) follows the failure count and
            // comes before the loader and tooling notes.
            analysis.SummaryLine = string.Format(
                "Log: {0} session(s); last {1}: {2} add-in failure(s){6}{3}{4}. {5}",
                analysis.Sessions.Count,
                analysis.RecentCount,
                analysis.RecentFailures,
                loader,
                other,
                analysis.Recovered
                    ? "Later add-in launches succeeded."
                    : versions.Count > 1 ? "Versions seen: " + string.Join(", ", versions.ToArray()) : versions.Count == 1 ? "Version " + versions[0] : "",
                analysis.RetriedStarts > 0
                    ? ", " + analysis.RetriedStarts + " started only after retrying the ribbon"
                    : "");
            return analysis;
        }

        public static LogSession ParseSession(string text)
        {
            var session = new LogSession { Body = text, Outcome = "unknown" };
            var firstLine = FirstLine(text);

            var match = Regex.Match(firstLine, @"Start log\s+(.+)$");
            if (match.Success)
            {
                DateTime started;
                // The en-GB parse is tried first so a day/month date such as 03/04 reads as 3
                // April whatever the machine culture; the current culture is the fallback.
                if (DateTime.TryParse(match.Groups[1].Value, System.Globalization.CultureInfo.GetCultureInfo("en-GB"), System.Globalization.DateTimeStyles.AllowWhiteSpaces, out started)
                    || DateTime.TryParse(match.Groups[1].Value, out started))
                    session.Started = started;
            }

            // First non-blank line after the header and folder lines.
            string firstLogLine = null;
            using (var reader = new StringReader(text))
            {
                // Skips the "Start log" line already parsed above.
                reader.ReadLine();
                session.Header = reader.ReadLine();
                session.InstallDir = reader.ReadLine();
                string line;
                while ((line = reader.ReadLine()) != null)
                    if (line.Trim().Length > 0) { firstLogLine = line.Trim(); break; }
            }

            session.Kind = Classify(session.Header, session.InstallDir, text);
            // Add-in and utility headers start with the version; the others end with it.
            var headerParts = (session.Header ?? "").Trim().Split(' ');
            // An empty header splits to one empty part, so headerParts[0] is always present; for
            // the other kinds a one-word header gives no version.
            session.Version = session.Kind == SessionKind.AddIn || session.Kind == SessionKind.Utility
                ? headerParts[0]
                : headerParts.Length > 1 ? headerParts[headerParts.Length - 1] : "";
            switch (session.Kind)
            {
                case SessionKind.Loader:
                    // Logs Ixmera could not start, and never logs a success line.
                    session.Outcome = "failed";
                    session.Exception = firstLogLine ?? "Ixmera could not start";
                    break;
                case SessionKind.Launcher:
                case SessionKind.Check:
                case SessionKind.TroubleShooter:
                    session.Outcome = text.IndexOf("[Error]", StringComparison.Ordinal) >= 0 ? "problems" : "ran";
                    break;
                default:
                    string exception;
                    int exceptionAt;
                    exception = ExtractException(text, out exceptionAt);
                    // An exception logged before a successful ribbon retry did not stop the start-up.
                    var retryAt = text.IndexOf(AddinLog.RibbonRetrySucceeded, StringComparison.Ordinal);
                    // Only an exception before the retry-succeeded line counts as retried; the
                    // search then restarts after that line, and exceptionAt is shifted back to a
                    // position in the whole text.
                    if (exception != null && retryAt >= 0 && exceptionAt < retryAt)
                    {
                        session.RetryException = exception;
                        exception = ExtractException(text.Substring(retryAt), out exceptionAt);
                        if (exception != null) exceptionAt += retryAt;
                    }
                    // With no later exception, the retried one is still shown as the session's
                    // exception, but ExceptionAfterStartUp stays false because exception is null.
                    session.Exception = exception ?? session.RetryException;
                    var end = text.IndexOf("OnConnection complete", StringComparison.OrdinalIgnoreCase);
                    // OnConnection complete is preferred as the end of start-up; OnStartupComplete
                    // is used only when it is missing.
                    if (end < 0) end = text.IndexOf("OnStartupComplete", StringComparison.OrdinalIgnoreCase);
                    // With no start-up-complete marker at all, any exception counts as a failure
                    // before start-up.
                    var failedBeforeStartUp = exception != null && (end < 0 || exceptionAt < end);
                    session.ExceptionAfterStartUp = exception != null && !failedBeforeStartUp;
                    if (failedBeforeStartUp) session.Outcome = "failed";
                    else if (text.IndexOf("OnDisconnection", StringComparison.OrdinalIgnoreCase) >= 0) session.Outcome = "ok";
                    else if (text.IndexOf("OnStartupComplete", StringComparison.OrdinalIgnoreCase) >= 0
                        || text.IndexOf("OnConnection complete", StringComparison.OrdinalIgnoreCase) >= 0) session.Outcome = "started";
                    else if (text.Trim().Split('\n').Length <= 4) session.Outcome = "short";
                    else session.Outcome = "ok";
                    break;
            }

            return session;
        }

        /// <summary>Which program wrote the session, from the header line.</summary>
        static SessionKind Classify(string header, string installDir, string body)
        {
            header = header ?? "";
            // Prefix tests run before the tooling test, so a Check session is never reclassified
            // as Utility even though its header names Services.Utility.
            if (header.StartsWith("IxmeRa.ExcelAddin.Loader", StringComparison.OrdinalIgnoreCase))
                return SessionKind.Loader;
            if (header.StartsWith("IxmeRa.Launcher", StringComparison.OrdinalIgnoreCase))
                return SessionKind.Launcher;
            if (header.StartsWith("IxmeRa.Services.Utility /check", StringComparison.OrdinalIgnoreCase))
                return SessionKind.Check;
            if (header.StartsWith("IxmeRa.TroubleShooter", StringComparison.OrdinalIgnoreCase))
                return SessionKind.TroubleShooter;

            return IsToolingSession(installDir, body) ? SessionKind.Utility : SessionKind.AddIn;
        }

        /// <summary>Whether a session was logged by Ixmera's tooling (Services.Utility) rather than the add-in.</summary>
        /// <remarks>
        /// The folder the process ran from tells them apart; failing that, the lines which only the tooling writes.
        /// </remarks>
        static bool IsToolingSession(string installDir, string body)
        {
            if (!string.IsNullOrEmpty(installDir) && (
                installDir.IndexOf("Services.Utility", StringComparison.OrdinalIgnoreCase) >= 0
                || installDir.IndexOf("TroubleShooter", StringComparison.OrdinalIgnoreCase) >= 0))
                return true;
            if (string.IsNullOrEmpty(body))
                return false;
            return body.IndexOf("IxmeRa.Services.Utility", StringComparison.OrdinalIgnoreCase) >= 0
                || body.IndexOf(".DumpState(", StringComparison.OrdinalIgnoreCase) >= 0
                || body.IndexOf("TestSwitches", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public static string FirstLine(string text)
        {
            var idx = text.IndexOfAny(new[] { '\r', '\n' });
            return idx < 0 ? text : text.Substring(0, idx);
        }

        /// <summary>Finds the exception message in a session's text, and where it is. Null when there is none.</summary>
        public static string ExtractException(string text)
        {
            int position;
            return ExtractException(text, out position);
        }

        public static string ExtractException(string text, out int position)
        {
            position = -1;
            // Takes the first token ending in Exception or Error, optionally dotted, followed by
            // ':' or whitespace and the rest of that line; for "System.IO.IOException: disk full"
            // it returns "System.IO.IOException: disk full".
            var match = Regex.Match(text, @"((?:[A-Za-z0-9_.]+)?(?:Exception|Error))[:\s]([^\r\n]+)");
            if (!match.Success)
            {
                // With no named exception, a bare stack trace line is used; position moves back to
                // the start of that line and at most 180 characters of it are returned as the
                // message.
                if (text.IndexOf("   at ", StringComparison.Ordinal) >= 0)
                {
                    position = text.IndexOf("   at ", StringComparison.Ordinal);
                    var lineStart = text.LastIndexOf('\n', position);
                    position = lineStart < 0 ? 0 : lineStart + 1;
                    var before = text.Substring(position, Math.Min(180, text.Length - position));
                    return FirstLine(before).Trim();
                }
                return null;
            }

            position = match.Index;
            return (match.Groups[1].Value + ": " + match.Groups[2].Value.Trim()).Trim();
        }

        public static string TrimSessionBody(string body)
        {
            if (string.IsNullOrEmpty(body)) return "";
            body = OmitProcessDumps(body);
            // Bodies over 8000 characters keep only their first 8000, after dumps are removed.
            return body.Length > 8000
                ? body.Substring(0, 8000).TrimEnd() + Environment.NewLine + "... (truncated)"
                : body.TrimEnd();
        }

        /// <summary>Removes the line-per-thread, line-per-module and line-per-assembly lists a process dump writes.</summary>
        /// <remarks>
        /// An exception dump is mostly those lists, which say nothing about a failure and crowd the stack trace out of a
        /// report. The test is the heading on its own line, followed by the lines that make it up.
        /// </remarks>
        public static string OmitProcessDumps(string body)
        {
            if (string.IsNullOrEmpty(body))
                return body ?? "";

            var lines = body.Replace("\r\n", "\n").Split('\n');
            var builder = new StringBuilder(body.Length);
            var omitted = 0;
            var inDump = false;
            foreach (var line in lines)
            {
                var heading = line.Trim();
                // A heading matches only when it stands alone on its line after trimming.
                var startsDump = heading == "Managed threads"
                    || heading == "All process threads"
                    || heading == "Modules"
                    || heading == "Assemblies";
                if (startsDump)
                {
                    inDump = true;
                    omitted++;
                    continue;
                }

                if (inDump)
                {
                    // A dump list ends at the first blank line; every non-blank line before it is
                    // dropped and counted.
                    if (line.Trim().Length > 0)
                    {
                        omitted++;
                        continue;
                    }
                    inDump = false;
                }

                // Blank lines after a dropped list are skipped too, so one note replaces the list
                // and its spacing.
                if (omitted > 0 && line.Trim().Length == 0) continue;
                if (omitted > 0)
                {
                    builder.Append("(threads, modules and assemblies omitted: " + omitted + " lines)").Append(Environment.NewLine);
                    omitted = 0;
                }

                builder.Append(line).Append(Environment.NewLine);
            }

            // A dump running to the end of the body still gets its note.
            if (omitted > 0) builder.Append("(threads, modules and assemblies omitted: " + omitted + " lines)").Append(Environment.NewLine);
            return builder.ToString();
        }

        /// <summary>Like TrimSessionBody, but keeps the end of the text: the exception and stack trace come after the log lines.</summary>
        public static string TrimSessionBodyKeepingEnd(string body, int max)
        {
            if (string.IsNullOrEmpty(body)) return "";
            body = OmitProcessDumps(body).TrimEnd();
            if (body.Length <= max) return body;

            // Keep the start too, so a session cut in the middle of a dump still begins with its log lines.
            var head = 0;
            // Keeps up to the first three lines, but never more than a quarter of max.
            for (var i = 0; i < 3; i++)
            {
                var next = body.IndexOf('\n', head);
                if (next < 0) break;
                head = next + 1;
            }
            head = Math.Min(head, max / 4);
            var start = body.Substring(0, head);
            if (!start.EndsWith("\n")) start += Environment.NewLine;
            // The tail fills the rest of max and is moved forward to the next line start so it
            // does not begin mid-line; the omitted marker and added newline can push the result
            // slightly past max.
            var tailFrom = body.Length - (max - head);
            var lineStart = body.IndexOf('\n', tailFrom);
            if (lineStart >= 0 && lineStart + 1 < body.Length)
                tailFrom = lineStart + 1;
            return start + "... (earlier lines omitted)" + Environment.NewLine + body.Substring(tailFrom);
        }

        /// <summary>
        /// The sessions started on or after a time, oldest first, for presenting failures as they happened. Empty when
        /// there were none.
        /// </summary>
        /// <remarks>Past the limit a session and everything older is counted rather than printed.</remarks>
        public static string DescribeSessionsSince(LogAnalysis analysis, DateTime since, int max)
        {
            // Sessions without a parsed start time are skipped when finding the first one, but
            // included once a later-timed session is found after them.
            var first = -1;
            for (var i = 0; i < analysis.Sessions.Count; i++)
                if (analysis.Sessions[i].Started.HasValue && analysis.Sessions[i].Started.Value >= since)
                {
                    first = i;
                    break;
                }
            if (first < 0) return "";

            // The newest sessions are the current problem, so they are kept in full; older ones are trimmed first, to the end where the failure sits.
            var kept = new List<string>();
            var size = 0;
            var skipped = 0;
            for (var i = analysis.Sessions.Count - 1; i >= first; i--)
            {
                var text = OmitProcessDumps(analysis.Sessions[i].Body).TrimEnd();
                // Only the newest session is cut down to fit; each older one is either kept whole
                // or, with everything older than it, counted as skipped.
                if (kept.Count == 0 && text.Length > max) text = TrimSessionBodyKeepingEnd(text, max);
                if (kept.Count > 0 && size + text.Length > max)
                {
                    // Counts this session and all older ones from first, since the loop stops
                    // here.
                    skipped = i - first + 1;
                    break;
                }
                kept.Insert(0, text);
                size += text.Length;
            }
            var builder = new StringBuilder(size + kept.Count * 4 + 100);
            if (skipped > 0)
                builder.Append(string.Format("({0} earlier session(s) since {1:d-MMM-yyyy} left out to keep the report small)", skipped, since))
                    .Append(Environment.NewLine).Append(Environment.NewLine);
            foreach (var text in kept)
                builder.Append(text).Append(Environment.NewLine).Append(Environment.NewLine);
            return builder.ToString().TrimEnd();
        }
    }

    /// <summary>What started a log session. Which component logged it, not what it did.</summary>
    public enum SessionKind
    {
        /// <summary>Excel actually loading Ixmera.</summary>
        AddIn,
        /// <summary>IxmeRa.ExcelAddin.Loader: the code that reports a start-up failure and logs nothing on success.</summary>
        Loader,
        /// <summary>Services.Utility run for other diagnostics.</summary>
        Utility,
        /// <summary>IxmeRa.Launcher.</summary>
        Launcher,
        /// <summary>Services.Utility /check.</summary>
        Check,
        /// <summary>IxmeRa.TroubleShooter.</summary>
        TroubleShooter,
    }
}
