// Stand-in for the Elegant.Ui control library (third-party WinForms controls, not served by any
// registry). This file: the library's window and text helpers, done with WinForms calls so that
// they work wherever WinForms runs.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    public static class WinApi
    {
        public struct RECT
        {
            public int left, top, right, bottom;

            public RECT(Rectangle r)
            {
                left = r.Left;
                top = r.Top;
                right = r.Right;
                bottom = r.Bottom;
            }

            public Rectangle ToRectangle()
            {
                return Rectangle.FromLTRB(left, top, right, bottom);
            }
        }

        [Flags]
        public enum RedrawFlags
        {
            RDW_INVALIDATE = 0x0001,
            RDW_ALLCHILDREN = 0x0080,
            RDW_UPDATENOW = 0x0100,
        }

        /// <summary>
        /// Redraws part of a window: RDW_INVALIDATE marks the rectangle (with RDW_ALLCHILDREN also in
        /// the child windows) and RDW_UPDATENOW paints at once. False if no control has the handle.
        /// </summary>
        public static bool RedrawWindow(IntPtr hWnd, ref RECT rect, IntPtr hrgnUpdate, RedrawFlags flags)
        {
            System.Windows.Forms.Control c = System.Windows.Forms.Control.FromHandle(hWnd);
            if (c == null)
                return false;
            if ((flags & RedrawFlags.RDW_INVALIDATE) != 0)
                c.Invalidate(rect.ToRectangle(), (flags & RedrawFlags.RDW_ALLCHILDREN) != 0);
            if ((flags & RedrawFlags.RDW_UPDATENOW) != 0)
                c.Update();
            return true;
        }
    }

    public static class GdiUtilities
    {
        /// <summary>
        /// Measures text in the font of a GDI font handle with TextFormatFlags flags; a bounds height
        /// of 0 leaves the height free (so WordBreak wraps at the bounds width).
        /// </summary>
        public static Size MeasureText(Rectangle bounds, IntPtr hFont, int flags, string text)
        {
            Font font;
            try
            {
                font = Font.FromHfont(hFont);
            }
            catch (ArgumentException)
            {
                font = SystemFonts.DefaultFont;
            }
            var proposed = new Size(bounds.Width > 0 ? bounds.Width : int.MaxValue, bounds.Height > 0 ? bounds.Height : int.MaxValue);
            return TextRenderer.MeasureText(text ?? "", font, proposed, (TextFormatFlags)flags);
        }
    }
}
