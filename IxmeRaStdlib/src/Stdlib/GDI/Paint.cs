/*
 * Shared GDI+ and WinForms painting helpers. Rectangle arithmetic feeds the text routines.
 * MeasureString finds the pixel span of a run of characters through the shared
 * StringFormatCentreLeftWithTrailing. The caret drawing and rectangle-advancing routines build on
 * it. Factory methods create pens, brushes and StringFormats that the caller owns. The static
 * pens, brush and StringFormat fields are single shared instances, so changing or disposing one
 * affects every user. Drawing at an angle saves the Graphics transform, translates and rotates,
 * draws, then restores it.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using IxmeRa.Stdlib.Maths;

#endregion

namespace IxmeRa.Stdlib.GDI
{
    public static class Paint
    {
        #region public methods

        /// <summary>
        ///   Remove non client areas on XP
        /// </summary>
        /// <param name = "rcBounds">The rc bounds.</param>
        /// <param name = "m">The m.</param>
        public static void PaintNCBorder(Rectangle rcBounds, ref Message m)
        {
            const int WM_NCPAINT = 0x0085;

            // Other messages pass through untouched, so a window procedure can call this for every
            // message.
            if (m.Msg == WM_NCPAINT)
            {
                var dc = Win32.GetWindowDC(m.HWnd);

                using (var g = Graphics.FromHdc(dc))
                {
                    // The Graphics is disposed before the DC is released.
                    g.Clear(Color.Green);
                }

                Win32.ReleaseDC(m.HWnd, dc);

                // A zero result reports the message as handled.
                m.Result = (IntPtr) 0;
            }
        }

        public static void DrawIcon(Graphics g, Icon icon, int x, int y, bool fDisabled)
        {
            // ToBitmap creates a new bitmap on every call, so it is disposed after drawing.
            using (var bmp = icon.ToBitmap())
                Paint.DrawImage(g, bmp, x, y, fDisabled);
        }

        public static void DrawImage(Graphics g, Image image, int x, int y, bool fDisabled)
        {
            if (fDisabled)
            {
                // The Transparent colour is passed as the background for the disabled rendering.
                ControlPaint.DrawImageDisabled(g, image, x, y, Color.Transparent);
            }
            else
            {
                g.DrawImageUnscaled(image, x, y);
            }
        }

        public static void PaintHeader(Graphics g, Rectangle rc, HeaderState hs)
        {
            if (Application.RenderWithVisualStyles)
            {
                // Hot and Pressed get their own header elements; any other state uses Normal.
                VisualStyleRenderer r =
                    new VisualStyleRenderer(hs == HeaderState.Hot
                                                ? VisualStyleElement.Header.Item.Hot
                                                : hs == HeaderState.Pressed
                                                      ? VisualStyleElement.Header.Item.Pressed
                                                      : VisualStyleElement.Header.Item.Normal);

                // The rectangle is moved back by the Graphics translation and widened and
                // heightened by one pixel before the themed background is drawn.
                r.DrawBackground(g, new Rectangle(rc.X - (int)g.Transform.OffsetX, rc.Y - (int)g.Transform.OffsetY, rc.Width + 1, rc.Height + 1));
            }
            else
            {
                // Without visual styles, a classic button is drawn one pixel wider, and only the
                // Pressed state draws it pushed.
                ControlPaint.DrawButton(g, new Rectangle(rc.X, rc.Y, rc.Width + 1, rc.Height),
                                        hs == HeaderState.Pressed ? ButtonState.Pushed : ButtonState.Normal);
            }
        }

        public static HorizontalAlignment ToHA(StringAlignment sa)
        {
            // Near, and any other value, maps to Left.
            switch (sa)
            {
                case StringAlignment.Center:
                    return HorizontalAlignment.Center;
                case StringAlignment.Far:
                    return HorizontalAlignment.Right;
                default:
                    return HorizontalAlignment.Left;
            }
        }

        public static Rectangle Union(Rectangle r1, Rectangle r2)
        {
            // Takes the smaller top-left corner and the larger right and bottom edges. Example:
            // (0,0,10,10) and (5,5,10,10) give (0,0,15,15).
            var ptTL = new Point(Math.Min(r1.Left, r2.Left), Math.Min(r1.Top, r2.Top));
            return new Rectangle(ptTL,
                                 new Size(Math.Max(r1.Right, r2.Right) - ptTL.X, Math.Max(r1.Bottom, r2.Bottom) - ptTL.Y));
        }

        public static Rectangle Intersect(Rectangle r1, Rectangle r2)
        {
            // r1 is a struct copy, so the caller's rectangle is unchanged. If the rectangles do
            // not overlap, the result is empty.
            r1.Intersect(r2);
            return r1;
        }

        public static Rectangle Inflate(Rectangle r1, int iBy)
        {
            // Grows by iBy on every side, so the width and height each grow by twice iBy.
            r1.Inflate(iBy, iBy);
            return r1;
        }

        public static Rectangle Inflate(Rectangle rc, int l, int t, int r, int b)
        {
            // Each side moves out by its own amount. Example: (10,10,20,20) with 1,2,3,4 gives
            // (9,8,24,26).
            return new Rectangle(rc.Left-l, rc.Top-t, rc.Width+l+r, rc.Height+t+b);
        }

        public static Size Inflate(Size r1, int iBy)
        {
            // Unlike the Rectangle overload, this adds iBy only once to each dimension.
            return new Size(r1.Width + iBy, r1.Height + iBy);
        }

        public static Rectangle Offset(Rectangle r1, Point sz)
        {
            // This works on a copy, so the caller's rectangle is unchanged.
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
        
        public static Rectangle ToInclusive(this Rectangle r1)
        {
            // Width and height shrink by one; ToExclusive undoes this.
            return new Rectangle(r1.X, r1.Y, r1.Width-1, r1.Height-1);
        }

        public static Rectangle ToExclusive(this Rectangle r1)
        {
            return new Rectangle(r1.X, r1.Y, r1.Width+1, r1.Height+1);
        }

        public static Pen CreatePen(Color col, DashStyle ds, int nWidth)
        {
            var pen = new Pen(col, nWidth);
            pen.DashStyle = ds;

            return pen;
        }

        public static Pen CreatePen(Color col, double alpha, DashStyle ds, int nWidth)
        {
            // alpha runs from 0 to 1 and is scaled to 0..255 with truncation, so 0.5 gives 127.
            // Values outside that range make Color.FromArgb throw.
            var pen = new Pen(Color.FromArgb((int)(alpha * 255), col), nWidth);
            pen.DashStyle = ds;

            return pen;
        }

        public static Pen CreatePen(Color col, int nWidth)
        {
            var pen = new Pen(col, nWidth);

            return pen;
        }

        public static Pen CreatePen(Color col, double alpha, int nWidth)
        {
            var pen = new Pen(Color.FromArgb((int)(alpha * 255), col), nWidth);

            return pen;
        }
        
        public static Pen CreatePen(Color col, double alpha)
        {
            var pen = new Pen(Color.FromArgb((int)(alpha * 255), col));

            return pen;
        }

        public static Pen CreatePen(Color col)
        {
            var pen = new Pen(col);

            return pen;
        }

        public static StringFormat CreateStringFormat(StringFormat sfBase, StringAlignment saHoriz, StringAlignment saVert, 
            StringFormatFlags sff, StringTrimming st)
        {
            // Copying sfBase keeps shared formats, such as the static fields below, from being
            // changed.
            var stringFormat = sfBase == null ? new StringFormat() : new StringFormat(sfBase);
            stringFormat.LineAlignment = saVert;
            stringFormat.Alignment = saHoriz;
            stringFormat.FormatFlags = sff;
            stringFormat.Trimming = st;

            return stringFormat;
        }

        public static StringFormat CreateStringFormat(StringFormat sfBase, StringAlignment saHoriz, StringAlignment saVert, StringTrimming st)
        {
            // This overload leaves FormatFlags as copied from sfBase, or at their defaults.
            var stringFormat = sfBase == null ? new StringFormat() : new StringFormat(sfBase);
            stringFormat.LineAlignment = saVert;
            stringFormat.Alignment = saHoriz;
            stringFormat.Trimming = st;

            return stringFormat;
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
        /// These pens and the brush below are shared for the life of the process, so callers must
        /// not dispose them.
        /// </summary>
        public static readonly Pen penTextControlBorder = new Pen(VisualStyleInformation.TextControlBorder);
        public static readonly Pen penControlHighlightHot = new Pen(Color.FromArgb(49, 106, 197));
        public static readonly Pen penControlBorder = new Pen(Color.FromArgb(212, 214, 217));

        public static readonly Brush brControlHighlightHot = CreateBrush(Color.FromArgb(193, 210, 238));

        public static void PaintRoundedRectangle(this Graphics g, Rectangle rc, int iRadius, Brush br, Pen pen)
        {
            // The outline runs clockwise from the top edge. Each corner arc sits in a square of
            // side twice the radius, so radius 4 gives 8 by 8 corner boxes.
            var path = new GraphicsPath();

            var d = iRadius*2;

            path.AddLine(rc.Left + iRadius, rc.Top, rc.Right - iRadius, rc.Top);
            path.AddArc(rc.Right - d, rc.Top, d, d, -90, 90);
            path.AddLine(rc.Right, rc.Top + iRadius, rc.Right, rc.Bottom - iRadius);
            path.AddArc(rc.Right - d, rc.Bottom - d, d, d, 0, 90);
            path.AddLine(rc.Right - iRadius, rc.Bottom, rc.Left + iRadius, rc.Bottom);
            path.AddArc(rc.Left, rc.Bottom - d, d, d, 90, 90);
            path.AddLine(rc.Left, rc.Bottom - iRadius, rc.Left, rc.Top + iRadius);
            path.AddArc(rc.Left, rc.Top, d, d, 180, 90);

            // The fill is optional; a pen is always needed for the outline.
            if(br != null)
                g.FillPath(br, path);
            g.DrawPath(pen, path);
        }

        /// <summary>
        /// These formats are public non-readonly statics, so a reassignment or mutation is seen by
        /// every caller.
        /// </summary>
        public static StringFormat StringFormatCentreLeft = CreateStringFormat(null, StringAlignment.Near,
                                                                               StringAlignment.Center,
                                                                               StringFormatFlags.NoWrap,
                                                                               StringTrimming.EllipsisWord);

        public static StringFormat StringFormatCentreLeftWithWrap = CreateStringFormat(null, StringAlignment.Near,
                                                                                       StringAlignment.Center,
                                                                                       StringTrimming.EllipsisWord);

        /// <summary>
        /// MeasureString sets measurable character ranges on this shared instance each time it
        /// runs.
        /// </summary>
        public static StringFormat StringFormatCentreLeftWithTrailing = CreateStringFormat(StringFormat.GenericDefault,
                                                                                           StringAlignment.Near,
                                                                                           StringAlignment.Center,
                                                                                           StringFormatFlags.
                                                                                               MeasureTrailingSpaces |
                                                                                           StringFormatFlags.NoWrap,
                                                                                           StringTrimming.None);

        public static StringFormat StringFormatCentreWithTrailing = CreateStringFormat(StringFormat.GenericDefault,
                                                                                           StringAlignment.Center,
                                                                                           StringAlignment.Center,
                                                                                           StringFormatFlags.
                                                                                               MeasureTrailingSpaces |
                                                                                           StringFormatFlags.NoWrap,
                                                                                           StringTrimming.None);

        public static StringFormat StringFormatCentreRight = CreateStringFormat(null, StringAlignment.Far,
                                                                               StringAlignment.Center,
                                                                               StringFormatFlags.NoWrap,
                                                                               StringTrimming.EllipsisWord);

        public static StringFormat StringFormatCentreCentre = CreateStringFormat(null, StringAlignment.Center,
                                                                               StringAlignment.Center,
                                                                               StringFormatFlags.NoWrap,
                                                                               StringTrimming.EllipsisWord);
        public static Size RoundSize(this SizeF sz)
        {
            // Rounds up so the text fits. Example: 10.2 by 3.0 gives 11 by 3.
            return new Size((int) Math.Ceiling(sz.Width), (int) Math.Ceiling(sz.Height));
        }

        public static Rectangle FromRectangleF(RectangleF rc)
        {
            // The casts truncate toward zero. Example: a left of -1.5 becomes -1, and 2.9 becomes
            // 2.
            return new Rectangle((int) rc.Left, (int) rc.Top, (int) rc.Width, (int) rc.Height);
        }

        /// <summary>
        /// Returns the horizontal pixel span of c characters starting at index i, at top Y with the
        /// font's height. For empty text it returns an empty rectangle.
        /// </summary>
        public static Rectangle MeasureString(Graphics g, string Text, Font font, int i, int c, int Y, bool fShowVertical)
        {
            if(Text.Length > 0)
            {
                var format = StringFormatCentreLeftWithTrailing;
                
                // The first range ends at i and gives the left edge. The second ends at i + c and
                // gives the right edge. Example: with i 2 and c 3, the span runs from the right of
                // characters 0 to 1 to the right of characters 0 to 4.
                format.SetMeasurableCharacterRanges(new [] {
                    new CharacterRange(0, i == 0 ? 1 : i), // make sure we have at least 1 to get a rectangle - we'll shift left to zero later
                    new CharacterRange(0, i + c)});

                // The rotation is undone below, after measuring.
                if(fShowVertical)
                    g.RotateTransform(-90);
                
                // The large layout rectangle stops wrapping and clipping from shortening the
                // measured ranges.
                var cr = g.MeasureCharacterRanges(Text, font, new RectangleF(0, 0, float.MaxValue / 2, float.MaxValue / 2), format);

                var iLeft = (int) Math.Floor(i==0 ? cr[0].GetBounds(g).Left : cr[0].GetBounds(g).Right);
                // When both i and c are zero the span has zero width, placed at the left edge of
                // the first character.
                var iRight = (int) Math.Ceiling(i==0&&c==0 ? iLeft : cr[1].GetBounds(g).Right);

                // The regions are disposed once their bounds have been read.
                foreach (var r in cr)
                    r.Dispose();

                if(fShowVertical)
                    g.RotateTransform(90);
                
                return new Rectangle(iLeft, Y, iRight - iLeft, font.Height);
            }
            else
                return new Rectangle();
        }

        public static void DrawStringWithSelectionAndCaret(this Graphics g, 
            string str, Font f, bool fSelected, bool fDisabled, Rectangle rc, int xTextOffset, int iCaret)
        {
            DrawStringWithSelection(g, str, f, fSelected, fDisabled, rc, xTextOffset);

            if(iCaret >= 0)
            {
                // The caret goes at the right edge of the first iCaret characters; a negative
                // iCaret draws no caret.
                var rect = MeasureString(g, str, f, 0, iCaret, rc.Top + 1, false);
                // Empty text measures as an empty rectangle, so the caret falls back to x 0 with
                // the font's height.
                if (rect.Height == 0)
                    rect = new Rectangle(0, rc.Top + 1, 0, f.Height);

                // The caret is yellow on a selected background and blue otherwise.
                g.DrawLine(fSelected ? Pens.Yellow : Pens.Blue, rc.X + rect.Right + xTextOffset, rect.Top, rc.X + rect.Right + xTextOffset, rect.Bottom);
            }
        }

        public static void DrawStringMoveRectangle(Graphics g, string str, Font f, ref Rectangle rc, bool fSelected, StringFormat sf)
        {
            // Only the width is measured here, so successive calls place pieces of text left to
            // right.
            var xMove = MeasureString(g, str, f, 0, str.Length, 0, false).Width;
            
            g.DrawString(str, f, fSelected ? SystemBrushes.HighlightText : SystemBrushes.WindowText, rc, sf);

            // The rectangle is advanced past the drawn text. Its width can fall below zero when
            // the text overflows.
            rc.X += xMove;
            rc.Width -= xMove;
        }

        public static void DrawStringWithSelection(Graphics g, string str, Font f, bool fSelected, bool fDisabled, Rectangle rc, int xTextOffset)
        {
            // The default overload draws with TextRenderer, centred vertically.
            DrawStringWithSelection(g, str, f, fSelected, fDisabled, rc, xTextOffset, TextFormatFlags.VerticalCenter);
        }

        public static void DrawStringWithSelection(Graphics g, string str, Font f, bool fSelected, bool fDisabled, Rectangle rc, int xTextOffset, StringFormat sf)
        {
            // This GDI+ variant always fills the background, with the window colour when the text
            // is not selected.
            g.FillRectangle(fSelected ? SystemBrushes.Highlight : SystemBrushes.Window, rc);
			
			// hacks to make overlay text work and be focus sensitive
            g.DrawString(str, f, fSelected ? SystemBrushes.HighlightText : fDisabled ? SystemBrushes.GrayText : SystemBrushes.ControlText, 
                new Rectangle(rc.X + xTextOffset, rc.Y, rc.Width - xTextOffset, rc.Height), sf);
        }
		
		/// <summary>
		/// This TextRenderer variant fills only when selected and adds NoPrefix so that '&amp;'
		/// draws literally. Both variants move the text xTextOffset pixels right and make its width
		/// smaller by the same amount.
		/// </summary>
		public static void DrawStringWithSelection(Graphics g, string str, Font f, bool fSelected, bool fDisabled, Rectangle rc, int xTextOffset, TextFormatFlags sf)
        {
            if(fSelected)
                g.FillRectangle(SystemBrushes.Highlight, rc);

            TextRenderer.DrawText(g, str, f, 
                new Rectangle(rc.X + xTextOffset, rc.Y, rc.Width - xTextOffset, rc.Height),
                fSelected ? SystemColors.HighlightText : fDisabled ? SystemColors.GrayText : SystemColors.ControlText, TextFormatFlags.NoPrefix|sf);
        }

        public static void DrawString(this Graphics g, string str, Font f, Brush b, RectangleF rc, StringFormat sf, int angle) 
        {
            // Empty or inverted rectangles draw nothing and leave the transform untouched.
            if(rc.Width > 0 && rc.Height > 0) {
                var mPrev = g.Transform.Clone();
                // The origin is chosen by angle. Example: for rectangle (10,20,30,40), -90 gives
                // (10,60), 0 gives (10,21), and 90 gives (40,20).
                g.TranslateTransform(angle <= 0 ? rc.Left : rc.Right, angle < 0 ? rc.Bottom : rc.Y + (angle == 0 ? 1 : 0));
                g.RotateTransform(angle);
                // At any non-zero angle the layout swaps width and height, which fits the text to
                // the rectangle at ±90 degrees.
                g.DrawString(str, f, b, angle == 0 ? new RectangleF(0,0,rc.Width, rc.Height) : new RectangleF(0,0,rc.Height,rc.Width), sf);
                // The clone saved before translating is restored, so callers see no transform
                // change.
                g.Transform = mPrev;
            }
        }

        public static void DrawString(this Graphics g, string str, Font f, Brush b, RectangleF rc, StringFormat sf, bool fVertical)
        {
            if(rc.Width > 0 && rc.Height > 0) {
                if(fVertical)
                    DrawVString(g, str, f, b, rc, sf);
                else
                    g.DrawString(str, f, b, rc, sf);
            }
        }

        public static void DrawVString(Graphics g, string str, Font f, Brush b, RectangleF rc, StringFormat sf)
        {
            var mPrev = g.Transform.Clone();
            // This works like the angle overload at -90 degrees: the bottom-left corner becomes
            // the origin, so text runs upward.
            g.TranslateTransform(rc.X, rc.Bottom);
            g.RotateTransform(-90);
            g.DrawString(str, f, b, new RectangleF(0, 0, rc.Height, rc.Width), sf);
            g.Transform = mPrev;
        }

        public static ImageList CreateImageList(int xWidth, params Image[] ai)
        {
            var il = new ImageList();
            il.TransparentColor = Color.Magenta;
            foreach(var i in ai)
            {
                il.ImageSize = new Size(xWidth, i.Size.Height);
                // Integer division sends an image at least twice xWidth wide to AddStrip. Example:
                // with xWidth 16, a 48-pixel image becomes three frames, while a 20-pixel image is
                // added whole.
                if(i.Size.Width/xWidth > 1)
                    il.Images.AddStrip(i);
                else
                    il.Images.Add(i);
            }

            return il;
        }

        public static Color MixColors(Color colorForeground, Color colorBackground, float alpha)
        {
            // Linear mix: alpha 0 gives the background and 1 gives the foreground. Example: R 200
            // over R 100 at 0.25 gives 125. Each channel is bounded to 0..255, and the result is
            // fully opaque.
            return Color.FromArgb(255,
                                  Maths.Maths.Bound((int) (colorBackground.R + (colorForeground.R - colorBackground.R)*alpha), 0, 255),
                                  Maths.Maths.Bound((int) (colorBackground.G + (colorForeground.G - colorBackground.G)*alpha), 0, 255),
                                  Maths.Maths.Bound((int) (colorBackground.B + (colorForeground.B - colorBackground.B)*alpha), 0, 255));
        }

        #endregion
    }
}
