/*
 * Draws text with TextRenderer as a Graphics extension method and treats single-line text
 * differently from multi-line text.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace IxmeRa.Stdlib
{
    public static class TextHelpers
    {
        public static void DrawText(this Graphics graphics, string text, Font textFont, Rectangle bounds, Color textColor, TextFormatFlags textFormatFlags)
        {
            if ((textFormatFlags & TextFormatFlags.SingleLine) == TextFormatFlags.SingleLine)
            {
                var oldClip = graphics.Clip;
                graphics.Clip = new Region(bounds);                    // for some reason, Y offsets are position dependent when using TextRenderer
                // Single-line text is laid out in a box that starts at the top of bounds and is
                // Int32.MaxValue tall, while the clip keeps output inside bounds; the previous
                // clip is restored afterwards.
                TextRenderer.DrawText(graphics, text, textFont, new Rectangle(bounds.X, bounds.Y, bounds.Width, Int32.MaxValue), textColor, textFormatFlags);
                graphics.Clip = oldClip;
            }
            else
            {
                TextRenderer.DrawText(graphics, text, textFont, bounds, textColor, textFormatFlags);
            }
        }
    };
}
