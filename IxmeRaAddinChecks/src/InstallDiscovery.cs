using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace IxmeRa.AddinChecks
{
    /// <summary>
    /// Finds the install the other checks run against: the product registration (HKCU for a per-user
    /// install, else the 64-bit and then the 32-bit view of HKLM), the folder it names, and the bitness of
    /// Excel and of the add-in's native loader.
    /// </summary>
    public sealed class InstallDiscovery
    {
        /// <summary>Names a folder to check instead of the installed one, e.g. a build output.</summary>
        public const string OverrideVariable = "IXMERA_INSTALLDIR";

        const string InstallDirValue = "InstallDir";
        const string VersionValue = "Version";
        const string LoaderDll = "IxmeRa.ExcelAddin.Loader.dll";
        const string AddinDll = "IxmeRa.ExcelAddin.dll";
        const string ClickToRunConfiguration = @"SOFTWARE\Microsoft\Office\ClickToRun\Configuration";

        static readonly RegistryHive[] Hives = { RegistryHive.CurrentUser, RegistryHive.LocalMachine, RegistryHive.LocalMachine };
        static readonly RegistryView[] Views = { RegistryView.Default, RegistryView.Registry64, RegistryView.Registry32 };

        readonly IRegistry _registry;

        public InstallDiscovery(IRegistry registry)
        {
            if (registry == null)
                throw new ArgumentNullException("registry");
            _registry = registry;
        }

        /// <summary>Reports a missing install, a missing folder and a bitness mismatch; changes nothing.</summary>
        public InstallState Discover(ICheckLog log, ICheckReport report)
        {
            var install = new InstallState();

            // The first registration found wins, so a per-user install hides a per-machine one, as it does for Excel.
            var found = -1;
            for (var i = 0; i < Hives.Length && found < 0; i++)
                if (_registry.KeyExists(Hives[i], Views[i], AddinRegistration.ProductRegPath))
                    found = i;

            string registeredDir = null, registeredVersion = null;
            int? addinBits = null;
            if (found >= 0)
            {
                install.IsPerUser = Hives[found] == RegistryHive.CurrentUser;
                registeredDir = _registry.GetString(Hives[found], Views[found], AddinRegistration.ProductRegPath, InstallDirValue);
                registeredVersion = _registry.GetString(Hives[found], Views[found], AddinRegistration.ProductRegPath, VersionValue);
                // A per-machine install registers in the view of its own bitness.
                if (!install.IsPerUser)
                    addinBits = Views[found] == RegistryView.Registry64 && Environment.Is64BitOperatingSystem ? 64 : 32;
                log.WriteLine("Registration: {0} {1} {2}\\{3}={4}, {5}={6}", install.IsPerUser ? "HKCU" : "HKLM", Views[found],
                    AddinRegistration.ProductRegPath, InstallDirValue, registeredDir ?? "(not set)", VersionValue, registeredVersion ?? "(not set)");
            }
            else
                log.WriteLine("Registration: no {0} in HKCU or HKLM", AddinRegistration.ProductRegPath);

            var overrideDir = Environment.GetEnvironmentVariable(OverrideVariable);
            install.IsOverridden = !string.IsNullOrEmpty(overrideDir);
            install.InstallDir = PathUtil.ExistingDir(install.IsOverridden ? overrideDir : registeredDir);
            if (install.IsOverridden)
            {
                log.WriteLine("{0}={1} is used instead of the registered folder", OverrideVariable, overrideDir);
                var installed = PathUtil.ExistingDir(registeredDir);
                if (installed != null && install.InstallDir != null && !PathUtil.SamePath(installed, install.InstallDir))
                    log.WriteLine("The installed copy at {0} is not checked", installed);
            }

            if (found < 0 && !install.IsOverridden)
                report.Add(CheckSeverity.Error, "install.missing", "Ixmera is not installed",
                    @"There is no HKCU or HKLM\" + AddinRegistration.ProductRegPath + ".");
            else if (install.InstallDir == null)
                report.Add(CheckSeverity.Error, "install.dir-missing", "No Ixmera install folder",
                    install.IsOverridden ? OverrideVariable + " names " + overrideDir + ", which does not exist."
                    : string.IsNullOrEmpty(registeredDir) ? "The registration names no folder."
                    : registeredDir + " does not exist.");

            if (install.InstallDir != null)
            {
                // The loader is native, so its PE header tells the bitness Excel needs.
                addinBits = PathUtil.GetPeBitness(Path.Combine(install.InstallDir, LoaderDll)) ?? addinBits;
                install.AddinVersion = FileVersion(Path.Combine(install.InstallDir, AddinDll));
            }
            if (install.AddinVersion == null && !install.IsOverridden)
                install.AddinVersion = registeredVersion;

            var excelBits = ExcelBits(out install.ClickToRun);
            // The registry view that matters is the one Excel reads; the add-in's own bitness stands in when no Excel is found.
            install.Is64BitInstall = (excelBits ?? addinBits) == 64;

            log.WriteLine("Install: {0} ({1}), version {2}", install.InstallDir ?? "(none)",
                install.IsPerUser ? "per-user" : "per-machine", install.AddinVersion ?? "unknown");
            log.WriteLine("Excel: {0}{1}; Ixmera loader: {2}", PathUtil.FormatBits(excelBits),
                install.ClickToRun ? " Click-to-Run" : "", PathUtil.FormatBits(addinBits));

            if (excelBits != null && addinBits != null && excelBits != addinBits)
                report.Add(CheckSeverity.Error, "install.bitness", "Excel and Ixmera bitness differ",
                    string.Format("Excel is {0} but Ixmera is {1}, so Excel cannot load it. Install the {0} edition of Ixmera.",
                        PathUtil.FormatBits(excelBits), PathUtil.FormatBits(addinBits)));
            return install;
        }

        /// <summary>Bitness of the newest Office found: Click-to-Run names its platform, an MSI install the view it registered in.</summary>
        int? ExcelBits(out bool clickToRun)
        {
            var platform = _registry.GetString(RegistryHive.LocalMachine, RegistryView.Registry64, ClickToRunConfiguration, "Platform");
            clickToRun = !string.IsNullOrEmpty(platform);
            if (clickToRun)
                return string.Equals(platform.Trim(), "x64", StringComparison.OrdinalIgnoreCase) ? 64 : 32;

            int? bits = null;
            foreach (var version in ExcelVersions.Installed(_registry))
            {
                var key = string.Format(@"SOFTWARE\Microsoft\Office\{0}.0\Excel\InstallRoot", version);
                // On 32-bit Windows the 64-bit view is the only one, and holds 32-bit Office.
                if (!string.IsNullOrEmpty(_registry.GetString(RegistryHive.LocalMachine, RegistryView.Registry64, key, "Path")))
                    bits = Environment.Is64BitOperatingSystem ? 64 : 32;
                else if (!string.IsNullOrEmpty(_registry.GetString(RegistryHive.LocalMachine, RegistryView.Registry32, key, "Path")))
                    bits = 32;
            }
            return bits;
        }

        static string FileVersion(string path)
        {
            try
            {
                if (!File.Exists(path))
                    return null;
                var version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                return string.IsNullOrEmpty(version) ? null : version;
            }
            catch
            {
                return null;
            }
        }
    }
}
