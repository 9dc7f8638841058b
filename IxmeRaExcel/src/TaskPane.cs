using Microsoft.Office.Core;
using IxmeRa.Excel.W32;
using IxmeRa.Excel.UI;
using IxmeRa.Stdlib;
using IxmeRa.ExcelAddin;
using System;
using System.Windows.Forms;

namespace IxmeRa.Excel
{
    /// <summary>
    /// A class which manages the add-in's taskpane.
    /// </summary>
    public class TaskPane
    {
        protected void Application_SheetSelectionChange(Worksheet sheet, Range range)
        {
            Content.OnSelectionChange(range);
        }

        public delegate bool ClosingEventHandler();

        /// <summary>
        /// Gets the default value for the width of the task pane.
        /// </summary>
        /// <value>The default width of the task pane.</value>
        public static int DefaultWidth
        {
            get
            {
                // A quarter of the screen width, clamped to the range 320 to 400, then scaled
                // halfway towards the DPI. For example, a 1920-pixel screen gives 400, and at 144
                // DPI this becomes 400 × 240/192 = 500.
                return (int)(Math.Min(400, Math.Max(320, (int)(ApplicationBase.MainWindowScreen.Bounds.Width * 0.25))) * ((Stdlib.UI.DPIX + 96f) / (2 * 96)));
            }
        }

        /// <summary>
        /// Occurs when the taskpane is closing.
        /// </summary>
        public event ClosingEventHandler Closing;

        protected CustomTaskPane TaskPaneInstance;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="TaskPane"/> is visible.
        /// </summary>
        /// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
        public bool Visible
        {
            get { return TaskPaneInstance != null && TaskPaneInstance.Visible; }
            // Throws if no pane instance exists, unlike the getter, which returns false in that
            // case.
            set { TaskPaneInstance.Visible = value; }
        }

        /// <summary>
        /// Gets the window that the taskpane has been anchored to.
        /// </summary>
        /// <value>The window.</value>
        public Window Window
        {
            get { return new Window((Microsoft.Office.Interop.Excel.Window)(TaskPaneInstance.Window)); }
        }

        /// <summary>
        /// Gets or sets whether the taskpane is currently visible, or has been set to be displayed.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [task pane visible]; otherwise, <c>false</c>.
        /// </value>
        public static bool IsTaskPaneVisible { get; protected set; }

        /// <summary>
        /// Gets the container whose content is the control contained in the taskpane.
        /// </summary>
        protected TaskPaneContainer TaskPaneContainer
        {
            get { return TaskPaneInstance.ContentControl as TaskPaneContainer; }
        }

        protected NetUIHWNDSubclass netuihwndSubclass;

        /// <summary>
        /// Releases all resources used by this <see cref="TaskPane"/> instance.
        /// </summary>
        /// <remarks>This does not hide the TaskPane. To hide the taskpane, use the <seealso cref="Visible"/> property.</remarks>
        public void Dispose()
        {
            // Content is disposed before its container. The event is unhooked and the windows are
            // un-subclassed before the pane is deleted.
            if (Content != null)
                Content.Dispose();

            TaskPaneContainer.Dispose();
            Application.SheetSelectionChange -= Application_SheetSelectionChange;
            netuihwndSubclass.Detach();
            TaskPaneInstance.Delete();
            TaskPaneInstance = null;
        }

        /// <summary>
        /// Gets or sets the content of the task pane.
        /// </summary>
        public UI.TaskPaneContent Content
        {
            get
            {
                // Anything other than exactly one child control is reported as having no content.
                return TaskPaneContainer.Controls.Count != 1 ? null : (UI.TaskPaneContent)TaskPaneContainer.Controls[0];
            }
            set
            {
                // The previous content is disposed before the new content is added. Setting null
                // throws at the next line.
                if (Content != null)
                    Content.Dispose();
                // Suppress events when switching taskpanes.
                value.Visible = false;
                TaskPaneContainer.Controls.Clear();
                TaskPaneContainer.Controls.Add(value);
                // The new content's visibility follows the pane's current visibility only after it
                // has been added.
                value.Visible = TaskPaneInstance.Visible;
            }
        }

