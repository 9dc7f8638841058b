using System;
using System.Runtime.InteropServices;

namespace IxmeRa.Stdlib.W32
{
	/// <summary>
	/// HTML Help (hhctrl.ocx): showing topics and the contents of a .chm, defining window types,
	/// and the notifications a help window sends to its owner.
	/// </summary>
	public static class HelpApi
	{
		public const uint HH_DISPLAY_TOPIC = 0x0000;
		public const uint HH_DISPLAY_TOC = 0x0001;
		public const uint HH_SET_WIN_TYPE = 0x0004;

		/// <summary>
		/// Notification codes (NMHDR.code) sent with WM_NOTIFY to the window given as owner.
		/// </summary>
		public const int HHN_FIRST = -860;
		public const int HHN_NAVCOMPLETE = HHN_FIRST - 0;
		public const int HHN_TRACK = HHN_FIRST - 1;

		[Flags]
		public enum HH_WinTypeProperties : uint
		{
			HHWIN_PROP_TAB_AUTOHIDESHOW = 1 << 0,
			HHWIN_PROP_ONTOP = 1 << 1,
			HHWIN_PROP_NOTITLEBAR = 1 << 2,
			HHWIN_PROP_NODEF_STYLES = 1 << 3,
			HHWIN_PROP_NODEF_EXSTYLES = 1 << 4,
			HHWIN_PROP_TRI_PANE = 1 << 5,
			HHWIN_PROP_NOTB_TEXT = 1 << 6,
			HHWIN_PROP_POST_QUIT = 1 << 7,
			HHWIN_PROP_AUTO_SYNC = 1 << 8,
			HHWIN_PROP_TRACKING = 1 << 9,
			HHWIN_PROP_TAB_SEARCH = 1 << 10,
		}

		[Flags]
		public enum HH_ToolbarFlags : uint
		{
			HHWIN_BUTTON_EXPAND = 1 << 1,
			HHWIN_BUTTON_BACK = 1 << 2,
			HHWIN_BUTTON_FORWARD = 1 << 3,
			HHWIN_BUTTON_STOP = 1 << 4,
			HHWIN_BUTTON_REFRESH = 1 << 5,
			HHWIN_BUTTON_HOME = 1 << 6,
			HHWIN_BUTTON_PRINT = 1 << 13,
			HHWIN_BUTTON_JUMP1 = 1 << 18,
			HHWIN_BUTTON_JUMP2 = 1 << 19,
		}

		/// <summary>
		/// Which members of HH_WINTYPE are set (fsValidMembers).
		/// </summary>
		[Flags]
		public enum HH_WinTypeMask : uint
		{
			HHWIN_PARAM_PROPERTIES = 1 << 1,
			HHWIN_PARAM_STYLES = 1 << 2,
			HHWIN_PARAM_EXSTYLES = 1 << 3,
			HHWIN_PARAM_RECT = 1 << 4,
			HHWIN_PARAM_NAV_WIDTH = 1 << 5,
			HHWIN_PARAM_SHOWSTATE = 1 << 6,
			HHWIN_PARAM_INFOTYPES = 1 << 7,
			HHWIN_PARAM_TB_FLAGS = 1 << 8,
		}

		/// <summary>
		/// A help window type: its caption, position, panes, toolbar and the id it notifies with.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct HH_WINTYPE
		{
			public int cbStruct;
			public int fUniCodeStrings;
			public string pszType;
			public uint fsValidMembers;
			public uint fsWinProperties;
			public string pszCaption;
			public uint dwStyles;
			public uint dwExStyles;
			public RECT rcWindowPos;
			public int nShowState;
			public IntPtr hwndHelp;
			public IntPtr hwndCaller;
			public IntPtr paInfoTypes;
			public IntPtr hwndToolBar;
			public IntPtr hwndNavigation;
			public IntPtr hwndHTML;
			public int iNavWidth;
			public RECT rcHTML;
			public string pszToc;
			public string pszIndex;
			public string pszFile;
			public string pszHome;
			public uint fsToolBarFlags;
			public int fNotExpanded;
			public int curNavType;
			public int tabpos;
			public uint idNotify;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
			public byte[] tabOrder;
			public int cHistory;
			public string pszJump1;
			public string pszJump2;
			public string pszUrlJump1;
			public string pszUrlJump2;
			public RECT rcMinSize;
			public int cbInfoTypes;
			public string pszCustomTabs;
		}

		/// <summary>
		/// HHN_NAVCOMPLETE: the help window has shown URL.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct HHN_NOTIFY
		{
			public NMHDR hdr;
			public string URL;
		}

		/// <summary>
		/// HHN_TRACK: a toolbar button (idAction, an HHACT_ value) was pressed while URL was shown.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct HHNTRACK
		{
			public NMHDR hdr;
			public string URL;
			public int idAction;
			public IntPtr phhWinType;
		}

		[DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpW", CharSet = CharSet.Unicode)]
		static extern IntPtr HtmlHelp(IntPtr hwndCaller, string file, uint command, IntPtr data);

		[DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpW", CharSet = CharSet.Unicode)]
		static extern IntPtr HtmlHelp(IntPtr hwndCaller, string file, uint command, ref HH_WINTYPE data);

		/// <summary>
		/// Shows a topic, given as "file.chm::topic.htm>windowtype"; returns the help window.
		/// </summary>
		public static IntPtr DisplayTopic(IntPtr hwndCaller, string topic)
		{
			return HtmlHelp(hwndCaller, topic, HH_DISPLAY_TOPIC, IntPtr.Zero);
		}

		/// <summary>
		/// Shows the contents pane of "file.chm>windowtype"; returns the help window.
		/// </summary>
		public static IntPtr DisplayTOC(IntPtr hwndCaller, string file)
		{
			return HtmlHelp(hwndCaller, file, HH_DISPLAY_TOC, IntPtr.Zero);
		}

		/// <summary>
		/// Defines the window type wt.pszType for the help file at path.
		/// </summary>
		public static IntPtr SetWinType(IntPtr hwndCaller, string path, ref HH_WINTYPE wt)
		{
			wt.fUniCodeStrings = 1;
			return HtmlHelp(hwndCaller, path, HH_SET_WIN_TYPE, ref wt);
		}
	}
}
