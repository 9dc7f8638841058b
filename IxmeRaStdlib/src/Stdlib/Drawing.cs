/*
 * Extension helpers for System.Drawing geometry: scaling, normalising, offsetting, inflating and
 * shrinking rectangles, picking edge anchors, clamping, overlap tests, Win32 RECT conversion and
 * rounded-rectangle paths. Rectangles and points are structs passed by value, so any in-place
 * change such as Offset alters only the local copy that is returned, never the caller's variable.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Numerical;

namespace IxmeRa.Stdlib
{
	public static class Drawing
	{
		/// <summary>
		/// Position is scaled as well as size, so the rectangle moves relative to the origin; e.g.
		/// (10,20,30,40) with 2 and 0.5 gives (20,10,60,20).
		/// </summary>
		public static RectangleF Scale( this RectangleF rc, double xScale, double yScale)
		{
			return new RectangleF( (float) ( rc.X * xScale), (float) (rc.Y * yScale), (float) (rc.Width * xScale), (float) (rc.Height * yScale));
		}
		/// <summary>
		/// Multiplies before dividing, in double; e.g. X 10 with xMul 3 and xDiv 4 gives 7.5. A
		/// zero divisor gives infinity or NaN, not an exception.
		/// </summary>
		public static RectangleF Scale(this RectangleF rc, double xMul, double xDiv, double yMul, double yDiv)
		{
			return new RectangleF((float)(rc.X * xMul / xDiv), (float)(rc.Y * yMul / yDiv), (float)(rc.Width * xMul / xDiv), (float)(rc.Height * yMul / yDiv));
		}
		/// <summary>
		/// The integer coordinates are widened to double before scaling, so the fractional result
		/// is kept in the RectangleF.
		/// </summary>
		public static RectangleF Scale(this Rectangle rc, double xScale, double yScale)
		{
			return new RectangleF((float)(rc.X * xScale), (float)(rc.Y * yScale), (float)(rc.Width * xScale), (float)(rc.Height * yScale));
		}
		/// <summary>
		/// Turns a negative width or height into a positive one anchored at the smaller corner;
		/// e.g. X 50 with width -20 becomes X 30 with width 20.
		/// </summary>
		public static RectangleF Normalise(this RectangleF rc)
		{
			return new RectangleF(Math.Min(rc.Left, rc.Right), Math.Min(rc.Top, rc.Bottom), Math.Abs(rc.Width), Math.Abs(rc.Height));
		}
		public static Rectangle Normalise(this Rectangle rc)
		{
			return new Rectangle(Math.Min(rc.Left, rc.Right), Math.Min(rc.Top, rc.Bottom), Math.Abs(rc.Width), Math.Abs(rc.Height));
		}
		/// <summary>
		/// A Size has no position, so only absolute values are taken.
		/// </summary>
		public static Size Normalise(this Size sz)
		{
			return new Size(Math.Abs(sz.Width), Math.Abs(sz.Height));
		}
		/// <summary>
		/// Lets a RectangleF be drawn through the float-coordinate DrawRectangle overload.
		/// </summary>
		public static void DrawRectangle(this Graphics g, Pen pen, RectangleF rc)
		{
			g.DrawRectangle(pen, rc.X, rc.Y, rc.Width, rc.Height);
		}

		/// <summary>
		/// Adds one figure of straight edges joined by quarter arcs of diameter 2*radius. Edges and
		/// arcs alternate from the top edge: top, then the top-right arc starting at 270 degrees,
		/// then right, bottom-right at 0, bottom, bottom-left at 90, left and top-left at 180.
		/// </summary>
		public static void AddRoundedRectangle(this System.Drawing.Drawing2D.GraphicsPath gp, Rectangle rc, int radius)
		{
			gp.AddLine(rc.X + radius, rc.Y, rc.X + rc.Width - (radius * 2), rc.Y);
			gp.AddArc(rc.X + rc.Width - (radius * 2), rc.Y, radius * 2, radius * 2, 270, 90);
			gp.AddLine(rc.X + rc.Width, rc.Y + radius, rc.X + rc.Width, rc.Y + rc.Height - (radius * 2));
			gp.AddArc(rc.X + rc.Width - (radius * 2), rc.Y + rc.Height - (radius * 2), radius * 2, radius * 2, 0, 90);
			gp.AddLine(rc.X + rc.Width - (radius * 2), rc.Y + rc.Height, rc.X + radius, rc.Y + rc.Height);
			gp.AddArc(rc.X, rc.Y + rc.Height - (radius * 2), radius * 2, radius * 2, 90, 90);
			gp.AddLine(rc.X, rc.Y + rc.Height - (radius * 2), rc.X, rc.Y + radius);
			gp.AddArc(rc.X, rc.Y, radius * 2, radius * 2, 180, 90);
			gp.CloseFigure();
		}

		/// <summary>
		/// Builds a temporary path, strokes it with p and then disposes the path; the pen remains
		/// the caller's to dispose.
		/// </summary>
		public static void DrawRoundedRectangle(this Graphics g, Pen p, Rectangle rc, int radius)
		{
			var gp = new System.Drawing.Drawing2D.GraphicsPath();

			AddRoundedRectangle(gp, rc, radius);
			gp.CloseFigure();
			g.DrawPath(p, gp);
			gp.Dispose();
		}

		public static Point OffsetBy(this Point pt, int dx, int dy)
		{
			return new Point(pt.X + dx, pt.Y + dy);
		}
		/// <summary>
		/// Offset changes only the parameter copy, and that copy is what gets returned.
		/// </summary>
		public static Point OffsetBy(this Point pt, Point xy)
		{
			pt.Offset(xy);
			return pt;
		}
		public static PointF OffsetBy( this PointF pt, float dx, float dy )
		{
			return new PointF( pt.X + dx, pt.Y + dy );
		}
		public static PointF OffsetBy(this PointF pt, SizeF sz)
		{
			return OffsetBy(pt, sz.Width, sz.Height);
		}
		/// <summary>
		/// Same copy-and-return pattern as the Point overload, so the caller's rectangle is
		/// unchanged.
		/// </summary>
		public static Rectangle OffsetBy(this Rectangle rc, int dx, int dy)
		{
			rc.Offset(dx, dy);
			return rc;
		}
		public static Rectangle OffsetBy(this Rectangle rc, Point xy)
		{
			rc.Offset(xy);
			return rc;
		}
		/// <summary>
		/// Only width and height shrink; the top-left corner stays fixed.
		/// </summary>
		public static RectangleF Subtract( this RectangleF rc, SizeF sz )
		{
			return new RectangleF( rc.X, rc.Y, rc.Width - sz.Width, rc.Height - sz.Height );
		}
		/// <summary>
		/// Each side moves out by i, so width and height each grow by 2*i; e.g. (10,10,20,20) with
		/// 5 gives (5,5,30,30). A negative i shrinks the rectangle.
		/// </summary>
		public static Rectangle Inflate(this Rectangle rc, int i)
		{
			return new Rectangle(rc.X - i, rc.Y - i, rc.Width + 2 * i, rc.Height + 2 * i);
		}

		/// <summary>
		/// Subtract one point from another, gives the Size delta
		/// </summary>
		/// <param name="pt"></param>
		/// <param name="pt2"></param>
		/// <returns></returns>
		public static Size Subtract(this Point pt, Point pt2)
		{
			// E.g. (5,8) minus (2,3) gives Size (3,5); negative parts mean pt lies left of or
			// above pt2.
			return new Size(pt.X - pt2.X, pt.Y - pt2.Y);
		}

		/// <summary>
		/// RECT stores edge coordinates rather than a size; ToRectangle below turns Right-Left and
		/// Bottom-Top back into width and height.
		/// </summary>
		public static W32.RECT ToRECT(this Rectangle rc)
		{
			return new W32.RECT
			{
				Bottom = rc.Bottom,
				Left = rc.Left,
				Right = rc.Right,
				Top = rc.Top
			};
		}
		public static Rectangle ToRectangle(this W32.RECT rc)
		{
			return new Rectangle(rc.Left, rc.Top, rc.Right - rc.Left, rc.Bottom - rc.Top);
		}
		/// <summary>
		/// Uses one amount for both axes by delegating to the two-argument overload.
		/// </summary>
		public static Rectangle InflateBy(this Rectangle rc, int dx)
		{
			return rc.InflateBy(dx, dx);
		}
		public static Size InflateBy(this Size rc, int dx)
		{
			return rc.InflateBy(dx, dx);
		}
		public static Size InflateBy(this Size rc, int dx, int dy )
		{
			return new Size(rc.Width + dx, rc.Height + dy);
		}
		/// <summary>
		/// Every side moves out, so width gains 2*dx and height gains 2*dy.
		/// </summary>
		public static Rectangle InflateBy(this Rectangle rc, int dx, int dy)
		{
			return new Rectangle(rc.Left - dx, rc.Top - dy, rc.Width + dx + dx, rc.Height + dy + dy);
		}
		public static RectangleF InflateBy(this RectangleF rc, int dx, int dy)
		{
			return new RectangleF(rc.Left - dx, rc.Top - dy, rc.Width + dx + dx, rc.Height + dy + dy);
		}
		/// <summary>
		/// dx and dy push the left and top edges out, while right and bottom extend only the far
		/// edges; e.g. width 100 with dx 5 and right 10 becomes 115.
		/// </summary>
		public static RectangleF InflateBy(this RectangleF rc, float dx, float dy, float right, float bottom)
		{
			return new RectangleF(rc.Left - dx, rc.Top - dy, rc.Width + dx + right, rc.Height + dy + bottom);
		}
		/// <summary>
		/// Passes the padding's four sides straight to the four-argument overload.
		/// </summary>
		public static RectangleF InflateBy(this RectangleF rc, PaddingF rcBy)
		{
			return rc.InflateBy(rcBy.Left, rcBy.Top, rcBy.Right, rcBy.Bottom);
		}
		public static RectangleF ShrinkBy(this RectangleF rc, int d)
		{
			return ShrinkBy(rc, d, d);
		}
		/// <summary>
		/// Moves each edge inward, so width loses 2*dx; a width under 2*dx goes negative and is not
		/// clamped.
		/// </summary>
		public static RectangleF ShrinkBy(this RectangleF rc, float dx, float dy)
		{
			return new RectangleF(rc.Left + dx, rc.Top + dy, rc.Width - dx - dx, rc.Height - dy - dy);
		}
		public static RectangleF ShrinkBy(this RectangleF rc, float left, float top, float right, float bottom)
		{
			return new RectangleF(rc.Left + left, rc.Top + top, rc.Width - right - left, rc.Height - top - bottom);
		}
		public static Rectangle ShrinkBy(this Rectangle rc, int d)
		{
			return ShrinkBy(rc, d, d);
		}
		/// <summary>
		/// The second rectangle's Left, Top, Right and Bottom are used as four inset amounts. Right
		/// and Bottom are derived edges, so rcs (2,3,10,10) insets by 2, 3, 12 and 13.
		/// </summary>
		public static Rectangle ShrinkBy(this Rectangle rc, Rectangle rcs)
		{
			return ShrinkBy(rc, rcs.Left, rcs.Top, rcs.Right, rcs.Bottom);
		}
		public static Rectangle ShrinkBy(this Rectangle rc, int dx, int dy)
		{
			return new Rectangle(rc.Left + dx, rc.Top + dy, rc.Width - dx - dx, rc.Height - dy - dy);
		}
		/// <summary>
		/// Each side is inset on its own; e.g. (0,0,100,50) with 5,10,15,20 gives (5,10,80,20).
		/// </summary>
		public static Rectangle ShrinkBy(this Rectangle rc, int left, int top, int right, int bottom)
		{
			return new Rectangle(rc.Left + left, rc.Top + top, rc.Width - right - left, rc.Height - top - bottom);
		}
		public static PointF TopLeft(this RectangleF rc)
		{
			return new PointF(rc.Left, rc.Top);
		}
		/// <summary>
		/// Float division, so odd sizes give half-unit positions; the ...Int variants below
		/// truncate the size first.
		/// </summary>
		public static PointF MiddleLeft(this RectangleF rc)
		{
			return new PointF(rc.Left, rc.Top + rc.Height / 2);
		}
		public static PointF MiddleRight(this RectangleF rc)
		{
			return new PointF(rc.Right, rc.Top + rc.Height / 2);
		}
		public static PointF TopMiddle(this RectangleF rc)
		{
			return new PointF(rc.Left + rc.Width / 2, rc.Top);
		}
		public static PointF BottomMiddle(this RectangleF rc)
		{
			return new PointF(rc.Left + rc.Width / 2, rc.Bottom);
		}
		public static PointF TopRight(this RectangleF rc)
		{
			return new PointF(rc.Right, rc.Top);
		}
		public static PointF BottomLeft(this RectangleF rc)
		{
			return new PointF(rc.Left, rc.Bottom);
		}
		public static PointF BottomRight(this RectangleF rc)
		{
			return new PointF(rc.Right, rc.Bottom);
		}
		/// <summary>
		/// Width and height become the Numerical.Maths.RoundUp results, and X and Y move back by
		/// however much each grew. This keeps the right and bottom edges where they were.
		/// </summary>
		public static RectangleF RoundSizeToEven(this RectangleF rc)
		{
			float xn = (float)Numerical.Maths.RoundUp((double)rc.Width, 2);
			float yn = (float)Numerical.Maths.RoundUp((double)rc.Height, 2);
			return new RectangleF(rc.X - (xn - rc.Width), rc.Y - (yn - rc.Height), xn, yn);
		}
		/// <summary>
		/// The height is truncated before halving; e.g. height 7.6 gives an offset of 3, not 3.8.
		/// </summary>
		public static PointF MiddleLeftInt(this RectangleF rc)
		{
			return new PointF(rc.Left, rc.Top + (int)(rc.Height) / 2);
		}
		public static PointF MiddleRightInt(this RectangleF rc)
		{
			return new PointF(rc.Right, rc.Top + (int)(rc.Height) / 2);
		}
		public static PointF TopMiddleInt(this RectangleF rc)
		{
			return new PointF(rc.Left + (int)(rc.Width) / 2, rc.Top);
		}
		public static PointF BottomMiddleInt(this RectangleF rc)
		{
			return new PointF(rc.Left + (int)(rc.Width) / 2, rc.Bottom);
		}
		public static Point TopLeft(this Rectangle rc)
		{
			return new Point(rc.Left, rc.Top);
		}
		/// <summary>
		/// Integer division, so a height of 7 puts the point 3 below Top.
		/// </summary>
		public static Point MiddleLeft(this Rectangle rc)
		{
			return new Point(rc.Left, rc.Top + rc.Height / 2);
		}
		public static Point MiddleRight(this Rectangle rc)
		{
			return new Point(rc.Right, rc.Top + rc.Height / 2);
		}
		public static Point TopMiddle(this Rectangle rc)
		{
			return new Point(rc.Left + rc.Width / 2, rc.Top);
		}
		public static Point BottomMiddle(this Rectangle rc)
		{
			return new Point(rc.Left + rc.Width / 2, rc.Bottom);
		}
		public static Point TopRight(this Rectangle rc)
		{
			return new Point(rc.Right, rc.Top);
		}
		public static Point BottomLeft(this Rectangle rc)
		{
			return new Point(rc.Left, rc.Bottom);
		}
		public static Point BottomRight(this Rectangle rc)
		{
			return new Point(rc.Right, rc.Bottom);
		}
		/// <summary>
		/// For an integer Rectangle the casts change nothing, so these return the same points as
		/// the plain variants.
		/// </summary>
		public static Point MiddleLeftInt(this Rectangle rc)
		{
			return new Point(rc.Left, rc.Top + (int)(rc.Height) / 2);
		}
		public static Point MiddleRightInt(this Rectangle rc)
		{
			return new Point(rc.Right, rc.Top + (int)(rc.Height) / 2);
		}
		public static Point TopMiddleInt(this Rectangle rc)
		{
			return new Point(rc.Left + (int)(rc.Width) / 2, rc.Top);
		}
		public static Point BottomMiddleInt(this Rectangle rc)
		{
			return new Point(rc.Left + (int)(rc.Width) / 2, rc.Bottom);
		}
		/// <summary>
		/// Moves the rectangle without resizing it, correcting one edge per call with the top
		/// checked first; e.g. bounds 0..100 and Y 90 with height 20 gives Y 80. A rectangle taller
		/// than the bounds still sticks out.
		/// </summary>
		public static RectangleF BoundVertical(this RectangleF rc, RectangleF rcBounds)
		{
			if (rc.Top < rcBounds.Top)
				rc.Y = rcBounds.Top;
			else if (rc.Bottom > rcBounds.Bottom)
				rc.Y = rcBounds.Bottom - rc.Height;
			return rc;
		}
		/// <summary>
		/// Clips rather than moves; e.g. Y 5 with height 20, top 10 and bottom 20 gives Y 10 with
		/// height 10. A rectangle lying wholly below bottom ends with a negative height.
		/// </summary>
		public static RectangleF BoundTopBottom(this RectangleF rc, float top, float bottom)
		{
			if (rc.Top < top)
			{
				rc.Height = rc.Bottom - top;
				rc.Y = top;
			}
			if (rc.Bottom > bottom)
				rc.Height = bottom - rc.Y;
			return rc;
		}
		/// <summary>
		/// Horizontal counterpart of BoundVertical, with the same single, left-first correction.
		/// </summary>
		public static RectangleF BoundHorizontal(this RectangleF rc, RectangleF rcBounds)
		{
			if (rc.Left < rcBounds.Left)
				rc.X = rcBounds.Left;
			else if (rc.Right > rcBounds.Right)
				rc.X = rcBounds.Right - rc.Width;
			return rc;
		}
		/// <summary>
		/// Truncates X and Y, then sizes from the truncated origin to the float far edge; e.g. X
		/// 1.7 with width 2.6 gives X 1 with width 3.
		/// </summary>
		public static Rectangle ToRectangle(this RectangleF rc)
		{
			return new Rectangle((int)rc.X, (int)rc.Y, (int)(rc.Right - (int)rc.X), (int)(rc.Bottom - (int)rc.Y));
		}
		/// <summary>
		/// The comparisons are inclusive, so edges that only touch count as overlapping; e.g. Ys
		/// 0..10 and 10..20 give top 10 and bottom 10, which is true.
		/// </summary>
		public static bool YOverlaps(this Rectangle rc, Rectangle rcOverlap)
		{
			int top = Math.Max(rc.Top, rcOverlap.Top);
			int bottom = Math.Min(rc.Bottom, rcOverlap.Bottom);
			return (top <= bottom && top >= rcOverlap.Top && top <= rcOverlap.Bottom);
		}
		public static bool XOverlaps(this Rectangle rc, Rectangle rcOverlap)
		{
			int left = Math.Max(rc.Left, rcOverlap.Left);
			int right = Math.Min(rc.Right, rcOverlap.Right);
			return (left <= right && left >= rcOverlap.Left && left <= rcOverlap.Right);
		}
		/// <summary>
		/// Both Top and Bottom count as inside, unlike Rectangle.Contains, which excludes the
		/// bottom edge.
		/// </summary>
		public static bool YContains(this Rectangle rc, PointF xy)
		{
			return xy.Y >= rc.Top && xy.Y <= rc.Bottom;
		}
		public static bool XContains(this Rectangle rc, PointF xy)
		{
			return xy.X >= rc.Left && xy.X <= rc.Right;
		}
		/// <summary>
		/// Keeps rc's horizontal extent and takes the vertical union of both; e.g. Ys 0..10 and
		/// 5..30 merge to Y 0 with height 30.
		/// </summary>
		public static Rectangle MergeYs(this Rectangle rc, Rectangle rcOverlap)
		{
			int top = Math.Min(rc.Top, rcOverlap.Top);
			return new Rectangle(rc.X, top, rc.Width, Math.Max(rc.Bottom, rcOverlap.Bottom) - top);
		}
		public static Rectangle MergeXs(this Rectangle rc, Rectangle rcOverlap)
		{
			int left = Math.Min(rc.Left, rcOverlap.Left);
			return new Rectangle(left, rc.Y, Math.Max(rc.Right, rcOverlap.Right) - left, rc.Height);
		}
		/// <summary>
		/// Copies only Y and height from rcFrom, keeping rc's X and width.
		/// </summary>
		public static Rectangle SetYs(this Rectangle rc, Rectangle rcFrom)
		{
			return new Rectangle(rc.X, rcFrom.Y, rc.Width, rcFrom.Height);
		}
		public static Rectangle SetXs(this Rectangle rc, Rectangle rcFrom)
		{
			return new Rectangle(rcFrom.X, rc.Y, rcFrom.Width, rc.Height);
		}
		public static Rectangle RelativeToZeroZero(this Rectangle rc)
		{
			return new Rectangle(Point.Empty, rc.Size);
		}
		public static Rectangle AdjustRight(this Rectangle rc, int by)
		{
			return new Rectangle(rc.X, rc.Y, rc.Width + by, rc.Height);
		}
		/// <summary>
		/// Clips rc's vertical span to rcFrom's. Without overlap the height is zero or negative;
		/// e.g. Ys 0..10 against 20..30 give Y 20 with height -10.
		/// </summary>
		public static Rectangle BoundYs(this Rectangle rc, Rectangle rcFrom)
		{
			int y = rc.Y < rcFrom.Y ? rcFrom.Y : rc.Y;
			return new Rectangle(rc.X, y, rc.Width, (rc.Bottom > rcFrom.Bottom ? rcFrom.Bottom : rc.Bottom) - y);
		}
		public static Rectangle BoundXs(this Rectangle rc, Rectangle rcFrom)
		{
			int left = rc.X < rcFrom.X ? rcFrom.X : rc.X;
			return new Rectangle(left, rc.Y, (rc.Right > rcFrom.Right ? rcFrom.Right : rc.Right) - left, rc.Height);
		}
		public static Rectangle InflateBy(this Rectangle rc, int dxLeft, int dyTop, int dxRight, int dyBottom)
		{
			return new Rectangle(rc.Left - dxLeft, rc.Top - dyTop, rc.Width + dxLeft + dxRight, rc.Height + dyTop + dyBottom);
		}
		/// <summary>
		/// Grows each side by its own Windows Forms padding amount; DeflateBy below undoes exactly
		/// this.
		/// </summary>
		public static Rectangle InflateBy(this Rectangle rc, System.Windows.Forms.Padding padding)
		{
			return new Rectangle(rc.Left - padding.Left, rc.Top - padding.Top, rc.Width + padding.Left + padding.Right, rc.Height + padding.Top + padding.Bottom);
		}
		public static Rectangle DeflateBy(this Rectangle rc, System.Windows.Forms.Padding padding)
		{
			return new Rectangle(rc.Left + padding.Left, rc.Top + padding.Top, rc.Width - padding.Left - padding.Right, rc.Height - padding.Top - padding.Bottom);
		}
		/// <summary>
		/// This is not an extension method, so it is called as Drawing.RoundSizeToNearestInt(rc).
		/// Math.Round rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
		/// </summary>
		public static RectangleD RoundSizeToNearestInt(RectangleD rc)
		{
			// Only the size is rounded; the position is kept.
			return new RectangleD(rc.Left, rc.Top, Math.Round(rc.Width), Math.Round(rc.Height));
		}
	}
}
