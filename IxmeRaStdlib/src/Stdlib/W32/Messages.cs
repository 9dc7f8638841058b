using System;

namespace IxmeRa.Stdlib.W32
{
	/// <summary>
	/// Window message numbers, for casting to int where a message is sent.
	/// </summary>
	public enum WM
	{
		SETREDRAW = 0x000B,
	}

	/// <summary>
	/// RedrawWindow flags.
	/// </summary>
	[Flags]
	public enum RDW : uint
	{
		INVALIDATE = 0x0001,
		ERASE = 0x0004,
		ALLCHILDREN = 0x0080,
		UPDATENOW = 0x0100,
	}
}
