using System;
using System.Collections.Generic;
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
