/*
 * Lays out text pieces, each with its own font, side by side on one line and paints them in window
 * or selection colours, ending with an ellipsis when the line does not fit rc. Measure gets each
 * piece's width and left offset from Paint.MeasureString and sums them into BoundingWidth. Paint
 * runs Measure first, so the widths always match the Graphics being painted.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace IxmeRa.Stdlib
{
    public static class MetafileHelpers
    {
        /// <summary>
        /// Lets a temporary PictureBox of the metafile's size draw the metafile into a new bitmap
        /// of that size; the caller owns the returned bitmap.
        /// </summary>
        public static Bitmap RenderToBitmap(this Metafile metafile)
        {
            var bitmap = new Bitmap(metafile.Width, metafile.Height);
            using (var pb = new PictureBox())
            {
                pb.Image = metafile;
                pb.Width = metafile.Width;
                pb.Height = metafile.Height;
                pb.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            }
            return bitmap;
        }
    }
    public class FormattedString
    {
        private List<Element> alElements = new List<Element>();
        /// <summary>
        /// -1 until Measure runs, then 6 pixels of right padding plus the width of every element.
        /// </summary>
        private int wFullWidth = -1;

        public class Element
        {
            internal string str;
            internal Font font;
            internal int wWidth, xLeft;

            internal Element(string _str, Font _font)
            {
                str = _str; font = _font; wWidth = -1;
            }
        }

        public void Add(Font font, string str)
        {
            alElements.Add(new Element(str, font));
        }

        public int Count
        {
            get { return alElements.Count; }
        }

        public bool IsEmpty
        {
            get { return Count == 0; }
        }

        public string FullString
        {
            get
            {
                string Result = "";
                foreach (Element el in alElements)
                {
                    Result += el.str;
                }
                return Result;
            }
        }

        public void Measure(Graphics g)
        {
            wFullWidth = 6;	// Right pad width
            foreach (Element el in alElements)
            {
                Rectangle rcMax = Stdlib.Paint.MeasureString(g, el.str, el.font, 0, el.str.Length, 0, false);
                el.xLeft = rcMax.Left;
                el.wWidth = rcMax.Width;
                wFullWidth += el.wWidth;
            }
        }

        public int BoundingWidth
        {
            get { return wFullWidth; }
        }

        public void Paint(Graphics g, Rectangle rc, bool fSelected, int wTextPadding)
        {
            Measure(g);
            // The background covers only the measured text plus padding on each side, not all of
            // rc: widths 40 and 30 with padding 2 give 6 + 70 + 4 = 80 pixels.
            g.FillRectangle(fSelected ? SystemBrushes.Highlight : SystemBrushes.Window, new Rectangle(rc.X, rc.Y, this.BoundingWidth + wTextPadding * 2, rc.Height));
            int wCurr = wTextPadding;
            foreach (Element el in alElements)
            {
                // Each piece after the first is pulled left by its own xLeft so its glyphs meet
                // the previous piece; the first piece advances by its xLeft instead, because it
                // was drawn unshifted. With a first width of 40, xLeft 1 and padding 2, the second
                // piece starts at rc.X + 43 minus its own xLeft.
                Rectangle rcInter = Stdlib.Paint.Intersect(new Rectangle(rc.X + wCurr - (el == alElements[0] ? 0 : el.xLeft),
                    rc.Y, el.wWidth + el.xLeft, rc.Height), rc);
                if (rcInter.Width > 0)
                {
                    g.DrawString(el.str, el.font,
                        fSelected ? SystemBrushes.HighlightText : SystemBrushes.WindowText,
                            rcInter, Stdlib.Paint.StringFormatCentreLeftWithTrailing);
                    wCurr += el.wWidth + (el == alElements[0] ? el.xLeft : 0);
                }
                // A piece cut by rc's edge, or lying wholly outside it, gets an ellipsis in the
                // first piece's font over the right end of rc, and no later piece is drawn.
                if (rcInter.Width < el.wWidth + el.xLeft)	// clipped
                {
                    Size szCt = Stdlib.Paint.RoundSize(g.MeasureString("...", alElements[0].font));
                    Rectangle rcClear = new Rectangle(rc.Right - szCt.Width, rc.Top, szCt.Width, rc.Height);
                    g.FillRectangle(fSelected ? SystemBrushes.Highlight : SystemBrushes.Window, rcClear);
                    g.DrawString("...", alElements[0].font, fSelected ? SystemBrushes.HighlightText : SystemBrushes.WindowText, rcClear, Stdlib.Paint.StringFormatCentreLeft);
                    break;
                }
            }
        }
    }
}
