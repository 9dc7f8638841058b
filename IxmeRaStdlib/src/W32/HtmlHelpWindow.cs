/*
 * Wraps a help viewer window for the help file at _path, subclassing its native handle so this
 * class sees its messages. Show and ShowTOC first register a window type with HelpApi.SetWinType,
 * then display a topic or the contents, adopt the returned handle and call OnOpen. A lazily
 * created hidden Form is the owner window and receives WM_NOTIFY messages, which ProcessMessage
 * decodes. When WM_CLOSE arrives the handle is released, and OnClose maximises any application
 * windows restored beside the viewer, raises Closing and disposes the hidden form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.W32;
using System.Windows.Forms;

namespace W32
{
	public class HtmlHelpWindow : NativeWindow
	{
		/// <summary>
		/// Set as idNotify in the window type; ProcessMessage ignores any WM_NOTIFY whose idFrom
		/// differs, so only this viewer's notifications are handled.
		/// </summary>
		public const uint HelpId = 0x8f73ab8d;
		public int MinWidth { get; set; }
		public int MaxWidth { get; set; }
		public int PercentWidth { get; set; }

		string _path;
		string _caption;
		public string HomeURL { get; set; }
		public string ContentsURL { get; set; }
		public string IndexURL { get; set; }
		uint _properties;
		int _id;
		/// <summary>
		/// Incremented per instance, so each instance registers its own window type name, such as
		/// "window0" or "window1".
		/// </summary>
		static int _idGlobal;

		public HtmlHelpWindow (string path, string caption, int minWidth, uint properties)
		{
			_path = path;
			_caption = caption;
			// MaxWidth starts equal to MinWidth, so unless it is changed the computed width is
			// pinned to minWidth.
			MaxWidth = MinWidth = minWidth;
			_properties = properties;
			_id = _idGlobal++;
		}

		public void Show (string helpTopic)
		{
			if (!IsVisible)
			{
				SetupHelpWindow ();
				// "path::topic>name" selects the topic in the file and the window type just
				// registered; adopting the handle routes the viewer's WM_CLOSE to this WndProc.
				AssignHandle ((IntPtr) HelpApi.DisplayTopic (GetParentHandle (), string.Format ("{0}::{1}>{2}", _path, helpTopic, WindowName)));
				OnOpen ();
			}
			else
			{
				// Already open: the registered type is reused and only the topic changes.
				HelpApi.DisplayTopic (GetParentHandle (), string.Format ("{0}::{1}>{2}", _path, helpTopic, WindowName));
			}

			Focus ();
		}

		void SetupHelpWindow ()
		{
			HelpApi.HH_WINTYPE wt = new HelpApi.HH_WINTYPE
			{
				cbStruct = Marshal.SizeOf (typeof (HelpApi.HH_WINTYPE)),
				idNotify = HelpId,
				pszType = WindowName,
				pszCaption = _caption,
				rcWindowPos =
				{
					left = HelpWindowDisplayRectangle.Left, right = HelpWindowDisplayRectangle.Right,
					top = HelpWindowDisplayRectangle.Top, bottom = HelpWindowDisplayRectangle.Bottom
				},
				fsWinProperties = _properties | (uint) HelpApi.HH_WinTypeProperties.HHWIN_PROP_TRACKING,
				fsToolBarFlags = (uint) (HelpApi.HH_ToolbarFlags.HHWIN_BUTTON_BACK | HelpApi.HH_ToolbarFlags.HHWIN_BUTTON_HOME | HelpApi.HH_ToolbarFlags.HHWIN_BUTTON_PRINT | HelpApi.HH_ToolbarFlags.HHWIN_BUTTON_JUMP1),
				pszHome = TopicWithCHMPath (HomeURL),
				pszToc = TopicWithCHMPath (ContentsURL),
				pszIndex = TopicWithCHMPath (IndexURL),
				pszJump1 = "Send Feedback",
				pszUrlJump1 = "",
				fsValidMembers = (uint) (HelpApi.HH_WinTypeMask.HHWIN_PARAM_PROPERTIES | HelpApi.HH_WinTypeMask.HHWIN_PARAM_TB_FLAGS),
			};

			// The position member is marked valid only when the computed rectangle has area;
			// otherwise the viewer picks its own placement.
			if (!HelpWindowDisplayRectangle.IsEmpty)
			{
				wt.fsValidMembers |= (uint) HelpApi.HH_WinTypeMask.HHWIN_PARAM_RECT;
			}

			// Must run before display so the ">name" suffix resolves to this type.
			HelpApi.SetWinType (GetParentHandle (), _path, ref wt);
		}

		HiddenHelp _hiddenHelp;

		IntPtr GetParentHandle ()
		{
			// Recreated after OnClose disposes it, so a reopened viewer gets a fresh owner.
			if (_hiddenHelp == null)
				_hiddenHelp = new HiddenHelp (this);
			return _hiddenHelp.Handle;
		}

		string TopicWithCHMPath (string url)
		{
			// Empty values and strings containing ":\" pass unchanged; path "C:\h.chm" with url
			// "a.htm" gives "mk:@MSITStore:C:\h.chm::a.htm".
			if (string.IsNullOrEmpty (url) || url.Contains (":\\"))
				return url;
			return string.Format ("mk:@MSITStore:{0}::{1}", _path, url);
		}

		string WindowName { get { return "window" + _id; } }

		public class HiddenHelp : Form
		{
			HtmlHelpWindow _htmlHelpWindow;

			public HiddenHelp (HtmlHelpWindow hhw)
			{
				_htmlHelpWindow = hhw;
			}

			protected override void WndProc (ref Message m)
			{
				string pageNav;
				string pageAnchor = HtmlHelpWindow.ProcessMessage (m, out pageNav);
				if (pageAnchor != null)
					ApplicationBase.Instance.ProcessHelpCommand (_htmlHelpWindow, pageAnchor, pageNav);
				// Base processing always runs, whether or not a help command was forwarded.
				base.WndProc (ref m);
			}
		}

		public static string ProcessMessage (Message m, out string pageNav)
		{
			const int HHACT_JUMP1 = 17;

			pageNav = null;
			// pageNav is set only for a navigation to an ms-its: or mk: URL; every other message
			// returns null.
			if (m.Msg != User.WM_NOTIFY)
				return null;

			NMHDR hdr = (NMHDR) m.GetLParam (typeof (NMHDR));
			if ((uint) hdr.idFrom != HelpId)
				return null;

			switch (hdr.code)
			{
				case HelpApi.HHN_TRACK:
					// user has pressed a toolbar button
					HelpApi.HHNTRACK tk = (HelpApi.HHNTRACK) m.GetLParam (typeof (HelpApi.HHNTRACK));
					if (tk.idAction == HHACT_JUMP1)
					{
						// the Send Feedback button, so send feedback referencing the current topic page
						string page = tk.URL.Substring (tk.URL.LastIndexOf ('\\') + 1);
						// Posted to the UI thread so the notification returns without waiting for
						// the feedback UI.
						ApplicationBase.Instance.BeginInvokeUIThread (() => ApplicationBase.Instance.SendFeedback ("Help Feedback", "\r\n\r\nTopic reference: " + Uri.UnescapeDataString (page)));
					}
					break;
				case HelpApi.HHN_NAVCOMPLETE:
					// user has navigated to a page, report its file name and any anchor
					HelpApi.HHN_NOTIFY nt = (HelpApi.HHN_NOTIFY) m.GetLParam (typeof (HelpApi.HHN_NOTIFY));
					string url = nt.URL;
					if (url.StartsWith ("ms-its:") || url.StartsWith ("mk:"))
					{
						pageNav = url.Substring (url.LastIndexOf ('\\') + 1);
						// For "ms-its:C:\d\h.chm::/p.htm#sec", pageNav is "h.chm::/p.htm#sec" and
						// pageAnchor is "p.htm#sec".
						string pageAnchor = url.Substring (url.IndexOf ("::/") + 3);
						// Only URLs with '#' return non-null, so HiddenHelp forwards only anchored
						// navigations.
						if (pageAnchor.Contains ("#"))
						{
							string anchor = pageAnchor.Substring (pageAnchor.IndexOf ('#') + 1);
							return anchor;
						}
					}
					break;
			}
			return null;
		}

		Rectangle HelpWindowDisplayRectangle
		{
			get
			{
				var screen = ApplicationBase.MainWindowScreen.WorkingArea;
				// A 1920-wide working area at 25 percent gives 480, clamped to MaxWidth then
				// MinWidth (MinWidth wins if they conflict), then to the screen width; the
				// rectangle hugs the right edge at full height.
				int w = screen.Width * PercentWidth / 100;
				if (w > MaxWidth)
					w = MaxWidth;
				if (w < MinWidth)
					w = MinWidth;
				if (w > screen.Width)
					w = screen.Width;
				return new Rectangle (screen.Right - w, screen.Top, w, screen.Height);
			}
		}

		/// <summary>
		/// Get or set the state of whether the help window is automatically resized to be alongside the application.
		/// </summary>
		public bool ResizeApplicationAlongside { get; set; }

		readonly List<IntPtr> _resizedHandles = new List<IntPtr> ();

		/// <summary>
		/// Restores the application window and sizes it to sit beside the help window, remembering its handle
		/// so the window can be maximised again when the help window closes.
		/// </summary>
		void SizeApplicationWindow ()
		{
			var screen = ApplicationBase.MainWindowScreen.WorkingArea;
			var wh = HelpWindowDisplayRectangle;
			// One less than the help width, so the main window is one pixel wider and overlaps the
			// viewer's left edge.
			int w = wh.Width - 1;
			var hMain = ApplicationBase.MainWindow.Handle;
			// Restored first so the new size applies to a normal, not maximised, window.
			User.ShowWindow (hMain, User.SW_RESTORE);
			User.SetWindowPos (hMain, IntPtr.Zero, screen.Left, screen.Top, screen.Width - w, screen.Height, 0);
			_resizedHandles.AddOnce (hMain);
		}

		public void ShowTOC ()
		{
			if (!IsVisible)
			{
				SetupHelpWindow ();
				AssignHandle ((IntPtr) HelpApi.DisplayTOC (GetParentHandle (), string.Format ("{0}>{1}", _path, WindowName)));
				Rectangle rc = HelpWindowDisplayRectangle;
				if (!rc.IsEmpty)
				{
					// Explicit placement after display, using the same rectangle given to the
					// window type.
					User.SetWindowPos (Handle, IntPtr.Zero, HelpWindowDisplayRectangle.Left, HelpWindowDisplayRectangle.Top, HelpWindowDisplayRectangle.Width, HelpWindowDisplayRectangle.Height, 0U);
				}
				OnOpen ();
			}
			Focus ();
		}

		public void OnOpen ()
		{
			// Resizing runs on the UI thread, which owns the main window.
			ApplicationBase.Instance.InvokeUIThread (() =>
			{
				if (ResizeApplicationAlongside)
					SizeApplicationWindow ();
			});
		}

		void OnClose ()
		{
			ApplicationBase.Instance.InvokeUIThread (() =>
			{
				if (ResizeApplicationAlongside)
				{
					foreach (var h in _resizedHandles)
						if (User.IsWindow (h))
							ApplicationBase.MaximizeWindow (h);
					_resizedHandles.Clear ();
				}
					
				if (Closing != null)
					Closing (this, EventArgs.Empty);
				if (_hiddenHelp != null)
				{
					_hiddenHelp.Dispose ();
					_hiddenHelp = null;
				}
			});
		}

		public event EventHandler Closing;

		public void Focus ()
		{
			// Position and size arguments are ignored by the flags; only the Z order changes,
			// bringing the viewer to the top.
			User.SetWindowPos (Handle, IntPtr.Zero, 0, 0, 0, 0, User.SWP_NOMOVE | User.SWP_NOSIZE);
			User.SetActiveWindow (Handle);
		}

		/// <summary>
		/// Non-zero only between AssignHandle in Show or ShowTOC and ReleaseHandle on WM_CLOSE.
		/// </summary>
		public bool IsVisible { get { return Handle != IntPtr.Zero; } }

		public void Close ()
		{
			if (IsVisible)
				User.PostMessage (Handle, User.WM_SYSCOMMAND, (IntPtr) User.SC_CLOSE, IntPtr.Zero);
		}

		protected override void WndProc (ref Message m)
		{
			// capture window closure to clean up
			base.WndProc (ref m);

			switch (m.Msg)
			{
				case User.WM_CLOSE:
					ReleaseHandle ();	// window has been closed, so release its handle/hwnd.
					OnClose ();
					break;
			}
		}

		#region Icon/Minimise

		public void SetIcon (Icon icn)
		{
			// Requires an open viewer, since the icon is sent to its handle.
			Verify.Assert (IsVisible);

			User.SendMessage (Handle, (int) User.WM_SETICON, (IntPtr) User.ICON_SMALL, icn.Handle);
			User.ShowWindow (Handle, User.SW_SHOW);
		}

		public void Minimise ()
		{
			if (Handle != IntPtr.Zero)
				User.ShowWindow (Handle, User.SW_MINIMIZE);
		}
		
		#endregion
	}
}
