using System.Windows.Forms;

namespace IxmeRa.TroubleShooter
{
	/// <summary>
	/// What the trouble-shooting run reports to, and asks through: the log that becomes the report,
	/// the current action with its share of the progress bar, and questions for the user. The run
	/// calls it from a background thread.
	/// </summary>
	public interface IProgress
	{
		/// <summary>Appends one line to the log; null appends an empty line.</summary>
		void WriteLineToLog(string text);

		/// <summary>Appends one line made with String.Format.</summary>
		void WriteLineToLog(string format, params object[] args);

		/// <summary>Asks the user, and waits for the answer.</summary>
		DialogResult PromptUser(string message, MessageBoxButtons buttons, MessageBoxIcon icon);

		/// <summary>
		/// Shows the action now running. The percentage is the share of the progress bar this
		/// action takes; the bar moves on by the previous action's share.
		/// </summary>
		void SetCurrentAction(string action, int percentage);

		/// <summary>Puts text ahead of everything logged so far.</summary>
		void PrependToLog(string text);

		/// <summary>The whole log as it stands: the report text.</summary>
		string GetLogText();
	}
}
