/*
 * Checks the installed files on disk. Each name in AddinRegistration.RequiredFiles is looked for
 * in INSTALLDIR and logged with its file version, the two add-in DLLs are probed for a
 * Zone.Identifier stream, and %TEMP% is tested by writing and deleting a probe file. Problems
 * become report entries; nothing is repaired.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace IxmeRa.AddinChecks
{
	public static class FileChecks
	{
		/// <summary>
		/// Checks that the files the add-in needs are in INSTALLDIR, that they are not
		/// marked as downloaded, and that %TEMP% can be written.
		/// </summary>
		public static void CheckRequiredFiles(ICheckLog log, ICheckReport report,
			InstallState install)
		{
			// Without an INSTALLDIR nothing is checked, not even %TEMP%.
			if (string.IsNullOrEmpty(install.InstallDir)) return;

			List<string> missing = new List<string>();
			foreach (string fileName in AddinRegistration.RequiredFiles)
			{
				string path = Path.Combine(install.InstallDir, fileName);
				bool present = File.Exists(path);
				string version = "";
				if (present)
				{
					// If reading the version throws, the version text stays empty and the file
					// still counts as present.
					try
					{
						FileVersionInfo info = FileVersionInfo.GetVersionInfo(path);
						version = "  v" + info.FileVersion;
					}
					catch
					{
					}
				}

				log.WriteLine("{0}: {1}{2}", fileName, present ? "present" : "MISSING", version);
				if (!present) missing.Add(fileName);
			}

			if (missing.Count > 0)
				report.Add(CheckSeverity.Error, "files.missing",
					"Required files missing from INSTALLDIR", string.Join(", ", missing.ToArray()));

			CheckZoneIdentifier(log, report, install.InstallDir);

			// The start-up log is written to %TEMP%.
			try
			{
				if (!Directory.Exists(Path.GetTempPath()))
				{
					report.Add(CheckSeverity.Warning, "temp.unavailable",
						"%TEMP% is not available",
						"The start-up log cannot be written.");
				}
				else
				{
					// Any exception from the existence test, the write or the delete becomes the
					// temp.unwritable warning.
					string probe = Path.Combine(Path.GetTempPath(), "Ixmera-ts-write.tmp");
					File.WriteAllText(probe, "ok");
					File.Delete(probe);
				}
			}
			catch (Exception ex)
			{
				report.Add(CheckSeverity.Warning, "temp.unwritable", "%TEMP% is not writable",
					ex.Message);
			}
		}

		private static void CheckZoneIdentifier(ICheckLog log, ICheckReport report, string installDir)
		{
			string[] files = new string[] { "IxmeRa.ExcelAddin.Loader.dll", "IxmeRa.ExcelAddin.dll" };
			foreach (string fileName in files)
			{
				// The path names the file's alternate data stream, so File.Exists tests for the
				// stream. Exceptions are swallowed, and the file then counts as unmarked.
				string path = Path.Combine(installDir, fileName) + ":Zone.Identifier";
				try
				{
					if (File.Exists(path))
					{
						log.WriteLine("{0} has a Zone.Identifier (downloaded / blocked).", fileName);
						report.Add(CheckSeverity.Warning, "files.zone-identifier",
							fileName + " is marked as downloaded from the Internet",
							"Unblock the file or reinstall. A MOTW zone can stop .NET from loading the assembly.");
					}
				}
				catch
				{
				}
			}
		}
	}
}
