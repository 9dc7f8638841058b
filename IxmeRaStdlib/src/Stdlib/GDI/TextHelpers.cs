#region

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace IxmeRa.Stdlib.GDI
{
    public static class TextHelpers
    {
        #region public methods

        /// <summary>
        ///   You must pass in a bounds rectangle if you have set SingleLine due to a bug in System.Windows.Forms.TextRenderer see http://blogs.msdn.com/texteditors/archive/2004/09/30/236710.aspx
        /// </summary>
        /// <param name = "graphics">The graphics.</param>
        /// <param name = "text">The text.</param>
        /// <param name = "textFont">The text font.</param>
        /// <param name = "bounds">The bounds.</param>
        /// <param name = "textColor">Color of the text.</param>
        /// <param name = "textFormatFlags">The text format flags.</param>
        public static void DrawText(this Graphics graphics, string text, Font textFont, Rectangle bounds, Color textColor, TextFormatFlags textFormatFlags)
        {
            // SingleLine text is drawn with a very tall bounds rectangle and clipped to the real
            // bounds instead. The caller's clip is restored afterwards.
            if((textFormatFlags & TextFormatFlags.SingleLine) == TextFormatFlags.SingleLine)
            {
                var region = graphics.Clip;
                graphics.Clip = new Region(bounds);
                TextRenderer.DrawText(graphics, text, textFont, new Rectangle(bounds.X, bounds.Y, bounds.Width, Int32.MaxValue), textColor, textFormatFlags);
                graphics.Clip = region;
            }
            else
            {
                TextRenderer.DrawText(graphics, text, textFont, bounds, textColor, textFormatFlags);
            }
        }
        #endregion
    }
}
