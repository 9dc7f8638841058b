/*
 * Wraps an Office `CustomTaskPane` whose content control is a `TaskPaneContainer` holding one
 * `TaskPaneContent`. It forwards Excel selection changes and close requests to that content.
 * `TaskPane<T>` types the content and keeps its visibility in step with the pane. A chain of
 * `NativeWindow` subclasses hooks the pane window, its parent, and the `MsoCommandBar` above them,
 * where a glyph is painted and clicks in the close and float areas are handled. `Dispose` deletes
 * the pane, unhooks the selection event and detaches that chain.
 */
namespace IxmeRa.ExcelAddin.UI
{
	using System;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;
	using Microsoft.Office.Core;

	using IxmeRa.ExcelAddin.Excel;
	using IxmeRa.Stdlib;
	using IxmeRa.Stdlib.UI;
	using IxmeRa.Stdlib.W32;

	public class TaskPane
	{
		protected NetUIHWNDSubclass netuihwndSubclass;
		private CustomTaskPane _taskPaneInstance;

		public delegate bool ClosingEventHandler();

		public event ClosingEventHandler Closing;

		public TaskPane()
		{
		}

		protected void Application_SheetSelectionChange(Excel.Worksheet sheet, Excel.Range range)
		{
			// Selection changes reach the content only while the pane is valid, has content, and
			// `DisableEventsCount` is zero.
			if (IsValid && Content != null && Excel.Application.DisableEventsCount == 0)
				Content.OnSelectionChange(range);
		}

		public static int DefaultWidth
		{
			get
			{
				// Takes 30% of the main window's screen width, clamped to 320–400 at 96 DPI, then
				// scaled. A 1920-pixel screen gives 576, capped to 400; a 1000-pixel screen gives
				// 300, raised to 320.
				return IxmeRa.Stdlib.UI.UI.ScaleFrom96DPI(Math.Min(400, Math.Max(320, (int)(ApplicationBase.MainWindowScreen.Bounds.Width * 0.3))));
			}
		}

		public static int DefaultWidthWide
		{
			get
			{
				// Same as `DefaultWidth` with 32% and an upper bound of 430, so a 1920-pixel
				// screen gives 614, capped to 430.
				return IxmeRa.Stdlib.UI.UI.ScaleFrom96DPI(Math.Min(430, Math.Max(320, (int)(ApplicationBase.MainWindowScreen.Bounds.Width * 0.32))));
			}
		}

		public bool IsValid
		{
			get
			{
				// The check runs inside `Excel.LCID.Set()`. The native handle test applies only
				// when optimised native calls are on; otherwise a non-null instance counts as
				// valid.
				using (Excel.LCID.Set())
				{
					return _taskPaneInstance != null &&
						(!Excel.Application.UseOptimisedNativeCalls || ExcelExtensions.IsValidTaskpane(_taskPaneInstance));
				}
			}
		}

		public bool CheckCanDispose()
		{
			// Short-circuits, so an invalid or empty pane answers false without asking the
			// content.
			return IsValid && Content != null && Content.CheckCanDispose();
		}

		protected CustomTaskPane TaskPaneInstance
		{
			get
			{
				return _taskPaneInstance;
			}
			set
			{
				_taskPaneInstance = value;
			}
		}

		public bool Visible
		{
			get
			{
				return TaskPaneInstance != null && TaskPaneInstance.Visible;
			}
			set
			{
				TaskPaneInstance.Visible = value;
			}
		}

		public Excel.Window Window
		{
			get
			{
				return new Excel.Window((Microsoft.Office.Interop.Excel.Window)TaskPaneInstance.Window);
			}
		}

		public static bool IsTaskPaneVisible
		{
			get;
			protected set;
		}

		protected TaskPaneContainer TaskPaneContainer
		{
			get
			{
				return TaskPaneInstance.ContentControl as TaskPaneContainer;
			}
		}

