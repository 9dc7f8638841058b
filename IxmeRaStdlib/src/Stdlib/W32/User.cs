/*
 * Declares user32 calls together with the message, mouse-key, show-window, positioning and redraw
 * constants that go with them. Nearly every member binds straight to user32. SendMessage is the
 * one wrapper: it picks either the native call or a reflective call into the owning control's
 * protected WndProc, so callers have a single signature on both paths.
 */
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace IxmeRa.Stdlib.W32
{
	/// <summary>
	/// user32 functions and constants used by the windows, clipboard and help code.
	/// </summary>
	public static class User
	{
		public const int WM_CLOSE = 0x0010;
		public const int WM_PAINT = 0x000F;
		public const int WM_SETICON = 0x0080;
		public const int WM_NOTIFY = 0x004E;
		public const int WM_MOUSEACTIVATE = 0x0021;
		public const int WM_SYSCOMMAND = 0x0112;
		public const int WM_LBUTTONDOWN = 0x0201;
		public const int WM_LBUTTONUP = 0x0202;
		public const int WM_RBUTTONDOWN = 0x0204;
		public const int WM_RBUTTONUP = 0x0205;
		public const int WM_MBUTTONDOWN = 0x0207;
		public const int WM_MBUTTONUP = 0x0208;

		public const int MK_LBUTTON = 0x0001;
		public const int MK_RBUTTON = 0x0002;
		public const int MK_MBUTTON = 0x0010;

		public const int SC_CLOSE = 0xF060;
		public const int ICON_SMALL = 0;

		public const int SW_SHOW = 5;
		public const int SW_MINIMIZE = 6;
		public const int SW_RESTORE = 9;

		public const uint SWP_NOSIZE = 0x0001;
		public const uint SWP_NOMOVE = 0x0002;

		/// <summary>
		/// These repeat the RDW flags as uint so they can be OR-ed for the uint overload of
		/// RedrawWindow, e.g. RDW_INVALIDATE | RDW_ERASE | RDW_UPDATENOW gives 0x0105.
		/// </summary>
		public const uint RDW_INVALIDATE = (uint)RDW.INVALIDATE;
		public const uint RDW_ERASE = (uint)RDW.ERASE;
		public const uint RDW_UPDATENOW = (uint)RDW.UPDATENOW;

		[DllImport("user32", CharSet = CharSet.Auto, EntryPoint = "SendMessage")]
		static extern IntPtr SendMessageW32(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// WndProc is protected, so it needs NonPublic. It is looked up once, when the class is
		/// first used, and shared by every SendMessage call.
		/// </summary>
		static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

		/// <summary>
		/// Sends msg to the window and returns its result. Outside Windows there is no user32 and
		/// Mono runs the windows itself, so the message goes straight to the window procedure of
		/// the WinForms control that owns hWnd; a handle that no control owns gets 0.
		/// </summary>
		public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
		{
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
				return SendMessageW32(hWnd, msg, wParam, lParam);
			Control control = Control.FromHandle(hWnd);
			if (control == null)
				return IntPtr.Zero;
			// WndProc takes its Message by ref. The reflective call writes the changed Message
			// back into this array, which is why the result is read from args[0] and not from a
			// local.
			object[] args = { Message.Create(hWnd, msg, wParam, lParam) };
			try
			{
				wndProc.Invoke(control, args);
			}
			catch (TargetInvocationException e)
			{
				// Rethrows the window procedure's own exception with its original stack trace
				// instead of the TargetInvocationException wrapper. The return below is still
				// needed for the method to compile.
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return ((Message)args[0]).Result;
		}

		[DllImport("user32", CharSet = CharSet.Auto)]
		public static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32", CharSet = CharSet.Auto)]
		public static extern int PeekMessage(ref MSG msg, IntPtr hWnd, int wMsgFilterMin, int wMsgFilterMax, int wRemoveMsg);

		[DllImport("user32")]
		public static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, RDW flags);

		/// <summary>
		/// Same entry point as the RDW overload; both pass a 32-bit flag value, so the RDW_
		/// constants above can be used directly.
		/// </summary>
		[DllImport("user32")]
		public static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, uint flags);

		[DllImport("user32")]
		public static extern bool GetWindowRect(IntPtr hWnd, ref RECT rect);

		[DllImport("user32")]
		public static extern bool PrintWindow(IntPtr hWnd, IntPtr hdcBlt, int nFlags);

		[DllImport("user32")]
		public static extern bool IsWindow(IntPtr hWnd);

		/// <summary>
		/// Nonzero means visible, so compare against 0 rather than 1.
		/// </summary>
		[DllImport("user32")]
		public static extern int IsWindowVisible(IntPtr hWnd);

		[DllImport("user32")]
		public static extern IntPtr GetParent(IntPtr hWnd);

		/// <summary>
		/// maxCount is the builder's capacity including the terminating null. The result is the
		/// number of characters copied, 0 on failure.
		/// </summary>
		[DllImport("user32", CharSet = CharSet.Auto)]
		public static extern int GetClassName(IntPtr hWnd, StringBuilder className, int maxCount);

		/// <summary>
		/// Returns the id of the window's thread and writes the owning process id into processId.
		/// </summary>
		[DllImport("user32")]
		public static extern int GetWindowThreadProcessId(IntPtr hWnd, ref int processId);

		[DllImport("user32")]
		public static extern IntPtr GetFocus();

		/// <summary>
		/// The DPI awareness context of the window's thread (Windows 10 1607 and later).
		/// </summary>
		[DllImport("user32")]
		public static extern IntPtr GetWindowDpiAwarenessContext(IntPtr hWnd);

		/// <summary>
		/// The awareness of a DPI awareness context: -1 invalid, 0 unaware, 1 system aware,
		/// 2 per-monitor aware.
		/// </summary>
		[DllImport("user32")]
		public static extern int GetAwarenessFromDpiAwarenessContext(IntPtr dpiContext);

		[DllImport("user32")]
		public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		[DllImport("user32")]
		public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags);

		[DllImport("user32")]
		public static extern IntPtr SetActiveWindow(IntPtr hWnd);

		/// <summary>
		/// Every successful OpenClipboard needs a matching CloseClipboard. A handle from
		/// GetClipboardData is only valid until the clipboard is closed.
		/// </summary>
		[DllImport("user32")]
		public static extern bool OpenClipboard(IntPtr hWndNewOwner);

		[DllImport("user32")]
		public static extern bool CloseClipboard();

		[DllImport("user32")]
		public static extern int CountClipboardFormats();

		[DllImport("user32")]
		public static extern bool IsClipboardFormatAvailable(int format);

		[DllImport("user32")]
		public static extern IntPtr GetClipboardData(int format);
	}
}
