using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using IxmeRa.AddinChecks;
using Xunit;

namespace IxmeRa.Services.Utility.Tests
{
    /// <summary>
    /// Runs IxmeRa.Services.Utility.exe as its callers do, from a copy in a temporary install folder, with its
    /// registry (HOME), application data (XDG_DATA_HOME, XDG_CONFIG_HOME) and %TEMP% (TMPDIR, which holds
    /// Ixmera.log) in temporary folders. The windows of /activate, /deactivate and /update wait for a user: the
    /// test reads what they say from Ixmera.log and then ends the program. Tests that need the licence-server
    /// stand-in start it on the port of the program's setting.
    /// </summary>
    public sealed class UtilityTests : IDisposable
    {
        const string ProgramFile = "IxmeRa.Services.Utility.exe";
        static readonly string[] ProgramFiles =
            { ProgramFile, ProgramFile + ".config", "IxmeRa.Services.dll", "IxmeRa.StdLib.dll", "IxmeRa.AddinChecks.dll", "PostSharp.dll" };
        const string Refused = " refused: this licence server grants, activates and deactivates no licence.";

        readonly string _root = Path.Combine(Path.GetTempPath(), "ixmera-su-" + Guid.NewGuid().ToString("N"));
        readonly string _install;
        readonly string _temp;
        readonly string _data;

        public UtilityTests()
        {
            _install = Folder("install");
            _temp = Folder("tmp");
            _data = Folder("data");
            // The build output, not the runner's shadow copy.
            var bin = Path.GetDirectoryName(new Uri(typeof(UtilityTests).Assembly.CodeBase).LocalPath);
            foreach (var file in ProgramFiles)
                File.Copy(Path.Combine(bin, file), Path.Combine(_install, file));
            // Set here too, so the licence store this test writes is the one the program reads.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _data);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Folder("config"));
            Environment.SetEnvironmentVariable(InstallDiscovery.OverrideVariable, null);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            Environment.SetEnvironmentVariable(InstallDiscovery.OverrideVariable, null);
            Directory.Delete(_root, true);
        }

