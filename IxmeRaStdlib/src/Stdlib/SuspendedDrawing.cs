/*
 * Suspends repainting of a window for the lifetime of a disposable object, counting nested
 * suspensions per window handle in a static dictionary. Only the first SuspendedDrawing for a
 * handle turns WM_SETREDRAW off. Only the Dispose that brings the count back to zero turns it on
 * again and forces a repaint of the window and its children. ControlHelpers.SuspendDrawing returns
 * null for invisible windows, which a using block accepts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxmeRa.Stdlib
{
    /// <summary>
    /// Disable and enable redrawing for a window using RAII paradigm,
    /// ensure that redrawing is enabled appropriately, when
    /// it goes out of scope
    /// </summary>
    public class SuspendedDrawing : IDisposable
    {
        static readonly Dictionary<IntPtr, int> dctSuspendDrawingCount;
        readonly IntPtr _handle;

        static SuspendedDrawing()
        {
            dctSuspendDrawingCount = new Dictionary<IntPtr, int>();
        }
        public SuspendedDrawing(IWin32Window window)
        {
            IntPtr handle = window.Handle;

            // A nested suspension only raises the count, so two nested usings give count 2 but
            // send one WM_SETREDRAW.
            if(dctSuspendDrawingCount.ContainsKey(handle))
                dctSuspendDrawingCount[handle]++;
            else
            {
                DisableRedraw(handle);
                dctSuspendDrawingCount.Add(handle, 1);
            }
            _handle = handle;
        }

        public static void DisableRedraw(IntPtr handle)
        {
            W32.User.SendMessage(handle, Win32.WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
        }


        public void Dispose()
        {
            // Each instance should be disposed once. When the count reaches zero, drawing is
            // restored and the handle's entry is removed.
            if (--dctSuspendDrawingCount[_handle] == 0)
            {
                EnableRedraw(_handle, true);
                dctSuspendDrawingCount.Remove(_handle);
            }
        }

        public static void EnableRedraw(IntPtr handle, bool redrawNow)
        {
            // A wParam of 1 re-enables drawing. RedrawWindow then invalidates and repaints at
            // once, since changes made while suspended were not painted.
            W32.User.SendMessage(handle, Win32.WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
            if (redrawNow)
                W32.User.RedrawWindow(handle, IntPtr.Zero, IntPtr.Zero, (int)(RDW.INVALIDATE | RDW.ALLCHILDREN | RDW.UPDATENOW));
        }
    }

    public static class ControlHelpers
    {
        public static SuspendedDrawing SuspendDrawing(this IWin32Window ctrl)
        {
            if (W32.User.IsWindowVisible(ctrl.Handle) == 0)
                return null;

            return new SuspendedDrawing(ctrl);

        }
    }
}
