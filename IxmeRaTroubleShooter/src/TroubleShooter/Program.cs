using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IxmeRa.TroubleShooter.W32;
using IxmeRa.AddinChecks;

namespace IxmeRa.TroubleShooter
{
	static class Program
	{
		/// <summary>
		/// This is the age limit for log sessions copied into the report.
		/// </summary>
		private const int LogDaysInReport = 31;
		/// <summary>
		/// This is the character cap on the copied log section.
		/// </summary>
		private const int MaxLogLengthInReport = 2000000;

		private static Func<int, bool> shouldLog;

		[DllImport("kernel32", CharSet = CharSet.Unicode)]
		public static extern int GetPackagePathByFullName(
			[In] string fullPackageName,
			[In, Out] ref uint length,
			StringBuilder sd);

		///-------------------------------------------------------------------------------------------------
		/// <summary>	Main entry-point for this application. </summary>
		///-------------------------------------------------------------------------------------------------

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// The default proxy uses the user's Windows credentials, so the licence server check
			// can get through authenticating proxies.
			if (System.Net.WebRequest.DefaultWebProxy != null)
				System.Net.WebRequest.DefaultWebProxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
			Application.Run(new Progress(Troubleshoot));
		}

		static bool IsRunning(Process[] processes, bool waitUntilRunning)
		{
			// True means "stop waiting". When waiting for a start, any EXCEL process ends the
			// wait. When waiting for a close, the wait ends only when no EXCEL process remains.
			if (waitUntilRunning)
				return processes.Length > 0;
			return processes.Length == 0;
		}

		/// <summary>
		/// Wait until the all Excel instances are (not) running
		/// </summary>
		static Process[] WaitUntilExcel(IProgress progress, bool waitUntilRunning, string message = null)
		{
			Process[] processes;
			bool messageShown = false;

			// The assignment inside the condition keeps the last snapshot, so the caller gets the
			// processes seen on the pass that ended the wait. With waitUntilRunning false that
			// array is always empty.
			while (!IsRunning(processes = Process.GetProcessesByName("EXCEL"), waitUntilRunning))
			{
				// The prompt is shown at most once per wait, however many 400 ms polls it takes.
				// Without a message the wait is silent and has no time-out.
				if (message != null && !messageShown)
				{
					progress.PromptUser(message, MessageBoxButtons.OK, MessageBoxIcon.Information);
					messageShown = true;
				}
				System.Threading.Thread.Sleep(400);
			}
			return processes;
		}

