/*
 * Declares managed mirrors of Win32 and COM structures, plus the CLSCTX flag set, for passing to
 * native calls through marshaling. There are no methods and no shared state, and only the layout
 * matters. Several structs embed others by value (ACE_HEADER, COORD, CIEXYZ, CREATESTRUCT), so
 * changing an inner struct shifts the offsets of every struct that contains it.
 */
using System;
using System.Runtime.InteropServices;

namespace IxmeRa.Stdlib.W32
{
	/// <summary>
	/// These structs use C#'s default sequential layout, so marshaling reads fields in declared
	/// order with natural alignment; reordering or resizing a field shifts every later offset.
	/// </summary>
	public struct ABC
	{
		/// <summary>
		/// Three ints with no padding give 12 bytes.
		/// </summary>
		public int abcA;
		public int abcB;
		public int abcC;
	};

	public struct ABCFLOAT
	{
		/// <summary>
		/// Three doubles give 24 bytes.
		/// </summary>
		public double abcfA;
		public double abcfB;
		public double abcfC;
	};

	/// <summary>
	/// fVirt is followed by one padding byte, so key sits at offset 2 and cmd at 4; the struct is 6
	/// bytes.
	/// </summary>
	public struct ACCEL
	{
		public byte fVirt;
		public short key;
		public short cmd;
	};

	public struct ACCESS_ALLOWED_ACE
	{
		/// <summary>
		/// ACE_HEADER is 4 bytes (byte, byte, short), so Mask sits at offset 4 and SidStart at 8,
		/// for 12 bytes in all.
		/// </summary>
		public ACE_HEADER Header;
		public int Mask;
		public int SidStart;
	};
	/// <summary>
	/// Same layout as ACCESS_ALLOWED_ACE, field for field.
	/// </summary>
	public struct ACCESS_DENIED_ACE
	{
		public ACE_HEADER Header;
		public int Mask;
		public int SidStart;
	};

	public struct ACE_HEADER
	{
		public byte AceType;
		public byte AceFlags;
		public short AceSize;
	};

	/// <summary>
	/// Two bytes followed by three shorts need no padding, giving 8 bytes.
	/// </summary>
	public struct ACL
	{
		public byte AclRevision;
		public byte Sbz1;
		public short AclSize;
		public short AceCount;
		public short Sbz2;
	};

	public struct ACL_REVISION_INFORMATION
	{
		public int AclRevision;
	};

	public struct ACL_SIZE_INFORMATION
	{
		public int AceCount;
		public int AclBytesInUse;
		public int AclBytesFree;
	};

	public struct APPBARDATA
	{
		public int cbSize;
		/// <summary>
		/// hwnd is at offset 4 in a 32-bit process and 8 in a 64-bit one, where 4 padding bytes
		/// follow cbSize.
		/// </summary>
		public IntPtr hwnd;
		public int uCallbackMessage;
		public int uEdge;
		public RECT rc;
		public int lParam;
	};

	public struct BITMAPCOREHEADER
	{
		/// <summary>
		/// An int and four shorts give 12 bytes with no padding.
		/// </summary>
		public int bcSize;
		public short bcWidth;
		public short bcHeight;
		public short bcPlanes;
		public short bcBitCount;
	};

	public struct BITMAPCOREINFO
	{
		public BITMAPCOREHEADER bmciHeader;
		public RGBTRIPLE bmciColors;
	};

	/// <summary>
	/// Without Pack = 2, bfSize would move to offset 4 after two padding bytes. With it, the
	/// offsets are 0, 2, 6, 8 and 10, for 14 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 2)]
	public struct BITMAPFILEHEADER
	{
		public short bfType;
		public int bfSize;
		public short bfReserved1;
		public short bfReserved2;
		public int bfOffBits;
	};

	public struct BITMAPINFO
	{
		public BITMAPINFOHEADER bmiHeader;
		public RGBQUAD bmiColors;
	};

	public struct CBTACTIVATESTRUCT
	{
		/// <summary>
		/// hwndActive sits at offset 4 in a 32-bit process and at 8 in a 64-bit one.
		/// </summary>
		public int fMouse;
		public IntPtr hwndActive;
	};

