using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Microsoft.Win32;

#pragma warning disable 0618

namespace IxmeRa.ExcelAddin
{
    /// <summary>
    /// Window-handle helpers that are also exported by the native loader library rather than by
    /// user32.
    /// </summary>
    public static class WindowsAPI
    {
        // DLLImport to get the parent window class for a hwnd
        // Must be unicode
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern IntPtr GetParentWindowOfClass(IntPtr hwnd, [MarshalAs(UnmanagedType.LPWStr)] string className);
    }
}
