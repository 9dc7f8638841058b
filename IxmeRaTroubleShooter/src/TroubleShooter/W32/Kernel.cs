/*
 * Holds kernel32 bindings and constants for two jobs: resolving exports at run time, and the named
 * events and shared memory of the debug-output channel. SetLastError is set on the calls whose
 * failure or "already exists" result is read through Marshal.GetLastWin32Error.
 */
using System;
using System.Runtime.InteropServices;

namespace IxmeRa.TroubleShooter.W32
{
	/// <summary>
	/// kernel32 functions: module lookup for Program.Is64bitOS, and the events and shared memory
	/// of the debug-output channel that DebugMonitor reads and OutputDebugString writes.
	/// </summary>
	public static class Kernel
	{
		/// <summary>
		/// DebugMonitor waits with INFINITE and treats any result other than WAIT_OBJECT_0 as the
		/// end of capture.
		/// </summary>
		public const uint INFINITE = 0xFFFFFFFF;
		public const uint WAIT_OBJECT_0 = 0;
		public const uint PAGE_READWRITE = 0x04;
		public const uint FILE_MAP_READ = 0x0004;
		/// <summary>
		/// CreateEvent still returns a handle when the named event exists, but sets this last
		/// error. DebugMonitor uses that to detect another reader.
		/// </summary>
		public const int ERROR_ALREADY_EXISTS = 183;
		/// <summary>
		/// Passing this as the file handle to CreateFileMapping backs the mapping with the paging
		/// file instead of a file.
		/// </summary>
		public static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

		[DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern IntPtr LoadLibrary(string lpFileName);

		/// <summary>Procedure names are ANSI only.</summary>
		[DllImport("kernel32", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

		[DllImport("kernel32", CharSet = CharSet.Unicode)]
		public static extern void OutputDebugString(string lpOutputString);

		[DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern IntPtr CreateEvent(IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, string lpName);

		[DllImport("kernel32", SetLastError = true)]
		public static extern bool SetEvent(IntPtr hEvent);

		[DllImport("kernel32", SetLastError = true)]
		public static extern uint WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds);

		/// <summary>
		/// The size is split into high and low 32-bit halves; 0 and 4096 map 4096 bytes.
		/// </summary>
		[DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern IntPtr CreateFileMapping(IntPtr hFile, IntPtr lpFileMappingAttributes, uint flProtect, uint dwMaximumSizeHigh, uint dwMaximumSizeLow, string lpName);

		[DllImport("kernel32", SetLastError = true)]
		public static extern IntPtr MapViewOfFile(IntPtr hFileMappingObject, uint dwDesiredAccess, uint dwFileOffsetHigh, uint dwFileOffsetLow, UIntPtr dwNumberOfBytesToMap);

		[DllImport("kernel32", SetLastError = true)]
		public static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);

		[DllImport("kernel32", SetLastError = true)]
		public static extern bool CloseHandle(IntPtr hObject);
	}
}
