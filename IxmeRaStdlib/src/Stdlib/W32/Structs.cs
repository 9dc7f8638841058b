using System;
using System.Runtime.InteropServices;

namespace IxmeRa.Stdlib.W32
{
	/// <summary>
	/// Window edges in pixels. The fields carry the Win32 names; Left/Top/Right/Bottom are the
	/// same edges under the names some callers use, and Width and Height come from them.
	/// </summary>
	public struct RECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;

		public int Left { get { return left; } set { left = value; } }
		public int Top { get { return top; } set { top = value; } }
		public int Right { get { return right; } set { right = value; } }
		public int Bottom { get { return bottom; } set { bottom = value; } }
		public int Width { get { return right - left; } }
		public int Height { get { return bottom - top; } }
	};

	public struct MSG
	{
		public IntPtr hwnd;
		public int message;
		public IntPtr wParam;
		public IntPtr lParam;
		public int time;
		public int pt_x;
		public int pt_y;
	};

	public struct RGBTRIPLE
	{
		public byte rgbtBlue;
		public byte rgbtGreen;
		public byte rgbtRed;
	};

	public struct RGBQUAD
	{
		public byte rgbBlue;
		public byte rgbGreen;
		public byte rgbRed;
		public byte rgbReserved;
	};

	public struct BITMAPINFOHEADER
	{
		public int biSize;
		public int biWidth;
		public int biHeight;
		public short biPlanes;
		public short biBitCount;
		public int biCompression;
		public int biSizeImage;
		public int biXPelsPerMeter;
		public int biYPelsPerMeter;
		public int biClrUsed;
		public int biClrImportant;
	};

	public struct CREATESTRUCT
	{
		public IntPtr lpCreateParams;
		public IntPtr hInstance;
		public IntPtr hMenu;
		public IntPtr hwndParent;
		public int cy;
		public int cx;
		public int y;
		public int x;
		public int style;
		public IntPtr lpszName;
		public IntPtr lpszClass;
		public int dwExStyle;
	};

	public struct FONTSIGNATURE
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public int[] fsUsb;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public int[] fsCsb;
	};

	public struct SMALL_RECT
	{
		public short Left;
		public short Top;
		public short Right;
		public short Bottom;
	};

	/// <summary>
	/// Header of every WM_NOTIFY message: the sending window, its control id and the
	/// notification code.
	/// </summary>
	public struct NMHDR
	{
		public IntPtr hwndFrom;
		public UIntPtr idFrom;
		public int code;
	};
}
