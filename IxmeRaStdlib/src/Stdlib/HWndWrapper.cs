/*
 * Wraps a raw window handle in an IWin32Window, with a settable Handle, for APIs that take an
 * owner window.
 */
using System;
using System.Windows.Forms;

namespace IxmeRa.Stdlib
{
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
