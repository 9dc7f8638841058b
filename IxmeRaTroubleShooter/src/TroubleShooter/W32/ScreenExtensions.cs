using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace IxmeRa.TroubleShooter.W32
{
	/// <summary>The kinds of monitor DPI Windows 8.1 and later report (MONITOR_DPI_TYPE).</summary>
	public enum DpiType
	{
		/// <summary>The DPI the screen is scaled for.</summary>
		Effective = 0,
		/// <summary>The DPI that gives the right angle of view.</summary>
		Angular = 1,
		/// <summary>The DPI the panel physically has.</summary>
		Raw = 2,
	}

	public static class ScreenExtensions
	{
		private const uint MONITOR_DEFAULTTONEAREST = 2;

		[DllImport("user32")]
		private static extern IntPtr MonitorFromPoint(Point pt, uint dwFlags);

		[DllImport("shcore")]
		private static extern int GetDpiForMonitor(IntPtr hmonitor, DpiType dpiType, out uint dpiX, out uint dpiY);

		/// <summary>
		/// Reads the screen's DPI from its monitor. Throws where Windows can't tell it (before
		/// Windows 8.1, or a failing call).
		/// </summary>
		public static void GetDpi(this Screen screen, DpiType dpiType, out uint dpiX, out uint dpiY)
		{
			// A point just inside the screen's top-left corner lies on that screen's monitor.
			var point = new Point(screen.Bounds.Left + 1, screen.Bounds.Top + 1);
			IntPtr monitor = MonitorFromPoint(point, MONITOR_DEFAULTTONEAREST);
			int hr = GetDpiForMonitor(monitor, dpiType, out dpiX, out dpiY);
			if (hr != 0)
				Marshal.ThrowExceptionForHR(hr);
		}
	}
}
