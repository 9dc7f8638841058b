using System;
using System.Runtime.InteropServices;

namespace IxmeRa.Stdlib.W32
{
	/// <summary>
	/// kernel32 functions: debugger output, the native thread id and drive types.
	/// </summary>
	public static class Kernel
	{
		[DllImport("kernel32", CharSet = CharSet.Auto)]
		public static extern void OutputDebugString(string outputString);

		[DllImport("kernel32")]
		public static extern int GetCurrentThreadId();

		/// <summary>
		/// The result has the values of System.IO.DriveType (0 unknown ... 6 RAM disk).
		/// </summary>
		[DllImport("kernel32", CharSet = CharSet.Auto)]
		public static extern uint GetDriveType(string rootPathName);
	}
}
