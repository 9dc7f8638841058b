/*
 * Holds a sequence of text runs, each with its own font, and draws them side by side on one line.
 * Measure stores each run's left offset and width and sums the widths into BoundingWidth. Paint
 * calls Measure itself, fills the background to that width plus padding on both sides, then draws
 * the runs left to right, clipped to the target rectangle.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeRa.Stdlib.GDI
{
	public class FormattedString
	{
		public class Element
		{
			internal string str;
			internal Font font;
			internal int wWidth;
			internal int xLeft;

			internal Element(string _str, Font _font)
			{
				str = _str;
				font = _font;
				// Stays -1 until Measure fills it in.
				wWidth = -1;
			}
		}
		private List<Element> alElements = new List<Element>();
		/// <summary>
		/// BoundingWidth returns -1 until Measure has run.
		/// </summary>
		private int wFullWidth = -1;

		public void Add(Font font, string str)
		{
			alElements.Add(new Element(str, font));
		}

		public int Count
		{
			get
			{
				return alElements.Count;
			}
		}

		public bool IsEmpty
		{
			get
			{
				return Count == 0;
			}
		}

		public string FullString
		{
			get
			{
				string str = "";
				foreach(Element fs in alElements)
				{
					str += fs.str;
				}
				return str;
			}
		}

		public void Measure(Graphics g)
		{
			wFullWidth = 6;
			foreach(Element fs in alElements)
			{
				Rectangle r = global::IxmeRa.Stdlib.GDI.Paint.MeasureString(g, fs.str, fs.font, 0, fs.str.Length, 0, false);
				fs.xLeft = r.Left;
				fs.wWidth = r.Width;
				wFullWidth += fs.wWidth;
			}
		}

		public int BoundingWidth
		{
			get
			{
				return wFullWidth;
			}
		}

		public void Paint(Graphics g, Rectangle rc, bool fSelected, int wTextPadding)
		{
			Measure(g);
			g.FillRectangle(
				fSelected ? SystemBrushes.Highlight : SystemBrushes.Window,
				new Rectangle(rc.X, rc.Y, BoundingWidth + wTextPadding*2, rc.Height));
			int x = wTextPadding;
			foreach(Element fs in alElements)
			{
				// The first run starts at x itself, while later runs are moved left by their own
				// xLeft; each rectangle is widened by xLeft and then clipped to rc.
				Rectangle r = global::IxmeRa.Stdlib.GDI.Paint.Intersect(new Rectangle(rc.X + x - ((fs == alElements[0]) ? 0 : fs.xLeft), rc.Y, fs.wWidth + fs.xLeft, rc.Height), rc);
				if(r.Width>0)
				{
					g.DrawString(fs.str, fs.font, fSelected ? SystemBrushes.HighlightText : SystemBrushes.WindowText, r, global::IxmeRa.Stdlib.GDI.Paint.StringFormatCentreLeftWithTrailing);
					// With padding 2, a first run of xLeft 3 and width 40 moves x to 45, so a
					// second run with xLeft 3 starts at rc.X + 42.
					x += fs.wWidth + ((fs == alElements[0]) ? fs.xLeft : 0);
				}
				// A run that clipping shortened, or removed entirely, gets an ellipsis painted
				// over the right end of rc, and no later runs are drawn.
				if(r.Width < fs.wWidth + fs.xLeft)
				{
					Size szDots = global::IxmeRa.Stdlib.GDI.Paint.RoundSize(g.MeasureString("...", alElements[0].font));
					Rectangle rectDots = new Rectangle(rc.Right - szDots.Width, rc.Top, szDots.Width, rc.Height);
					g.FillRectangle(
						fSelected ? SystemBrushes.Highlight : SystemBrushes.Window,
						rectDots);
					g.DrawString("...", alElements[0].font, fSelected ? SystemBrushes.HighlightText : SystemBrushes.WindowText, rectDots, global::IxmeRa.Stdlib.GDI.Paint.StringFormatCentreLeft);
					break;
				}
			}
		}
	}
}
