// Left out of the build: AutoStartChecks is built from IxmeRaTroubleShooter/src/AddinChecks/AutoStartChecks.cs.
using Microsoft.Win32;

namespace IxmeRa.AddinChecks
{
    /// <summary>Registry-only checks and fixes.</summary>
    public sealed class AutoStartChecks
    {
        /// <summary>
        /// Registry access given at construction; every read, write and delete in the class goes
        /// through it, with HKCU always read in the default view and HKLM in an explicit 32- or
        /// 64-bit view.
        /// </summary>
        readonly IRegistry _registry;

        /// <summary>
        /// Throwing on null here lets every method use _registry without checking it again.
        /// </summary>
        public AutoStartChecks(IRegistry registry)
        {
            if (registry == null)
                throw new System.ArgumentNullException("registry");
            _registry = registry;
        }

        /// <summary>
        /// Turns a LoadBehavior DWORD into text for the log and the report. Null means the value
        /// was absent, and a number outside the listed cases comes back as plain digits, e.g. 4
        /// gives "4".
        /// </summary>
        public static string DescribeLoadBehavior(int? value)
        {
            if (value == null)
                return "not set";
            switch (value.Value)
            {
                case 0: return "0 (disconnected — will not load)";
                case 1: return "1 (connected)";
                case 2: return "2 (Excel disconnected it after a load failure)";
                case 3: return "3 (load at start-up — correct)";
                case 8: return "8 (load on demand)";
                case 9: return "9 (connected, load on demand)";
                case 16: return "16 (connect first time only)";
                default: return value.Value.ToString();
            }
        }

        /// <summary>Sets HKCU LoadBehavior, and HKLM LoadBehavior where it is set, to 3. True when something was changed.</summary>
        public bool FixLoadBehavior(ICheckLog log, ICheckReport report, InstallState install)
        {
            // HKLM is read in the 64-bit view for a 64-bit install and in the 32-bit view
            // otherwise; the later HKLM write uses the same view, so it changes the key that was
            // read.
            var perMachineView = install.Is64BitInstall
                ? RegistryView.Registry64
                : RegistryView.Registry32;
            var hkcu = _registry.GetDword(Microsoft.Win32.RegistryHive.CurrentUser, RegistryView.Default,
                AddinRegistration.AddinKey, "LoadBehavior");
            var hklm = _registry.GetDword(Microsoft.Win32.RegistryHive.LocalMachine, perMachineView,
                AddinRegistration.AddinKey, "LoadBehavior");

            int? click = null;
            string clickPath = null;
            // Only for Click-to-Run is the virtualised machine hive read, always through the
            // 64-bit view, on a path chosen by bitness. This value is logged and can decide the
            // effective value, but it is never written.
            if (install.ClickToRun)
            {
                clickPath = install.Is64BitInstall
                    ? @"SOFTWARE\Microsoft\Office\ClickToRun\REGISTRY\MACHINE\SOFTWARE\Microsoft\Office\Excel\Addins\" + AddinRegistration.ProgId
                    : @"SOFTWARE\Microsoft\Office\ClickToRun\REGISTRY\MACHINE\Software\Wow6432Node\Microsoft\Office\Excel\AddIns\" + AddinRegistration.ProgId;
                click = _registry.GetDword(Microsoft.Win32.RegistryHive.LocalMachine, RegistryView.Registry64, clickPath, "LoadBehavior");
            }

            log.WriteLine("HKCU LoadBehavior={0}", DescribeLoadBehavior(hkcu));
            log.WriteLine("HKLM LoadBehavior={0}", DescribeLoadBehavior(hklm));
            if (install.ClickToRun)
                log.WriteLine("Click-To-Run LoadBehavior={0}", DescribeLoadBehavior(click));

            // The effective value is the first non-null of HKCU, HKLM and Click-to-Run, in that
            // order. Example: HKCU null, HKLM 3, Click-to-Run 0 gives 3, so the method returns
            // false and writes nothing.
            var effective = hkcu ?? hklm ?? click;
            if (effective == 3)
                return false;

            // The report's severity follows the effective value: a missing value is an Error, and
            // anything else is a Warning. For example, an effective 8 is reported as "LoadBehavior
            // is not 3" with the detail "8 (load on demand)".
            if (effective == null)
                report.Add(CheckSeverity.Error, "loadbehavior.missing", "LoadBehavior is missing",
                    "Excel has no Ixmera add-in registration.");
            else if (effective == 2)
                report.Add(CheckSeverity.Warning, "loadbehavior.disconnected", "LoadBehavior is 2",
                    "Excel disconnected Ixmera after a previous load failure.");
            else if (effective == 0)
                report.Add(CheckSeverity.Warning, "loadbehavior.off", "LoadBehavior is 0",
                    "Ixmera is turned off (user or policy).");
            else
                report.Add(CheckSeverity.Warning, "loadbehavior.not-3", "LoadBehavior is not 3",
                    DescribeLoadBehavior(effective));

            // Only a write that succeeds sets this, so true means at least one key was set to 3 by
            // this call.
            var fixedSomething = false;

            // HKCU overrides HKLM for the same COM ProgId, so it is the one that matters for the current user.
            if (hkcu != 3)
            {
                // Reached whenever HKCU is not 3, including when it is absent (null compares
                // unequal to 3). A failed write only adds a warning, and the HKLM step still runs.
                if (_registry.SetDword(Microsoft.Win32.RegistryHive.CurrentUser, RegistryView.Default,
                        AddinRegistration.AddinKey, "LoadBehavior", 3))
                {
                    report.Fixed("loadbehavior.fixed-hkcu", "Set HKCU LoadBehavior=3 (was " + DescribeLoadBehavior(hkcu) + ")", null);
                    fixedSomething = true;
                }
                else
                    report.Add(CheckSeverity.Warning, "loadbehavior.hkcu-write-failed", "Could not set HKCU LoadBehavior",
                        "LoadBehavior was left as it is.");
            }

            // Rewriting under HKLM needs administrator rights.
            if (!install.IsPerUser && hklm != null && hklm != 3)
            {
                // Reached only for a per-machine install whose HKLM value exists and is not 3, so
                // a missing HKLM value stays missing. A failed write here goes to the log only,
                // with no report entry.
                if (_registry.SetDword(Microsoft.Win32.RegistryHive.LocalMachine, perMachineView,
                        AddinRegistration.AddinKey, "LoadBehavior", 3))
                {
                    report.Fixed("loadbehavior.fixed-hklm", "Set HKLM LoadBehavior=3 (was " + DescribeLoadBehavior(hklm) + ")", null);
                    fixedSomething = true;
                }
                else
                {
                    log.WriteLine("Could not write HKLM LoadBehavior (needs administrator). HKCU override was used instead.");
                }
            }

            // False when every attempted write failed, even though the problems above were
            // reported.
            return fixedSomething;
        }

