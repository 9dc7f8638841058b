using System;
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Services.WebServices;
using IxmeRa.Stdlib;

namespace IxmeRa.Services
{
    /// <summary>
    /// Sends feedback, or the report of an unexpected error, to Ixmera support: the user reads and
    /// edits the subject and message, and Send hands the report to the Ixmera server's web service
    /// (LicenceServices.SubmitSupportReport, as the trouble-shooter's Send to support does). The
    /// window stays open, saying why, when the report cannot be sent.
    /// </summary>
    public class FeedbackDialog : Form
    {
        private Label introLabel;
        private TextBox subjectBox;
        private TextBox messageText;
        private Label statusLabel;
        private Button sendButton;
        private Button cancelButton;
        private string details;

        public FeedbackDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            introLabel = new Label { Dock = DockStyle.Top, Height = 48, Padding = new Padding(8), Text = "Send your comments, questions or suggestions to Ixmera support." };
            subjectBox = new TextBox { Dock = DockStyle.Top };
            messageText = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true };
            statusLabel = new Label { Dock = DockStyle.Bottom, Height = 40, Padding = new Padding(4) };
            sendButton = new Button { Text = "Send", AutoSize = true };
            sendButton.Click += (sender, e) => Send();
            cancelButton = new Button { Text = "Cancel", AutoSize = true, DialogResult = DialogResult.Cancel };

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(4) };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(sendButton);

            SuspendLayout();
            Text = "Ixmera feedback";
            ClientSize = new Size(480, 360);
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            CancelButton = cancelButton;
            Controls.Add(messageText);
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 20, Text = "Message:" });
            Controls.Add(subjectBox);
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 20, Text = "Subject:" });
            Controls.Add(introLabel);
            Controls.Add(statusLabel);
            Controls.Add(buttons);
            ResumeLayout(true);
        }

        /// <summary>
        /// Shows the window with the subject and message filled in; with includeDiagnostics the
        /// report also carries the details of the computer and of Ixmera's state.
        /// </summary>
        public void Submit(string subject, string message, bool includeDiagnostics)
        {
            subjectBox.Text = subject;
            messageText.Text = message;
            details = includeDiagnostics ? Diagnostics() : null;
            ShowDialog(ApplicationBase.IsInteractive ? ApplicationBase.MainWindow : null);
        }

        /// <summary>
        /// Offers to send the report of an unexpected error: the exception in full and the
        /// diagnostics go with what the user writes.
        /// </summary>
        public void SubmitException(Exception exception, string message)
        {
            introLabel.Text = "An unexpected error occurred: " + exception.GetExceptionMessage() + "\nSay what you were doing, then click Send to send the report to Ixmera support.";
            subjectBox.Text = "Error: " + exception.GetExceptionMessage();
            messageText.Text = message;
            details = exception.Describe() + "\n\n" + Diagnostics();
            ShowDialog(ApplicationBase.IsInteractive ? ApplicationBase.MainWindow : null);
        }

        private static string Diagnostics()
        {
            return ApplicationBase.SupportingDetails(true, true) + (ApplicationBase.Instance == null ? "" : "\n" + ApplicationBase.Instance.GetApplicationState());
        }

        private void Send()
        {
            string report = "Subject: " + subjectBox.Text + "\n\n" + messageText.Text + (details == null ? "" : "\n\n" + details);
            statusLabel.Text = "Sending...";
            statusLabel.Refresh();
            sendButton.Enabled = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                using (var service = new LicenceServices())
                    service.SubmitSupportReport(report);
                ApplicationBase.OutputToLog("Feedback sent: " + subjectBox.Text);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                statusLabel.Text = "The report could not be sent: " + ex.Message;
                ApplicationBase.OutputToLog(statusLabel.Text);
            }
            finally
            {
                Cursor = Cursors.Default;
                sendButton.Enabled = true;
            }
        }
    }
}
