using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace ExcelHost.Tests
{
    /// <summary>
    /// Runs ExcelHost.exe, which starts the add-in with Excel's calls, and works it line by line as a
    /// user would, reading what it prints. Its settings, licence store, registry and log (HOME,
    /// XDG_DATA_HOME, XDG_CONFIG_HOME, TMPDIR) are in a temporary folder, so nothing is activated.
    /// </summary>
    public sealed class HostTests : IDisposable
    {
        readonly string _root = Path.Combine(Path.GetTempPath(), "ixmera-host-" + Guid.NewGuid().ToString("N"));
        readonly StringBuilder _output = new StringBuilder();
        readonly ProcessStartInfo _info;
        Process _host;
        int _read;

        public HostTests()
        {
            var csv = Path.Combine(_root, "data.csv");
            Directory.CreateDirectory(_root);
            File.WriteAllText(csv, "Group,Height\na,164\nb,182.9\na,174.9\n");
            var bin = Path.GetDirectoryName(new Uri(typeof(HostTests).Assembly.CodeBase).LocalPath);
            var info = _info = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "ExcelHost.exe") + "\" \"" + csv + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            foreach (var variable in new[] { "HOME", "TMPDIR", "XDG_DATA_HOME", "XDG_CONFIG_HOME" })
            {
                info.EnvironmentVariables[variable] = Path.Combine(_root, variable);
                Directory.CreateDirectory(info.EnvironmentVariables[variable]);
            }
        }

        public void Dispose()
        {
            if (!_host.HasExited)
                _host.Kill();
            _host.Dispose();
            Directory.Delete(_root, true);
        }

        /// <summary>Starts the host (again, after the last start has quit: the user's settings are kept).</summary>
        void Start()
        {
            _host?.Dispose();
            _host = new Process { StartInfo = _info };
            _host.OutputDataReceived += (sender, e) => { lock (_output) _output.Append(e.Data).Append('\n'); };
            _host.Start();
            _host.BeginOutputReadLine();
        }

        void Send(string command)
        {
            _host.StandardInput.WriteLine(command);
        }

        /// <summary>Waits for the host to print text; returns what it printed since the last wait.</summary>
        string WaitFor(string text)
        {
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromMinutes(2))
            {
                lock (_output)
                {
                    var at = _output.ToString().IndexOf(text, _read, StringComparison.Ordinal);
                    if (at >= 0)
                    {
                        var printed = _output.ToString(_read, at + text.Length - _read);
                        _read = at + text.Length;
                        return printed;
                    }
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("The host did not print " + text + ":\n" + _output);
        }

        string Log()
        {
            using (var reader = new StreamReader(Path.Combine(_root, "TMPDIR", "Ixmera.log"), Encoding.Unicode))
                return reader.ReadToEnd();
        }

        [Fact]
        public void AddinStartsThroughExcelsCallsAndDisconnectsCleanly()
        {
            Start();

            // The ribbon is printed; then, the update check done, nothing activated, the free trial is offered.
            var printed = WaitFor("[Start free trial...]");
            Assert.StartsWith("tab ai1 \"Ixmera\"\n  group ai2 \"Validation\"\n", printed);
            Assert.Contains("\n      button ai29 \"Dataset\"\n", printed);
            Assert.Contains("window \"Ixmera\"\n  Ixmera is not activated. Start a free trial, or activate your licence.", printed);

            // The user closes the offer, then Excel.
            Send("quit");
            Assert.True(_host.WaitForExit(60000));
            Assert.Equal(0, _host.ExitCode);
            var log = Log();
            Assert.Contains("IxmeRa.ExcelAddin.Addin OnStartupComplete complete", log);
            Assert.Contains("Leaving IxmeRa.ExcelAddin.Addin OnDisconnection", log);
            Assert.DoesNotContain("Exception", log);
        }

        [Fact]
        public void CommandBehindTheLicenceIsRefusedWhileNothingIsActivated()
        {
            using (var server = new LicenceServer.LicenceServer(LicenceServer.LicenceServer.DefaultPort))
            {
                server.Start();
                Start();
                WaitFor("[Start free trial...]");
                Send("click Remind me later");
                Send("select data!A1:B4");

                // Dataset asks to activate; the free trial the user starts is refused by the server.
                Send("press ai29");
                Send("click Start free trial...");
                Send("close");
                Send("close");
                Send("sheets");
                Send("quit");
                Assert.True(_host.WaitForExit(60000));
            }
            var printed = WaitFor("> quit");
            Assert.Contains("> press ai29\nwindow \"Ixmera\"\n  Ixmera is not activated.", printed);
            Assert.Contains("The free trial could not be started: StartFreeTrial refused: this licence server grants, activates and deactivates no licence.", printed);

            // The command did not run: no window but the licence ones came up, and the workbook is as it was.
            Assert.Equal(new[] { "window \"Activate Ixmera\"", "window \"Ixmera\"" }, printed.Split('\n').Where(l => l.StartsWith("window")).Distinct().OrderBy(l => l));
            Assert.EndsWith("> sheets\ndata\nGroup\tHeight\na\t164\nb\t182.9\na\t174.9\n> quit", printed);
        }

        [Fact]
        public void FeedbackReachesTheServerAndAnActivationIsRefused()
        {
            var reports = Path.Combine(_root, "reports");
            using (var server = new LicenceServer.LicenceServer(LicenceServer.LicenceServer.DefaultPort, reports))
            {
                server.Start();
                Start();
                WaitFor("[Start free trial...]");
                Send("click Remind me later");
                // Send Feedback, from Ixmera's menu (not behind the licence check).
                Send("press ai1300");
                Send("type Recalculate is slow");
                Send("click Send");
                // Activate: the server refuses the product key; About then shows no licence.
                Send("press ai1305");
                Send("type ABCD-1234");
                Send("click Activate");
                Send("close");
                Send("press ai1314");
                Send("close");
                Send("quit");
                Assert.True(_host.WaitForExit(60000));
            }
            var printed = WaitFor("> quit");
            Assert.Equal("Subject: \n\nRecalculate is slow", File.ReadAllText(Directory.GetFiles(reports).Single()));
            Assert.Contains("The licence could not be activated: ActivateLicence refused", printed);
            Assert.Contains("> press ai1314\nwindow \"About Ixmera\"", printed);
            Assert.Contains("Licence: none activated", printed);
        }

        [Fact]
        public void AWorkbookSetToLoadOnStartUpOpensAtTheNextStart()
        {
            // A start writes the user's settings, where Load this workbook on start-up (behind the
            // licence check) stores the active workbook's path.
            Start();
            WaitFor("[Start free trial...]");
            Send("quit");
            Assert.True(_host.WaitForExit(60000));
            var book = Path.Combine(_root, "start.csv");
            File.WriteAllText(book, "Defect\nA\n");
            var config = Directory.GetFiles(_root, "user.config", SearchOption.AllDirectories).Single();
            var settings = XDocument.Load(config);
            settings.Descendants("setting").Single(s => (string)s.Attribute("name") == "OpenWorkbookOnStartup").Element("value").Value = book;
            settings.Save(config);

            // The next start opens it beside the workbook Excel was started with.
            Start();
            WaitFor("[Start free trial...]");
            Send("click Remind me later");
            Send("sheets");
            Send("quit");
            Assert.True(_host.WaitForExit(60000));
            Assert.EndsWith("> sheets\ndata\nGroup\tHeight\na\t164\nb\t182.9\na\t174.9\nstart\nDefect\nA\n> quit", WaitFor("> quit"));
        }

        [Fact]
        public void TheNoticesBuyLicenseLinkPrintsThePageItOpens()
        {
            Start();
            WaitFor("[Start free trial...]");
            Send("click Buy license");
            Send("quit");
            Assert.True(_host.WaitForExit(60000));
            Assert.Contains("> click Buy license\nxdg-open https://www.vendor.example/buy?key=\n", WaitFor("> quit"));
        }
    }
}
