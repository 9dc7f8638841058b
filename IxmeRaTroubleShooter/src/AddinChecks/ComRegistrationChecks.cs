/*
 * Checks that COM can resolve the add-in's loader and task pane classes as Excel would, and
 * removes one kind of stray task pane registration. For each CLSID, Check reads InprocServer32
 * from both hives and both views through ReadInproc, picks the entry Excel is taken to use, then
 * validates that entry's server DLL. The task pane server is compared against the loader entry
 * that InUse finds. Both ProgIDs are then resolved and logged with where they were found, and a
 * missing or malformed loader ProgID becomes an error. The only write is DeleteSubKeyTree in
 * CheckTaskPaneServer; everything else reads and reports.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace IxmeRa.AddinChecks
{
	/// <summary>
	/// Checks the COM registration Excel uses to load the add-in: the loader and task
	/// pane CLSIDs, their InprocServer32 servers and the ProgIDs.
	/// </summary>
	public sealed class ComRegistrationChecks
	{
		/// <summary>
		/// Paths are relative to a hive's Software\Classes. The Wow6432Node form is built as a
		/// second explicit path, not only reached through a RegistryView.
		/// </summary>
		private const string ClassesRoot = "Software\\Classes";
		private const string Wow6432Node = "Wow6432Node";
		private const string InprocServer32 = "InprocServer32";
		private const string CodeBaseValue = "CodeBase";
		private const string LoaderProgId = "IxmeRa.ExcelAddin.Loader";
		private const string LoaderClsid = "{4E4A7E54-FD93-4f56-B770-299406DDEFA7}";
		private const string LoaderDll = "IxmeRa.ExcelAddin.Loader.dll";
		private const string TaskPaneProgId = "IxmeRa.Excel.TaskPaneContent";
		private const string TaskPaneClsid = "{5E1A5957-ED7B-423b-9B02-F2084CE34F99}";

		private readonly IRegistry _registry;

		public ComRegistrationChecks(IRegistry registry)
		{
			if (registry == null) throw new ArgumentNullException("registry");
			_registry = registry;
		}

		public void Check(ICheckLog log, ICheckReport report, InstallState install)
		{
			// The loader is resolved machine-first and the task pane user-first. A null result has
			// already been reported as missing, so its server check is skipped.
			InprocInfo loader = CheckClsid(log, report, install,
				"Loader", LoaderClsid, userFirst: false);

			if (loader != null)
				CheckLoaderServer(log, report, install, loader);

			InprocInfo taskPane = CheckClsid(log, report, install,
				"Task pane", TaskPaneClsid, userFirst: true);

			// The task pane server is compared against the loader entry from InUse, which prefers
			// HKCU in the matching view, not against the loader entry chosen above.
			if (taskPane != null)
				CheckTaskPaneServer(log, report, install, taskPane, InUse(install,
					LoaderClsid));

			CheckTaskPaneProgId(log, report);

			// ProgID, which Excel reads before the CLSID.
			string placeFound;
			// Only a failure to resolve becomes an error below. The reverse mapping is only
			// logged, and a malformed value only changes which error is reported.
			string progIdClsid = FindProgIdClsid(out placeFound);
			log.WriteLine("ProgID {0} CLSID={1}{2}", LoaderProgId,
				progIdClsid ?? "(not in the views checked)",
				placeFound == null ? "" : " (" + placeFound + ")");

			// The reverse mapping, only logged.
			string progIdFromClsid = FindProgIdFromClsid();
			if (progIdFromClsid != null)
				log.WriteLine("CLSID {0} names ProgID {1} (reverse mapping, not what Excel " +
					"resolves).", LoaderClsid, progIdFromClsid);

			// A value named CLSID held directly on the ProgID key, which COM does not read.
			string malformedAt = FindMalformedProgId();
			if (malformedAt != null)
				log.WriteLine("ProgID also has a value named CLSID at {0}, which COM does " +
					"not read.", malformedAt);

			if (string.IsNullOrEmpty(progIdClsid))
			{
				if (malformedAt != null)
					report.Add(CheckSeverity.Error, "com.progid-malformed",
						"COM registration is the wrong shape (ProgID)",
						"At " + malformedAt + " the CLSID is recorded as a value named CLSID " +
						"on the ProgID key, instead of as the default value of a CLSID " +
						"subkey. COM only reads the subkey, so Excel cannot resolve the " +
						"add-in from its ProgID and leaves it out of the add-in list " +
						"entirely. Repair or reinstall Ixmera.");
				else
					report.Add(CheckSeverity.Error, "com.progid-missing",
						"COM registration missing (ProgID)",
						"IxmeRa.ExcelAddin.Loader is not registered.");
			}
		}

		/// <summary>Looks up the ProgID's CLSID: HKCU before HKLM, 32-bit view before
		/// 64-bit.</summary>
		private string FindProgIdClsid(out string @where)
		{
			// Tries the plain path, then the Wow6432Node path. For each, it reads HKCU in the
			// default view, then HKLM 32-bit, then HKLM 64-bit, and the first non-empty default
			// value of the CLSID subkey wins. The location reads like "HKLM Registry32
			// Software\Classes\IxmeRa.ExcelAddin.Loader".
			foreach (string probe in new string[] {
				ClassesRoot + "\\" + LoaderProgId,
				ClassesRoot + "\\" + Wow6432Node + "\\" + LoaderProgId })
			{
				string fromHkcu = _registry.GetString(RegistryHive.CurrentUser,
					RegistryView.Default, probe + "\\CLSID", null);
				if (!string.IsNullOrEmpty(fromHkcu))
				{
					@where = "HKCU " + probe;
					return fromHkcu;
				}

				foreach (RegistryView view in new RegistryView[] { RegistryView.Registry32, RegistryView.Registry64 })
				{
					string fromHklm = _registry.GetString(RegistryHive.LocalMachine, view,
						probe + "\\CLSID", null);
					if (!string.IsNullOrEmpty(fromHklm))
					{
						@where = "HKLM " + view.ToString() + " " + probe;
						return fromHklm;
					}
				}
			}
			@where = null;
			return null;
		}

		/// <summary>The default value under CLSID\{GUID}\ProgID - the reverse mapping.</summary>
		private string FindProgIdFromClsid()
		{
			// The ?? chain moves on only when a read returns null, so an empty string found first
			// in HKCU ends the search.
			return _registry.GetString(RegistryHive.CurrentUser, RegistryView.Default,
				ClassesRoot + "\\CLSID\\" +
				LoaderClsid + "\\ProgID", null)
				?? _registry.GetString(RegistryHive.LocalMachine, RegistryView.Registry64,
					ClassesRoot + "\\CLSID\\" +
					LoaderClsid + "\\ProgID", null)
				?? _registry.GetString(RegistryHive.LocalMachine, RegistryView.Registry32,
					ClassesRoot + "\\CLSID\\" +
					LoaderClsid + "\\ProgID", null);
		}

		/// <summary>
		/// Reads a value named CLSID on the ProgID key itself, in the same order as
		/// FindProgIdClsid. Returns the first location where that value is non-empty, or null.
		/// </summary>
		private string FindMalformedProgId()
		{
			foreach (string probe in new string[] {
				ClassesRoot + "\\" + LoaderProgId,
				ClassesRoot + "\\" + Wow6432Node + "\\" + LoaderProgId })
			{
				if (!string.IsNullOrEmpty(_registry.GetString(RegistryHive.CurrentUser,
					RegistryView.Default, probe, "CLSID")))
					return "HKCU " + probe;

				foreach (RegistryView view in new RegistryView[] { RegistryView.Registry32, RegistryView.Registry64 })
				{
					if (!string.IsNullOrEmpty(_registry.GetString(RegistryHive.LocalMachine,
						view, probe, "CLSID")))
						return "HKLM " + view.ToString() + " " + probe;
				}
			}
			return null;
		}

		// ------------------------------------------------------------------ per-CLSID check

		private InprocInfo CheckClsid(ICheckLog log, ICheckReport report, InstallState install,
			string label, string clsid, bool userFirst)
		{
			// HKCU's 64-bit entry is the plain path in the 64-bit view, and its 32-bit entry is
			// the Wow6432Node path in the default view. For HKLM 32-bit, the plain path in the
			// 32-bit view is tried before the Wow6432Node path.
			string sixtyFourKey = ClassesRoot + "\\CLSID\\" + clsid + "\\" +
				InprocServer32;
			string thirtyTwoKey = ClassesRoot + "\\" +
				Wow6432Node + "\\CLSID\\" + clsid + "\\" +
				InprocServer32;

			InprocInfo hkcuView64 = ReadInproc(RegistryHive.CurrentUser, RegistryView.Registry64, sixtyFourKey);
			InprocInfo hkcuView32 = ReadInproc(RegistryHive.CurrentUser, RegistryView.Default, thirtyTwoKey);
			InprocInfo hklmView32 = FirstInproc(
				ReadInproc(RegistryHive.LocalMachine, RegistryView.Registry32, sixtyFourKey),
				ReadInproc(RegistryHive.LocalMachine, RegistryView.Registry32, thirtyTwoKey));
			InprocInfo hklmView64 = ReadInproc(RegistryHive.LocalMachine, RegistryView.Registry64, sixtyFourKey);

			log.WriteLine("{0} CLSID {1}", label, clsid);
			log.WriteLine("  HKCU 32-bit InprocServer32={0}", DescribeInproc(hkcuView32));
			log.WriteLine("  HKCU 64-bit InprocServer32={0}", DescribeInproc(hkcuView64));
			log.WriteLine("  HKLM 32-bit InprocServer32={0}", DescribeInproc(hklmView32));
			log.WriteLine("  HKLM 64-bit InprocServer32={0}", DescribeInproc(hklmView64));

			// A CLSID only in the wrong HKCU view cannot be loaded by Excel.
			InprocInfo rightHkcu = install.Is64BitInstall ? hkcuView64 : hkcuView32;
			InprocInfo wrongHkcu = install.Is64BitInstall ? hkcuView32 : hkcuView64;
			// This fires only when the view matching Excel's bitness is empty and the other view
			// is not; the wrong-view entry is never chosen below. For a 64-bit install with only a
			// 32-bit HKCU entry, the text names a 32-bit registration and 64-bit Excel.
			if (rightHkcu == null && wrongHkcu != null)
			{
				report.Add(CheckSeverity.Error, "com.clsid-wrong-view",
					"COM registration is in the wrong registry view (" + label + ")",
					string.Format("CLSID {0} is registered in the {1}-bit view of HKCU, but " +
						"Microsoft Excel is {2}-bit and reads only the {2}-bit view, " +
						"so the add-in cannot load.", clsid,
						install.Is64BitInstall ? 32 : 64,
						install.Is64BitInstall ? 64 : 32));
			}

			// Choice order is: the matching HKCU entry for per-user installs, then the HKLM view
			// matching the bitness, then the first of matching HKCU, HKLM 64 and HKLM 32. So a
			// 64-bit per-machine install with only a 32-bit HKLM entry still gets that entry.
			InprocInfo chosen = null;
			if (install.IsPerUser && rightHkcu != null)
			{
				chosen = rightHkcu;
			}
			else if (install.Is64BitInstall && hklmView64 != null)
			{
				chosen = hklmView64;
			}
			else if (!install.Is64BitInstall && hklmView32 != null)
			{
				chosen = hklmView32;
			}
			else
			{
				chosen = rightHkcu ?? hklmView64 ?? hklmView32;
			}

			// The task pane prefers HKCU.
			if (userFirst && rightHkcu != null)
			{
				// This override applies to per-machine installs too, which is how an HKCU entry
				// reaches the removal path in CheckTaskPaneServer.
				chosen = rightHkcu;
			}

			if (chosen == null)
			{
				report.Add(CheckSeverity.Error, "com.clsid-missing", "COM registration missing (" + label + ")",
					"CLSID " + clsid + " has no InprocServer32.");
			}
			return chosen;
		}

		/// <summary>
		/// The loader's server has to be the native loader DLL, and the file has to exist.
		/// </summary>
		private bool CheckLoaderServer(ICheckLog log, ICheckReport report,
			InstallState install, InprocInfo chosen)
		{
			string server = chosen.DefaultValue;

			// An empty default value fails here, as does any server naming mscoree. A default
			// value can be empty when only CodeBase is set.
			if (string.IsNullOrEmpty(server) ||
				server.IndexOf("mscoree", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				report.Add(CheckSeverity.Error, "com.clsid-not-native",
					"COM registration invalid (Loader)",
					"InprocServer32 should be the native loader DLL, not mscoree.dll.");
				return false;
			}

			string serverPath = ServerPath(server);
			if (!File.Exists(serverPath))
			{
				report.Add(CheckSeverity.Error, "com.inproc-file-missing",
					"COM InprocServer32 file missing", serverPath);
				return false;
			}

			// A loader outside INSTALLDIR is only logged, and only when INSTALLDIR and its loader
			// DLL exist. The warning is added just for paths containing a bin\Debug or bin\Release
			// folder.
			string expected = string.IsNullOrEmpty(install.InstallDir)
				? null : Path.Combine(install.InstallDir, LoaderDll);
			if (expected != null && File.Exists(expected) &&
				!PathUtil.SameFilePath(serverPath, expected))
			{
				log.WriteLine("  InprocServer32={0} (INSTALLDIR loader is {1})", serverPath, expected);
				if (serverPath.IndexOf("\\bin\\Debug\\", StringComparison.OrdinalIgnoreCase) >= 0 ||
					serverPath.IndexOf("\\bin\\Release\\", StringComparison.OrdinalIgnoreCase) >= 0)
				{
					report.Add(CheckSeverity.Warning, "com.inproc-dev-build",
						"HKLM loader still points at a Visual Studio build", serverPath);
				}
			}
			return true;
		}

		/// <summary>
		/// The task pane server has to be the loader DLL the add-in runs from, not
		/// mscoree.dll. A task pane registration under HKCU in a per-machine install
		/// that points elsewhere is removed, not just reported.
		/// </summary>
		private bool CheckTaskPaneServer(ICheckLog log, ICheckReport report,
			InstallState install, InprocInfo chosen, InprocInfo loader)
		{
			string server = chosen.DefaultValue;

			// The DLL the loader - hence the add-in and the task pane - will be loaded from.
			string expected = loader != null && !string.IsNullOrEmpty(loader.DefaultValue)
				? ServerPath(loader.DefaultValue)
				: string.IsNullOrEmpty(install.InstallDir)
					? null
					: Path.Combine(install.InstallDir, LoaderDll);

			// Problems are tested in order: no DLL, then mscoree, then a path that differs from
			// expected. With neither a loader entry nor INSTALLDIR, expected is null, and any
			// existing DLL other than mscoree is accepted.
			string problem = null;

			if (string.IsNullOrEmpty(server))
			{
				problem = "names no DLL";
			}
			else if (server.IndexOf("mscoree", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				problem = "is to mscoree.dll, as versions before 6.23 registered it" +
					(string.IsNullOrEmpty(chosen.CodeBase)
						? ""
						: ", for " + PathUtil.FromCodeBase(chosen.CodeBase));
			}
			else if (expected != null && !PathUtil.SameFilePath(ServerPath(server), expected))
			{
				problem = "is to " + ServerPath(server) +
					", not the loader the add-in runs from, " + expected;
			}

			// Even without a problem, the server file still has to exist before true is returned.
			if (problem == null)
			{
				string path = ServerPath(server);
				if (!File.Exists(path))
				{
					report.Add(CheckSeverity.Error, "com.inproc-file-missing",
						"COM InprocServer32 file missing", path);
					return false;
				}
				return true;
			}

			string where = "The task pane registration in " +
				(chosen.Hive == RegistryHive.CurrentUser ? "HKCU" : "HKLM") + " " + problem + ".";
			log.WriteLine("  {0}", where);

			// A per-user task pane key in a per-machine install is a leftover from another
			// install: remove it rather than merely reporting. Only the HKCU key is touched.
			if (chosen.Hive == RegistryHive.CurrentUser && !install.IsPerUser)
			{
				// Strips the trailing \InprocServer32 so the whole CLSID key is removed:
				// Software\Classes\CLSID\{X}\InprocServer32 becomes Software\Classes\CLSID\{X}. It
				// is deleted in the hive and view it was read from.
				const string suffix = "\\" + InprocServer32;
				string root = chosen.Key.Substring(0, chosen.Key.Length - suffix.Length);
				if (_registry.DeleteSubKeyTree(chosen.Hive, chosen.View, root))
				{
					report.Fixed("com.taskpane-stray-removed",
						"Removed a task pane registration for another build of Ixmera",
						where + " Excel would have used it instead of the installed one.");
					return true;
				}
				report.Add(CheckSeverity.Error, "com.taskpane-stray",
					"The task pane is registered to another copy of Ixmera", where +
					" Excel uses it instead of the installed one, so no task pane can be shown." +
					" Repairing the install does not remove it: delete the key " + root +
					" in HKCU (" + chosen.View.ToString() + " view), or run the trouble-shooter " +
					"with repairs allowed.");
				return false;
			}

			// HKLM entries, and HKCU entries in per-user installs, are never deleted; they only
			// produce this error.
			report.Add(CheckSeverity.Error, "com.taskpane-wrong-server",
				"The task pane is registered to the wrong DLL", where +
				" Excel cannot create the task pane in the add-in. Repair or reinstall Ixmera.");
			return false;
		}

		private bool CheckTaskPaneProgId(ICheckLog log, ICheckReport report)
		{
			string key = ClassesRoot + "\\" +
				TaskPaneProgId + "\\CLSID";
			// Only the plain path is read. The chain stops at the first non-null value, so an
			// empty HKCU value is reported as missing.
			string clsid = _registry.GetString(RegistryHive.CurrentUser, RegistryView.Default,
				key, null)
				?? _registry.GetString(RegistryHive.LocalMachine, RegistryView.Registry64,
					key, null)
				?? _registry.GetString(RegistryHive.LocalMachine, RegistryView.Registry32,
					key, null);

			log.WriteLine("  ProgID {0} CLSID={1}", TaskPaneProgId,
				clsid ?? "(not registered)");

			if (string.IsNullOrEmpty(clsid))
			{
				report.Add(CheckSeverity.Error, "com.taskpane-progid-missing",
					"Task pane ProgID is not registered",
					TaskPaneProgId + " does not resolve to a CLSID, so " +
					"Excel cannot create the task pane. Repair or reinstall Ixmera.");
				return false;
			}

			// Compared ignoring case and surrounding white space.
			if (!string.Equals(clsid.Trim(), TaskPaneClsid,
				StringComparison.OrdinalIgnoreCase))
			{
				report.Add(CheckSeverity.Error, "com.taskpane-progid-wrong",
					"Task pane ProgID resolves to the wrong class",
					TaskPaneProgId + " resolves to " + clsid + ", not " +
					TaskPaneClsid + ".");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Gives the loader entry for the view matching Excel's bitness: HKCU first, then HKLM,
		/// with no fall-back to the other view. Returns null when neither has a default value or
		/// CodeBase.
		/// </summary>
		private InprocInfo InUse(InstallState install, string clsid)
		{
			string sixtyFourKey = ClassesRoot + "\\CLSID\\" + clsid + "\\" +
				InprocServer32;
			InprocInfo hkcu = install.Is64BitInstall
				? ReadInproc(RegistryHive.CurrentUser, RegistryView.Registry64, sixtyFourKey)
				: ReadInproc(RegistryHive.CurrentUser, RegistryView.Default,
					ClassesRoot + "\\" + Wow6432Node +
					"\\CLSID\\" + clsid + "\\" + InprocServer32);
			if (hkcu != null) return hkcu;
			return ReadInproc(RegistryHive.LocalMachine,
				install.Is64BitInstall ? RegistryView.Registry64 : RegistryView.Registry32,
				sixtyFourKey);
		}

		private static string ServerPath(string server)
		{
			// Trims white space, then surrounding quotes, then expands environment variables, so a
			// value of  "%ProgramFiles%\a.dll"  becomes the expanded path.
			return Environment.ExpandEnvironmentVariables(server.Trim().Trim('"'));
		}

		private static InprocInfo FirstInproc(params InprocInfo[] candidates)
		{
			foreach (InprocInfo candidate in candidates)
				if (candidate != null) return candidate;
			return null;
		}

		// ------------------------------------------------------------------ registry reads

		private InprocInfo ReadInproc(RegistryHive hive, RegistryView view, string key)
		{
			// Keeps hive, view and key with the values so that CheckTaskPaneServer deletes exactly
			// where the entry was read. An entry counts as present when either the default value
			// or CodeBase is non-empty.
			InprocInfo info = new InprocInfo
			{
				Hive = hive,
				View = view,
				Key = key,
				DefaultValue = _registry.GetString(hive, view, key, null),
				CodeBase = _registry.GetString(hive, view, key, CodeBaseValue)
			};

			if (string.IsNullOrEmpty(info.DefaultValue) && string.IsNullOrEmpty(info.CodeBase))
				return null;
			return info;
		}

		private static string DescribeInproc(InprocInfo info)
		{
			if (info == null) return "(none)";
			if (!string.IsNullOrEmpty(info.CodeBase))
				return info.DefaultValue + "  CodeBase=" + info.CodeBase;
			return info.DefaultValue ?? "(empty)";
		}

		private sealed class InprocInfo
		{
			public RegistryHive Hive;
			public RegistryView View;
			public string Key;
			public string DefaultValue;
			public string CodeBase;
		}
	}
}