		static bool Troubleshoot(IProgress progress)
		{
			var report = new Report();

			// Excel must be closed first, so the checks and fixes below do not run against
			// settings and files in use.
			WaitUntilExcel(progress, false, "Microsoft Excel is running.\n\nPlease close it so the trouble-shooter can run.");

			progress.WriteLineToLog("OS={0} ({2}), NET={1}{3}", Environment.OSVersion, Environment.Version, Is64bitOS() ? "64-bit" : "32-bit",
				IsNet4FullProfileInstalled ? ", NET4 Full" : IsNet4ClientProfileInstalled ? ", NET4 Client" : "");
			progress.WriteLineToLog("Culture={0} (x{1:x}), UICulture={2} (x{3:x})",
				Thread.CurrentThread.CurrentCulture.DisplayName, Thread.CurrentThread.CurrentCulture.LCID,
				Thread.CurrentThread.CurrentUICulture.DisplayName, Thread.CurrentThread.CurrentUICulture.LCID);
			progress.WriteLineToLog("FIPS={0}", System.Security.Cryptography.CryptoConfig.AllowOnlyFipsAlgorithms);
			progress.WriteLineToLog("%TEMP%={0}", Path.GetTempPath());
			WriteScreens(progress);
			DetermineExcelVersions(progress);

			// 1. Locate the add-in and COM registration; 2. Required files
			progress.SetCurrentAction("Checking install", 15);
			// If discovery throws, Safe returns null. The empty InstallState lets every later
			// check still run. The monitor step is then skipped, because InstallDir is empty.
			var installState = Safe(progress, report, "Install", () => Checks.DiscoverInstall(progress, report)) ?? new InstallState();
			_installPath = installState.InstallDir;

			progress.SetCurrentAction("Checking files and COM registration", 10);
			Safe(progress, report, "Files", () => Checks.CheckRequiredFiles(progress, report, installState));
			Safe(progress, report, "COM registration", () => Checks.CheckComRegistration(progress, report, installState));

			// 3. Auto-start
			progress.SetCurrentAction("Checking auto-start", 15);
			Safe(progress, report, "DisabledItems", () => Checks.FixDisabledItems(progress, report));
			Safe(progress, report, "LoadBehavior", () => Checks.FixLoadBehavior(progress, report, installState));
			Safe(progress, report, "Office policy", () => Checks.CheckOfficePolicy(progress, report));

			// 4. Licence backing stores
			progress.SetCurrentAction("Checking licence stores", 10);
			Safe(progress, report, "Licence stores", () => Checks.CheckLicenceStores(progress, report, installState));

			// 5. Licence server
			progress.SetCurrentAction("Checking the licence server", 5);
			Safe(progress, report, "Licence server", () => Checks.CheckLicenceServer(progress, report));

			// 6. Saved settings
			progress.SetCurrentAction("Checking saved settings", 5);
			// This is null when the settings check failed. ResetFailingSettings then receives
			// null.
			var settingsFolder = Safe(progress, report, "Settings", () => Checks.CheckUserSettings(progress, report, installState));

			// 7. Log analysis (+ optional reset)
			progress.SetCurrentAction("Analysing Ixmera.log", 20);
			report.Log = Safe(progress, report, "Log", () => Checks.AnalyseLog(progress, report));
			// Reset runs only when recent failures outnumber loader failures and the log shows no
			// recovery. Example: RecentFailures 3, LoaderFailures 1, Recovered false gives a
			// reset. RecentFailures 1, LoaderFailures 1 gives no reset.
			if (report.Log != null && report.Log.RecentFailures > report.Log.LoaderFailures && !report.Log.Recovered)
				Safe(progress, report, "Settings reset", () => Checks.ResetFailingSettings(progress, report, settingsFolder));

			// 8. Office policy / add-ins output
			progress.SetCurrentAction("Office alerts and add-ins", 5);
			Safe(progress, report, "Office Alerts", () => Checks.CheckOfficeAlerts(progress));

			progress.WriteLineToLog("Excel crashes and hangs (Windows Application log):");
			Safe(progress, report, "Excel crashes", () => Checks.CheckExcelCrashes(progress));
			Safe(progress, report, "Add-ins", () => Checks.WriteIxmeRaAddins(progress));

			// 9. Excel process monitor
			if (!string.IsNullOrEmpty(installState.InstallDir) &&
				progress.PromptUser("Would you like to start Microsoft Excel so we can collect start-up diagnostics?",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				progress.SetCurrentAction("Monitoring Ixmera start-up", 15);
				// The user may have opened Excel during the checks. Excel is waited out again so
				// the start that follows is a fresh one that can be observed.
				WaitUntilExcel(progress, waitUntilRunning: false, message: "Microsoft Excel is running.\n\nPlease close it so the trouble-shooter can continue.");

				// The monitor starts before the user launches Excel, so debug output from add-in
				// load is not missed. If it cannot start, the whole capture is skipped.
				bool captureDebugLog = TryStartDebugMonitor(progress);
				if (captureDebugLog)
					StartCollectDebugLog(IsExcel);

				var started = WaitUntilExcel(progress, waitUntilRunning: true, message: "Start Microsoft Excel now.");

				// Wait until Excel is loaded
				WaitUntilExcelStarted(started);
				progress.WriteLineToLog("Excel is running");

				var loaded = progress.PromptUser("Has Ixmera started with Microsoft Excel? Can you see the Ixmera tab on the Excel ribbon, and does it contain commands (it is not blank/empty)?",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
				report.ExcelStartedOutcome = loaded ? "The problem *has been* fixed after this run." : "The problem *has not been* fixed.";
				progress.WriteLineToLog(report.ExcelStartedOutcome);
				if (captureDebugLog)
				{
					// The filter is cleared before the monitor stops, so no late lines are written
					// after the outcome.
					StopCollectDebugLog();
					TryStopDebugMonitor();
				}

				// Auto-start is re-read after Excel has run, since Excel may have changed it
				// during start-up.
				Safe(progress, report, "Auto-start recheck", () => Checks.RecheckAutoStart(progress, report, installState));
			}
			else
			{
				progress.WriteLineToLog("Excel start-up check skipped");
			}

			// 10. Findings + embedded log section
			progress.WriteLineToLog((string)null);
			progress.WriteLineToLog("Findings:");
			if (report.Findings.Count == 0)
				progress.WriteLineToLog("  (none)");
			else
				foreach (var finding in report.Findings)
					progress.WriteLineToLog("  [{0}] {1}{2}", finding.Severity, finding.Title, string.IsNullOrEmpty(finding.Detail) ? "" : " — " + finding.Detail);

			if (report.Log != null)
			{
				// Only sessions from the last 31 days are included, capped at 2,000,000
				// characters, so the report stays small enough to send.
				var since = AddinLog.DescribeSessionsSince(report.Log, DateTime.Now.AddDays(-LogDaysInReport), MaxLogLengthInReport);
				if (since.Length > 0)
				{
					progress.WriteLineToLog((string)null);
					progress.WriteLineToLog("Ixmera.log for the last " + LogDaysInReport + " days:");
					progress.WriteLineToLog(since);
				}
			}

			var verdict = report.BuildVerdict();
			// The verdict goes at the top of the log text, ahead of the step-by-step lines.
			progress.PrependToLog(verdict);

			SessionLog.Append("IxmeRa.TroubleShooter",
				typeof(Program).Assembly.GetName().Version.ToString(),
				AppDomain.CurrentDomain.BaseDirectory,
				new[] { report.Summary, "Reference: " + report.Reference });

			// Save the report on disk so it can be recovered if the user closes without sending
			try
			{
				// The file has a fixed name in %TEMP% and is overwritten on each run. Failure to
				// write it is ignored, so the report can still be sent.
				File.WriteAllText(Path.Combine(Path.GetTempPath(), "Ixmera-troubleshoot.txt"), progress.GetLogText());
			}
			catch { }

			progress.PromptUser("A report has been generated. Even if the problem has been fixed, please submit it so we can look into what went wrong.\n\nClick Send to support to send it automatically, or Copy to clipboard to paste it into an e-mail.",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return true;
		}

		/// <summary>
		/// Runs a check and, on failure, records a warning and lets the checks that depend
		/// on its information be skipped. The trouble-shooter still sends the report.
		/// </summary>
		static void Safe(IProgress progress, Report report, string name, Action action)
		{
			try
			{
				action();
			}
			catch (Exception ex)
			{
				// The exception is swallowed and recorded as a warning finding, so one failing
				// check never stops the run or the report.
				progress.WriteLineToLog("{0} check failed: {1}", name, ex.Message);
				report.Add(Severity.Warning, name + " check failed", ex.Message);
			}
		}

		/// <summary>As above, for checks that produce a value.</summary>
		static T Safe<T>(IProgress progress, Report report, string name, Func<T> action)
		{
			try
			{
				return action();
			}
			catch (Exception ex)
			{
				progress.WriteLineToLog("{0} check failed: {1}", name, ex.Message);
				report.Add(Severity.Warning, name + " check failed", ex.Message);
				// For reference types this returns null. Callers must treat null as "check
				// failed".
				return default(T);
			}
		}

		/// <summary>
		/// Provides information on Windows screens, dpi is available in .NET 4.7
		/// </summary>
		/// <param name="progress"></param>
		static void WriteScreens(IProgress progress)
		{
			try
			{
				foreach (var screen in Screen.AllScreens)
				{
					try
					{
						uint x, y;
						// If the effective DPI cannot be read for a screen, that screen is logged
						// without DPI, and the other screens are still listed.
						screen.GetDpi(DpiType.Effective, out x, out y);
						progress.WriteLineToLog("Screen {0}x{1}, DPI={2}x{3}", screen.Bounds.Width, screen.Bounds.Height, x, y);
					}
					catch
					{
						progress.WriteLineToLog("Screen {0}x{1}", screen.Bounds.Width, screen.Bounds.Height);
					}
				}
			}
			catch (Exception ex)
			{
				progress.WriteLineToLog("Screen check: {0}", ex.Message);
			}
		}

		/// <summary>
		/// Starts the process monitor; returns false (and logs) when the monitor cannot run, so the
		/// trouble-shoot can continue without the Excel debug output.
		/// </summary>
		static bool TryStartDebugMonitor(IProgress progress)
		{
			try
			{
				StartCollectDebugLog(progress);
				return true;
			}
			catch (Exception ex)
			{
				progress.WriteLineToLog("Could not capture Excel debug output ({0}). Continuing without it.", ex.Message);
				return false;
			}
		}

		static void TryStopDebugMonitor()
		{
			try { StopCollectDebugLog(null); } catch { }
		}

		/// <summary>
		/// Wait until the Excel process starts
		/// </summary>
		/// <param name="processes"></param>
		static void WaitUntilExcelStarted(Process[] processes)
		{
			// While Excel is loading, the UI list can pause, so time-out at 60+ seconds
			DateTime timeout = DateTime.UtcNow + TimeSpan.FromSeconds(60);

			bool allStarted;
			do
			{
				allStarted = true;
				foreach (var process in processes)
				{
					try
					{
						if (!process.WaitForInputIdle(500))
							allStarted = false;
					}
					catch
					{
						// No UI thread
						allStarted = false;
					}
				}
			}
			while (!allStarted && DateTime.UtcNow < timeout);
		}

		static void StartCollectDebugLog(IProgress progress)
		{
			DebugMonitor.Start();
			// PIDs can be reused between runs, so cached Excel/not-Excel answers from an earlier
			// monitor session are dropped.
			isProcessExcel.Clear();

			//picking up any debug log output from ixmera
			DebugMonitor.OnOutputDebugString +=
				(pid, text) =>
				{
					// The handler stays attached, but output is written only while a filter is
					// set. Clearing shouldLog mutes it without unhooking.
					if (shouldLog != null && shouldLog(pid))
					{
						// Debug strings usually carry their own line break. It is trimmed so each
						// message becomes one log line.
						text = text.TrimEnd('\n', '\r');
						progress.WriteLineToLog(string.Format("{0}: {1}", pid, text));
					}
				};
		}

		static void StopCollectDebugLog(IProgress progress)
		{
			DebugMonitor.Stop();
		}

		static void StartCollectDebugLog(Func<int, bool> isExcel)
		{
			shouldLog = isExcel;
		}

		static void StopCollectDebugLog()
		{
			shouldLog = null;
		}

		static readonly Dictionary<int, bool> isProcessExcel = new Dictionary<int, bool>();
		/// <summary>
		/// Each PID is looked up once and the answer, including false, is cached. A process that
		/// has already exited is recorded as not Excel.
		/// </summary>
		static bool IsExcel(int pid)
		{
			bool value;
			if (isProcessExcel.TryGetValue(pid, out value))
				return value;

			Process process;
			try
			{
				process = Process.GetProcessById(pid);
				// The match is exact and case-sensitive on "EXCEL", as in WaitUntilExcel.
				value = process.ProcessName == "EXCEL";
			}
			catch
			{
				value = false;
			}
			isProcessExcel[pid] = value;
			return value;
		}

		public static string GetPackagePathByFullName(string fullPackageName)
		{
			const uint empty = 0x0000;
			const int max_path = 0x1000;
			uint length = max_path;
			var sb = new StringBuilder(max_path);
			// A zero return means success, and only then is the buffer returned. Any error,
			// including a buffer smaller than 4096 characters, yields null.
			return (GetPackagePathByFullName(fullPackageName, ref length, sb) == empty) ? sb.ToString() : null;
		}

		/// <summary>
		/// This helper function checks to see if the specific package full name is installed appropriately.
		/// </summary>
		/// <param name="progress"></param>
		/// <param name="excelVersion"></param>
		/// <param name="package"></param>
		/// <param name="key"></param>
		/// <param name="value"></param>
		/// <param name="is64bit"></param>
		static void CheckIfExcelInstalledAppStore(IProgress progress, string excelVersion, string package, string key, string value, bool is64bit)
		{
			try
			{
				// PackagedCom Stuff... see https://msdn.microsoft.com/en-us/library/windows/desktop/dn450966(v=vs.85).aspx
				var rootKeyPath = @"PackagedCom\Package\" + package + @"\" + key;

				// 1. Locate the HKCR\PackagedCom\Package\<package>\key\value path (where value is Win32Path or Win64Path)
				var windowsAppsPath = new WindowsRegistry().GetValue(Microsoft.Win32.RegistryHive.ClassesRoot, Microsoft.Win32.RegistryView.Registry64, rootKeyPath, value) as string;

				// 2. Then get the path of the app (e.g. C:\Program Files\Microsoft Office\Root)
				var pathToPackageRoot = GetPackagePathByFullName(package);
				// The relative path from the registry is joined to the package root. If either
				// part is missing, corePath is null, File.Exists returns false, and nothing is
				// logged.
				var corePath = (windowsAppsPath == null || pathToPackageRoot == null) ? null : Path.Combine(pathToPackageRoot, windowsAppsPath);

				// 3. Confirm the file path now exists
				if (File.Exists(corePath))
					progress.WriteLineToLog("{0} installed path={1}, {2}", excelVersion, corePath, is64bit ? "64-bit binary" : "32-bit binary");
			}
			catch (Exception ex)
			{
				progress.WriteLineToLog("Unable to CheckIfExcelInstalledAppStore, {0}", ex.Message);
			}
		}

        /// <summary>
        /// This helper function checks to see if the Excel versions (n, n-1, n-2) are installed to choose the wizards for the customers.
        /// </summary>
        /// <param name="progress"></param>
        static void DetermineExcelVersions(IProgress progress)
        {
			// Classic registry paths
			CheckIfExcelInstalled(progress, "Excel 2007", @"TypeLib\{00020813-0000-0000-C000-000000000046}\1.6\0\win32");
			CheckIfExcelInstalled(progress, "Excel 2010", @"TypeLib\{00020813-0000-0000-C000-000000000046}\1.7\0\win32");
			CheckIfExcelInstalled(progress, "Excel 2013 32-bit", @"TypeLib\{00020813-0000-0000-C000-000000000046}\1.8\0\win32");
			CheckIfExcelInstalled(progress, "Excel 2013 64-bit", @"TypeLib\{00020813-0000-0000-C000-000000000046}\1.8\0\win64");
			CheckIfExcelInstalled(progress, "Excel 2016 32-bit", @"TypeLib\{00020813-0000-0000-C000-000000000046}\1.9\0\win32");
			CheckIfExcelInstalled(progress, "Excel 2016 64-bit", @"TypeLib\{00020813-0000-0000-C000-000000000046}\1.9\0\win64");

			// Click-to-Run (saved as a seperate HKLM path (and we no longer consider HKCU-CTR paths))
			CheckIfExcelInstalled(progress, "Excel CTR 32-bit", @"SOFTWARE\Microsoft\Office\ClickToRun\REGISTRY\MACHINE\Software\Classes\TypeLib\{00020813-0000-0000-C000-000000000046}\1.9\0\win32", Microsoft.Win32.RegistryHive.LocalMachine);
			CheckIfExcelInstalled(progress, "Excel CTR 64-bit", @"SOFTWARE\Microsoft\Office\ClickToRun\REGISTRY\MACHINE\Software\Classes\TypeLib\{00020813-0000-0000-C000-000000000046}\1.9\0\win64", Microsoft.Win32.RegistryHive.LocalMachine);
			
			// AppStore paths
			foreach (var package in new WindowsRegistry().GetSubKeyNames(Microsoft.Win32.RegistryHive.ClassesRoot, Microsoft.Win32.RegistryView.Registry64, @"PackagedCom\TypeLibIndex\{00020813-0000-0000-C000-000000000046}"))
			{
				// Both bitness values are probed for every package. Only those whose file exists
				// are logged.
				CheckIfExcelInstalledAppStore(progress, "Excel 2016 32-bit AppStore", package, @"TypeLib\{00020813-0000-0000-C000-000000000046}\1.9", "Win32Path", false);
				CheckIfExcelInstalledAppStore(progress, "Excel 2016 64-bit AppStore", package, @"TypeLib\{00020813-0000-0000-C000-000000000046}\1.9", "Win64Path", true);
			}
		}

		/// <summary>
		/// This helper function determines whether the selected application is using a x32 bit or x64 bit binary.
		/// </summary>
		/// <param name="progress"></param>
		/// <param name="path"></param>
		/// <param name="excelVersion"></param>
		static void DetermineEXEType(IProgress progress, string path, string excelVersion)
		{
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
				return;
			// Bitness is read from the file's PE header. If that fails, the reason is logged
			// instead.
			var binaryDescription = IxmeRa.AddinChecks.PathUtil.TryGetPeBitness(path, out var bits, out var reason) ?
				(bits + "-bit binary") : "Unknown (" + reason + ")";
			progress.WriteLineToLog("{0} installed path={1} type={2}", excelVersion, path, binaryDescription);
		}

		static void CheckIfExcelInstalled(IProgress progress, string excelVersion, string key, Microsoft.Win32.RegistryHive hive = Microsoft.Win32.RegistryHive.ClassesRoot)
		{
			// This reads the key's default value, which holds the file path. A missing key yields
			// null, and DetermineEXEType then logs nothing.
			var path = new WindowsRegistry().GetValue(hive, Microsoft.Win32.RegistryView.Registry64, key, null) as string;
			DetermineEXEType(progress, path, excelVersion);
		}

		#region Utilities

		/// <summary>
		/// Source from http://pinvoke.net/default.aspx/kernel32/IsWow64Process.html
		/// </summary>
		private delegate bool IsWow64ProcessDelegate([In] IntPtr handle, [Out] out bool isWow64Process);

		private static object _installPath;

		private static bool _is64BitOS;
		private static bool _testedIf64BitOS;

		public static bool Is64bitOS()
		{
			if (!_testedIf64BitOS)
			{
				// A 64-bit process can only run on a 64-bit OS, so no API call is needed.
				if (IntPtr.Size == 8)
				{
					_is64BitOS = true;
				}
				else
				{
					var moduleHandle = Kernel.LoadLibrary("kernel32");
					// On systems without IsWow64Process the result stays false, meaning 32-bit.
					if (moduleHandle != IntPtr.Zero)
					{
						// Source from http://pinvoke.net/default.aspx/kernel32/IsWow64Process.html
						var ptr = Kernel.GetProcAddress(moduleHandle, "IsWow64Process");
						if (ptr != IntPtr.Zero)
						{
							var fn = (IsWow64ProcessDelegate)Marshal.GetDelegateForFunctionPointer(ptr, typeof(IsWow64ProcessDelegate));
							bool wow64Result;
							fn(Process.GetCurrentProcess().Handle, out wow64Result);
							_is64BitOS = wow64Result;
						}
					}
				}
				// The answer is cached after the first call, including the false fallback.
				_testedIf64BitOS = true;
			}
			return _is64BitOS;
		}

		/// <summary>
		/// This helper function checks to see if the Microsoft .Net Framework Version 4 - Client Profile is installed.
		/// </summary>
		/// <returns>Return true; otherwise, it will return false.</returns>
		public static bool IsNet4ClientProfileInstalled
		{
			get
			{
				using (var client = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\NET Framework Setup\\NDP\\v4\\Client"))
				{
					if (client != null)
					{
						object value = client.GetValue("Install");
						// Install must be a DWORD equal to 1. A missing key, a missing value or
						// any other type counts as not installed.
						return value != null && value is int && (int)value == 1;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// This helper function checks to see if the Microsoft .Net Framework Version 4 - Full Profile is installed.
		/// </summary>
		/// <returns>Return true; otherwise, it will return false.</returns>
		public static bool IsNet4FullProfileInstalled
		{
			get
			{
				using (var client = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full"))
				{
					if (client != null)
					{
						object value = client.GetValue("Install");
						return value != null && value is int && (int)value == 1;
					}
				}
				return false;
			}
		}

		#endregion
	}
}
