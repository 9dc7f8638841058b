/*
 * Suspends window redrawing, counting suspensions per handle. The first SuspendedDrawing for a
 * handle turns WM_SETREDRAW off, and nested ones only raise the count. When disposal brings the
 * count to zero, redraw is turned back on and the window and its children repaint immediately.
 * SuspendDrawing returns null for an invisible window, which a using statement accepts.
 */
using System;
using System.Collections.Generic;

using IxmeRa.Stdlib.W32;

using System.Windows.Forms;

namespace IxmeRa.Stdlib.UI
{
    public class SuspendedDrawing : IDisposable
    {
        /// <summary>
        /// Static and shared by all instances, keyed by raw handle, with no locking.
        /// </summary>
        private static readonly Dictionary<IntPtr, int> dctSuspendDrawingCount = new Dictionary<IntPtr, int>();

        readonly IntPtr _handle;
        public SuspendedDrawing(IWin32Window window)
        {
            IntPtr ip = window.Handle;
            if (dctSuspendDrawingCount.ContainsKey(ip))
                dctSuspendDrawingCount[ip]++;
            else
            {
                DisableRedraw(ip);
                dctSuspendDrawingCount.Add(ip, 1);
            }

            _handle = ip;
        }

        public static void DisableRedraw(IntPtr handle)
        {
            User.SendMessage(handle, (int)WM.SETREDRAW, new IntPtr(0), IntPtr.Zero);
        }

        #region IDisposable Members

        public void Dispose()
        {
            int i = dctSuspendDrawingCount[_handle] - 1;
            dctSuspendDrawingCount[_handle] = i;
            if (i == 0)
            {
                EnableRedraw(_handle, true);
                dctSuspendDrawingCount.Remove(_handle);
            }
        }

        #endregion


        public static void EnableRedraw(IntPtr handle, bool redrawNow)
        {

            User.SendMessage(handle, (int)WM.SETREDRAW, new IntPtr(1), IntPtr.Zero);

            if (redrawNow)
            {
                // Repaints the whole window tree now; painting skipped while redraw was off would
                // not otherwise happen.
                User.RedrawWindow(handle, IntPtr.Zero, IntPtr.Zero, RDW.INVALIDATE | RDW.UPDATENOW | RDW.ALLCHILDREN);
            }
        }
    }
    public static class ControlHelpers
    {
        public static SuspendedDrawing SuspendDrawing(this IWin32Window ctrl)
        {
            // Hidden windows get no suspension, and the null result makes disposal a no-op.
            if (User.IsWindowVisible(ctrl.Handle) == 0) return null;
            return new SuspendedDrawing(ctrl);
        }
    }
}
