/*
 * Drives the trouble-shooter's non-public Program.Troubleshoot through reflection, with a progress
 * object that records every prompt and declines every yes/no question. Each test then checks the
 * report the run writes and the changes it makes. The constructor redirects the per-user folders
 * through XDG variables to a fresh temporary root, clears the install override, moves an existing
 * log aside and snapshots the settings backup folders; Dispose undoes each of these and removes
 * the registry keys that Set recorded. A test prepares state with Install, SettingsFile and
 * WriteLog and may set the override. It then runs Troubleshoot and asserts on report lines, the
 * verdict, and the registry or files afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using IxmeRa.AddinChecks;
using IxmeRa.ExcelAddin.AdminWebServices;
using Microsoft.Win32;
using Xunit;

namespace IxmeRa.TroubleShooter.Tests
{
    /// <summary>
    /// Runs the trouble-shooter's whole run (Program.Troubleshoot) as its window does, with the prompts answered
    /// (no Excel start), against Mono's registry (HKCU), a temporary install folder named by IXMERA_INSTALLDIR,
    /// settings and licence folders under temporary XDG folders, and Ixmera.log in %TEMP%. Each test removes
    /// what it created and puts back an Ixmera.log that was there before.
    /// </summary>
    public sealed class TroubleShooterTests : IDisposable
    {
        /// <summary>
        /// Written as the registered version, used as the settings folder name and put into log
        /// headers, so report lines that echo a version match it.
        /// </summary>
        const string AddinVersion = "7.1.0.0";
        /// <summary>
        /// Per-user COM class key; Install points the default values of both class keys at the fake
        /// loader.
        /// </summary>
        const string LoaderClsidKey = @"Software\Classes\CLSID\" + AddinRegistration.LoaderClsid + @"\InprocServer32";
        const string TaskPaneClsidKey = @"Software\Classes\CLSID\" + AddinRegistration.TaskPaneClsid + @"\InprocServer32";

        /// <summary>
        /// Troubleshoot deletes this before each run, so a report left from an earlier run cannot
        /// satisfy the assertions.
        /// </summary>
        static readonly string ReportPath = Path.Combine(Path.GetTempPath(), "Ixmera-troubleshoot.txt");

        /// <summary>
        /// A new name per test, since xUnit builds one instance of the class for each test.
        /// </summary>
        readonly string _root = Path.Combine(Path.GetTempPath(), "ixmera-ts-" + Guid.NewGuid().ToString("N"));
        readonly string _install;
        readonly string _settings;
        /// <summary>
        /// Outermost registry keys created by Set, deleted as whole trees by Dispose.
        /// </summary>
        readonly List<string> _created = new List<string>();
        /// <summary>
        /// Null unless a log existed before construction.
        /// </summary>
        readonly string _savedLog;
        /// <summary>
        /// Backup folders present before the test, so Dispose deletes only those created during it.
        /// </summary>
        readonly List<string> _backupsBefore;

        public TroubleShooterTests()
        {
            _install = Path.Combine(_root, "install");
            Directory.CreateDirectory(_install);
            // Mono takes ApplicationData and LocalApplicationData from these.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(_root, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(_root, "data"));
            // Resolved after the XDG variables are set, so it lies under the temporary config
            // folder.
            _settings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "Ixmera Software, Ltd.", "Ixmera for Microsoft Excel");
            // Cleared so that discovery goes by the registry unless a test sets it.
            Environment.SetEnvironmentVariable(InstallDiscovery.OverrideVariable, null);

            if (File.Exists(AddinLog.LogPath))
            {
                // A sibling of the root folder, not inside it, so deleting the root in Dispose
                // does not take the saved log with it.
                _savedLog = _root + ".log";
                File.Move(AddinLog.LogPath, _savedLog);
            }
            _backupsBefore = SettingsBackups();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(InstallDiscovery.OverrideVariable, null);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            // With false, a key that is already gone raises no error; the first test removes its
            // keys midway.
            foreach (var key in _created)
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            foreach (var backup in SettingsBackups().Except(_backupsBefore))
                Directory.Delete(backup, true);
            // Deletes the log a test wrote; File.Delete is silent when there is none.
            File.Delete(AddinLog.LogPath);
            if (_savedLog != null)
                File.Move(_savedLog, AddinLog.LogPath);
            File.Delete(ReportPath);
            // Takes the install, config and data folders with it.
            Directory.Delete(_root, true);
        }

        static List<string> SettingsBackups()
        {
            // Matches backup folders by name in the temporary folder.
            return Directory.GetDirectories(Path.GetTempPath(), "Ixmera-settings-backup-*").ToList();
        }

        /// <summary>Sets a HKCU value, remembering the outermost key that did not exist yet.</summary>
        void Set(string key, string name, object value)
        {
            var parts = key.Split('\\');
            // Walks the key's prefixes from the top. For Software\Classes\CLSID\{x}\InprocServer32
            // where ...\CLSID exists, ...\CLSID\{x} is recorded and the loop stops, since every
            // key below it is new too and goes with its tree.
            for (var i = 1; i <= parts.Length; i++)
            {
                var path = string.Join("\\", parts, 0, i);
                using (var existing = Registry.CurrentUser.OpenSubKey(path))
                    if (existing == null)
                    {
                        // The check avoids a second entry when several values go under the same
                        // new key, as the two product values do.
                        if (!_created.Contains(path)) _created.Add(path);
                        break;
                    }
            }
            // CreateSubKey opens the key if it already exists, so values under existing keys are
            // overwritten and not recorded.
            using (var created = Registry.CurrentUser.CreateSubKey(key))
                created.SetValue(name, value);
        }

        /// <summary>
        /// A per-user 64-bit install as the installer leaves it: the registration, the files but one left out,
        /// the COM classes and ProgIDs, and the add-in key with the given LoadBehavior.
        /// </summary>
        void Install(int loadBehavior, string leaveOut = null)
        {
            Set(AddinRegistration.ProductRegPath, "InstallDir", _install);
            Set(AddinRegistration.ProductRegPath, "Version", AddinVersion);
            // Each required file except leaveOut is written empty; with leaveOut null all of them
            // are present.
            foreach (var file in AddinRegistration.RequiredFiles)
                if (file != leaveOut)
                    File.WriteAllBytes(Path.Combine(_install, file), new byte[0]);
            // MZ header pointing at a PE header whose machine is AMD64.
            var loader = new byte[0x46];
            // Offset 0x3C holds the PE header's position, 0x40. The signature PE and two zero
            // bytes follow, and the machine field at 0x44 reads 0x8664 little-endian; 0x46 bytes
            // just reach the end of that field.
            loader[0] = (byte)'M'; loader[1] = (byte)'Z'; loader[0x3C] = 0x40;
            loader[0x40] = (byte)'P'; loader[0x41] = (byte)'E'; loader[0x44] = 0x64; loader[0x45] = 0x86;
            var loaderPath = Path.Combine(_install, "IxmeRa.ExcelAddin.Loader.dll");
            File.WriteAllBytes(loaderPath, loader);

            // An empty name sets the key's default value.
            Set(LoaderClsidKey, "", loaderPath);
            Set(TaskPaneClsidKey, "", loaderPath);
            Set(@"Software\Classes\" + AddinRegistration.ProgId + @"\CLSID", "", AddinRegistration.LoaderClsid);
            Set(@"Software\Classes\" + AddinRegistration.TaskPaneProgId + @"\CLSID", "", AddinRegistration.TaskPaneClsid);
            // An int is stored as a DWORD; the first test passes 2 and expects the run to rewrite
            // it to 3.
            Set(AddinRegistration.AddinKey, "LoadBehavior", loadBehavior);
        }

        /// <summary>A user.config in the settings folder of a version.</summary>
        string SettingsFile(string version, string content)
        {
            // One folder per version, so a test can give different versions different files.
            var folder = Path.Combine(_settings, version);
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, "user.config");
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>
        /// Well-formed; the corrupt variant in the last test drops the closing tags.
        /// </summary>
        const string ValidSettings = "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><userSettings /></configuration>";

        /// <summary>An add-in start-up as the add-in logs it; a failing one logs its exception before it connects.</summary>
        static string Session(DateTime started, bool failed)
        {
            // The en-GB culture fixes the month abbreviation and layout whatever the machine's
            // culture. A failing session logs an exception and a stack line in place of the
            // connection and start-up lines.
            return "Start log " + started.ToString("d-MMM-yyyy HH:mm", System.Globalization.CultureInfo.GetCultureInfo("en-GB")) + "\r\n"
                + AddinVersion + " IxmeRa.ExcelAddin\r\n"
                + @"C:\Program Files\Ixmera" + "\r\n"
                + (failed
                    ? "Loading add-in\r\nSystem.IO.FileNotFoundException: Could not load file or assembly 'IxmeRa.Core.Math'\r\n   at IxmeRa.ExcelAddin.Addin.OnConnection()\r\n"
                    : "Loading add-in\r\nOnConnection complete\r\nOnStartupComplete\r\nOnDisconnection\r\n");
        }

        static void WriteLog(params string[] sessions)
        {
            // Replaces any existing log; Encoding.Unicode writes UTF-16 with a byte-order mark.
            File.WriteAllText(AddinLog.LogPath, string.Concat(sessions), Encoding.Unicode);
        }

        /// <summary>Answers every question as a user who does not start Excel.</summary>
        sealed class AnsweringProgress : IProgress
        {
            readonly StringBuilder _log = new StringBuilder();
            public readonly List<string> Prompts = new List<string>();

            public void WriteLineToLog(string text) { _log.Append(text).Append("\r\n"); }
            public void WriteLineToLog(string format, params object[] args) { WriteLineToLog(string.Format(format, args)); }
            /// <summary>
            /// Every message is recorded; yes/no questions get No, so no start of the host
            /// application is accepted, and all others get OK.
            /// </summary>
            public DialogResult PromptUser(string message, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                Prompts.Add(message);
                return buttons == MessageBoxButtons.YesNo ? DialogResult.No : DialogResult.OK;
            }
            public void SetCurrentAction(string action, int percentage) { }
            /// <summary>
            /// Puts the text before everything logged so far.
            /// </summary>
            public void PrependToLog(string text) { _log.Insert(0, text); }
            public string GetLogText() { return _log.ToString(); }
        }

        /// <summary>Program.Troubleshoot, the run the window starts; returns the report it wrote to %TEMP%.</summary>
        static string Troubleshoot()
        {
            File.Delete(ReportPath);
            var progress = new AnsweringProgress();
            // Found through the assembly that defines Progress. The method is static and
            // non-public, and its boxed bool result must be true.
            var run = typeof(Progress).Assembly.GetType("IxmeRa.TroubleShooter.Program")
                .GetMethod("Troubleshoot", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.True((bool)run.Invoke(null, new object[] { progress }));
            var report = File.ReadAllText(ReportPath);
            // The written report must equal the whole progress log, prepended text included.
            Assert.Equal(progress.GetLogText(), report);
            return report;
        }

        /// <summary>
        /// Splits on both line endings, trying \r\n first so that CRLF yields no empty lines. The
        /// first test checks that the report starts with the rule line, which puts the summary at
        /// index 3.
        /// </summary>
        static string Verdict(string report)
        {
            // The verdict block: a rule line, VERDICT, a rule line, then the summary line.
            return report.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None)[3];
        }

        [Fact]
        public void StepsOnAPreparedInstallGiveTheirFindingsAndVerdict()
        {
            Environment.SetEnvironmentVariable(InstallDiscovery.OverrideVariable, _install);
            Install(loadBehavior: 2, leaveOut: "IxmeRa.Core.Math.dll");
            // The server listens on the port of the admin service URL, so the run's request
            // reaches it.
            int port = new Uri(new IxmeRaAdminServices().Url).Port;

            string report;
            // Disposed before the second run, which therefore finds the server unreachable.
            using (var server = new LicenceServer.LicenceServer(port))
            {
                server.Start();
                report = Troubleshoot();
            }

            Assert.StartsWith("================", report);
            Assert.Equal("Required Ixmera files are missing from the install folder. Repair or reinstall Ixmera.", Verdict(report));
            Assert.Contains("These checks ran against " + _install + ", named by the IXMERA_INSTALLDIR", report);
            Assert.Contains("[Error] Required files missing from INSTALLDIR — IxmeRa.Core.Math.dll", report);
            Assert.Contains("[Warning] LoadBehavior is 2", report);
            Assert.Contains("[Fixed] Set HKCU LoadBehavior=3 (was 2", report);
            // The run itself changed the registry value.
            using (var key = Registry.CurrentUser.OpenSubKey(AddinRegistration.AddinKey))
                Assert.Equal(3, key.GetValue("LoadBehavior"));
            // The stand-in answers Test as a server that is up.
            Assert.Contains("Licence server http://127.0.0.1:" + port + "/services.asmx: reachable", report);
            Assert.DoesNotContain("Licence server not reachable", report);
            Assert.Contains("[Warning] No Ixmera.log", report);
            Assert.Contains("Excel start-up check skipped", report);
            Assert.Contains("Reference: TS-", report);

            // Without a registration or IXMERA_INSTALLDIR there is nothing to check, and no Excel start is offered.
            foreach (var key in _created)
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            // With the keys and the override gone, the second run finds no install at all.
            Environment.SetEnvironmentVariable(InstallDiscovery.OverrideVariable, null);
            report = Troubleshoot();
            Assert.Equal("Ixmera does not appear to be installed for this user. Reinstall, then run this tool again.", Verdict(report));
            Assert.Contains("[Error] Ixmera is not installed", report);
            Assert.Contains("Licence server http://127.0.0.1:" + port + "/services.asmx: not reachable", report);
            Assert.Contains("[Warning] Licence server not reachable", report);
        }

        [Fact]
        public void RecentFailuresResetTheSettingsUnlessALaterStartSucceeded()
        {
            Install(loadBehavior: 3);
            // Sessions are placed relative to now so that they fall inside the log window the
            // report covers.
            var now = DateTime.Now;
            // Three failing start-ups on consecutive days, with none after them.
            var failures = new[] { Session(now.AddDays(-3), true), Session(now.AddDays(-2), true), Session(now.AddDays(-1), true) };

            // Failing start-ups and nothing since: the saved settings are reset.
            var settings = SettingsFile(AddinVersion, ValidSettings);
            WriteLog(failures);
            var report = Troubleshoot();
            Assert.Contains("Log: 3 session(s); last 3: 3 add-in failure(s). Version " + AddinVersion, report);
            Assert.Contains("[Error] Recent start-up exception — System.IO.FileNotFoundException: Could not load file or assembly 'IxmeRa.Core.Math'", report);
            Assert.Contains("[Fixed] Reset saved settings after start-up failures", report);
            Assert.StartsWith("Saved Ixmera settings were reset", Verdict(report));
            // The reset removed the whole version folder, not only the file.
            Assert.False(Directory.Exists(Path.GetDirectoryName(settings)));
            // The session failing last is shown, and the days' sessions follow the findings.
            Assert.Contains("Last add-in failing session:", report);
            Assert.Contains("Ixmera.log for the last 31 days:", report);

            // The same failures, then a good start: the add-in recovered, so nothing is reset.
            settings = SettingsFile(AddinVersion, ValidSettings);
            // The same failures, followed by a success an hour ago.
            WriteLog(failures[0], failures[1], failures[2], Session(now.AddHours(-1), false));
            report = Troubleshoot();
            Assert.Contains("Later add-in launches succeeded.", report);
            Assert.DoesNotContain("Recent start-up exception", report);
            Assert.DoesNotContain("Reset saved settings", report);
            Assert.Equal("Install looks loadable. Recent Ixmera launches succeeded; earlier log exceptions were from tooling or have since recovered.", Verdict(report));
            // A fresh settings file was written before this run, and it must survive.
            Assert.True(File.Exists(settings));

            // A failure only the loader reported is not put down to the settings.
            WriteLog(Session(now.AddHours(-1), false),
                "Start log " + now.ToString("d-MMM-yyyy HH:mm", System.Globalization.CultureInfo.GetCultureInfo("en-GB")) + "\r\n"
                + "IxmeRa.ExcelAddin.Loader " + AddinVersion + "\r\n" + @"C:\Program Files\Ixmera" + "\r\n"
                + "Ixmera could not start: the .NET runtime failed to load\r\n");
            // The last session is headed by the loader and holds only its failure line.
            report = Troubleshoot();
            Assert.Contains("1 add-in failure(s), 1 reported by the loader", report);
            Assert.DoesNotContain("Reset saved settings", report);
            Assert.Equal("Recent start-up failed with Ixmera could not start: the .NET runtime failed to load. See the last failing session below.", Verdict(report));
            Assert.True(File.Exists(settings));
        }

        [Fact]
        public void ACorruptUserConfigIsBackedUpAndRemoved()
        {
            Install(loadBehavior: 3);
            const string corrupt = "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><userSettings>";
            var corruptPath = SettingsFile(AddinVersion, corrupt);
            // A valid file under an older version, which must survive the run.
            var olderPath = SettingsFile("7.0.0.0", ValidSettings);

            var report = Troubleshoot();

            Assert.Contains("user.config " + AddinVersion + ": CORRUPT", report);
            Assert.Contains("[Warning] Saved settings file is corrupt", report);
            Assert.Contains("[Fixed] Deleted corrupt user.config — Backup: ", report);
            Assert.StartsWith("Saved Ixmera settings were reset", Verdict(report));
            Assert.False(Directory.Exists(Path.GetDirectoryName(corruptPath)));
            // Only the corrupt version's folder goes.
            Assert.True(File.Exists(olderPath));

            // The backup folder is read back from the report line that names it; Dispose removes
            // it as a new backup.
            var backedUp = report.Split(new[] { "\r\n" }, StringSplitOptions.None)
                .First(l => l.StartsWith("Backed up settings to ")).Substring("Backed up settings to ".Length);
            // The backup holds the corrupt text unchanged.
            Assert.Equal(corrupt, File.ReadAllText(Path.Combine(backedUp, "user.config")));
        }
    }
}