        /// <summary>
        /// Removes IxmeRa.ExcelAddin.Loader from the per-user DisabledItems list, which Excel writes when it decides an
        /// add-in got in the way, and logs its entries in the other per-user resiliency lists.
        /// </summary>
        public bool FixDisabledItems(ICheckLog log, ICheckReport report)
        {
            // The flag is OR-ed across versions, so one entry cleared in any installed Excel
            // version makes the method return true.
            var changed = false;
            foreach (var version in ExcelVersions.Installed(_registry))
            {
                // Only the DisabledItems pass deletes entries. StartupItems is walked with
                // deleteMatches false, so its entries are only logged, and the two lists after it
                // only log values that name Ixmera.
                changed |= ClearDisabledItems(log, report, version, @"Resiliency\DisabledItems", true);
                ClearDisabledItems(log, report, version, @"Resiliency\StartupItems", false);
                LogNamedValues(log, version, @"Resiliency\CrashingAddinList");
                LogNamedValues(log, version, @"Resiliency\NotificationReminderAddinData");
            }
            return changed;
        }

        bool ClearDisabledItems(ICheckLog log, ICheckReport report, int excelVersion, string relativeKey, bool deleteMatches)
        {
            // Example: version 16 with Resiliency\DisabledItems gives
            // SOFTWARE\Microsoft\Office\16.0\Excel\Resiliency\DisabledItems, always under HKCU.
            var key = string.Format(@"SOFTWARE\Microsoft\Office\{0}.0\Excel\{1}", excelVersion, relativeKey);
            // A missing key returns false before anything is logged.
            if (!_registry.KeyExists(Microsoft.Win32.RegistryHive.CurrentUser, RegistryView.Default, key))
                return false;

            log.WriteLine("Checking {0}", key);
            var changed = false;
            foreach (var name in _registry.GetValueNames(Microsoft.Win32.RegistryHive.CurrentUser, RegistryView.Default, key))
            {
                // Excel writes a null-terminated UTF-16 path in the blob.
                string comPath;
                // Values that are not byte arrays, or that do not decode, are skipped without
                // being logged.
                if (!TryGetDisabledItemName(_registry.GetValue(Microsoft.Win32.RegistryHive.CurrentUser, RegistryView.Default, key, name) as byte[], out comPath))
                    continue;

                log.WriteLine("  {0}: {1}", name, comPath);
                // Every decoded entry is logged. An entry is deleted only when deletion was asked
                // for and the decoded path names Ixmera; a failed delete becomes an Error that
                // names the full key and value.
                if (deleteMatches && IsIxmeRaName(comPath))
                {
                    if (_registry.DeleteValue(Microsoft.Win32.RegistryHive.CurrentUser, RegistryView.Default, key, name))
                    {
                        // The report title uses only the last segment of the relative key, e.g.
                        // Resiliency\DisabledItems gives "DisabledItems".
                        report.Fixed("disableditems.cleared", string.Format("Re-enabled Ixmera (Excel {0} {1})",
                            excelVersion, relativeKey.Substring(relativeKey.LastIndexOf('\\') + 1)), comPath);
                        changed = true;
                    }
                    else
                        report.Add(CheckSeverity.Error, "disableditems.clear-failed", "Could not clear DisabledItems", key + @"\" + name);
                }
            }
            return changed;
        }

        /// <summary>
        /// Only logs. A string value is used as it is, a byte array is decoded like a DisabledItems
        /// entry, and any other type becomes null and is skipped.
        /// </summary>
        void LogNamedValues(ICheckLog log, int excelVersion, string relativeKey)
        {
            var key = string.Format(@"SOFTWARE\Microsoft\Office\{0}.0\Excel\{1}", excelVersion, relativeKey);
            foreach (var name in _registry.GetValueNames(Microsoft.Win32.RegistryHive.CurrentUser, RegistryView.Default, key))
            {
                var raw = _registry.GetValue(Microsoft.Win32.RegistryHive.CurrentUser, RegistryView.Default, key, name);
                var value = raw as string;
                string decoded;
                if (raw is byte[] && TryGetDisabledItemName((byte[])raw, out decoded))
                    value = decoded;
                if (!string.IsNullOrEmpty(value) && IsIxmeRaName(value))
                    log.WriteLine("{0}: {1}", key, value);
            }
        }

        /// <summary>
        /// Decodes the bytes as UTF-16 little-endian, splits on null characters dropping empty
        /// pieces, and returns the last piece. Example: "a\0C:\x.dll\0" gives "C:\x.dll". Fewer
        /// than two bytes, text made only of nulls, or any exception gives false with a null name.
        /// </summary>
        static bool TryGetDisabledItemName(byte[] value, out string name)
        {
            name = null;
            if (value == null || value.Length < 2)
                return false;
            try
            {
                var text = System.Text.Encoding.Unicode.GetString(value);
                var parts = text.Split(new[] { '\0' }, System.StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0)
                    return false;
                name = parts[parts.Length - 1];
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A case-insensitive substring test, so a name with "ixmera" anywhere in it, such as a
        /// folder in a path, matches.
        /// </summary>
        static bool IsIxmeRaName(string name)
        {
            return !string.IsNullOrEmpty(name)
                && (name.IndexOf("ixmera", System.StringComparison.OrdinalIgnoreCase) >= 0
                    || name.IndexOf("ixmera.", System.StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>
        /// Re-reads registration after a fix, once Excel has started.
        /// </summary>
        public void RecheckAutoStart(ICheckLog log, ICheckReport report, InstallState install)
        {
            // Reads only; this method never writes or deletes.
            log.WriteLine("Re-checking auto-start after Excel launch");
            // Only HKCU is read again here; the HKLM and Click-to-Run values are not checked after
            // the launch.
            var current = _registry.GetDword(Microsoft.Win32.RegistryHive.CurrentUser, RegistryView.Default,
                AddinRegistration.AddinKey, "LoadBehavior");
            log.WriteLine("HKCU LoadBehavior now {0}", DescribeLoadBehavior(current));
            // An absent HKCU value is not reported; only a value that exists and is not 3 counts
            // as a change.
            if (current != null && current != 3)
                report.Add(CheckSeverity.Error, "loadbehavior.changed-after-start", "LoadBehavior changed after Excel started",
                    DescribeLoadBehavior(current));

            foreach (var version in ExcelVersions.Installed(_registry))
            {
                // Any Ixmera entry still found in DisabledItems after the earlier clear means
                // Excel wrote it again during this launch.
                var key = string.Format(@"SOFTWARE\Microsoft\Office\{0}.0\Excel\Resiliency\DisabledItems", version);
                // Each matching entry gets its own Error, so one version holding two Ixmera
                // entries produces two reports.
                foreach (var name in _registry.GetValueNames(Microsoft.Win32.RegistryHive.CurrentUser, RegistryView.Default, key))
                {
                    string comPath;
                    if (TryGetDisabledItemName(_registry.GetValue(Microsoft.Win32.RegistryHive.CurrentUser,
                        RegistryView.Default, key, name) as byte[], out comPath)
                        && IsIxmeRaName(comPath))
                        report.Add(CheckSeverity.Error, "disableditems.set-during-start", "Excel disabled Ixmera during this start-up",
                            comPath);
                }
            }
        }
    }
}
