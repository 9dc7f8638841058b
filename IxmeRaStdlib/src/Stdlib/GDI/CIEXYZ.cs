using System;

namespace IxmeRa.Stdlib.GDI
{
	/// <summary>
	/// CIEXYZ space (<c>D65</c>).
	/// </summary>
	/// <remarks>
	/// See <a href="http://en.wikipedia.org/wiki/CIE_1931_color_space"><c>CIE 1931</c></a> on Wikipedia,
	/// specifically <a href="http://en.wikipedia.org/wiki/CIE_1931_color_space#CIE_XYZ_color_space"><c>CIEXYZ</c></a>.
	/// </remarks>
	public class CIEXYZ : ColorCoords
	{
		/// <remarks>
		/// Normalized, ranging from <c>0</c> to <c>1</c>.
		/// </remarks>
		public readonly double X;

		/// <remarks>
		/// Normalized, ranging from <c>0</c> to <c>1</c>.
		/// </remarks>
		public readonly double Y;

		/// <remarks>
		/// Normalized, ranging from <c>0</c> to <c>1</c>.
		/// </remarks>
		public readonly double Z;

		public CIEXYZ(double x, double y, double z)
		{
			this.X = x;
			this.Y = y;
			this.Z = z;
		}

		/// <param name="color">A colour.</param>
		public CIEXYZ(System.Drawing.Color color)
		{
			CIEXYZ color2 = new RGB(color).ToXYZ();
			this.X = color2.X;
			this.Y = color2.Y;
			this.Z = color2.Z;
		}

		/// <summary>
		/// Converts this <see cref="CIEXYZ"/> color space to
		/// the <see cref="CIELAB"/> color space.
		/// </summary>
		/// <returns>The equivalent colour.</returns>
		public CIELAB ToLAB()
		{
			// Each component is scaled by the white point, so the white point itself maps to L =
			// 100, a = 0, b = 0.
			double fx = this.X / WhitePoint.X;
			double fy = this.Y / WhitePoint.Y;
			double fz = this.Z / WhitePoint.Z;

			// The linear segment below 0.008856 keeps the cube root from steepening near black. L
			// is the only value produced on the 0..100 scale.
			double L = (fy > 0.008856) ? (116 * Math.Pow(fy, 1.0/3) - 16) : (903.3 * fy);
			double A = (fx > 0.008856) ? Math.Pow(fx, 1.0/3) : 7.787 * fx + 16.0/116;
			double B = (fy > 0.008856) ? Math.Pow(fy, 1.0/3) : 7.787 * fy + 16.0/116;
			double C = (fz > 0.008856) ? Math.Pow(fz, 1.0/3) : 7.787 * fz + 16.0/116;

			return new CIELAB(L, 500 * (A - B), 200 * (B - C));
		}

		internal void ToUV(out double u, out double v)
		{
			// Zero (black) makes t zero; u and v are then reported as zero.
			double t = X + Y + Z;
			if (t == 0)
			{
				u = 0;
				v = 0;
				return;
			}
			double x = X / t;
			double y = Y / t;

			// This is the CIE 1976 u'v' chromaticity written in terms of xy. Multiplying numerator
			// and denominator by 2 gives 4x/(−2x+12y+3).
			u = 2 * x / (6 * y - x + 1.5);
			v = 4.5 * y / (6 * y - x + 1.5);
		}

		/// <summary>
		/// Converts this <see cref="CIEXYZ"/> color space to
		/// the <see cref="CIELUV"/> color space.
		/// </summary>
		/// <returns>The equivalent colour.</returns>
		public CIELUV ToLUV()
		{
			    double x, y;
				// x and y here hold u' and v', not xy chromaticities.
				ToUV(out x, out y);

				double xn, yn;
			    WhitePoint.ToUV(out xn, out yn);

				double yd = Y / WhitePoint.Y;
				// L is computed from luminance alone, the same way as in ToLAB.
				double L = (yd > 0.008856) ?  (116 * Math.Pow(yd, 1.0/3) - 16) : 903.3 * yd;

				return new CIELUV(L, 13 * L * (x - xn), 13 * L * (y - yn));
		}

		/// <summary>
		/// Converts this <see cref="CIEXYZ"/> color space to
		/// the <see cref="RGB"/> color space.
		/// </summary>
		/// <returns>The equivalent colour.</returns>
		public RGB ToRGB()
		{
			// The result is divided by WhitePoint.Y to undo the scaling applied in RGB.ToXYZ, then
			// re-gamma-encoded. Channels may fall outside 0..1 and are only clamped in ToColor.
			return new RGB(
			    RGB.ForwardGammaTransform((3.240479 * X - 1.537150 * Y - 0.498535 * Z) / WhitePoint.Y),
				RGB.ForwardGammaTransform((-0.969256 * X + 1.875992 * Y + 0.041556 * Z) / WhitePoint.Y),
				RGB.ForwardGammaTransform((0.055648 * X - 0.204043 * Y + 1.057311 * Z) / WhitePoint.Y));
		}

		/// <summary>
		/// Converts from this <see cref="CIEXYZ"/> color space to
		/// a <see cref="Drawing.Color"/> structure.
		/// </summary>
		/// <param name="color">Colour to convert.</param>
		public static explicit operator System.Drawing.Color (CIEXYZ color)
		{
			return (System.Drawing.Color) color.ToRGB();
		}
	}
}