        string Folder(string name)
        {
            var path = Path.Combine(_root, name);
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>The port of the licence-server URL in the program's settings.</summary>
        int Port
        {
            get
            {
                var setting = XDocument.Load(Path.Combine(_install, ProgramFile + ".config")).Descendants("setting")
                    .Single(s => (string)s.Attribute("name") == "IxmeRa_Services_WebServices_LicenceServices");
                return new Uri(setting.Element("value").Value).Port;
            }
        }

        string LicenceStore
        {
            get { return Path.Combine(_data, LicenceManager.CompanyName, LicenceManager.ProductName, "Licence6"); }
        }

        Process Start(bool redirectError, params string[] args)
        {
            var info = new ProcessStartInfo("mono", string.Join(" ", new[] { Path.Combine(_install, ProgramFile) }.Concat(args).Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardError = redirectError,
            };
            info.EnvironmentVariables["HOME"] = Folder("home");
            info.EnvironmentVariables["TMPDIR"] = _temp;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        /// <summary>Runs a command that ends by itself; returns its exit code and what it wrote to stderr.</summary>
        Tuple<int, string> Run(params string[] args)
        {
            using (var process = Start(true, args))
            {
                var error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                return Tuple.Create(process.ExitCode, error);
            }
        }

        /// <summary>Runs a command whose window waits for a user until the log holds text, then ends it; returns the log.</summary>
        string RunUntilLogged(string text, params string[] args)
        {
            using (var process = Start(false, args))
            {
                var watch = Stopwatch.StartNew();
                while (!Log().Contains(text) && !process.HasExited && watch.Elapsed < TimeSpan.FromMinutes(1))
                    Thread.Sleep(200);
                if (!process.HasExited)
                {
                    process.Kill();
                    process.WaitForExit();
                }
            }
            return Log();
        }

        string Log()
        {
            var path = Path.Combine(_temp, "Ixmera.log");
            if (!File.Exists(path))
                return "";
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream, Encoding.Unicode))
                return reader.ReadToEnd();
        }

        [Fact]
        public void ProductKeyIsWrittenAndReadBackAndAnUnreadableFileIsLeftAlone()
        {
            var path = Path.Combine(_install, LicenceConfigurationXML.FileName);
            Assert.Equal(0, Run("/productkey", " KEY-1 ", path).Item1);
            Assert.Equal("KEY-1", LicenceConfigurationXML.Read(path).ProductKey);
            Assert.DoesNotContain("KEY-1", File.ReadAllText(path));

            // An empty key writes nothing; another key replaces the one in the file.
            Assert.Equal(0, Run("/productkey", " ", path).Item1);
            Assert.Equal("KEY-1", LicenceConfigurationXML.Read(path).ProductKey);
            Assert.Equal(0, Run("/productkey", "KEY-2", path).Item1);
            Assert.Equal("KEY-2", LicenceConfigurationXML.Read(path).ProductKey);

            var other = Path.Combine(_install, "other.config");
            const string content = "<configuration><appSettings /></configuration>";
            File.WriteAllText(other, content);
            var result = Run("/productkey", "KEY-3", other);
            Assert.Equal(1, result.Item1);
            Assert.Contains(other + " already exists but could not be read as a licence configuration, so the product key was not written.", result.Item2);
            Assert.Equal(content, File.ReadAllText(other));
        }

        [Fact]
        public void CheckReportsTheFileMissingFromThePreparedInstallFolder()
        {
            var folder = Folder("addin");
            foreach (var file in AddinRegistration.RequiredFiles)
                if (file != "IxmeRa.Core.Math.dll")
                    File.WriteAllBytes(Path.Combine(folder, file), new byte[0]);
            Environment.SetEnvironmentVariable(InstallDiscovery.OverrideVariable, folder);

            var result = Run("/check");

            Assert.Equal(1, result.Item1);
            Assert.Contains("IXMERA_INSTALLDIR=" + folder + " is used instead of the registered folder", result.Item2);
            Assert.Contains("IxmeRa.Core.Math.dll: MISSING", result.Item2);
            Assert.Contains("[Error] files.missing: Required files missing from INSTALLDIR - IxmeRa.Core.Math.dll\n", result.Item2.Replace("\r\n", "\n"));
            Assert.Contains("IxmeRa.Services.Utility /check", Log());
        }

        [Fact]
        public void ActivationIsRefusedByTheLicenceServerAndSaysSo()
        {
            Assert.Equal(0, Run("/productkey", "KEY-1", Path.Combine(_install, LicenceConfigurationXML.FileName)).Item1);

            string log;
            using (var server = new LicenceServer.LicenceServer(Port))
            {
                server.Start();
                // The product key given at install is activated as soon as the window opens.
                log = RunUntilLogged("The licence could not be activated", "/activate", ProgramFile);
            }

            Assert.Contains("The licence could not be activated: ActivateLicence" + Refused, log);
            Assert.False(File.Exists(LicenceStore));
        }

        [Fact]
        public void DeactivationIsRefusedByTheLicenceServerAndTheLicenceStays()
        {
            using (var server = new LicenceServer.LicenceServer(Port))
            {
                server.Start();

                // With no licence there is nothing to deactivate: the program ends without a window.
                using (var process = Start(false, "/deactivate", ProgramFile))
                    Assert.True(process.WaitForExit(60000));
                Assert.DoesNotContain("deactivated", Log());

                // A purchased licence as its activation left it: the record encrypted for this user and site.
                var siteId = Guid.NewGuid();
                Directory.CreateDirectory(Path.GetDirectoryName(LicenceStore));
                File.WriteAllBytes(Path.Combine(Path.GetDirectoryName(LicenceStore), "SiteId"), siteId.ToByteArray());
                var record = "<Licence><State>Commercial</State><ProductKey>KEY-1</ProductKey><SiteId>" + siteId +
                             "</SiteId><LicencedFeatures>Standard Quality</LicencedFeatures><Activated>" +
                             DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "T00:00:00</Activated></Licence>";
                File.WriteAllBytes(LicenceStore, ProtectedData.Protect(Encoding.UTF8.GetBytes(record), siteId.ToByteArray(), DataProtectionScope.CurrentUser));

                var log = RunUntilLogged("The licence could not be deactivated", "/deactivate", ProgramFile);
                Assert.Contains("Licence: Purchased licence Standard, Quality, site " + siteId, log);
                Assert.Contains("The licence could not be deactivated: DeactivateLicence" + Refused + " It stays activated on this computer.", log);
            }
            Assert.True(File.Exists(LicenceStore));
        }

        [Fact]
        public void UpdateDownloadsTheFileFromTheStandIn()
        {
            var files = Folder("files");
            var setup = new byte[200000];
            new Random(1).NextBytes(setup);
            File.WriteAllBytes(Path.Combine(files, "IxmeRaSetup.msi"), setup);
            var url = "http://127.0.0.1:" + Port + "/";

            string log;
            using (var server = new LicenceServer.LicenceServer(Port, null, files))
            {
                server.Start();
                log = RunUntilLogged("downloaded from", "/update", url + "IxmeRaSetup.msi", "IxmeRaSetup.msi", "7010415", ProgramFile);
                Assert.Contains("Update 7.1.415 downloaded from " + url + "IxmeRaSetup.msi to " + Path.Combine(_temp, "IxmeRaSetup.msi") + " (200000 bytes)", log);
                Assert.Equal(setup, File.ReadAllBytes(Path.Combine(_temp, "IxmeRaSetup.msi")));

                // A file the server does not have: the window says so and leaves nothing behind.
                log = RunUntilLogged("could not be downloaded", "/update", url + "Missing.msi", "Missing.msi", "7010415", ProgramFile);
            }
            Assert.Contains("The update could not be downloaded from " + url + "Missing.msi: ", log);
            Assert.False(File.Exists(Path.Combine(_temp, "Missing.msi")));
        }
    }
}
