/*
 * Diagnoses and repairs the registry state that keeps the Excel add-in from starting, doing every
 * read, write and delete through the injected IRegistry. FixLoadBehavior merges the LoadBehavior
 * values from the per-user, per-machine and Click-To-Run keys into one effective value, reports it
 * and writes 3 where needed. FixDisabledItems walks each version from ExcelVersions.Installed,
 * deleting Ixmera entries from DisabledItems and only logging the other resiliency keys. Both
 * return true only when a write or delete succeeded. RecheckAutoStart repeats the reads without
 * writing, and shares its binary decoding (TryGetDisabledItemName) and name matching
 * (IsIxmeRaName) with FixDisabledItems.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace IxmeRa.AddinChecks
{
	/// <summary>
	/// The checks this trouble-shooter exists for: the Excel add-in failing to start.
	/// 
	/// LoadBehavior is checked in HKCU, the chosen view of HKLM and the Click-To-Run
	/// tree, in that order, because each one overrides the one after it. After fixing,
	/// the state is checked again once Excel has started, because Excel can write
	/// LoadBehavior = 2 after a load failure.
	/// </summary>
	public sealed class AutoStartChecks
	{
		/// <summary>
		/// The same relative path is read in HKCU and in HKLM; which HKLM view is used depends on
		/// the install's bitness.
		/// </summary>
		private const string FriendlyKey =
			"SOFTWARE\\Microsoft\\Office\\Excel\\Addins\\IxmeRa.ExcelAddin.Loader";
		/// <summary>
		/// These Click-To-Run copies are read only for Click-To-Run installs. The 64 or 32 constant
		/// is picked by bitness, but either one is always read through the 64-bit view of HKLM.
		/// </summary>
		private const string ClickToRunKey64 =
			"SOFTWARE\\Microsoft\\Office\\ClickToRun\\REGISTRY\\MACHINE\\SOFTWARE\\Microsoft\\Office\\Excel\\Addins\\IxmeRa.ExcelAddin.Loader";
		private const string ClickToRunKey32 =
			"SOFTWARE\\Microsoft\\Office\\ClickToRun\\REGISTRY\\MACHINE\\Software\\Wow6432Node\\Microsoft\\Office\\Excel\\AddIns\\IxmeRa.ExcelAddin.Loader";
		private const string LoadBehaviorValue = "LoadBehavior";
		/// <summary>
		/// This is the only LoadBehavior value treated as correct; any other value, or no value,
		/// leads to a report and a fix attempt.
		/// </summary>
		private const int FullyLoaded = 3;
		/// <summary>
		/// Filled with a version and a relative key: 16 with DisabledItemsKey gives
		/// SOFTWARE\Microsoft\Office\16.0\Excel\Resiliency\DisabledItems, always read under HKCU.
		/// </summary>
		private const string ExcelKeyFormat = "SOFTWARE\\Microsoft\\Office\\{0}.0\\Excel\\{1}";
		private const string DisabledItemsKey = "Resiliency\\DisabledItems";
		private const string StartupItemsKey = "Resiliency\\StartupItems";
		private const string CrashingAddinList = "Resiliency\\CrashingAddinList";
		private const string NotificationReminderData = "Resiliency\\NotificationReminderAddinData";

		private readonly IRegistry _registry;

		public AutoStartChecks(IRegistry registry)
		{
			if (registry == null) throw new ArgumentNullException("registry");
			_registry = registry;
		}

		// ------------------------------------------------------------------ LoadBehavior

		/// <summary>
		/// Human description for LoadBehavior.
		/// </summary>
		public static string DescribeLoadBehavior(int? value)
		{
			// Null means the value was absent where it was read. A value with no case below comes
			// back as the bare number, so 4 gives "4".
			if (!value.HasValue) return "not set";
			switch (value.Value)
			{
				case 0:
					return "0 (disconnected — will not load)";
				case 1:
					return "1 (connected)";
				case 2:
					return "2 (Excel disconnected it after a load failure)";
				case 3:
					return "3 (load at start-up — correct)";
				case 8:
					return "8 (load on demand)";
				case 9:
					return "9 (connected, load on demand)";
				case 16:
					return "16 (connect first time only)";
				default:
					return value.Value.ToString();
			}
		}

		/// <summary>
		/// Returns false both when nothing needed fixing and when every write failed; failures go
		/// to the report or the log instead.
		/// </summary>
		public bool FixLoadBehavior(ICheckLog log, ICheckReport report, InstallState install)
		{
			RegistryView hklmView = install.Is64BitInstall
				? RegistryView.Registry64
				: RegistryView.Registry32;

			int? hkcu = _registry.GetDword(RegistryHive.CurrentUser, RegistryView.Default,
				FriendlyKey, LoadBehaviorValue);
			int? hklm = _registry.GetDword(RegistryHive.LocalMachine, hklmView,
				FriendlyKey, LoadBehaviorValue);

			int? clickToRun = null;
			string clickToRunKey = null;
			if (install.ClickToRun)
			{
				clickToRunKey = install.Is64BitInstall
					? ClickToRunKey64
					: ClickToRunKey32;
				clickToRun = _registry.GetDword(RegistryHive.LocalMachine, RegistryView.Registry64,
					clickToRunKey, LoadBehaviorValue);
			}

			log.WriteLine("HKCU LoadBehavior={0}", DescribeLoadBehavior(hkcu));
			log.WriteLine("HKLM LoadBehavior={0}", DescribeLoadBehavior(hklm));
			if (install.ClickToRun)
				log.WriteLine("Click-To-Run LoadBehavior={0}", DescribeLoadBehavior(clickToRun));

			// The effective value: HKCU wins, then HKLM, then Click-To-Run.
			int? effective = hkcu ?? hklm ?? clickToRun;
			// Worked case: HKCU absent, HKLM 2 and Click-To-Run 3 give effective 2, so the
			// disconnected warning is added and then both HKCU and HKLM are written. When the
			// effective value is 3, nothing is written, even if a lower-priority key holds another
			// value.
			if (effective == FullyLoaded)
				return false;

			// One report entry describes the effective value before any write is tried. Values 0
			// and 2 get their own ids; every other value except 3 shares loadbehavior.not-3.
			if (!effective.HasValue)
				report.Add(CheckSeverity.Error, "loadbehavior.missing",
					"LoadBehavior is missing",
					"Excel has no Ixmera add-in registration.");
			else if (effective.Value == 2)
				report.Add(CheckSeverity.Warning, "loadbehavior.disconnected",
					"LoadBehavior is 2",
					"Excel disconnected Ixmera after a previous load failure.");
			else if (effective.Value == 0)
				report.Add(CheckSeverity.Warning, "loadbehavior.off",
					"LoadBehavior is 0",
					"Ixmera is turned off (user or policy).");
			else
				report.Add(CheckSeverity.Warning, "loadbehavior.not-3", "LoadBehavior is not 3",
					DescribeLoadBehavior(effective));

			bool fixedSomething = false;

			// HKCU overrides HKLM, so it has to be set where Excel will actually read it.
			if (hkcu != FullyLoaded)
			{
				// The lifted comparison above is also true when HKCU has no value, so a missing
				// HKCU value is created as 3. A failed write only adds a warning and does not stop
				// the HKLM attempt.
				if (_registry.SetDword(RegistryHive.CurrentUser, RegistryView.Default,
					FriendlyKey, LoadBehaviorValue,
					FullyLoaded))
				{
					report.Fixed("loadbehavior.fixed-hkcu", "Set HKCU LoadBehavior=3 (was " +
						DescribeLoadBehavior(hkcu) + ")", null);
					fixedSomething = true;
				}
				else
					report.Add(CheckSeverity.Warning, "loadbehavior.hkcu-write-failed",
						"Could not set HKCU LoadBehavior", "LoadBehavior was left as it is.");
			}

			// Also set HKLM where it exists and is not 3.
			if (!install.IsPerUser && hklm.HasValue && hklm.Value != FullyLoaded)
			{
				// HKLM is written only for per-machine installs and only where a value already
				// exists, so no HKLM value is ever created. A failed write is only logged, because
				// the HKCU value written above takes precedence.
				if (_registry.SetDword(RegistryHive.LocalMachine, hklmView,
					FriendlyKey, LoadBehaviorValue,
					FullyLoaded))
				{
					report.Fixed("loadbehavior.fixed-hklm", "Set HKLM LoadBehavior=3 (was " +
						DescribeLoadBehavior(hklm) + ")", null);
					fixedSomething = true;
				}
				else
					log.WriteLine("Could not write HKLM LoadBehavior (needs administrator). " +
						"HKCU override was used instead.");
			}

			return fixedSomething;
		}

		// ------------------------------------------------------------------ disabled items

		/// <summary>
		/// Excel's Resiliency keys. DisabledItems is where Excel records an add-in it has
		/// turned off; an entry there stops the add-in loading no matter what
		/// LoadBehavior says.
		/// </summary>
		public bool FixDisabledItems(ICheckLog log, ICheckReport report)
		{
			bool fixedSomething = false;
			foreach (int version in ExcelVersions.Installed(_registry))
			{
				// The |= keeps a success from an earlier version. StartupItems is scanned with
				// deleteMatches false, so its entries are logged but never deleted, and that
				// result is ignored.
				fixedSomething |= ClearDisabledItems(log, report, version,
					DisabledItemsKey, deleteMatches: true);
				ClearDisabledItems(log, report, version,
					StartupItemsKey, deleteMatches: false);

				LogNamedValues(log, version, CrashingAddinList);
				LogNamedValues(log, version, NotificationReminderData);
			}
			return fixedSomething;
		}

		/// <summary>
		/// Returns true when at least one Ixmera entry was deleted. It returns false when the key
		/// is absent, when the key holds no decodable Ixmera entry, or when every delete failed.
		/// </summary>
		private bool ClearDisabledItems(ICheckLog log, ICheckReport report, int excelVersion,
			string relativeKey, bool deleteMatches)
		{
			string key = string.Format(ExcelKeyFormat, excelVersion, relativeKey);
			if (!_registry.KeyExists(RegistryHive.CurrentUser, RegistryView.Default, key))
				return false;

			log.WriteLine("Checking {0}", key);

			bool removed = false;
			foreach (string valueName in _registry.GetValueNames(RegistryHive.CurrentUser,
				RegistryView.Default, key))
			{
				string name;
				// Values that are not binary, or that decode to nothing, are skipped. Every
				// decodable entry is logged before the match test, whether or not it names Ixmera.
				if (!TryGetDisabledItemName(_registry.GetValue(RegistryHive.CurrentUser,
					RegistryView.Default, key, valueName) as byte[], out name))
					continue;

				log.WriteLine("  {0}: {1}", valueName, name);

				if (!deleteMatches || !IsIxmeRaName(name))
					continue;

				if (_registry.DeleteValue(RegistryHive.CurrentUser, RegistryView.Default,
					key, valueName))
				{
					// The label keeps the text after the last backslash of the relative key, e.g.
					// "Re-enabled Ixmera (Excel 16 DisabledItems)", and the decoded name goes in
					// the detail.
					report.Fixed("disableditems.cleared",
						string.Format("Re-enabled Ixmera (Excel {0} {1})",
							excelVersion, relativeKey.Substring(relativeKey.LastIndexOf('\\') + 1)),
						name);
					removed = true;
				}
				else
					report.Add(CheckSeverity.Error, "disableditems.clear-failed",
						"Could not clear DisabledItems", key + "\\" + valueName);
			}
			return removed;
		}

		/// <summary>
		/// List the values in a resiliency key that name our assembly.
		/// </summary>
		private void LogNamedValues(ICheckLog log, int excelVersion, string relativeKey)
		{
			// Unlike ClearDisabledItems, no KeyExists test comes first. String values are matched
			// as they are, while binary values are decoded first.
			string key = string.Format(ExcelKeyFormat, excelVersion, relativeKey);
			foreach (string valueName in _registry.GetValueNames(RegistryHive.CurrentUser,
				RegistryView.Default, key))
			{
				object value = _registry.GetValue(RegistryHive.CurrentUser, RegistryView.Default,
					key, valueName);
				string candidate = value as string;
				string decoded;
				if (value is Byte[] && TryGetDisabledItemName((Byte[])value, out decoded))
					candidate = decoded;

				if (!string.IsNullOrEmpty(candidate) && IsIxmeRaName(candidate))
					log.WriteLine("{0}: {1}", key, candidate);
			}
		}

		/// <summary>
		/// Decodes the value as UTF-16 little-endian text, splits it on NUL characters and drops
		/// the empty pieces, so text "a\0b\0\0" yields "b". Returns false for null, for fewer than
		/// two bytes, when no non-empty piece remains, or when decoding throws.
		/// </summary>
		private static bool TryGetDisabledItemName(Byte[] value, out string name)
		{
			name = null;
			if (value == null || value.Length < 2) return false;

			try
			{
				string text = System.Text.Encoding.Unicode.GetString(value);
				string[] parts = text.Split(new char[] { '\0' },
					StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length == 0) return false;

				// The last part is taken as the name.
				name = parts[parts.Length - 1];
				return true;
			}
			catch
			{
				return false;
			}
		}

		private static bool IsIxmeRaName(string name)
		{
			// The match is a case-insensitive substring test, so any name containing "ixmera"
			// counts.
			if (string.IsNullOrEmpty(name)) return false;
			return name.IndexOf("ixmera", StringComparison.OrdinalIgnoreCase) >= 0 ||
				name.IndexOf("ixmera.", StringComparison.OrdinalIgnoreCase) >= 0;
		}

		// ------------------------------------------------------------------ start-up behaviour

		/// <summary>
		/// Run after Excel has been launched, because Excel can rewrite LoadBehavior and
		/// DisabledItems during start-up.
		/// </summary>
		public void RecheckAutoStart(ICheckLog log, ICheckReport report, InstallState install)
		{
			log.WriteLine("Re-checking auto-start after Excel launch");

			int? hkcu = _registry.GetDword(RegistryHive.CurrentUser, RegistryView.Default,
				FriendlyKey, LoadBehaviorValue);
			log.WriteLine("HKCU LoadBehavior now {0}", DescribeLoadBehavior(hkcu));

			// Only HKCU is re-read. An absent value passes without a report, and any value other
			// than 3 becomes an error.
			if (hkcu.HasValue && hkcu.Value != FullyLoaded)
				report.Add(CheckSeverity.Error, "loadbehavior.changed-after-start",
					"LoadBehavior changed after Excel started", DescribeLoadBehavior(hkcu));

			// Nothing is deleted here; each Ixmera entry found in any version's DisabledItems
			// becomes its own error.
			foreach (int version in ExcelVersions.Installed(_registry))
			{
				string key = string.Format(ExcelKeyFormat, version,
					DisabledItemsKey);

				foreach (string valueName in _registry.GetValueNames(RegistryHive.CurrentUser,
					RegistryView.Default, key))
				{
					string name;
					object value = _registry.GetValue(RegistryHive.CurrentUser,
						RegistryView.Default, key, valueName);
					if (!TryGetDisabledItemName(value as byte[], out name)) continue;

					if (IsIxmeRaName(name))
						report.Add(CheckSeverity.Error, "disableditems.set-during-start",
							"Excel disabled Ixmera during this start-up", name);
				}
			}
		}
	}
}
