using System.Drawing;
using IxmeRa.Stdlib.Numerical;

namespace IxmeRa.StdLib.ColorSpace
{
	/// <summary>
	/// This class represents the HSL color space.
	/// </summary>
	public class HSL : ColorCoords
	{
		/// <summary>
		/// H parameter
		/// </summary>
		public readonly double H;
		/// <summary>
		/// S parameter
		/// </summary>
		public readonly double S;
		/// <summary>
		/// L parameter
		/// </summary>
		public readonly double L;
		
		/// <summary>
		/// Create a HSL coordinate system from separate H, S, and L values.
		/// </summary>
		/// <param name="H">H value</param>
		/// <param name="S">S value</param>
		/// <param name="L">L value</param>
		public HSL(double H, double S, double L)
		{
			this.H = H; this.L = L; this.S = S;
		}
		
		/// <summary>
		/// Create a HSL coordinate system from a <see cref="System.Drawing.Color" /> object.
		/// </summary>
		/// <param name="color">Color object to use.</param>
		public HSL(Color color)
		{
			HSL colorHsl = new RGB(color).ToHSL();
			H = colorHsl.H;
			S = colorHsl.S;
			L = colorHsl.L;
		}
		
		/// <summary>
		///	Converts this HSL object into RGB object
		/// </summary>
		/// <returns>RGB conversion of this object.</returns>
		public RGB ToRGB()
		{
			// q and p are the upper and lower channel values; for L=0.5 and S=1, q=1 and p=0,
			// giving a fully saturated colour.
			double q = (L <= 0.5) ? (L * (1.0 + S)) : (L + S - L * S);
			double p = 2.0 * L - q;
			
			if (S != 0)
			{
				// Red, green and blue are read 120 degrees apart on the same hue curve.
				return new RGB(Transform(p, q, H + 120.0), Transform(p, q, H), Transform(p, q, H - 120.0));
			}
			
			return new RGB(L, L, L);
		} // End of function HSL.ToRGB

		/// <summary>
		/// Converts this HSL object to a System.Drawing.Color object
		/// </summary>
		/// <returns>A <see cref="System.Drawing.Color" /> object represnting this HSL object.</returns>
		public static explicit operator Color(HSL color)
		{
			return (Color)color.ToRGB();
		}
		
		/// <summary>
		/// This function transforms the values of HSL values that are computed beyond 360 and 0 to the
		/// proper corresponding value
		/// </summary>
		/// <returns>Translated value</returns>
		/// <param name="q1">q1</param>
		/// <param name="q2">q2</param>
		/// <param name="hue">hue</param>
		private double Transform(double q1, double q2, double hue)
		{
			// Only one wrap is applied, so hues are expected within -360..720.
			if (hue > 360.0)
				hue = hue - 360.0;
			
			if (hue < 0.0)
				hue = hue + 360.0;
			
			// Each piece of the curve covers 60 degrees. For 0..60 it rises from q1 to q2, for
			// 60..180 it stays at q2, for 180..240 it falls back, and for the rest it is q1.
			if (hue < 60.0)
			{
				return q1 + (q2 - q1) * hue / 60.0;
			}
			else if (hue < 180.0)
			{
				return q2;
			}
			else if (hue < 240.0)
			{
				return q1 + ((q2 - q1) * (240.0-hue)/60.0);
			}
			
			return q1;
		}
	}
}
