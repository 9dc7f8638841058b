/*
 * Lays out marked-up text from FormattedText.Parse from left to right inside a rectangle. It wraps
 * at spaces when a piece would pass the right padding, moves down one line for each line break,
 * and draws subscript and superscript runs in a smaller, shifted font. Measure does the layout,
 * returns the overall size, and passes each placed piece to an optional handler. Render supplies a
 * handler that draws each piece with TextRenderer, so measuring and drawing always share the same
 * layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;
using IxmeRa.Stdlib.Numerical;

namespace IxmeRa.Stdlib
{
    public static class FormattedTextNativeRenderer
    {
        public delegate void TextHandler(string text, System.Drawing.Font font, System.Drawing.Rectangle rc);

        const int xPadding = 3;
        const int yPadding = 1;

        public static System.Drawing.Size Render(Graphics g, string text, Font font, Point pt, Color col)
        {
            // A rectangle of int.MaxValue size means the width never forces a wrap.
            return Render(g, text, font, new Rectangle(pt, new System.Drawing.Size(int.MaxValue, int.MaxValue)), col);
        }

        public static System.Drawing.Size Render(Graphics g, string text, Font font, Rectangle rc, Color col)
        {
            return Measure(g, text, font, rc,
                delegate(string subtext, Font fontRender, Rectangle rcDraw)
                {
                    // NoPrefix makes '&' draw literally instead of as a mnemonic underline.
                    TextRenderer.DrawText(g, subtext, fontRender, rcDraw, col, TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.PreserveGraphicsTranslateTransform | TextFormatFlags.NoPadding);
                }
            );
        }

        public static Size Measure(Graphics g, string text, Font font)
        {
            return Measure(g, text, font, new Rectangle(0, 0, int.MaxValue, int.MaxValue));
        }
        public static Size Measure(Graphics g, string text, Font font, Rectangle rc)
        {
            return Measure(g, text, font, rc, null);
        }

        public static Size Measure(Graphics g, string text, Font font, Rectangle rc, TextHandler handler)
        {
            // Created on first use by a subscript or superscript run, shared by later runs, and
            // disposed at the end.
            Font fontSubSuper = null;
            Size sz = System.Drawing.Size.Empty;

            // Text starts 3 pixels from the left and 1 from the top, and the same 3 pixels are
            // kept clear on the right.
            const int xPadding = 3;
            const int yPadding = 1;
            int x = xPadding;
            int y = yPadding;

            foreach (FormattedText.Substring ss in FormattedText.Parse(text))
            {
                Font fontRender = ss.Subscript || ss.Superscript ? GetSubSuperscriptFont(font, ref fontSubSuper) : font;

                // Subscript moves down by the height difference plus one. For example, with
                // heights 16 and 11 the offset is 6. Superscript moves up 1 pixel.
                int yOffset = ss.Subscript ? font.Height - fontRender.Height + 1 : ss.Superscript ? -1 : 0;

                for (int i = 0; i < ss.Text.Length; )
                {
                    bool fDone = false;

                    // Each piece starts with all the remaining text of the run and is shortened
                    // until it fits.
                    int nRawLength = ss.Text.Length - i;

                    string subtext;
                    String subtextToRender;
                    Size szSub;
                    do
                    {
                        subtext = ss.Text.Substring(i, nRawLength);
                        subtextToRender = subtext;
                        // At the start of a line, leading spaces and breaks are trimmed too;
                        // mid-line only the trailing ones are.
                        if (x == xPadding)
                        {
                            subtextToRender = subtextToRender.Trim(new char[] { '\n', ' ' });
                        }
                        else
                        {
                            subtextToRender = subtextToRender.TrimEnd(new char[] { '\n', ' ' });
                        }

                        szSub = TextRenderer.MeasureText(g, subtextToRender, fontRender, System.Drawing.Size.Empty, TextFormatFlags.NoPadding);

                        // Need to break if we lose to many characters
                        if (x + szSub.Width > rc.Width - xPadding)
                        {
                            int nSpaceIndex = subtext.LastIndexOfAny(new char[] { ' ' });
                            if (nSpaceIndex != -1 && ss.Text.Substring(i, nSpaceIndex).Trim(new char[] { '\n', ' ' }).Length > 0)
                            {
                                // Trim to last space instead
                                nRawLength = nSpaceIndex;
                                continue;
                            }
                            if (x != xPadding)
                            {
                                // Need to move to next line
                                x = xPadding;
                                y += font.Height;
                                nRawLength = ss.Text.Length - i;
                                continue;
                            }
                        }
                        fDone = true;
                    } while (!fDone);

                    // Placement uses rc's origin plus the running offsets, while the size measured
                    // without padding sets the width and height.
                    Rectangle rcDraw = new Rectangle(rc.X + x, rc.Y + y + yOffset, szSub.Width, szSub.Height);
                    if (handler != null)
                    {
                        handler(subtextToRender, fontRender, rcDraw);
                    }
                    x += szSub.Width;
                    // The width tracks the furthest right edge plus the right padding.
                    sz.Width = Math.Max(sz.Width, x + xPadding);
                    // After a piece reaches the right edge, the next piece starts on a new line.
                    if (x + xPadding > rc.Width)
                    {
                        x = xPadding;
                        y += font.Height;
                    }
                    // Need to check overall height
                    sz.Height = Math.Max(sz.Height, szSub.Height + y + yOffset + 1);
                    // Advances by the untrimmed length, so a space where a line was split starts
                    // the next piece and is trimmed only if that piece begins a new line.
                    i += nRawLength;
                }

                // Parse splits runs at line breaks, so a break can only be the run's last
                // character.
                if (ss.Text.EndsWith("\n"))
                {
                    // New line, need to move down
                    x = xPadding;
                    y += font.Height;
                }
            }

            if (fontSubSuper != null) fontSubSuper.Dispose();

            return sz;
        }

        private static Font GetSubSuperscriptFont(Font font, ref Font fontCache)
        {
            if (fontCache == null)
            {
                // Uses 65% of the base size, at least 7. The base font of the first call is
                // cached, so all such runs in one Measure share it.
                fontCache = new Font(font.FontFamily, Math.Max(7, (int)Maths.RoundDown(font.Size * 0.65)), font.Style);
            }
            return fontCache;
        }
    }
}