        /// <summary>
        /// Closes the taskpane.
        /// </summary>
        /// <returns></returns>
        public bool Close()
        {
            // Throws if no handler has subscribed to Closing.
            return Closing();
        }

        /// <summary>
        /// Invalidates this instance.
        /// </summary>
        public void Invalidate()
        {
            if (Visible)
                Content.Invalidate(true);
        }
    }
    /// <summary>
    /// A taskpane with built in support for context switching between databooks.
    /// </summary>
    public partial class TaskPane<T> : TaskPane, IDisposable where T : UI.TaskPaneContent
    {
        public TaskPane(string strTitle, T tpc)
            : this(
                strTitle, TaskPane.DefaultWidth, MsoCTPDockPosition.msoCTPDockPositionRight,
                MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoChange, tpc)
        {
        }

        /// <summary>
        /// Occurs when visible has changed.
        /// </summary>
        public event EventHandler VisibleChanged;

        void TaskPaneInstanceVisibleStateChange(CustomTaskPane CustomTaskPaneInst)
        {
            // Drawing is suspended while the content's visibility is synced, to avoid repainting
            // midway.
            using (netuihwndSubclass.SuspendDrawing())
            {
                T tpc = Content;
                tpc.Visible = CustomTaskPaneInst.Visible;
            }
            if (VisibleChanged != null)
                VisibleChanged(this, EventArgs.Empty);
        }

        public new T Content
        {
            get { return base.Content as T; }
            set { base.Content = value; }
        }
    }

    /// <summary>
    /// Subclasses the pane's native window, with a second subclass on its parent window.
    /// </summary>
    public class NetUIHWNDSubclass : NativeWindow
    {
        private const int WM_KILLFOCUS = 0x0008;

        NUIPaneSubclass nuipaneSubclass;
        TaskPane _taskpane;

        public NetUIHWNDSubclass(TaskPane taskpane, IntPtr handle)
        {
            AssignHandle(handle);
            _taskpane = taskpane;
            nuipaneSubclass = new NUIPaneSubclass(_taskpane);
            nuipaneSubclass.AssignHandle(User.GetParent(this.Handle));
        }

        public void Detach()
        {
            nuipaneSubclass.Detach();
            this.ReleaseHandle();
        }

        protected override void WndProc(ref Message m)
        {
            int message = m.Msg;
            if (message == WM_KILLFOCUS)
            {
                // When focus is lost, the docked command bar is repainted.
                if (nuipaneSubclass.commandBar != null)
                    nuipaneSubclass.commandBar.Invalidate();
            }

            base.WndProc(ref m);
        }
    }

    public class NUIPaneSubclass : NativeWindow
    {
        private const int WM_WINDOWPOSCHANGED = 0x0047;

        TaskPane _taskpane;
        internal MsoCommandBarSubclass commandBar;

        public NUIPaneSubclass(TaskPane taskpane)
        {
            _taskpane = taskpane;
        }

        public void Detach()
        {
            if (commandBar != null)
            {
                commandBar.ReleaseHandle();
            }
            this.ReleaseHandle();
        }

        protected override void WndProc(ref Message m)
        {
            int message = m.Msg;
            if (message == WM_WINDOWPOSCHANGED)
            {
                SubclassCommandBar();
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Each time the position changes, the grandparent window is checked. It is subclassed only
        /// while it is an MsoCommandBar, and a stale or different handle is released first.
        /// </summary>
        void SubclassCommandBar()
        {
            IntPtr hParent = User.GetParent(this.Handle);

            IntPtr dockWindow = User.GetParent(hParent);

            System.Text.StringBuilder classname = new System.Text.StringBuilder(255);
            User.GetClassName(dockWindow, classname, 255);

            if (classname.ToString() == "MsoCommandBar")
            {
                if (commandBar == null || dockWindow != commandBar.Handle)
                {
                    if (commandBar != null)
                    {
                        commandBar.ReleaseHandle();
                    }
                    commandBar = new MsoCommandBarSubclass(_taskpane);
                    commandBar.AssignHandle(dockWindow);
                    commandBar.Invalidate();
                }
            }
            else
            {
                if (commandBar != null)
                {
                    commandBar.ReleaseHandle();
                    commandBar = null;
                }
            }
        }
    }
}