		public void Dispose()
		{
			// Content, container and the Office pane are disposed only while the pane is valid.
			// The event unhook, subclass detach and clearing of the instance happen in every case.
			if (IsValid)
			{
				if (Content != null)
					Content.Dispose();
				TaskPaneContainer.Dispose();
				TaskPaneInstance.Delete();
			}
			Excel.Application.SheetSelectionChange -= Application_SheetSelectionChange;
			netuihwndSubclass.Detach();
			TaskPaneInstance = null;
		}

		public TaskPaneContent Content
		{
			get
			{
				// Content exists only when the container holds exactly one control, the same
				// single-child case `TaskPaneContainer.OnLayout` stretches.
				if (TaskPaneContainer.Controls.Count != 1)
					return null;
				return (TaskPaneContent)TaskPaneContainer.Controls[0];
			}
			set
			{
				if (Content != null)
					Content.Dispose();
				// Previous content is disposed first. The new control is added hidden and then
				// given the pane's current visibility, so it is not shown while being inserted.
				value.Visible = false;
				TaskPaneContainer.Controls.Clear();
				TaskPaneContainer.Controls.Add(value);
				value.Visible = TaskPaneInstance.Visible;
			}
		}

		public bool Close()
		{
			// Runs the `Closing` handler through the add-in's `Execute` and returns the handler's
			// answer.
			return Addin.AddinInstance.Execute<bool>(() => Closing());
		}

		public void Invalidate()
		{
			if (Visible)
				Content.Invalidate(true);
		}
	}

	public partial class TaskPane<T> : TaskPane, IDisposable where T : TaskPaneContent
	{
		public TaskPane(string strTitle, T tpc, int width)
			: this(strTitle, width, MsoCTPDockPosition.msoCTPDockPositionRight, MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoChange, tpc)
		{
		}

		public event EventHandler VisibleChanged;

		private void TaskPaneInstanceVisibleStateChange(CustomTaskPane CustomTaskPaneInst)
		{
			// Content visibility is changed with drawing suspended on the subclassed pane window,
			// and `VisibleChanged` is raised afterwards.
			using (ControlHelpers.SuspendDrawing(netuihwndSubclass))
			{
				Content.Visible = CustomTaskPaneInst.Visible;
			}
			if (VisibleChanged != null)
				VisibleChanged(this, EventArgs.Empty);
		}

		public new T Content
		{
			get
			{
				return base.Content as T;
			}
			set
			{
				base.Content = value;
			}
		}

		public void Rescale()
		{
		}
	}

	public class NetUIHWNDSubclass : NativeWindow
	{
		private const int WM_KILLFOCUS = 0x0008;

		private TaskPane _taskpane;
		private NUIPaneSubclass nuipaneSubclass;

		/// <summary>
		/// Subclasses the pane handle and its parent window; the parent's subclass watches position
		/// changes to locate the command bar.
		/// </summary>
		public NetUIHWNDSubclass(TaskPane taskpane, IntPtr handle)
		{
			AssignHandle(handle);

			_taskpane = taskpane;
			nuipaneSubclass = new NUIPaneSubclass(_taskpane);
			nuipaneSubclass.AssignHandle(User.GetParent(Handle));
		}

