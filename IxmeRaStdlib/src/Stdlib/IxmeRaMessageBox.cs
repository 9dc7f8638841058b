using System.Windows.Forms;

namespace IxmeRa.Stdlib
{
    public static class IxmeRaMessageBox
    {
        public static DialogResult Show(string strMessage, MessageBoxButtons mb = MessageBoxButtons.OK, MessageBoxIcon mbi = MessageBoxIcon.None)
        {
            DialogResult dr = DialogResult.OK;

            // The dialog runs on the UI thread, and dr holds its result for return.
            ApplicationBase.Instance.InvokeUIThread(delegate()
            {
                // All our current modal message boxes are informational in nature
                // If someone hovers over a screen part, it is a no-op!
                ApplicationBase.Instance.ForceClosePopupMenus();

                // Find whether it is available
                dr = MessageBox.Show(ApplicationBase.IsInteractive && W32.User.IsWindow(ApplicationBase.MainWindow.Handle) ? ApplicationBase.MainWindow : null, strMessage, ApplicationBase.ProductName, mb, mbi);
            });

            return dr;
        }
    }
}
