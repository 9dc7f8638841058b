/*
 * Holds four float edge insets and applies them to RectangleF values. Construction clamps each
 * side to at least zero, AdjustRectangleFor shrinks a rectangle by the insets, and
 * DetermineOverflow measures how far a larger rectangle reaches past a smaller one. Merge and
 * Expand change the value in place and return a copy, so on this struct they only take effect when
 * called on a variable, not on a temporary. Equality compares the four floats exactly.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace IxmeRa.Stdlib
{
	[StructLayoutAttribute(LayoutKind.Sequential)]
	public struct PaddingF
	{
		public float Left;
		public float Right;
		public float Top;
		public float Bottom;

        public PaddingF(float f)
            : this(f, f, f, f)
        {
        }

        /// <summary>
        /// Arguments come in left, top, right, bottom order, though the fields are declared Left,
        /// Right, Top, Bottom. Negative sides become 0, so (-2, 3, 1, -5) gives Left 0, Top 3,
        /// Right 1, Bottom 0.
        /// </summary>
        public PaddingF(float left, float top, float right, float bottom)
        {
            Left = Math.Max(0, left);
            Top = Math.Max(0, top);
            Right = Math.Max(0, right);
            Bottom = Math.Max(0, bottom);
        }

        public static bool operator == (PaddingF p1, PaddingF p2)
        {
            return p1.Left==p2.Left && p1.Right==p2.Right && p1.Top==p2.Top && p1.Bottom==p2.Bottom;
        }
        public static bool operator != (PaddingF p1, PaddingF p2)
        {
            return !(p1 == p2);
        }

        public RectangleF AdjustRectangleFor(RectangleF rc)
        {
            // Width and height can go negative when the insets exceed the rectangle, since nothing
            // clamps them here.
            return new RectangleF(rc.X + Left, rc.Y + Top, rc.Width-Left-Right, rc.Height - Top - Bottom);
        }

        public static PaddingF DetermineOverflow(RectangleF rc, RectangleF rcWithOverflow)
        {
            // Each side is the distance rcWithOverflow reaches beyond rc. Sides that stay inside
            // come out negative and are clamped to 0. For example, rc (10,10,100,50) and
            // rcWithOverflow (5,10,110,50) give Left 5, Right 5, Top 0, Bottom 0.
            PaddingF p = new PaddingF(rc.Left- rcWithOverflow.Left, rc.Top- rcWithOverflow.Top, rcWithOverflow.Right- rc.Right, rcWithOverflow.Bottom- rc.Bottom);
            return p;
        }


        public PaddingF Merge(PaddingF p)
        {
            Left = Math.Max(Left, p.Left);
            Right = Math.Max(Right, p.Right);
            Top = Math.Max(Top, p.Top);
            Bottom = Math.Max(Bottom, p.Bottom);
            return this;
        }

        public bool Equals(PaddingF other)
        {
            return other.Left == Left && other.Right == Right && other.Top == Top && other.Bottom == Bottom;
        }

        public override bool Equals(object obj)
        {
            if(ReferenceEquals(null, obj)) return false;
            if(obj.GetType() != typeof (PaddingF)) return false;
            return Equals((PaddingF) obj);
        }

        /// <summary>
        /// Adds by to every side without the constructor's clamping, so a negative by can leave
        /// sides below zero.
        /// </summary>
        public PaddingF Expand(float by)
        {
            Left += by;
            Top += by;
            Bottom += by;
            Right += by;
            return this;
        }
        public override int GetHashCode()
        {
            unchecked
            {
                // Folds the four hashes together with the multiplier 397 inside unchecked, so
                // overflow wraps instead of throwing, and paddings equal under == hash alike.
                int result = Left.GetHashCode();
                result = (result * 397) ^ Right.GetHashCode();
                result = (result * 397) ^ Top.GetHashCode();
                result = (result * 397) ^ Bottom.GetHashCode();
                return result;
            }
        }
	};
}
