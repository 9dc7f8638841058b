using System.Drawing;
using System.Windows.Forms;

namespace IxmeRa.Stdlib.UI
{
    /// <summary>
    /// A message box with an optional link, OK and Cancel buttons named by the caller, and an
    /// optional "Don't show this again" check box, whose answer DontShowAgain keeps across Show calls.
    /// </summary>
    public class MessageBoxWithCheckbox
    {
        public bool DontShowAgain { get; set; }

        /// <summary>
        /// Shows the box until a button is pressed: OK for okText, Cancel for cancelText or when it
        /// is closed. A null linkText, cancelText leaves out the link, the Cancel button.
        /// </summary>
        public DialogResult Show(string title, string text, string linkText, string linkUrl, string okText, string cancelText, bool showCheckbox)
        {
            using (var form = new Form())
            {
                var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(8) };
                layout.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(420, 0) });
                if (linkText != null)
                {
                    var link = new LinkLabel { Text = linkText, AutoSize = true, Margin = new Padding(3, 12, 3, 3) };
                    link.LinkClicked += (sender, e) => ApplicationBase.LaunchBrowser(linkUrl);
                    layout.Controls.Add(link);
                }
                var checkbox = new CheckBox { Text = "Don't show this again", AutoSize = true, Checked = DontShowAgain, Visible = showCheckbox, Margin = new Padding(3, 12, 3, 3) };
                layout.Controls.Add(checkbox);

                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(4) };
                if (cancelText != null)
                {
                    var cancel = new Button { Text = cancelText, AutoSize = true, DialogResult = DialogResult.Cancel };
                    buttons.Controls.Add(cancel);
                    form.CancelButton = cancel;
                }
                var ok = new Button { Text = okText, AutoSize = true, DialogResult = DialogResult.OK };
                buttons.Controls.Add(ok);
                form.AcceptButton = ok;

                form.Text = title;
                form.ClientSize = new Size(450, 200);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Controls.Add(layout);
                form.Controls.Add(buttons);

                DialogResult result = form.ShowDialog(ApplicationBase.IsInteractive ? ApplicationBase.MainWindow : null);
                if (showCheckbox)
                    DontShowAgain = checkbox.Checked;
                return result == DialogResult.OK ? DialogResult.OK : DialogResult.Cancel;
            }
        }
    }
}
