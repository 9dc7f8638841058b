/*
 * Tests the add-in installation checks against the real current-user registry, reached through
 * WindowsRegistry, and a temporary folder made for each test. The constructor creates the folder
 * and clears the install-override variable. InstallPerUser writes the product's registry values
 * and files through Set, which records each key it creates, so Dispose can delete those trees,
 * clear the variable again and remove the folder. Each test makes a fresh CheckRun, gets an
 * InstallState from Discover, hands that state to one check class and asserts on the findings by
 * code and severity. The last test wraps the registry in ReadOnlyRegistry: findings are still
 * reported, but nothing is written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Win32;
using Xunit;

namespace IxmeRa.AddinChecks.Tests
{
    /// <summary>
    /// Runs the checks as IxmeRa.Services.Utility /check does, against Mono's registry (HKCU) and a temporary
    /// install folder. Each test removes the registry keys it created.
    /// </summary>
    public sealed class AddinChecksTests : IDisposable
    {
        /// <summary>
        /// Both CLSID paths end in InprocServer32. Its default value, written by Set with a null
        /// name, is the server DLL path that the COM registration test points at the installed
        /// loader or at another file.
        /// </summary>
        const string LoaderClsidKey = @"Software\Classes\CLSID\" + AddinRegistration.LoaderClsid + @"\InprocServer32";
        const string TaskPaneClsidKey = @"Software\Classes\CLSID\" + AddinRegistration.TaskPaneClsid + @"\InprocServer32";
        /// <summary>
        /// The DisabledItems key under Excel 16.0's Resiliency key is where the read-only test puts
        /// a binary entry naming the loader, for FixDisabledItems to try to clear.
        /// </summary>
        const string DisabledItemsKey = @"SOFTWARE\Microsoft\Office\16.0\Excel\Resiliency\DisabledItems";

        /// <summary>
        /// A fresh GUID in the folder name keeps test instances from sharing an install directory.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "ixmera-checks-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Holds the outermost registry keys this instance created. Keys that already existed
        /// before the test never enter the list, so Dispose removes only what the test added.
        /// </summary>
        readonly List<string> _created = new List<string>();

        public AddinChecksTests()
        {
            Directory.CreateDirectory(_dir);
            // Cleared in case an override is already set in the process, which would make
            // discovery report that folder instead of the registry install.
            Environment.SetEnvironmentVariable(InstallDiscovery.OverrideVariable, null);
        }

        public void Dispose()
        {
            // Cleared again so an override set by a test does not reach the next test in the same
            // process.
            Environment.SetEnvironmentVariable(InstallDiscovery.OverrideVariable, null);
            // With false, a key that is already gone raises no error.
            foreach (var key in _created)
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            Directory.Delete(_dir, true);
        }

        /// <summary>Sets a HKCU value, remembering the outermost key that did not exist yet.</summary>
        void Set(string key, string name, object value)
        {
            var parts = key.Split('\\');
            // Walks the path from its first segment outward. For
            // Software\Classes\CLSID\{id}\InprocServer32 it tries Software, then Software\Classes,
            // and so on. The first prefix that does not open is recorded and the walk stops, since
            // every key below it will be new as well.
            for (var i = 1; i <= parts.Length; i++)
            {
                var path = string.Join("\\", parts, 0, i);
                using (var existing = Registry.CurrentUser.OpenSubKey(path))
                    if (existing == null)
                    {
                        // The Contains check keeps each tree listed once, so Dispose deletes it
                        // once.
                        if (!_created.Contains(path)) _created.Add(path);
                        break;
                    }
            }
            // CreateSubKey opens the key if it exists and otherwise creates every missing level; a
            // null name writes the key's default value.
            using (var created = Registry.CurrentUser.CreateSubKey(key))
                created.SetValue(name, value);
        }

        /// <summary>A per-user install: the registration, a 64-bit loader and the other required files but one.</summary>
        void InstallPerUser(string leaveOut = null)
        {
            // Discovery reads these two values back as the state's InstallDir and AddinVersion.
            Set(AddinRegistration.ProductRegPath, "InstallDir", _dir);
            Set(AddinRegistration.ProductRegPath, "Version", "6.23.1.0");
            // Each required file is written empty, except the one named by leaveOut, so a test can
            // make exactly one file missing.
            foreach (var file in AddinRegistration.RequiredFiles)
                if (file != leaveOut)
                    File.WriteAllBytes(Path.Combine(_dir, file), new byte[0]);
            // MZ header pointing at a PE header whose machine is AMD64.
            var loader = new byte[0x46];
            // Offset 0x3C of an MZ header holds the offset of the PE header, here 0x40.
            loader[0] = (byte)'M'; loader[1] = (byte)'Z'; loader[0x3C] = 0x40;
            // The four-byte PE signature at 0x40 is followed by the machine field at 0x44, stored
            // little-endian, so the bytes 0x64 then 0x86 read as 0x8664.
            loader[0x40] = (byte)'P'; loader[0x41] = (byte)'E'; loader[0x44] = 0x64; loader[0x45] = 0x86;
            // Written after the required-files loop, so if that loop also wrote an empty file of
            // this name, this content replaces it.
            File.WriteAllBytes(Path.Combine(_dir, "IxmeRa.ExcelAddin.Loader.dll"), loader);
        }

        /// <summary>
        /// The same run is passed as both of Discover's arguments, as the tests also do with every
        /// check method.
        /// </summary>
        static InstallState Discover(IRegistry registry, CheckRun run)
        {
            return new InstallDiscovery(registry).Discover(run, run);
        }

        [Fact]
        public void DiscoveryFindsThePerUserInstallOrTheOverride()
        {
            var run = new CheckRun();
            // Before InstallPerUser writes anything, discovery finds no install directory and
            // records an install.missing finding.
            Assert.Null(Discover(new WindowsRegistry(), run).InstallDir);
            // Report.Summarise in the trouble-shooter matches this title.
            Assert.Contains("not installed", run.Find("install.missing").Title);

            InstallPerUser();
            run = new CheckRun();
            var state = Discover(new WindowsRegistry(), run);
            Assert.Equal(_dir, state.InstallDir);
            Assert.True(state.IsPerUser);
            Assert.True(state.Is64BitInstall);
            Assert.False(state.IsOverridden);
            Assert.Equal("6.23.1.0", state.AddinVersion);
            // The log text is the assertion message, so a failure shows what the run recorded.
            Assert.False(run.HasErrors, run.LogText);

            var other = Directory.CreateDirectory(Path.Combine(_dir, "build")).FullName;
            // The override names a folder with no registry entry of its own, yet discovery reports
            // it instead of the registry's InstallDir.
            Environment.SetEnvironmentVariable(InstallDiscovery.OverrideVariable, other);
            state = Discover(new WindowsRegistry(), new CheckRun());
            Assert.True(state.IsOverridden);
            Assert.Equal(other, state.InstallDir);
        }

        [Fact]
        public void RequiredFilesCheckNamesTheMissingFile()
        {
            // Leaving out one file should give a files.missing finding at Error severity, whose
            // detail is that file's name.
            InstallPerUser(leaveOut: "IxmeRa.Core.Math.dll");
            var run = new CheckRun();
            FileChecks.CheckRequiredFiles(run, run, Discover(new WindowsRegistry(), run));

            var missing = run.Find("files.missing");
            Assert.Equal(CheckSeverity.Error, missing.Severity);
            Assert.Equal("IxmeRa.Core.Math.dll", missing.Detail);
            Assert.Contains("Required file", missing.Title);
        }

        [Fact]
        public void ComRegistrationAcceptsTheInstalledLoaderAndFlagsATaskPaneElsewhere()
        {
            InstallPerUser();
            var loader = Path.Combine(_dir, "IxmeRa.ExcelAddin.Loader.dll");
            // Both CLSIDs point at the installed loader and both ProgIDs name their CLSID; with
            // this setup the first run reports no error.
            Set(LoaderClsidKey, null, loader);
            Set(TaskPaneClsidKey, null, loader);
            Set(@"Software\Classes\" + AddinRegistration.ProgId + @"\CLSID", null, AddinRegistration.LoaderClsid);
            Set(@"Software\Classes\" + AddinRegistration.TaskPaneProgId + @"\CLSID", null, AddinRegistration.TaskPaneClsid);

            var registry = new WindowsRegistry();
            var run = new CheckRun();
            new ComRegistrationChecks(registry).Check(run, run, Discover(registry, run));
            Assert.False(run.HasErrors, run.LogText);

            // Only the task pane's server is moved, to another existing file in the install
            // folder, so exactly one error is expected.
            var other = Path.Combine(_dir, "other.dll");
            File.WriteAllBytes(other, new byte[0]);
            Set(TaskPaneClsidKey, null, other);
            run = new CheckRun();
            new ComRegistrationChecks(registry).Check(run, run, Discover(registry, run));
            // FindAll keeps only Error findings, so warnings in the run do not affect the
            // comparison.
            Assert.Equal(new[] { "com.taskpane-wrong-server" }, run.Findings.FindAll(f => f.Severity == CheckSeverity.Error).ConvertAll(f => f.Code));
        }

        [Fact]
        public void LoadBehaviorIsRepairedToThree()
        {
            InstallPerUser();
            // Written as an int; the check is expected to report it as disconnected and then set
            // it to 3.
            Set(AddinRegistration.AddinKey, "LoadBehavior", 2);
            var registry = new WindowsRegistry();
            var run = new CheckRun();
            var state = Discover(registry, run);

            // The first call repairs the value and returns true. The second, with the value now 3,
            // finds nothing to repair and returns false.
            Assert.True(new AutoStartChecks(registry).FixLoadBehavior(run, run, state));
            Assert.Equal(CheckSeverity.Warning, run.Find("loadbehavior.disconnected").Severity);
            Assert.Equal(CheckSeverity.Fixed, run.Find("loadbehavior.fixed-hkcu").Severity);
            Assert.Equal(3, registry.GetValue(RegistryHive.CurrentUser, RegistryView.Default, AddinRegistration.AddinKey, "LoadBehavior"));
            Assert.False(new AutoStartChecks(registry).FixLoadBehavior(run, run, state));
        }

        [Fact]
        public void ReadOnlyRunReportsButWritesNothing()
        {
            InstallPerUser();
            Set(AddinRegistration.AddinKey, "LoadBehavior", 2);
            // A UTF-16 string with a terminating null that names the loader in lower case, enough
            // for the disabled-items check to try to clear it.
            Set(DisabledItemsKey, "1", Encoding.Unicode.GetBytes(@"c:\ixmera\ixmera.excelAddin.loader.dll" + "\0"));

            // The sequence of AddinCheck.Run with /norepair.
            IRegistry registry = new ReadOnlyRegistry(new WindowsRegistry());
            var run = new CheckRun();
            var state = Discover(registry, run);
            FileChecks.CheckRequiredFiles(run, run, state);
            new ComRegistrationChecks(registry).Check(run, run, state);
            var autoStart = new AutoStartChecks(registry);
            autoStart.FixDisabledItems(run, run);
            // Both fixers try to write. The wrapper refuses, so the run records write-failed
            // findings instead of Fixed ones.
            autoStart.FixLoadBehavior(run, run, state);
            new OfficePolicyChecks(registry).Check(run, run);

            Assert.False(run.HasFixes, run.LogText);
            Assert.True(run.HasCode("loadbehavior.hkcu-write-failed") && run.HasCode("disableditems.clear-failed"), run.LogText);
            // Reading straight from Registry.CurrentUser, past the wrapper, shows that the value 2
            // and the single disabled entry are still there.
            using (var key = Registry.CurrentUser.OpenSubKey(AddinRegistration.AddinKey))
                Assert.Equal(2, key.GetValue("LoadBehavior"));
            using (var key = Registry.CurrentUser.OpenSubKey(DisabledItemsKey))
                Assert.Equal(new[] { "1" }, key.GetValueNames());
        }
    }
}