		public void Detach()
		{
			nuipaneSubclass.Detach();
			ReleaseHandle();
		}

		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case WM_KILLFOCUS:
					// Losing focus repaints the command bar, which redraws the glyph added in
					// `MsoCommandBarSubclass`'s `WM_PAINT` handling.
					if (nuipaneSubclass.commandBar != null)
						nuipaneSubclass.commandBar.Invalidate();
					break;
				default:
					break;
			}
			base.WndProc(ref m);
		}
	}

	public class NUIPaneSubclass : NativeWindow
	{
		private const int WM_WINDOWPOSCHANGED = 0x0047;

		private TaskPane _taskpane;
		internal MsoCommandBarSubclass commandBar;

		public NUIPaneSubclass(TaskPane taskpane)
		{
			_taskpane = taskpane;
		}

		public void Detach()
		{
			// The command bar subclass is released before this window's own handle.
			if (commandBar	!= null)
				commandBar.ReleaseHandle();
			ReleaseHandle();
		}

		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case WM_WINDOWPOSCHANGED:
					SubclassCommandBar();
					break;
				default:
					break;
			}
			base.WndProc(ref m);
		}

		private void SubclassCommandBar()
		{
			// The command bar is looked for two levels above this window, with its class name read
			// into a 255-character buffer.
			IntPtr nuibar = User.GetParent(Handle);
			IntPtr mso = User.GetParent(nuibar);
			StringBuilder builder = new StringBuilder(255);
			User.GetClassName(mso, builder, 255);

			if (builder.ToString() == "MsoCommandBar")
			{
				// A new subclass is attached only when the bar is first found or its handle has
				// changed. The old one is released first, so only one subclass hooks the bar.
				if (commandBar == null ||
					mso != commandBar.Handle)
				{
					// release 
					if (commandBar != null)
						commandBar.ReleaseHandle();
					
					commandBar = new MsoCommandBarSubclass(_taskpane);
					commandBar.AssignHandle(mso);
					commandBar.Invalidate();
				}
			} 
			else
			{
				// When the grandparent is no longer a command bar, any existing subclass is
				// dropped.
				if (commandBar != null)
				{
					commandBar.ReleaseHandle();
					commandBar = null;
				}
			}
		}
	}

	public class MsoCommandBarSubclass : NativeWindow
	{
		private const int WM_PAINT = 0x000F;
		private const int WM_MOUSEACTIVATE = 0x0021;
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONUP = 0x0202;

		private const uint RDW_INVALIDATE = 0x0001;
		private const uint RDW_ERASE = 0x0004;
		private const uint RDW_UPDATENOW = 0x0100;

		private TaskPane _taskpane;

		public MsoCommandBarSubclass(TaskPane taskpane)
		{
			_taskpane = taskpane;
		}

		public void Invalidate()
		{
			// for some reason repaint doesn't work, need reset it first with invalidate
			User.RedrawWindow(Handle, IntPtr.Zero, IntPtr.Zero, 
				RDW_INVALIDATE | RDW_ERASE | RDW_UPDATENOW);
		}

		private int Width
		{
			get
			{
				RECT r = new RECT();
				User.GetWindowRect(Handle, ref r);
				return r.right - r.left;
			}
		}

		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case WM_MOUSEACTIVATE:
					base.WndProc(ref m);
					Invalidate();
					break;
				case WM_PAINT:
					base.WndProc(ref m);
					// After default painting, the glyph is drawn on top at (10,18) for Excel major
					// version 15 and later, else at (6,3).
					using (Graphics g = Graphics.FromHwnd(Handle))
					{
						g.DrawImageUnscaled(Properties.Resources.IxmeRaGlyph, IxmeRa.ExcelAddin.Excel.Application.Instance.MajorVersion >= 15 ? 10 : 6, IxmeRa.ExcelAddin.Excel.Application.Instance.MajorVersion >= 15 ? 18 : 3);
					}
					break;
				case WM_LBUTTONDOWN:
				case WM_LBUTTONUP:
					// custom close button/pin
					Point p = Stdlib.Win32.ToPoint(m.LParam);
					int width = Width;
					// Hit areas span y 3–19. On a 300-pixel-wide bar, close covers x 280–296 and
					// float covers x 262–278. Presses in either area skip default handling, and
					// float clicks do nothing else.
					if (p.Y >= 3 && p.Y <= 19)
					{
						// Close runs only on button-up, invoked on the UI thread; the button-down
						// is swallowed too.
						if (p.X >= (width - 20) && p.X <= (width - 4) )
						{
							// close button
							if (m.Msg == WM_LBUTTONUP)
								IxmeRa.Stdlib.ApplicationBase.Instance.InvokeUIThread(() => {
									_taskpane.Close();
								});
							return;
						}
						else if (p.X >= (width - 38) && p.X <= (width - 22))
						{
							// float button
							return;
						}
					}
					base.WndProc(ref m);
					break;
				default:
					base.WndProc(ref m);
					break;
			}
		}
	}
}
