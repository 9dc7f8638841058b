using System;

namespace IxmeRa.Stdlib.Geomerty
{
	/// <summary>
	/// Double-precision insets on the four sides of a rectangle (in points where the add-in lays
	/// out a chart's plot area), as PaddingF is in single precision.
	/// </summary>
	public struct PaddingD
	{
		public double Left;
		public double Right;
		public double Top;
		public double Bottom;

		public PaddingD(double d)
			: this(d, d, d, d)
		{
		}

		public PaddingD(double left, double top, double right, double bottom)
		{
			// As PaddingF, negative insets are clamped to zero.
			Left = Math.Max(0, left);
			Top = Math.Max(0, top);
			Right = Math.Max(0, right);
			Bottom = Math.Max(0, bottom);
		}

		/// <summary>
		/// Keeps the larger inset per side. As PaddingF.Merge, this changes the struct it is
		/// called on and returns a copy of the result.
		/// </summary>
		public PaddingD Merge(PaddingD p)
		{
			Left = Math.Max(Left, p.Left);
			Right = Math.Max(Right, p.Right);
			Top = Math.Max(Top, p.Top);
			Bottom = Math.Max(Bottom, p.Bottom);
			return this;
		}
	}
}