	public struct CBT_CREATEWND
	{
		/// <summary>
		/// lpcs embeds the whole CREATESTRUCT inline, so hwndInsertAfter's offset depends on that
		/// struct's size.
		/// </summary>
		public CREATESTRUCT lpcs;
		public IntPtr hwndInsertAfter;
	};

	public struct CHARSETINFO
	{
		public int ciCharset;
		public int ciACP;
		public FONTSIGNATURE fs;
	};

	public struct CHAR_INFO
	{
		public short Char;
		public short Attributes;
	};

	public struct CIEXYZ
	{
		public int ciexyzX;
		public int ciexyzY;
		public int ciexyzZ;
	};

	public struct CIEXYZTRIPLE
	{
		/// <summary>
		/// Three 12-byte CIEXYZ values give 36 bytes.
		/// </summary>
		public CIEXYZ ciexyzRed;
		public CIEXYZ ciexyzGreen;
		public CIEXYZ ciexyBlue;
	};

	public struct CLIENTCREATESTRUCT
	{
		public IntPtr hWindowMenu;
		public int idFirstChild;
	};

	/// <summary>
	/// Composite values: CLSCTX_INPROC = 0x1|0x2 = 0x3; CLSCTX_SERVER = 0x1|0x4|0x10 = 0x15;
	/// CLSCTX_ALL = 0x15|0x2 = 0x17.
	/// </summary>
	[Flags]
	public enum CLSCTX : uint
	{
		CLSCTX_INPROC_SERVER = 0x1,
		CLSCTX_INPROC_HANDLER = 0x2,
		CLSCTX_LOCAL_SERVER = 0x4,
		CLSCTX_INPROC_SERVER16 = 0x8,
		CLSCTX_REMOTE_SERVER = 0x10,
		CLSCTX_INPROC_HANDLER16 = 0x20,
		CLSCTX_RESERVED1 = 0x40,
		CLSCTX_RESERVED2 = 0x80,
		CLSCTX_RESERVED3 = 0x100,
		CLSCTX_RESERVED4 = 0x200,
		CLSCTX_NO_CODE_DOWNLOAD = 0x400,
		CLSCTX_RESERVED5 = 0x800,
		CLSCTX_NO_CUSTOM_MARSHAL = 0x1000,
		CLSCTX_ENABLE_CODE_DOWNLOAD = 0x2000,
		CLSCTX_NO_FAILURE_LOG = 0x4000,
		CLSCTX_DISABLE_AAA = 0x8000,
		CLSCTX_ENABLE_AAA = 0x10000,
		CLSCTX_FROM_DEFAULT_CONTEXT = 0x20000,
		CLSCTX_INPROC = CLSCTX_INPROC_SERVER | CLSCTX_INPROC_HANDLER,
		CLSCTX_SERVER = CLSCTX_INPROC_SERVER | CLSCTX_LOCAL_SERVER | CLSCTX_REMOTE_SERVER,
		CLSCTX_ALL = CLSCTX_SERVER | CLSCTX_INPROC_HANDLER,
		/// <summary>
		/// Listing these after the composite members changes nothing, because each value is
		/// explicit; neither bit falls within CLSCTX_ALL (0x17).
		/// </summary>
		CLSCTX_ACTIVATE_32_BIT_SERVER = 0x40000,
		CLSCTX_ACTIVATE_64_BIT_SERVER = 0x80000,
	}

	public struct COMMTIMEOUTS
	{
		/// <summary>
		/// Five ints give 20 bytes.
		/// </summary>
		public int ReadIntervalTimeout;
		public int ReadTotalTimeoutMultiplier;
		public int ReadTotalTimeoutConstant;
		public int WriteTotalTimeoutMultiplier;
		public int WriteTotalTimeoutConstant;
	};

	public struct COMPAREITEMSTRUCT
	{
		public int CtlType;
		public int CtlID;
		/// <summary>
		/// Two ints put hwndItem at offset 8 in both 32- and 64-bit processes, so the struct is 28
		/// bytes in 32-bit and 32 in 64-bit.
		/// </summary>
		public IntPtr hwndItem;
		public int itemID1;
		public int itemData1;
		public int itemID2;
		public int itemData2;
	};

	public struct COMSTAT
	{
		public int fBitFields;
		public int cbInQue;
		public int cbOutQue;
	};

