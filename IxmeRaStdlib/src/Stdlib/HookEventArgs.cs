/*
 * Event data carrying a hook code and a Win32 MSG.
 */
using System;

namespace IxmeRa.Stdlib
{
	public class HookEventArgs : EventArgs
	{
		public int HookCode;
		public W32.MSG m;
	}
}
