/*
 * Drawing helpers for controls: rectangle arithmetic, pen, brush and StringFormat factories with
 * shared prebuilt instances, header and rounded-rectangle painting, and text drawing with
 * selection colours, carets and rotation. MeasureString is the measuring core: FormattedString,
 * the caret drawer and DrawStringMoveRectangle all take pixel spans from it, and it uses the
 * shared StringFormatCentreLeftWithTrailing to do so. Rotated drawing saves the Graphics
 * transform, changes it, draws, and then puts the saved transform back.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using IxmeRa.Stdlib.Numerical;
using Point = System.Drawing.Point;

namespace IxmeRa.Stdlib
{
    public static class GraphicsHelpers
    {
        public static RectangleF OffsetBy(this RectangleF rc, float x, float y)
        {
            return new RectangleF(rc.X + x, rc.Y + y, rc.Width, rc.Height);
        }

        public static RectangleF OffsetBy(this RectangleF rc, PointF xy)
        {
            return rc.OffsetBy(xy.X, xy.Y);
        }
    }
    public static class Paint
    {
        /// <summary>
        /// Acts only on WM_NCPAINT: it fills the whole window area, including the non-client part,
        /// with green through the window DC and sets the message result to zero. Any other message
        /// is left untouched. The Graphics is disposed before the DC is released.
        /// </summary>
        public static void PaintNCBorder(Rectangle rcBounds, ref System.Windows.Forms.Message m)
        {
            const int WM_NCPAINT = 0x0085;

            if (m.Msg == WM_NCPAINT)
            {
                IntPtr hdc = Win32.GetWindowDC(m.HWnd);
                using (Graphics g = Graphics.FromHdc(hdc))
                {
                    g.Clear(System.Drawing.Color.Green);
                }
                Win32.ReleaseDC(m.HWnd, hdc);

                m.Result = System.IntPtr.Zero;
            }
        }

        /// <summary>
        /// These pens and the brush are built once and shared by every caller, so they are used as
        /// they are and not disposed after drawing.
        /// </summary>
        public static readonly Pen penTextControlBorder = new Pen(System.Windows.Forms.VisualStyles.VisualStyleInformation.TextControlBorder);
        public static readonly Pen penControlHighlightHot = new Pen(Color.FromArgb(49, 106, 197));
        public static readonly Pen penControlBorder = new Pen(Color.FromArgb(212, 214, 217));
        public static readonly Brush brControlHighlightHot = CreateBrush(System.Drawing.Color.FromArgb(193, 210, 238));

        public static void DrawIcon(System.Drawing.Graphics g, System.Drawing.Icon icon, int x, int y, bool fDisabled)
        {
            // ToBitmap creates a new bitmap on each call, so it is disposed after drawing.
            using (var bmp = icon.ToBitmap())
                DrawImage(g, bmp, x, y, fDisabled);
        }


        public static void DrawImage(System.Drawing.Graphics g, System.Drawing.Image image, int x, int y, bool fDisabled)
        {
            // Disabled images go through ControlPaint with a transparent background; enabled ones
            // are drawn at their own size without scaling.
            if (fDisabled)
                System.Windows.Forms.ControlPaint.DrawImageDisabled(g, image, x, y, System.Drawing.Color.Transparent);
            else
                g.DrawImageUnscaled(image, x, y);
        }

        /// <summary>
        /// Every one of these formats centres text vertically. The WithWrap format uses the
        /// overload that keeps the default FormatFlags, so it may wrap, while the others set
        /// NoWrap. The WithTrailing formats copy GenericDefault, count trailing spaces in
        /// measurements and do no trimming.
        /// </summary>
        public static StringFormat StringFormatCentreLeft = CreateStringFormat(null, StringAlignment.Near, StringAlignment.Center, StringFormatFlags.NoWrap, StringTrimming.EllipsisWord);
        public static StringFormat StringFormatCentreLeftWithWrap = CreateStringFormat(null, StringAlignment.Near, StringAlignment.Center, StringTrimming.EllipsisWord);
        public static StringFormat StringFormatCentreLeftWithTrailing = CreateStringFormat(StringFormat.GenericDefault, StringAlignment.Near, StringAlignment.Center, StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap, StringTrimming.None);
        public static StringFormat StringFormatCentreWithTrailing = CreateStringFormat(StringFormat.GenericDefault, StringAlignment.Center, StringAlignment.Center, StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap, StringTrimming.None);
        public static StringFormat StringFormatCentreRight = CreateStringFormat(null, StringAlignment.Far, StringAlignment.Center, StringFormatFlags.NoWrap, StringTrimming.EllipsisWord);
        public static StringFormat StringFormatCentreCentre = CreateStringFormat(null, StringAlignment.Center, StringAlignment.Center, StringFormatFlags.NoWrap, StringTrimming.EllipsisWord);

        // Paint a header with the correct visual style
        public static void PaintHeader(Graphics g, Rectangle rc, HeaderState hs)
        {
            if (System.Windows.Forms.Application.RenderWithVisualStyles)
            {
                System.Windows.Forms.VisualStyles.VisualStyleElement vsr =
                    hs == HeaderState.Hot ? System.Windows.Forms.VisualStyles.VisualStyleElement.Header.Item.Hot :
                    hs == HeaderState.Pressed ? System.Windows.Forms.VisualStyles.VisualStyleElement.Header.Item.Pressed :
                        System.Windows.Forms.VisualStyles.VisualStyleElement.Header.Item.Normal;

                System.Windows.Forms.VisualStyles.VisualStyleRenderer vr = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(vsr);
                // The Graphics translation is subtracted and the box is one pixel larger each way:
                // rc (10,0,80,20) under an offset of (5,0) is drawn as (5,0,81,21).
                vr.DrawBackground(g, new Rectangle(rc.X - (int)g.Transform.OffsetX, rc.Y - (int)g.Transform.OffsetY, rc.Width + 1, rc.Height + 1));
            }
            else
            {
                // Without visual styles only Pressed looks different; Hot is painted like Normal,
                // and the button is one pixel wider but not taller.
                System.Windows.Forms.ControlPaint.DrawButton(g, new Rectangle(rc.X, rc.Y, rc.Width + 1, rc.Height),
                    hs == HeaderState.Pressed ? System.Windows.Forms.ButtonState.Pushed : System.Windows.Forms.ButtonState.Normal);
            }
        }


        /// <summary>
        /// Far, and any value other than Center and Near, maps to Right.
        /// </summary>
        public static HorizontalAlignment ToHA(StringAlignment sa)
        {
            switch (sa)
            {
                case StringAlignment.Center:
                    return HorizontalAlignment.Center;
                case StringAlignment.Near:
                    return HorizontalAlignment.Left;
                default:
                    return HorizontalAlignment.Right;
            }
        }

        /// <summary>
        /// Returns the smallest rectangle holding both: (0,0,10,10) and (5,5,10,10) give
        /// (0,0,15,15).
        /// </summary>
        public static Rectangle Union(Rectangle r1, Rectangle r2)
        {
            Point ptAnchor = new Point(System.Math.Min(r1.Left, r2.Left), System.Math.Min(r1.Top, r2.Top));
            return new Rectangle(ptAnchor, new Size(System.Math.Max(r1.Right, r2.Right) - ptAnchor.X,
                System.Math.Max(r1.Bottom, r2.Bottom) - ptAnchor.Y));
        }

        /// <summary>
        /// Rectangle is a struct, so r1 is a copy; this helper and the Inflate and Offset helpers
        /// return a changed copy and leave the caller's value as it was. Rectangles that do not
        /// overlap give Rectangle.Empty.
        /// </summary>
        public static Rectangle Intersect(Rectangle r1, Rectangle r2)
        {
            r1.Intersect(r2);
            return r1;
        }

        /// <summary>
        /// Moves every side out by iBy, so width and height each grow by 2*iBy: a 10x10 rectangle
        /// inflated by 2 becomes 14x14, starting 2 pixels further up and left.
        /// </summary>
        public static Rectangle Inflate(Rectangle r1, int iBy)
        {
            r1.Inflate(iBy, iBy);
            return r1;
        }

        public static Rectangle Inflate(Rectangle rc, int l, int t, int r, int b)
        {
            return new Rectangle(rc.Left - l, rc.Top - t, rc.Width + l + r, rc.Height + t + b);
        }

        /// <summary>
        /// Unlike the Rectangle overload, this adds iBy only once to each dimension, so 10x10 by 2
        /// becomes 12x12.
        /// </summary>
        public static Size Inflate(Size r1, int iBy)
        {
            return new Size(r1.Width + iBy, r1.Height + iBy);
        }

        public static Rectangle Offset(Rectangle r1, Point sz)
        {
            r1.Offset(sz);
            return r1;
        }

        public static Rectangle Offset(Rectangle r1, int x, int y)
        {
            return Offset(r1, new Point(x, y));
        }

        public static RectangleF Offset(Rectangle r1, float x, float y)
        {
            return new RectangleF(r1.X + x, r1.Y + y, r1.Width, r1.Height);
        }

        /// <summary>
        /// Shrinks width and height by one while keeping the corner fixed; ToExclusive undoes it.
        /// </summary>
        public static Rectangle ToInclusive(this Rectangle r1)
        {
            return new Rectangle(r1.X, r1.Y, r1.Width - 1, r1.Height - 1);
        }

        public static Rectangle ToExclusive(this Rectangle r1)
        {
            return new Rectangle(r1.X, r1.Y, r1.Width + 1, r1.Height + 1);
        }



        public static Pen CreatePen(Color col, DashStyle ds, int nWidth)
        {
            return new Pen(col, nWidth) { DashStyle = ds };
        }

        /// <summary>
        /// alpha runs from 0 to 1 and is scaled to 0..255 by truncation, so 0.5 gives 127 and 1.0
        /// gives 255; values outside that range make Color.FromArgb throw.
        /// </summary>
        public static Pen CreatePen(Color col, double alpha, DashStyle ds, int nWidth)
        {
            return new Pen(Color.FromArgb((int)(alpha * 255), col), nWidth) { DashStyle = ds };
        }

        public static Pen CreatePen(Color col, int nWidth)
        {
            return new Pen(col, nWidth);
        }

        public static Pen CreatePen(Color col, double alpha, int nWidth)
        {
            return new Pen(Color.FromArgb((int)(alpha * 255), col), nWidth);
        }

        public static Pen CreatePen(Color col, double alpha)
        {
            return new Pen(Color.FromArgb((int)(alpha * 255), col));
        }

        public static Pen CreatePen(Color col)
        {
            return new Pen(col);
        }

        /// <summary>
        /// Starts from a copy of sfBase, or a new format when sfBase is null, so the base is left
        /// unchanged, then overrides alignment, flags and trimming. The overload without flags
        /// keeps the base's FormatFlags.
        /// </summary>
        public static StringFormat CreateStringFormat(StringFormat sfBase, StringAlignment saHoriz, StringAlignment saVert, StringFormatFlags sff, StringTrimming st)
        {
            StringFormat sf = sfBase == null ? new StringFormat() : new StringFormat(sfBase);
            sf.LineAlignment = saVert;
            sf.Alignment = saHoriz;
            sf.FormatFlags = sff;
            sf.Trimming = st;
            return sf;
        }

        public static StringFormat CreateStringFormat(StringFormat sfBase, StringAlignment saHoriz, StringAlignment saVert, StringTrimming st)
        {
            StringFormat sf = sfBase == null ? new StringFormat() : new StringFormat(sfBase);
            sf.LineAlignment = saVert;
            sf.Alignment = saHoriz;
            sf.Trimming = st;
            return sf;
        }

        public static Color FromArgb(Color col, double alpha)
        {
            return Color.FromArgb((int)(alpha * 255), col);
        }
        public static SolidBrush CreateBrush(Color col, double alpha)
        {
            return new SolidBrush(FromArgb(col, alpha));
        }

        public static SolidBrush CreateBrush(Color col)
        {
            return new SolidBrush(col);
        }

        /// <summary>
        /// Builds the outline clockwise from the top edge, each corner a quarter arc in a 2*iRadius
        /// square. The path is filled only when a brush is given, and it is always outlined with
        /// pen.
        /// </summary>
        public static void PaintRoundedRectangle(this Graphics g, Rectangle rc, int iRadius, Brush br, Pen pen)
        {
            GraphicsPath gp = new GraphicsPath();

            int iRadiusTimesTwo = iRadius * 2;

            gp.AddLine(rc.Left + iRadius, rc.Top, rc.Right - iRadius, rc.Top);
            gp.AddArc(rc.Right - iRadiusTimesTwo, rc.Top, iRadiusTimesTwo, iRadiusTimesTwo, -90, 90);
            gp.AddLine(rc.Right, rc.Top + iRadius, rc.Right, rc.Bottom - iRadius);
            gp.AddArc(rc.Right - iRadiusTimesTwo, rc.Bottom - iRadiusTimesTwo, iRadiusTimesTwo, iRadiusTimesTwo, 0, 90);
            gp.AddLine(rc.Right - iRadius, rc.Bottom, rc.Left + iRadius, rc.Bottom);
            gp.AddArc(rc.Left, rc.Bottom - iRadiusTimesTwo, iRadiusTimesTwo, iRadiusTimesTwo, 90, 90);
            gp.AddLine(rc.Left, rc.Bottom - iRadius, rc.Left, rc.Top + iRadius);
            gp.AddArc(rc.Left, rc.Top, iRadiusTimesTwo, iRadiusTimesTwo, 180, 90);

            if (br != null)
                g.FillPath(br, gp);
            g.DrawPath(pen, gp);
        }

        /// <summary>
        /// Rounds each dimension up, so 10.2 x 14.0 becomes 11 x 14.
        /// </summary>
        public static Size RoundSize(this SizeF sz)
        {
            return new Size((int)System.Math.Ceiling(sz.Width), (int)System.Math.Ceiling(sz.Height));
        }

        /// <summary>
        /// The casts truncate toward zero, unlike RoundSize, so 10.7 becomes 10.
        /// </summary>
        public static Rectangle FromRectangleF(RectangleF rc)
        {
            return new Rectangle((int)rc.Left, (int)rc.Top, (int)rc.Width, (int)rc.Height);
        }

        /// <summary>
        /// Returns the horizontal pixel span of the c characters starting at index i, with top Y
        /// and height font.Height; empty text gives an all-zero rectangle.
        /// </summary>
        public static Rectangle MeasureString(Graphics g, string Text, Font font, int i, int c, int Y, bool fShowVertical)
        {
            if (Text.Length > 0)
            {
                StringFormat sf = StringFormatCentreLeftWithTrailing;
                // Range 0 covers the first i characters, or the first character when i is 0, and
                // gives the span's left edge. Range 1 covers the first i+c characters and gives
                // its right edge. The ranges are written into the shared format.
                sf.SetMeasurableCharacterRanges(new[] {
                    new CharacterRange(0, i == 0 ? 1 : i)/*left*/ ,
                    new CharacterRange(0, i + c)});
                #pragma warning disable 618
                // For vertical text the measuring runs under a -90 degree rotation, which is
                // reversed afterwards.
                if (fShowVertical)
                    g.RotateTransform(-90f);
                // The layout box is huge so that nothing wraps or is clipped during measuring.
                Region[] regions = g.MeasureCharacterRanges(Text, font, new RectangleF(0, 0, float.MaxValue / 2, float.MaxValue / 2), sf);
                RectangleF rcPrefix = regions[0].GetBounds(g);
                RectangleF rcMax = regions[1].GetBounds(g);
                // For "abc" with i 1 and c 1, l is the right edge of "a" and r is the right edge
                // of "ab", which gives the width of "b". With i and c both 0 the width is zero,
                // placed at the first glyph's left edge.
                int l = (int)System.Math.Floor(i == 0 ? rcPrefix.Left : rcPrefix.Right);
                int r = (int)System.Math.Ceiling(i == 0 && c == 0 ? l : rcMax.Right);
                foreach (Region reg in regions)
                    reg.Dispose();
                if (fShowVertical)
                    g.RotateTransform(+90f);

                return new Rectangle(l, Y, r - l, font.Height);
                #pragma warning restore 618
            }
            return default(Rectangle);
        }

        public static void DrawStringWithSelectionAndCaret(this Graphics g, string str, Font f, bool fSelected, bool fDisabled, Rectangle rc, int xTextOffset, int iCaret)
        {
            DrawStringWithSelection(g, str, f, fSelected, fDisabled, rc, xTextOffset);
            if (iCaret >= 0)
            {
                // The span of the first iCaret characters ends where the caret goes. Empty text
                // gives a zero-height rectangle, so the caret falls back to x 0 with the font's
                // height.
                Rectangle rcCaret = MeasureString(g, str, f, 0, iCaret, rc.Top + 1, false);
                if (rcCaret.Height == 0)
                    rcCaret = new Rectangle(0, rc.Top + 1, 0, f.Height);
                // The caret is yellow on a selected background and blue otherwise, and it is
                // shifted by the same xTextOffset as the text.
                g.DrawLine(fSelected ? Pens.Yellow : Pens.Blue,
                    rc.X + rcCaret.Right + xTextOffset, rcCaret.Top,
                    rc.X + rcCaret.Right + xTextOffset, rcCaret.Bottom);
            }
        }

        /// <summary>
        /// Draws one run, then moves rc's left edge right by the run's measured width and narrows
        /// rc by the same amount, so repeated calls place runs side by side; rc.Width can drop
        /// below zero.
        /// </summary>
        public static void DrawStringMoveRectangle(System.Drawing.Graphics g,
            string str, Font f, ref Rectangle rc, bool fSelected, StringFormat sf)
        {
            int wTextWidth = Paint.MeasureString(g, str, f, 0, str.Length, 0, false).Width;
            g.DrawString(str, f, fSelected ? System.Drawing.SystemBrushes.HighlightText : System.Drawing.SystemBrushes.WindowText,
                    rc, sf);
            rc.X += wTextWidth;
            rc.Width -= wTextWidth;
        }

        public static void DrawStringWithSelection(Graphics g,
            string str, Font f, bool fSelected, bool fDisabled, Rectangle rc, int xTextOffset)
        {
            DrawStringWithSelection(g, str, f, fSelected, fDisabled, rc, xTextOffset, TextFormatFlags.VerticalCenter);
        }

        public static void DrawStringWithSelection(Graphics g,
            string str, Font f, bool fSelected, bool fDisabled, Rectangle rc, int xTextOffset, StringFormat sf)
        {
            // This GDI+ overload always paints the background, using Window when the item is not
            // selected.
            g.FillRectangle(fSelected ? SystemBrushes.Highlight : SystemBrushes.Window, rc);
            g.DrawString(str, f, fSelected ? SystemBrushes.HighlightText : fDisabled ? SystemBrushes.GrayText : SystemBrushes.ControlText,
                    new Rectangle(rc.X + xTextOffset, rc.Y, rc.Width - xTextOffset, rc.Height), sf);
        }

        public static void DrawStringWithSelection(Graphics g,
            string str, Font f, bool fSelected, bool fDisabled, Rectangle rc, int xTextOffset, TextFormatFlags sf)
        {
            // This TextRenderer overload paints a background only when selected and otherwise
            // keeps whatever is already there. NoPrefix is always added, so an ampersand is drawn
            // as itself.
            if (fSelected)
                g.FillRectangle(SystemBrushes.Highlight, rc);
            TextRenderer.DrawText(g, str, f,
                new Rectangle(rc.X + xTextOffset, rc.Y, rc.Width - xTextOffset, rc.Height),
                fSelected ? SystemColors.HighlightText : fDisabled ? SystemColors.GrayText : SystemColors.ControlText, TextFormatFlags.NoPrefix | sf);
        }

        public static void DrawString(this Graphics g, string str, Font f, Brush b, RectangleF rc, StringFormat sf, int angle)
        {
            if (rc.Width > 0 && rc.Height > 0)
            {
                Matrix otm = g.Transform.Clone();
                // The origin moves to the corner the turned text starts from: angle -90 puts it at
                // rc's bottom-left so the text reads upward, +90 puts it at the top-right so it
                // reads downward, and 0 puts it at the top-left one pixel lower. For any nonzero
                // angle the layout box swaps width and height to fit the turned rectangle.
                g.TranslateTransform(angle > 0 ? rc.Right : rc.Left, angle < 0 ? rc.Bottom : rc.Y + (angle == 0 ? 1 : 0));
                g.RotateTransform(angle);
                g.DrawString(str, f, b, angle == 0 ? new RectangleF(0, 0, rc.Width, rc.Height) : new RectangleF(0, 0, rc.Height, rc.Width), sf);
                // Restores the saved copy so that the caller keeps its transform.
                g.Transform = otm;
            }
        }

        public static void DrawString(this Graphics g, string str, Font f, Brush b, RectangleF rc, StringFormat sf, bool fVertical)
        {
            if (rc.Width > 0 && rc.Height > 0)
            {
                if (fVertical)
                {
                    DrawVString(g, str, f, b, rc, sf);
                    return;
                }
                g.DrawString(str, f, b, rc, sf);
            }
        }

        /// <summary>
        /// Does the same as the -90 case above, but without the check for an empty rectangle.
        /// </summary>
        public static void DrawVString(Graphics g, string str, Font f, Brush b, RectangleF rc, StringFormat sf)
        {
            Matrix otm = g.Transform.Clone();
            g.TranslateTransform(rc.X, rc.Bottom);
            g.RotateTransform(-90);
            g.DrawString(str, f, b, new RectangleF(0, 0, rc.Height, rc.Width), sf);
            g.Transform = otm;
        }

        public static System.Windows.Forms.ImageList CreateImageList(int xWidth, params Image[] ai)
        {
            System.Windows.Forms.ImageList imagelist = new System.Windows.Forms.ImageList();
            // Magenta pixels become transparent in the images added.
            imagelist.TransparentColor = Color.Magenta;
            foreach (Image im in ai)
            {
                imagelist.ImageSize = new Size(xWidth, im.Size.Height);
                // The test uses integer division: an image at least twice xWidth wide is split
                // into frames of xWidth, so 48 pixels wide with xWidth 16 gives three frames, and
                // narrower images are added whole. An xWidth of 0 throws DivideByZeroException.
                if (im.Size.Width / xWidth > 1)
                    imagelist.Images.AddStrip(im);
                else
                    imagelist.Images.Add(im);
            }
            return imagelist;
        }

        /// <summary>
        /// Blends each channel linearly, with alpha 1 giving the foreground and 0 the background:
        /// red 200 over 100 at 0.25 gives 125. Each channel then goes through Bound(0, 255), and
        /// the result is fully opaque.
        /// </summary>
        public static Color MixColors(Color colorForeground, Color colorBackground, float alpha)
        {
            return Color.FromArgb(255, ((int)(colorBackground.R + ((colorForeground.R - colorBackground.R) * alpha))).Bound(0, 255),
                ((int)(colorBackground.G + ((colorForeground.G - colorBackground.G) * alpha))).Bound(0, 255),
                ((int)(colorBackground.B + ((colorForeground.B - colorBackground.B) * alpha))).Bound(0, 255));
        }
    }
}