	public struct CONSOLE_CURSOR_INFO
	{
		public int dwSize;
		public int bVisible;
	};

	public struct CONSOLE_SCREEN_BUFFER_INFO
	{
		/// <summary>
		/// Each COORD is 4 bytes, so wAttributes sits at offset 8.
		/// </summary>
		public COORD dwSize;
		public COORD dwCursorPosition;
		public short wAttributes;
		public SMALL_RECT srWindow;
		public COORD dwMaximumWindowSize;
	};

	/// <summary>
	/// Pack = 4 caps alignment at 4 bytes, so haccel sits at offset 4 in both 32- and 64-bit
	/// processes, giving 16 and 20 bytes in total.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4), ComConversionLoss]
	public struct CONTROLINFO
	{
		public uint   cb;
		[ComConversionLoss]
		public IntPtr haccel;
		/// <summary>
		/// Two padding bytes follow cAccel so dwFlags starts on a 4-byte boundary: offset 12 in
		/// 32-bit and 16 in 64-bit.
		/// </summary>
		public ushort cAccel;
		public uint   dwFlags;
	}

	public struct COORD
	{
		/// <summary>
		/// Two shorts give 4 bytes with 2-byte alignment, which is what lets COORD pack tightly
		/// inside other structs.
		/// </summary>
		public short x;
		public short y;
	};

	public struct COPYDATASTRUCT
	{
		public int dwData;
		public int cbData;
		public int lpData;
	};

	public struct CPINFO
	{
		public int MaxCharSize;
		/// <summary>
		/// ByValArray embeds both arrays inline: 4 + 2 + 12 = 18 bytes, padded to 20 by the int's
		/// alignment.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public byte[] DefaultChar;
		/// <summary>
		/// When reading from native memory, the marshaler fills a new 12-element array here.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public byte[] LeadByte;
	};

	public struct CREATE_THREAD_DEBUG_INFO
	{
		public IntPtr hThread;
		public int lpThreadLocalBase;
		public int lpStartAddress;
	};

	public struct CRITICAL_SECTION
	{
		/// <summary>
		/// Six ints give 24 bytes in either process.
		/// </summary>
		public int pDebugInfo;
		public int LockCount;
		public int RecursionCount;
		public int pOwningThread;
		public int pLockSemaphore;
		public int Reserved;
	};

	public struct CWPSTRUCT
	{
		public int lParam;
		public int wParam;
		public int message;
		/// <summary>
		/// hwnd follows three ints: offset 12 in 32-bit, and 16 in 64-bit after 4 padding bytes,
		/// for totals of 16 and 24.
		/// </summary>
		public IntPtr hwnd;
	};

	public struct DDEACK
	{
		/// <summary>
		/// Four shorts give 8 bytes.
		/// </summary>
		public short bAppReturnCode;
		public short Reserved;
		public short fbusy;
		public short fack;
	};

	public struct DDEADVISE
	{
		public short Reserved;
		public short fDeferUpd;
		public short fAckReq;
		public short cfFormat;
	};

	public struct DDEDATA
	{
		/// <summary>
		/// Six shorts fill 12 bytes, and Value at offset 12 is padded to 14 by the short alignment.
		/// </summary>
		public short unused;
		public short fresponse;
		public short fRelease;
		public short Reserved;
		public short fAckReq;
		public short cfFormat;
		[MarshalAs(UnmanagedType.U1)]
		public byte Value;
	};

	public struct DDELN
	{
		public short unused;
		public short fRelease;
		public short fDeferUpd;
		public short fAckReq;
		public short cfFormat;
	};

	public struct DDEML_MSG_HOOK_DATA
	{
		public int uiLo;
		public int uiHi;
		public int cbData;
		/// <summary>
		/// The eight ints are embedded inline after three ints, for 44 bytes in all.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public int[] Data;
	};

	public struct DDEPOKE
	{
		/// <summary>
		/// Four shorts fill 8 bytes, and Value at offset 8 pads the struct to 10.
		/// </summary>
		public short unused;
		public short fRelease;
		public short fReserved;
		public short cfFormat;
		[MarshalAs(UnmanagedType.U1)]
		public byte Value;
	};




}
