/*
 * Extension methods that merge repeated layout requests into one. QueueLayout sets the control's
 * QueuedLayout flag and posts a single DoLayout to the UI thread, but only when
 * ApplicationBase.IsInteractive is true. ForceQueuedLayout runs a pending layout at once.
 * SuspendLayouts wraps SuspendLayout in a Disposable that resumes layout when disposed.
 */
using System.Windows.Forms;

namespace IxmeRa.Stdlib.Controls
{
    public static class DeferredLayout
    {
        public static void QueueLayout(this IDeferredLayout control)
        {
            voidmethod m=null;
            if(!control.QueuedLayout && ApplicationBase.IsInteractive) {
                control.QueuedLayout=true;
                ApplicationBase.Instance.BeginInvokeUIThread(m ?? (m=() => DoLayout(control)));
            }
        }

        public static void ForceQueuedLayout(this IDeferredLayout control)
        {
            if(control.QueuedLayout) {
                DoLayout(control);
            }
        }

        private static void DoLayout(IDeferredLayout control)
        {
            // The flag is checked and cleared here, so a layout posted earlier but already forced
            // by ForceQueuedLayout does nothing when it finally runs.
            if(control.QueuedLayout) {
                control.QueuedLayout=false;
                control.PerformLayout();
            }
        }

        public static Disposable SuspendLayouts(this Control control)
        {
            return SuspendLayouts(control, false);
        }

        public static Disposable SuspendLayouts(this Control control, bool layoutAfter)
        {
            control.SuspendLayout();
            return new Disposable(() => control.ResumeLayout(layoutAfter));
        }
    }
}
