/*
 * Lays formatted text out inside a rectangle using GDI text measurement, wrapping at spaces and
 * drawing subscript and superscript runs in a smaller, shifted font. Measure does all the layout
 * and returns the covered size including padding. For each placed piece it calls an optional
 * handler with the text, font and box, and Render supplies a handler that draws with TextRenderer.
 * The Point and two-argument overloads pass an Int32.MaxValue-sized rectangle, which in practice
 * disables wrapping.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace IxmeRa.Stdlib.GDI
{
	/// <summary>
	/// Exposes methods to render formatted text to a GDI device context.
	/// </summary>
	public static class FormattedTextNativeRenderer
	{
		private const int xPadding = 3;
		private const int yPadding = 1;

		public delegate void TextHandler(string text, Font font, Rectangle rc);

		public static Size Render(Graphics g, string text, Font font, Point pt, Color col)
		{
			return Render(g, text, font, new Rectangle(pt, new Size(Int32.MaxValue, Int32.MaxValue)), col);
		}

		public static Size Render(Graphics g, string text, Font font, Rectangle rc, Color col)
		{
			return Measure(g, text, font, rc, delegate(string subtext, Font fontRender, Rectangle rcDraw)
			{
				TextRenderer.DrawText(g, subtext, fontRender, rcDraw, col,
					TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.PreserveGraphicsTranslateTransform | TextFormatFlags.NoPadding);
			});
		}

		public static Size Measure(Graphics g, string text, Font font)
		{
			return Measure(g, text, font, new Rectangle(0, 0, Int32.MaxValue, Int32.MaxValue));
		}

		public static Size Measure(Graphics g, string text, Font font, Rectangle rc)
		{
			return Measure(g, text, font, rc, null);
		}

		public static Size Measure(Graphics g, string text, Font font, Rectangle rc, TextHandler handler)
		{
			Font fontS = null;
			Size sz = Size.Empty;

			int x = xPadding;
			int y = yPadding;

			foreach (FormattedText.Substring subText in FormattedText.Parse(text))
			{
				Font fontAct = subText.Subscript || subText.Superscript ? GetSubSuperscriptFont(font, ref fontS) : font;

				// Subscript drops by the height difference plus one, so heights 16 and 11 give 6;
				// superscript rises one pixel.
				int yAdj = subText.Subscript ? font.Height - fontAct.Height + 1 : subText.Superscript ? -1 : 0;

				for (int i = 0; i < subText.Text.Length; )
				{
					bool fRender = false;

					int lenToLoad = subText.Text.Length - i;
					string strDraw;
					Size szChar;

					// Repeats until a piece of the rest of the run fits: an overlong piece is cut
					// back to just before its last space, or the layout moves to a new line, or at
					// line start the piece is placed even though it overflows.
					do
					{
						string strLoad = subText.Text.Substring(i, lenToLoad);

						// Strip line breaks and spaces for width calculations
						// as Win32 ignores the line break
						strDraw = strLoad;
						// Leading spaces and newlines are dropped only at the start of a line, so
						// a space after earlier text still takes width.
						if (x == xPadding)
						{
							strDraw = strDraw.Trim('\n', ' ');
						}
						else
						{
							strDraw = strDraw.TrimEnd('\n', ' ');
						}
						szChar = TextRenderer.MeasureText(g, strDraw, fontAct, System.Drawing.Size.Empty, TextFormatFlags.NoPadding);

						if (x + szChar.Width > rc.Width - xPadding)
						{
							int iWordEnd = strLoad.LastIndexOfAny(new char[] { ' ' });

							// A space with only blanks before it gives no word to break at.
							if (iWordEnd == -1 || subText.Text.Substring(i, iWordEnd).Trim('\n', ' ').Length == 0)
							{
								// No word, or word too long to fit within line
								// Force char by char rendering.
								if (x == xPadding)
								{
									fRender = true;
								}
								else
								{
									// Go to new line
									x = xPadding;
									y += font.Height;

									// Continue rendering rh segment on new line
									lenToLoad = subText.Text.Length - i;
								}
							}
							else
							{
								// Compress rh segment to last word
								lenToLoad = iWordEnd;
							}
						}
						else
						{
							fRender = true;
						}
					}
					while (!fRender);

					Rectangle rcText = new Rectangle(rc.X + x, rc.Y + y + yAdj, szChar.Width, szChar.Height);

					if (handler != null)
					{
						handler(strDraw, fontAct, rcText);
					}

					x += szChar.Width;
					sz.Width = Math.Max(sz.Width, x + xPadding);

					// Wraps once the next text would start within the right padding.
					if (x + xPadding > rc.Width)
					{
						x = xPadding;
						y += font.Height;
					}

					sz.Height = Math.Max(sz.Height, szChar.Height + y + yAdj + yPadding); 

					i += lenToLoad;
				}

				// Parse puts a newline only at the end of a run, so this ends the line after it.
				if (subText.Text.EndsWith("\n"))
				{
					x = xPadding;
					y += font.Height;
				}
			}
			
			// Only the smaller font made during this call is disposed; the caller's font is left
			// alone.
			if (fontS != null)
			{
				fontS.Dispose();
			}
			return sz;
		}

		private static Font GetSubSuperscriptFont(Font font, ref Font fontCache)
		{
			// Created once per Measure call at 65% of the point size, never below 7, keeping the
			// family and style.
			if (fontCache == null)
			{
				fontCache = new Font(font.FontFamily,
					Math.Max(7, (int)Maths.Maths.RoundDown(font.Size * 0.65)), font.Style);
			}
			return fontCache;
		}
	}
}
