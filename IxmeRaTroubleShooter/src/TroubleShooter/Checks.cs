/*
 * Runs a troubleshooting pass over an Excel add-in's installation and writes the results in two
 * places: findings go into a Report, and detailed evidence goes into a log through IProgress.
 * Checks is a static facade. Many of its methods only wrap shared check classes and pass them a
 * CheckLog that forwards to the same progress sink. The rest inspect things directly: licence
 * stores on disk and in HKCU, versioned user.config folders, the add-in's own log, the Office
 * Alerts and Application event logs, and Excel's Addins registry keys. DiscoverInstall produces
 * the InstallState that the file, COM, auto-start, licence-store and settings checks take as
 * input, so it has to run before them. CheckUserSettings returns a folder that can later be passed
 * to ResetFailingSettings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using IxmeRa.AddinChecks;
using IxmeRa.ExcelAddin.AdminWebServices;
using Microsoft.Win32;

namespace IxmeRa.TroubleShooter
{
    /// <summary>
    /// Adapts the UI progress sink for the shared check classes.
    /// </summary>
    internal sealed class CheckLog : ICheckLog
    {
        /// <summary>
        /// Every log line goes to this sink. Nothing here checks it for null, so a null progress
        /// fails on the first WriteLine call.
        /// </summary>
        private readonly IProgress _progress;

        public CheckLog(IProgress progress)
        {
            _progress = progress;
        }

        public void WriteLine(string text)
        {
            _progress.WriteLineToLog(text);
        }

        /// <summary>
        /// The format and arguments are passed on unchanged, so the sink does the formatting.
        /// </summary>
        public void WriteLine(string format, params object[] args)
        {
            _progress.WriteLineToLog(format, args);
        }
    }

    /// <summary>
    /// The individual checks. Each writes findings into a Report and detailed evidence into the log.
    /// </summary>
    internal static class Checks
    {
        public const string CompanyName = "Ixmera Software, Ltd.";
        public const string ProductName = "Ixmera for Microsoft Excel";

        /// <summary>
        /// One WindowsRegistry instance is reused by the COM, auto-start and policy checks.
        /// DiscoverInstall builds its own instead.
        /// </summary>
        private static readonly IRegistry SharedRegistry = new WindowsRegistry();

        #region Registry access

        /// <summary>
        /// Returns the opened subkey, or null when the key is missing or any exception occurs. The
        /// base key is closed on both null paths. When a subkey is returned, the caller owns it and
        /// must dispose it.
        /// </summary>
        private static RegistryKey Open(RegistryHive hive, RegistryView view, string key, bool writable = false)
        {
            RegistryKey baseKey = null;
            try
            {
                baseKey = RegistryKey.OpenBaseKey(hive, view);
                // The writable flag picks the OpenSubKey overload that asks for write access.
                RegistryKey result = writable ? baseKey.OpenSubKey(key, true) : baseKey.OpenSubKey(key);
                if (result == null)
                {
                    baseKey.Close();
                    baseKey = null;
                }
                return result;
            }
            catch
            {
                if (baseKey != null)
                {
                    baseKey.Close();
                }
                return null;
            }
        }

        /// <summary>
        /// Reads one value and returns null in three cases: the key is missing, the value is
        /// missing, or any exception is thrown. Callers therefore cannot tell "absent" from
        /// "unreadable". Both keys are disposed by the using blocks.
        /// </summary>
        private static object GetValue(RegistryHive hive, RegistryView view, string key, string name)
        {
            try
            {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, view))
                {
                    using (RegistryKey subKey = baseKey.OpenSubKey(key))
                    {
                        if (subKey == null)
                        {
                            return null;
                        }
                        return subKey.GetValue(name);
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region Install discovery

        public static InstallState DiscoverInstall(IProgress progress, Report report)
        {
            InstallState state = new InstallDiscovery(new WindowsRegistry()).Discover(new CheckLog(progress), report);
            // When discovery reports an overridden install directory, it is copied onto the report
            // so the report shows which directory was used.
            if (state.IsOverridden)
            {
                report.InstallDirOverride = state.InstallDir;
            }
            return state;
        }

        #endregion

        #region File checks

        public static void CheckRequiredFiles(IProgress progress, Report report, InstallState install)
        {
            FileChecks.CheckRequiredFiles(new CheckLog(progress), report, install);
        }

        #endregion

        #region COM registration

        public static void CheckComRegistration(IProgress progress, Report report, InstallState install)
        {
            new ComRegistrationChecks(SharedRegistry).Check(new CheckLog(progress), report, install);
        }

        /// <summary>
        /// A pass-through, so callers here share one description of LoadBehavior values with the
        /// auto-start checks.
        /// </summary>
        public static string DescribeLoadBehavior(int? value)
        {
            return AutoStartChecks.DescribeLoadBehavior(value);
        }

        /// <summary>
        /// Rewrites LoadBehavior for the currently registered add-in.
        /// </summary>
        public static bool FixLoadBehavior(IProgress progress, Report report, InstallState install)
        {
            return new AutoStartChecks(SharedRegistry).FixLoadBehavior(new CheckLog(progress), report, install);
        }

        /// <summary>
        /// Re-enables anything Office has auto-disabled after repeated start-up failures.
        /// </summary>
        public static bool FixDisabledItems(IProgress progress, Report report)
        {
            return new AutoStartChecks(SharedRegistry).FixDisabledItems(new CheckLog(progress), report);
        }

        public static void RecheckAutoStart(IProgress progress, Report report, InstallState install)
        {
            new AutoStartChecks(SharedRegistry).RecheckAutoStart(new CheckLog(progress), report, install);
        }

        public static void CheckOfficePolicy(IProgress progress, Report report)
        {
            new OfficePolicyChecks(SharedRegistry).Check(new CheckLog(progress), report);
        }

        #endregion

        #region Network, licence storage

        public static void CheckLicenceServer(IProgress progress, Report report)
        {
            // With a 10000 ms timeout, an unreachable server delays the run by roughly ten seconds
            // at most.
            IxmeRaAdminServices service = new IxmeRaAdminServices();
            service.Timeout = 10000;

            // The stopwatch starts before Test, so the logged time includes connection setup. A
            // timeout shows up as about 10000 ms in the failure line.
            Stopwatch watch = Stopwatch.StartNew();
            try
            {
                service.Test();
                progress.WriteLineToLog("Licence server {0}: reachable ({1} ms)", service.Url, watch.ElapsedMilliseconds);
            }
            catch (Exception exc)
            {
                progress.WriteLineToLog("Licence server {0}: not reachable after {1} ms. {2}", service.Url,
                    watch.ElapsedMilliseconds, exc.Message);
                // Only a failure reaches the report. A reachable server is just logged.
                report.Add(Severity.Warning, "Licence server not reachable", "This computer could not reach " + service.Url +
                    ". Activation and Send to support need it. A firewall or proxy is the usual cause; if Send to support fails, " +
                    "use Copy to clipboard and e-mail the report instead.");
            }
        }

        /// <summary>
        /// First lists the element names in the install directory's licence.config, never their
        /// values. Then it probes eight candidate stores in a fixed order, both files and HKCU
        /// values, and appends each one found to a list by its label. SiteId is logged separately
        /// and is not counted as a store. The result is a warning when no store is found, or a log
        /// note when none of the found labels is a Licence6 store.
        /// </summary>
        public static void CheckLicenceStores(IProgress progress, Report report, InstallState install)
        {
            // This is skipped when InstallDir is null or empty. The store probes below still run.
            if (!String.IsNullOrEmpty(install.InstallDir))
            {
                string licenceConfig = Path.Combine(install.InstallDir, "licence.config");
                if (File.Exists(licenceConfig))
                {
                    List<string> keys = ReadLicenceConfigKeys(licenceConfig);
                    progress.WriteLineToLog("licence.config: present ({0})", String.Join(", ", keys.ToArray()));
                    // Only element names were collected, so the key's value is never read into the
                    // log.
                    if (keys.Contains("EncryptedProductKey"))
                    {
                        progress.WriteLineToLog("licence.config contains an encrypted product key (value not logged).");
                    }
                    else
                    {
                        progress.WriteLineToLog("licence.config has no EncryptedProductKey.");
                    }
                }
                else
                {
                    progress.WriteLineToLog("licence.config: not present (normal unless a product key was supplied at install).");
                }
            }

            // A relative "company\product" path, which is combined below with the per-user and
            // machine-wide application data folders.
            string folder = Path.Combine(CompanyName, ProductName);
            string localDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), folder);
            string machineDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), folder);
            // This literal is written out by hand rather than built from CompanyName and
            // ProductName, so changing those constants does not change this key.
            const string hkcuKey = @"SOFTWARE\Ixmera Software, Ltd.\Ixmera for Microsoft Excel";

            List<string> found = new List<string>();
            // The probe order fixes the order of labels in the found list, and so the order
            // printed in the note at the end.
            DescribeStore(progress, found, "Licence6 LocalAppData", Path.Combine(localDir, "Licence6"));
            DescribeStoreReg(progress, found, "Licence6 HKCU", hkcuKey, "Licence6");
            DescribeStore(progress, found, "Licence5 LocalAppData", Path.Combine(localDir, "Licence5"));
            DescribeStore(progress, found, "Licence LocalAppData", Path.Combine(localDir, "Licence"));
            DescribeStore(progress, found, "Licence5 ProgramData (pre-6.20 machine store)", Path.Combine(machineDir, "Licence5"));
            DescribeStore(progress, found, "Licence ProgramData (pre-6.20 machine store)", Path.Combine(machineDir, "Licence"));
            DescribeStoreReg(progress, found, "Licence5 HKCU", hkcuKey, "Licence5");
            DescribeStoreReg(progress, found, "Licence HKCU", hkcuKey, "Licence");

            string siteId = Path.Combine(localDir, "SiteId");
            if (File.Exists(siteId))
            {
                progress.WriteLineToLog("SiteId (per-user lock): {0}", DescribeFile(siteId));
            }
            else
            {
                progress.WriteLineToLog("SiteId (per-user lock): not present in LocalAppData yet.");
            }

            object hkcuSiteId = GetValue(RegistryHive.CurrentUser, RegistryView.Default, hkcuKey, "SiteId");
            if (hkcuSiteId != null)
            {
                // A byte array is reported only by its length, and any other type only by its type
                // name, so the stored content never reaches the log.
                progress.WriteLineToLog("SiteId HKCU (per-user backup): present ({0}).",
                    hkcuSiteId is byte[] ? ((byte[]) hkcuSiteId).Length + " bytes" : hkcuSiteId.GetType().Name);
            }

            // The report warning is raised only when all eight probes came back empty.
            if (found.Count == 0)
            {
                report.Add(Severity.Warning, "No licence store found",
                    "Checked Licence6/Licence5/Licence under LocalAppData, ProgramData, and HKCU. Isolated storage and ADS are not scanned. " +
                    "A trial should be created on first start if the add-in loads.");
            }
            else if (!found.Exists(s => s.StartsWith("Licence6", StringComparison.Ordinal)))
            {
                // The check is an ordinal prefix test against the labels above. For example, found
                // = ["Licence5 LocalAppData", "Licence HKCU"] has no "Licence6" label, so this
                // note is logged and nothing is added to the report.
                progress.WriteLineToLog("Licence store is pre-6.20 ({0}). That is expected until the add-in migrates it to Licence6.",
                    String.Join(", ", found.ToArray()));
            }
        }

        /// <summary>
        /// Returns the names of the root element's direct child elements, in document order and
        /// with duplicates kept. If loading or parsing fails, the list holds a single "unreadable:
        /// ..." entry, which is then logged, and the EncryptedProductKey test is false.
        /// </summary>
        private static List<string> ReadLicenceConfigKeys(string path)
        {
            List<string> names = new List<string>();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlElement root = doc.DocumentElement;
                if (root != null)
                {
                    foreach (XmlNode node in root.ChildNodes)
                    {
                        if (node.NodeType == XmlNodeType.Element)
                        {
                            names.Add(node.Name);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                names.Add("unreadable: " + exc.Message);
            }
            return names;
        }

        /// <summary>
        /// Returns "not present", a size and timestamp string, or an exception message. The custom
        /// date format uses the current culture for month names.
        /// </summary>
        private static string DescribeFile(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    return "not present";
                }
                FileInfo info = new FileInfo(path);
                return String.Format("{0} bytes, {1:d-MMM-yyyy HH:mm}", info.Length, info.LastWriteTime);
            }
            catch (Exception exc)
            {
                return exc.Message;
            }
        }

        /// <summary>
        /// A description starting with "not" is treated as absent; this is a culture-sensitive,
        /// case-sensitive prefix test. Any other result, including an exception message, counts as
        /// a found store.
        /// </summary>
        private static void DescribeStore(IProgress progress, List<string> found, string label, string path)
        {
            string description = DescribeFile(path);
            if (description.StartsWith("not"))
            {
                return;
            }
            progress.WriteLineToLog("{0}: {1}", label, description);
            found.Add(label);
        }

        /// <summary>
        /// A missing key, a missing value and a read error all come back as null from GetValue, so
        /// each leaves the store unlisted.
        /// </summary>
        private static void DescribeStoreReg(IProgress progress, List<string> found, string label, string key, string leaf)
        {
            object value = GetValue(RegistryHive.CurrentUser, RegistryView.Default, key, leaf);
            if (value == null)
            {
                return;
            }
            progress.WriteLineToLog("{0}: {1}", label, value is byte[] ? ((byte[]) value).Length + " bytes" : value.GetType().Name);
            found.Add(label);
        }

        #endregion

        #region Saved settings

        /// <summary>
        /// Looks for the add-in's user.config. Where more than one version's exists, the one matching
        /// the installed version is used. Returns the folder holding the active one, or null if there is none.
        /// </summary>
        public static string CheckUserSettings(IProgress progress, Report report, InstallState install)
        {
            // Settings live under the roaming application data folder, in subfolders named by
            // add-in version.
            string settingsRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                Path.Combine(CompanyName, ProductName));

            if (!Directory.Exists(settingsRoot))
            {
                progress.WriteLineToLog("Saved settings: no folder at {0}", settingsRoot);
                return null;
            }

            Version installed = null;
            // installed stays null when AddinVersion is empty or unparsable. In that case only the
            // newest file by write time can be chosen.
            if (!String.IsNullOrEmpty(install.AddinVersion))
            {
                Version.TryParse(install.AddinVersion, out installed);
            }

            string matching = null;
            string newest = null;
            DateTime newestWritten = DateTime.MinValue;
            int versionFolders = 0;
            List<string> corrupt = new List<string>();

            foreach (string folder in Directory.GetDirectories(settingsRoot))
            {
                Version v;
                if (!Version.TryParse(Path.GetFileName(folder), out v))
                {
                    continue;
                }
                string configPath = Path.Combine(folder, "user.config");
                if (!File.Exists(configPath))
                {
                    continue;
                }
                versionFolders++;

                // The file is parsed only to detect corruption. A corrupt file still competes
                // below as newest or matching, so the active file can be one that is deleted
                // afterwards.
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(configPath);
                }
                catch
                {
                    corrupt.Add(configPath);
                    progress.WriteLineToLog("user.config {0}: CORRUPT", Path.GetFileName(folder));
                }

                DateTime written = new FileInfo(configPath).LastWriteTime;
                // The strict comparison means that when two files have the same write time, the
                // one enumerated first wins.
                if (written > newestWritten)
                {
                    newestWritten = written;
                    newest = configPath;
                }
                // Version equality compares every component, including undefined ones. So "6.2"
                // does not equal "6.2.0", because their Build values are -1 and 0.
                if (installed != null && v == installed)
                {
                    matching = configPath;
                }
            }

            // A folder that matches the installed version takes precedence over the most recently
            // written file.
            string active = matching ?? newest;
            progress.WriteLineToLog("Saved settings: {0} version folder(s); current {1}",
                versionFolders, active == null ? "(none)" : Path.GetFileName(Path.GetDirectoryName(active)) + " (" +
                new FileInfo(active).Length + " bytes, " + new FileInfo(active).LastWriteTime.ToString("d-MMM-yyyy HH:mm") + ")");

            // The entire folder holding each corrupt file is backed up and deleted. If the active
            // file was corrupt, the folder returned below may no longer exist.
            if (corrupt.Count > 0)
            {
                report.Add(Severity.Warning, "Saved settings file is corrupt", String.Join(Environment.NewLine, corrupt.ToArray()));
                foreach (string folder in corrupt)
                {
                    ResetSettingsFolder(progress, report, Path.GetDirectoryName(folder), "Deleted corrupt user.config");
                }
            }

            // The directory of the active file, or null when no versioned user.config was found.
            return active == null ? null : Path.GetDirectoryName(active);
        }

        /// <summary>
        /// Deletes saved settings after a run of failures.
        /// </summary>
        public static void ResetFailingSettings(IProgress progress, Report report, string settingsFolder)
        {
            // A null or empty folder, such as the null that CheckUserSettings returns, means there
            // is nothing to reset.
            if (String.IsNullOrEmpty(settingsFolder))
            {
                return;
            }
            ResetSettingsFolder(progress, report, settingsFolder, "Reset saved settings after start-up failures");
        }

        /// <summary>
        /// Copies only the folder's top-level files into a timestamped temp folder, overwriting any
        /// of the same name there, then deletes the folder recursively. Subfolders are not backed
        /// up. If any copy throws, the delete is not reached, and a warning is added instead of a
        /// Fixed entry.
        /// </summary>
        private static void ResetSettingsFolder(IProgress progress, Report report, string dir, string title)
        {
            try
            {
                // The name has one-second resolution and uses the invariant culture. Two resets in
                // the same second share one backup folder.
                string backup = Path.Combine(Path.GetTempPath(), "Ixmera-settings-backup-" +
                    DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture));
                Directory.CreateDirectory(backup);
                foreach (string file in Directory.GetFiles(dir))
                {
                    File.Copy(file, Path.Combine(backup, Path.GetFileName(file)), true);
                }
                progress.WriteLineToLog("Backed up settings to {0}", backup);

                Directory.Delete(dir, true);
                report.Fixed(title, "Backup: " + backup);
            }
            catch (Exception exc)
            {
                report.Add(Severity.Warning, "Could not reset saved settings", exc.Message);
                progress.WriteLineToLog("Settings reset failed: {0}", exc.Message);
            }
        }

        #endregion

        #region Log

        /// <summary>
        /// Returns an empty LogAnalysis when the log is missing or unreadable. Only the missing
        /// case adds a report warning. Otherwise it logs the summary, the recent sessions and the
        /// bodies of the last notable sessions, then adds report entries for failures, errors after
        /// start-up and retried starts.
        /// </summary>
        public static LogAnalysis AnalyseLog(IProgress progress, Report report)
        {
            string path = AddinLog.LogPath;
            progress.WriteLineToLog("Log file: {0}", path);

            if (!File.Exists(path))
            {
                progress.WriteLineToLog("No Ixmera.log — the add-in has not written a start-up log.");
                report.Add(Severity.Warning, "No Ixmera.log", "Either the add-in never started, or %TEMP% was not writable.");
                return new LogAnalysis();
            }

            string text;
            try
            {
                text = AddinLog.Read(path);
            }
            catch (Exception exc)
            {
                progress.WriteLineToLog("Unable to read log: {0}", exc.Message);
                return new LogAnalysis();
            }

            LogAnalysis analysis = AddinLog.Analyse(text);
            progress.WriteLineToLog(analysis.SummaryLine);

            progress.WriteLineToLog("Recent sessions:");
            // Sessions from RecentStart to the end of the list are the ones shown.
            for (int i = analysis.RecentStart; i < analysis.Sessions.Count; i++)
            {
                LogSession s = analysis.Sessions[i];
                // A session with no start time prints DateTime.MinValue. The label is left-aligned
                // and padded to eight characters, and the exception text is appended only when
                // present.
                progress.WriteLineToLog("  {0:d-MMM-yyyy HH:mm}  {1,-8}  {2}{3}", s.Started ?? DateTime.MinValue, s.Label,
                    s.Version, String.IsNullOrEmpty(s.Exception) ? "" : "  " + s.Exception);
            }

            // The failing body is shown only when the analysis does not mark a later recovery.
            if (analysis.LastFailure != null && !analysis.Recovered)
            {
                // The cast selects the single-string overload of WriteLineToLog for the separator
                // line.
                progress.WriteLineToLog((string) null);
                progress.WriteLineToLog("Last add-in failing session:");
                progress.WriteLineToLog(AddinLog.TrimSessionBody(analysis.LastFailure.Body));
            }

            if (analysis.RuntimeErrors > 0 && analysis.LastRuntimeErrorSession != null)
            {
                progress.WriteLineToLog((string) null);
                progress.WriteLineToLog("Last add-in session that logged an error after start-up:");
                progress.WriteLineToLog(AddinLog.TrimSessionBody(analysis.LastRuntimeErrorSession.Body));
            }

            if (analysis.RetriedStarts > 0 && analysis.LastRetriedSession != null)
            {
                progress.WriteLineToLog((string) null);
                progress.WriteLineToLog("Last add-in session that started only after retrying the ribbon:");
                progress.WriteLineToLog(AddinLog.TrimSessionBody(analysis.LastRetriedSession.Body));
            }

            // An error entry needs all three conditions: recent failures, no recovery, and some
            // exception text to report.
            if (analysis.RecentFailures > 0 && !analysis.Recovered && analysis.LastException != null)
            {
                report.Add(Severity.Error, "Recent start-up exception", analysis.LastException);
            }

            if (analysis.RuntimeErrors > 0)
            {
                report.Add(Severity.Warning, "Errors after start-up", String.Format(
                    "{0} recent session(s) started and then logged an error. Last: {1}",
                    analysis.RuntimeErrors, analysis.LastRuntimeError));
            }

            if (analysis.RetriedStarts > 0)
            {
                report.Add(Severity.Warning, "Start-up retried", String.Format(
                    "{0} recent session(s) failed to build the ribbon, retried, and started. Last: {1}",
                    analysis.RetriedStarts, analysis.LastRetryException));
            }

            return analysis;
        }

        #endregion

        #region Event logs and system evidence

        /// <summary>
        /// Walks the Office Alerts entries from newest to oldest. It stops at the first entry older
        /// than 14 days, or after 15 matching entries. A match is a case-insensitive substring hit
        /// in the message, and only its first line is logged. Any exception, such as denied access,
        /// is logged rather than thrown.
        /// </summary>
        public static void CheckOfficeAlerts(IProgress progress)
        {
            try
            {
                if (!EventLog.Exists("Microsoft Office Alerts"))
                {
                    progress.WriteLineToLog("Microsoft Office Alerts log is not present.");
                    return;
                }

                EventLog log = new EventLog("Microsoft Office Alerts");
                DateTime cutoff = DateTime.Now.AddDays(-14);

                int shown = 0;
                // Stopping at the first entry older than the cutoff relies on the entries being
                // stored in time order.
                for (int i = log.Entries.Count - 1; i >= 0 && shown < 15; i--)
                {
                    EventLogEntry entry = log.Entries[i];
                    if (entry.TimeGenerated < cutoff)
                    {
                        break;
                    }

                    string message = entry.Message ?? "";
                    if (message.IndexOf("analyse", StringComparison.OrdinalIgnoreCase) >= 0 ||
                        message.IndexOf("add-in", StringComparison.OrdinalIgnoreCase) >= 0 ||
                        message.IndexOf("addin", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        progress.WriteLineToLog("{0:d-MMM-yyyy HH:mm} {1}: {2}", entry.TimeGenerated, entry.EntryType,
                            AddinLog.FirstLine(message));
                        shown++;
                    }
                }

                if (shown == 0)
                {
                    progress.WriteLineToLog("No recent Ixmera / add-in entries in Microsoft Office Alerts.");
                }
            }
            catch (Exception exc)
            {
                progress.WriteLineToLog("Office Alerts: {0}", exc.Message);
            }
        }

        /// <summary>
        /// Queries the Application log with XPath for events from the last 31 days. The window is
        /// 31 × 86,400,000 = 2,678,400,000 ms for timediff. It matches events from the Office 16
        /// provider, or application error, hang and WER events whose EventData names EXCEL.EXE.
        /// ReverseDirection makes the newest events come first.
        /// </summary>
        public static void CheckExcelCrashes(IProgress progress)
        {
            try
            {
                string query = String.Format(CultureInfo.InvariantCulture,
                    "*[System[TimeCreated[timediff(@SystemTime) <= {0}]] and "
                    + "(System[Provider[@Name='Microsoft Office 16']] or "
                    + "(System[Provider[@Name='Application Error' or @Name='Application Hang' or @Name='Windows Error Reporting']] "
                    + "and EventData[Data='EXCEL.EXE']))]",
                    (long) TimeSpan.FromDays(31).TotalMilliseconds);
                EventLogQuery eventQuery = new EventLogQuery("Application", PathType.LogName, query);
                eventQuery.ReverseDirection = true;

                int count = 0;
                bool truncated = false;
                using (EventLogReader reader = new EventLogReader(eventQuery))
                {
                    for (EventRecord record = reader.ReadEvent(); record != null && !truncated; record = reader.ReadEvent())
                    {
                        using (record)
                        {
                            string message;
                            try
                            {
                                // Events whose description cannot be formatted are skipped without
                                // being counted.
                                message = record.FormatDescription() ?? "";
                            }
                            catch
                            {
                                continue;
                            }
                            // A second filter on the formatted text: it must contain EXCEL.EXE or
                            // "analyse". Office provider events that mention neither are dropped.
                            if (message.IndexOf("EXCEL.EXE", StringComparison.OrdinalIgnoreCase) < 0 &&
                                message.IndexOf("analyse", StringComparison.OrdinalIgnoreCase) < 0)
                            {
                                continue;
                            }
                            // The 61st qualifying event sets truncated, which ends the loop, so at
                            // most 60 events are printed.
                            if (count == 60)
                            {
                                truncated = true;
                                continue;
                            }

                            // Keeps the first eight non-empty lines, trims and joins them with " |
                            // ", then cuts the result to 400 characters followed by "...".
                            string[] lines = message.Replace("\r", "").Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                            List<string> summary = new List<string>();
                            for (int i = 0; i < lines.Length && summary.Count < 8; i++)
                            {
                                summary.Add(lines[i].Trim());
                            }
                            string joined = String.Join(" | ", summary.ToArray());

                            progress.WriteLineToLog("  {0:d-MMM-yyyy HH:mm:ss} {1} {2}: {3}", record.TimeCreated, record.ProviderName, record.Id,
                                joined.Length > 400 ? joined.Substring(0, 400) + "..." : joined);
                            count++;
                        }
                    }
                }

                if (truncated)
                {
                    progress.WriteLineToLog("  (older events left out; only the newest {0} are shown)", 60);
                }
                if (count == 0)
                {
                    progress.WriteLineToLog("  No Excel crashes, hangs or Safe Mode prompts in the last {0} days.", 31);
                }
            }
            catch (Exception exc)
            {
                progress.WriteLineToLog("  Windows Application log: {0}", exc.Message);
            }
        }

        /// <summary>
        /// HKLM is read in both the 32-bit and 64-bit views, so registrations for either Office
        /// bitness are listed.
        /// </summary>
        public static void WriteIxmeRaAddins(IProgress progress)
        {
            WriteAddins(progress, RegistryHive.CurrentUser, RegistryView.Default, "HKCU");
            WriteAddins(progress, RegistryHive.LocalMachine, RegistryView.Registry32, "HKLM 32-bit");
            WriteAddins(progress, RegistryHive.LocalMachine, RegistryView.Registry64, "HKLM 64-bit");
        }

        /// <summary>
        /// Logs each Addins subkey whose name contains "analyse" in any case. LoadBehavior and
        /// FriendlyName are printed raw, and a missing value prints as empty.
        /// </summary>
        private static void WriteAddins(IProgress progress, RegistryHive hive, RegistryView view, string label)
        {
            using (RegistryKey addins = Open(hive, view, @"SOFTWARE\Microsoft\Office\Excel\Addins"))
            {
                if (addins == null)
                {
                    return;
                }

                foreach (string name in addins.GetSubKeyNames())
                {
                    if (name.IndexOf("analyse", StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        continue;
                    }
                    using (RegistryKey key = addins.OpenSubKey(name))
                    {
                        if (key == null)
                        {
                            continue;
                        }
                        progress.WriteLineToLog("{0} {1}: LoadBehavior={2}, {3}", label, name,
                            key.GetValue("LoadBehavior"), key.GetValue("FriendlyName"));
                    }
                }
            }
        }

        #endregion
    }
}
