using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using IxmeRa.AddinChecks;

namespace IxmeRa.Services.Utility
{
	//==================================================================
	// • Install and configuration self-check
	//==================================================================

	/// <summary>
	/// /check: look for the things that break the add-in -- some
	/// installations and configurations are frequent enough, and invisible
	/// enough, that it is worth checking for them directly.
	/// </summary>
	static class AddinCheck
	{
		static readonly string TroubleShooterPath =
			Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IxmeRa.TroubleShooter.exe");

		public static int Run(string[] args)
		{
			bool ui = false, repairOnly = false;
			// The arguments still hold the program path and "/check"; those and any other unknown
			// arguments match neither switch and are ignored.
			foreach (string arg in args) {
				if (string.Equals(arg, "/ui", StringComparison.OrdinalIgnoreCase))
					ui = true;
				else if (string.Equals(arg, "/norepair", StringComparison.OrdinalIgnoreCase))
					repairOnly = true;
			}

			IRegistry requested = new WindowsRegistry();
			// With /norepair every check gets a read-only wrapper, so problems are still found and
			// reported but nothing is written to the registry.
			IRegistry registry = repairOnly ? new ReadOnlyRegistry(requested) : requested;

			CheckRun run = new CheckRun();
			run.WriteLine("Ixmera check {0}{1}{2}",
				typeof(AddinCheck).Assembly.GetName().Version,
				ui ? " /ui" : "", repairOnly ? " /norepair" : "");

			// If a check throws, the remaining checks are skipped, but the failure becomes an
			// error finding. The log is still appended and the exit code is still 1.
			try {
				InstallState state =
					new InstallDiscovery(registry).Discover(run, run);

				FileChecks.CheckRequiredFiles(run, run, state);

				ComRegistrationChecks com = new ComRegistrationChecks(registry);
				com.Check(run, run, state);

				AutoStartChecks autoStart = new AutoStartChecks(registry);
				autoStart.FixDisabledItems(run, run);
				autoStart.FixLoadBehavior(run, run, state);

				OfficePolicyChecks policy = new OfficePolicyChecks(registry);
				policy.Check(run, run);
			} catch (Exception ex) {
				run.Add(CheckSeverity.Error, "check.failed",
					"The check itself failed", ex.ToString());
			}

			// This runs whether or not the checks completed, so a partial run is still logged.
			SessionLog.Append("IxmeRa.Services.Utility /check",
				typeof(AddinCheck).Assembly.GetName().Version.ToString(),
				AppDomain.CurrentDomain.BaseDirectory, run.Lines);

			Console.Error.WriteLine(run.LogText);

			// Told on the desktop, not in a command window: an IT deployment
			// captures stdout, and the user who was interrupted is not the
			// person reading it.
			if (ui && Environment.UserInteractive && run.HasErrors)
				Tell(run);

			// Exit code 1 for any error finding, including a failure of the check itself; warnings
			// alone give 0.
			return run.HasErrors ? 1 : 0;
		}

		/// <summary>
		/// Summarises the errors found and offers to run the trouble-shooter.
		/// </summary>
		static void Tell(CheckRun run)
		{
			bool policyBlocked = false;
			// One error whose code starts with "policy." is enough to switch to the IT-department
			// wording. Other errors found alongside it still appear in the summary.
			foreach (CheckRun.Finding finding in run.Findings) {
				if (finding.Severity == CheckSeverity.Error &&
				    finding.Code.StartsWith("policy.", StringComparison.Ordinal))
					policyBlocked = true;
			}

			// A policy is something only the IT department can change.
			string message;
			if (policyBlocked) {
				message =
					"Ixmera is installed, but a policy on this computer stops " +
					"Microsoft Excel from loading add-ins.\n\n" +
					run.ErrorSummary(5) + "\n\n";
				if (run.HasCode("policy.requireaddinsig")) {
					message +=
						"Excel is set to load only signed add-ins. Ixmera is signed " +
						"by Ixmera Software, Ltd. Ask your IT department to add that " +
						"publisher to Excel's Trusted Publishers.\n\n";
				} else {
					message += "Ask your IT department about this setting.\n\n";
				}
			} else {
				message =
					"Ixmera may not start correctly with Microsoft Excel.\n\n" +
					run.ErrorSummary(5) + "\n\n";
			}
			message += "Run the trouble-shooter now?";

			// An invisible top-most owner, kept out of the taskbar, so the
			// message box comes up on top and centred on the screen.
			using (var owner = new Form {
				TopMost = true,
				ShowInTaskbar = false,
				Opacity = 0d,
				StartPosition = FormStartPosition.CenterScreen,
				Width = 1,
				Height = 1
			}) {
				// The owner must be shown before it can parent the message box.
				owner.Show();
				DialogResult result = MessageBox.Show(owner, message,
					"Ixmera", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

				if (result == DialogResult.Yes) {
					// If the trouble-shooter cannot be started, nothing further happens; the exit
					// code is already decided by the findings.
					try {
						Process.Start(new ProcessStartInfo(TroubleShooterPath)
							{ UseShellExecute = true });
					} catch { }
				}
			}
		}
	}
}
