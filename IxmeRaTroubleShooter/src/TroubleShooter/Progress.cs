using System;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IxmeRa.ExcelAddin.AdminWebServices;

namespace IxmeRa.TroubleShooter
{
	/// <summary>
	/// The trouble-shooter's window. It runs the work it is given on a background thread and shows
	/// the current action, the progress and the log as they come. The log is the report: once the
	/// work is done, Send to support sends it to the Ixmera server and Copy to clipboard copies it
	/// so it can be pasted into an e-mail.
	/// </summary>
	public class Progress : Form, IProgress
	{
		private const string NewLine = "\r\n";

		private readonly Func<IProgress, bool> work;
		/// <summary>The log text; every change to it is posted to the window under the same lock, so the window shows it in order.</summary>
		private readonly StringBuilder log = new StringBuilder();
		private readonly object logLock = new object();
		private int completedPercentage;
		private int currentPercentage;

		private Label currentActionLabel;
		private ProgressBar progressBar;
		private TextBox logTextBox;
		private Button sendButton;
		private Button copyButton;

		/// <summary>
		/// The work starts when the window is first shown. It returns true to keep the window open
		/// for the report to be sent or copied, false to close it.
		/// </summary>
		public Progress(Func<IProgress, bool> work)
		{
			this.work = work;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			currentActionLabel = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, Text = "Starting" };
			progressBar = new ProgressBar { Dock = DockStyle.Top, Height = 20, Minimum = 0, Maximum = 100 };
			logTextBox = new TextBox
			{
				Dock = DockStyle.Fill,
				Multiline = true,
				ReadOnly = true,
				ScrollBars = ScrollBars.Both,
				WordWrap = false,
				Font = new Font(FontFamily.GenericMonospace, 9f),
			};
			sendButton = new Button { Text = "Send to support", AutoSize = true, Enabled = false };
			sendButton.Click += SendToSupport;
			copyButton = new Button { Text = "Copy to clipboard", AutoSize = true, Enabled = false };
			copyButton.Click += CopyToClipboard;

			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(4) };
			buttons.Controls.Add(copyButton);
			buttons.Controls.Add(sendButton);

			var top = new Panel { Dock = DockStyle.Top, Height = 52, Padding = new Padding(8, 4, 8, 4) };
			top.Controls.Add(progressBar);
			top.Controls.Add(currentActionLabel);

			SuspendLayout();
			Text = "Ixmera Trouble-shooter";
			ClientSize = new Size(760, 520);
			MinimumSize = new Size(480, 320);
			StartPosition = FormStartPosition.CenterScreen;
			Controls.Add(logTextBox);
			Controls.Add(buttons);
			Controls.Add(top);
			ResumeLayout(true);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			var thread = new Thread(Run) { IsBackground = true, Name = "Trouble-shooter" };
			thread.Start();
		}

		private void Run()
		{
			bool keepOpen;
			try
			{
				keepOpen = work(this);
			}
			catch (Exception ex)
			{
				// A failure outside the checks ends the run, but what was logged stays in the
				// window to be sent or copied.
				WriteLineToLog("The trouble-shooter stopped: {0}", ex);
				keepOpen = true;
			}
			OnUIThread(() => Finished(keepOpen));
		}

		private void Finished(bool keepOpen)
		{
			if (!keepOpen)
			{
				Close();
				return;
			}
			currentActionLabel.Text = "Finished";
			progressBar.Value = progressBar.Maximum;
			sendButton.Enabled = true;
			copyButton.Enabled = true;
		}

		/// <summary>Posts an update to the window; once the window is closed there is nothing to update.</summary>
		private void OnUIThread(Action action)
		{
			try
			{
				if (!IsDisposed && IsHandleCreated)
					BeginInvoke(action);
			}
			catch (InvalidOperationException)
			{
			}
		}

		#region IProgress

		public void WriteLineToLog(string text)
		{
			string line = (text ?? "") + NewLine;
			lock (logLock)
			{
				log.Append(line);
				OnUIThread(() => logTextBox.AppendText(line));
			}
		}

		public void WriteLineToLog(string format, params object[] args)
		{
			WriteLineToLog(string.Format(format, args));
		}

		public DialogResult PromptUser(string message, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return (DialogResult)Invoke(new Func<DialogResult>(() => MessageBox.Show(this, message, Text, buttons, icon)));
		}

		public void SetCurrentAction(string action, int percentage)
		{
			lock (logLock)
			{
				completedPercentage += currentPercentage;
				currentPercentage = percentage;
				int value = Math.Min(completedPercentage, 100);
				OnUIThread(() =>
				{
					currentActionLabel.Text = action;
					progressBar.Value = value;
				});
			}
		}

		public void PrependToLog(string text)
		{
			if (string.IsNullOrEmpty(text))
				return;
			if (!text.EndsWith("\n"))
				text += NewLine;
			lock (logLock)
			{
				log.Insert(0, text);
				string all = log.ToString();
				OnUIThread(() => logTextBox.Text = all);
			}
		}

		public string GetLogText()
		{
			lock (logLock)
				return log.ToString();
		}

		#endregion

		#region Buttons

		/// <summary>
		/// Sends the report through the Ixmera server's web service; when that fails the user is
		/// told to copy the report into an e-mail instead.
		/// </summary>
		private void SendToSupport(object sender, EventArgs e)
		{
			sendButton.Enabled = false;
			string report = GetLogText();
			ThreadPool.QueueUserWorkItem(state =>
			{
				Exception error = null;
				try
				{
					new IxmeRaAdminServices().SubmitSupportReport(report);
				}
				catch (Exception ex)
				{
					error = ex;
				}
				OnUIThread(() =>
				{
					sendButton.Enabled = true;
					if (error == null)
						MessageBox.Show(this, "The report has been sent to support.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show(this, "The report could not be sent: " + error.Message + "\n\nClick Copy to clipboard and paste the report into an e-mail instead.",
							Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				});
			});
		}

		private void CopyToClipboard(object sender, EventArgs e)
		{
			Clipboard.SetText(GetLogText());
			currentActionLabel.Text = "The report has been copied to the clipboard.";
		}

		#endregion
	}
}
