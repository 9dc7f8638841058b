using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace IxmeRa.AddinChecks
{
	/// <summary>
	/// The Excel versions to check: the known Office versions plus any version key
	/// found under HKCU.
	/// </summary>
	public static class ExcelVersions
	{
		public static IEnumerable<int> Installed(IRegistry registry)
		{
			Dictionary<int, bool> seen = new Dictionary<int, bool>();
			foreach (int version in AddinRegistration.OfficeVersions)
				seen[version] = true;

			foreach (string entry in registry.GetSubKeyNames(RegistryHive.CurrentUser,
				RegistryView.Default, "SOFTWARE\\Microsoft\\Office"))
			{
				int version;
				// Only names shaped like "16.0" are taken; entries like "Common" are skipped.
				// Versions below 12 are ignored.
				if (entry.EndsWith(".0") &&
					int.TryParse(entry.Substring(0, entry.Length - 2), out version) &&
					version >= 12)
					seen[version] = true;
			}

			// The dictionary removes duplicates between the known list and HKCU; the result is in
			// ascending order.
			List<int> versions = new List<int>(seen.Keys);
			versions.Sort();
			return versions;
		}
	}
}
