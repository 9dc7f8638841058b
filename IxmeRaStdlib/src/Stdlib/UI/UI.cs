using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using IxmeRa.Stdlib.W32;

namespace IxmeRa.Stdlib.UI
{
    /// <summary>
    /// Screen resolution and helpers over trees of controls.
    /// </summary>
    public static class UI
    {
        /// <summary>
        /// Dots per inch of the screen; 96 is scale 1.
        /// </summary>
        public static class DPI
        {
            static SizeF? _dpi;

            public static float Width { get { return Dpi.Width; } }
            public static float Height { get { return Dpi.Height; } }

            static SizeF Dpi
            {
                get
                {
                    // The system DPI is fixed for the life of the process, so it is read once.
                    if (_dpi == null)
                    {
                        using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                        {
                            _dpi = new SizeF(g.DpiX, g.DpiY);
                        }
                    }
                    return _dpi.Value;
                }
            }
        }

        /// <summary>
        /// True while the code runs inside a forms designer rather than in the program.
        /// </summary>
        public static bool DesignMode
        {
            get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
        }

        /// <summary>
        /// Pixels at 96 DPI scaled to the screen's DPI: 21 becomes 21 at 96 DPI and 32 at 144 DPI.
        /// </summary>
        public static int ScaleFrom96DPI(int pixels)
        {
            return (int)Math.Round(pixels * DPI.Width / 96f);
        }

        /// <summary>
        /// A size at 96 DPI scaled to the screen's DPI, each side by its own axis.
        /// </summary>
        public static Size ScaleFrom96DPI(Size size)
        {
            return new Size((int)Math.Round(size.Width * DPI.Width / 96f), (int)Math.Round(size.Height * DPI.Height / 96f));
        }

        /// <summary>
        /// Pixels at the screen's DPI scaled back to 96 DPI; the inverse of ScaleFrom96DPI.
        /// </summary>
        public static int ScaleTo96DPI(int pixels)
        {
            return (int)Math.Round(pixels * 96f / DPI.Width);
        }

        /// <summary>
        /// A context menu that knows which control it is shown over while it is open.
        /// </summary>
        public class ContextMenu : ContextMenuStrip
        {
            static ContextMenu _shown;

            /// <summary>
            /// True while a ContextMenu is open over control.
            /// </summary>
            public static bool ShownOver(Control control)
            {
                return _shown != null && _shown.SourceControl == control;
            }

            protected override void OnOpened(EventArgs e)
            {
                _shown = this;
                base.OnOpened(e);
            }

            protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
            {
                if (_shown == this)
                    _shown = null;
                base.OnClosed(e);
            }
        }

        /// <summary>
        /// Every control nested inside control, depth first, parents before their children;
        /// control itself first when includeSelf is set.
        /// </summary>
        public static IEnumerable<Control> IterateNestedControls(Control control, bool includeSelf)
        {
            if (includeSelf)
                yield return control;
            foreach (Control child in control.Controls)
            {
                foreach (Control nested in IterateNestedControls(child, true))
                    yield return nested;
            }
        }

        /// <summary>
        /// Whether the host's windows follow the DPI of each monitor (per-monitor DPI awareness), as
        /// DetermineDPIAwareness found it; false until it has run.
        /// </summary>
        public static bool IsMonitorAwareDPI { get; private set; }

        /// <summary>
        /// Finds the DPI awareness of the thread of the host's window hwnd: per-monitor aware when
        /// the awareness of its DPI context is per-monitor (2). Windows before 10 (1607) has no DPI
        /// contexts, and a window there is at most system aware.
        /// </summary>
        public static void DetermineDPIAwareness(IntPtr hwnd)
        {
            try
            {
                IsMonitorAwareDPI = User.GetAwarenessFromDpiAwarenessContext(User.GetWindowDpiAwarenessContext(hwnd)) == 2;
            }
            catch (EntryPointNotFoundException)
            {
                IsMonitorAwareDPI = false;
            }
        }

        /// <summary>
        /// Sends control a press and release of button at pt (client coordinates), as a click of
        /// the mouse would.
        /// </summary>
        public static void SendMouseClick(Control control, Point pt, MouseButtons button)
        {
            int down = User.WM_LBUTTONDOWN, up = User.WM_LBUTTONUP, key = User.MK_LBUTTON;
            if (button == MouseButtons.Right)
            {
                down = User.WM_RBUTTONDOWN;
                up = User.WM_RBUTTONUP;
                key = User.MK_RBUTTON;
            }
            else if (button == MouseButtons.Middle)
            {
                down = User.WM_MBUTTONDOWN;
                up = User.WM_MBUTTONUP;
                key = User.MK_MBUTTON;
            }

            IntPtr lParam = new IntPtr((pt.Y << 16) | (pt.X & 0xFFFF));
            User.SendMessage(control.Handle, down, new IntPtr(key), lParam);
            User.SendMessage(control.Handle, up, IntPtr.Zero, lParam);
        }
    }
}
