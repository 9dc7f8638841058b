/*
 * Extension helpers that merge layout requests through the control's QueuedLayout flag.
 * QueueLayout sets the flag and posts one layout to the UI thread. ForceQueuedLayout runs a
 * pending layout at once. DoLayout clears the flag before laying out, so later requests queue
 * again. SuspendLayouts suspends layout and returns a Disposable that resumes it when disposed.
 */
using System.Windows.Forms;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Debugging;

namespace IxmeRa.UI.Windows.Controls
{
    public static class DeferredLayout
    {
        public static void QueueLayout(this IDeferredLayout control)
        {
            // While a layout is pending, further calls post nothing. Outside an interactive
            // application nothing is queued.
            if (!control.QueuedLayout && ApplicationBase.IsInteractive)
            {
                control.QueuedLayout = true;
                ApplicationBase.Instance.BeginInvokeUIThread(delegate
                {
                    DoLayout(control);
                });
            }
        }

        public static void ForceQueuedLayout(this IDeferredLayout control)
        {
            // When this runs first, the flag is cleared, and the delegate that was posted earlier
            // finds it false and does nothing.
            if (control.QueuedLayout)
            {
                DoLayout(control);
            }
        }

        private static void DoLayout(IDeferredLayout control)
        {
            // A control disposed since the layout was queued (its task pane closed) is not laid out.
            if (control.QueuedLayout && !(control is Control && ((Control)control).IsDisposed))
            {
                control.QueuedLayout = false;
                control.PerformLayout();
            }
        }

        public static Disposable SuspendLayouts(this Control control)
        {
            return SuspendLayouts(control, false);
        }

        /// <summary>
        /// Meant for a using block. layoutAfter is passed to ResumeLayout, so true lays the control
        /// out on disposal.
        /// </summary>
        public static Disposable SuspendLayouts(this Control control, bool layoutAfter)
        {
            control.SuspendLayout();
            return new Disposable(delegate
            {
                control.ResumeLayout(layoutAfter);
            });
        }
    }
}
