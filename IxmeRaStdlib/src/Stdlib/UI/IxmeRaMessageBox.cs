/*
 * Shows a message box on the UI thread. It logs the first line of the message when the box opens
 * and the result when it closes. If ScriptedReply is set, that function answers instead, and
 * nothing is shown or logged. HWndWrapper exposes a raw handle as an IWin32Window.
 */
using System;
using System.Windows.Forms;

using IxmeRa.Stdlib.W32;

namespace IxmeRa.Stdlib.UI
{
    public static class IxmeRaMessageBox
    {
        public static Func<string, MessageBoxButtons, DialogResult> ScriptedReply;

        public static DialogResult Show(string strMessage, MessageBoxButtons mb = MessageBoxButtons.OK,
            MessageBoxIcon mbi = MessageBoxIcon.None)
        {
            // Copied to a local so that the null check and the call use the same delegate.
            var replyScript = ScriptedReply;
            if (replyScript != null)
                return replyScript(strMessage, mb);

            DialogResult dr = DialogResult.OK;

            // Only the first line goes to the log, trimmed and cut to 100 characters plus "..."; a
            // null message logs as empty.
            String firstLineMessage = (strMessage ?? "").Split('\n')[0].Trim();
            ApplicationBase.OutputToLog(String.Format("[{0:HH:mm:ss.fff}] Message shown: {1}", DateTime.Now,
                firstLineMessage.Length > 100 ? firstLineMessage.Substring(0, 100) + "..." : firstLineMessage));
            try
            {
                ApplicationBase.Instance.InvokeUIThread(() =>
                    {
                        ApplicationBase.Instance.ForceClosePopupMenus();
                        // The main window owns the box only when the app is interactive and its
                        // handle is still a live window; otherwise the box has no owner.
                        dr = MessageBox.Show(
                            (ApplicationBase.IsInteractive && User.IsWindow(ApplicationBase.MainWindow.Handle))
                                ? ApplicationBase.MainWindow
                                : null, strMessage,
                            ApplicationBase.ProductName, mb, mbi);
                    }
                    );
            }
            finally
            {
                // Logged even if showing the box throws; in that case dr still holds OK.
                ApplicationBase.OutputToLog(String.Format("[{0:HH:mm:ss.fff}] Message closed: {1}", DateTime.Now, dr));
            }
            return dr;
        }
    }
    public class HWndWrapper : IWin32Window
    {
        public HWndWrapper(IntPtr handle)
        {
            Handle = handle;
        }

        #region IWin32Window Members

        public IntPtr Handle { get; set; }

        #endregion
    }
}
