using System;
using System.Runtime.InteropServices;

namespace IxmeRa.ExcelAddin
{
    /// <summary>
    /// What the native loader (IxmeRa.ExcelAddin.Loader.dll) calls on the add-in it created, from
    /// Excel's thread: the callbacks the add-in asked for, Excel's close and modal state, keyboard
    /// shortcuts and the messages of Excel's windows it watches.
    /// </summary>
    [ComVisible(true)]
    public interface IExcelAddin
    {
        /// <summary>
        /// Runs the callbacks queued since the last call (ExcelExtensions.RequestCallback asked for
        /// this one).
        /// </summary>
        void HandleCallbacks();

        /// <summary>
        /// Excel is about to close.
        /// </summary>
        void QueryExcelClose();

        /// <summary>
        /// Excel enters (editing is true) or leaves a modal state, such as editing a cell.
        /// </summary>
        void OnModalStateChanged(bool editing);

        /// <summary>
        /// A keyboard shortcut the add-in wants (WantKeyboardShortcut) was pressed.
        /// </summary>
        void OnKeyboardShortcut(int vk);

        /// <summary>
        /// Non-zero when the add-in handles the virtual key vk as a shortcut.
        /// </summary>
        int WantKeyboardShortcut(int vk);

        /// <summary>
        /// Excel's workspace window hwnd changed size.
        /// </summary>
        void OnExcelWorkspaceResize(IntPtr hwnd);

        /// <summary>
        /// A message to one of Excel's windows.
        /// </summary>
        void OnMessage(IntPtr h, int message, IntPtr lParam, IntPtr wParam);
    }

    /// <summary>
    /// How the native loader creates the add-in: the managed type strType is created and its
    /// IUnknown (aggregated in punkOuter when that is not zero) returned in iunknown.
    /// </summary>
    [ComVisible(true)]
    public interface IManagedCreator
    {
        void CreateInstance(string strType, IntPtr punkOuter, ref IntPtr iunknown);
    }
}
