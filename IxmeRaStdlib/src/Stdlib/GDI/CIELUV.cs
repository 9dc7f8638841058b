using System;

namespace IxmeRa.Stdlib.GDI
{
	/// <summary>
	/// CIELUV space (<c>D65</c>).
	/// </summary>
	/// <remarks>
	/// See <a href="http://en.wikipedia.org/wiki/CIELUV"><c>CIELUV</c></a> on Wikipedia.
	/// </remarks>
	public class CIELUV : ColorCoords
	{
		/// <summary>
		/// Luminance.
		/// </summary>
		public readonly double L;

		public readonly double u;

		public readonly double v;

		/// <param name="L">Luminance.</param>
		public CIELUV(double L, double u, double v)
		{
			this.L = L;
			this.u = u;
			this.v = v;
		}

		/// <param name="color">A colour.</param>
		public CIELUV(System.Drawing.Color color)
		{
			CIELUV color2 = new RGB(color).ToXYZ().ToLUV();
			this.L = color2.L;
			this.u = color2.u;
			this.v = color2.v;
		}

		/// <summary>
		/// Converts this <see cref="CIELUV"/> color space to
		/// the <see cref="CIELUVPolar"/> color space.
		/// </summary>
		/// <returns>The equivalent colour.</returns>
		public CIELUVPolar ToPolarLUV()
		{
			// Same hue normalisation as in CIELAB: the result is degrees in 0..360.
			double angle = ColorCoords.RadiansToDegrees(Math.Atan2(this.v, this.u));

			while (angle > 360)
			{
				angle = angle - 360;
			}

			while (angle < 0)
			{
				angle = angle + 360;
			}

			// Chroma is the length of (u, v) and is never negative.
			return new CIELUVPolar(this.L, Math.Sqrt(this.u * this.u + this.v * this.v), angle);
		}

		/// <summary>
		/// Converts this <see cref="CIELUV"/> color space to
		/// the <see cref="CIEXYZ"/> color space.
		/// </summary>
		/// <returns>The equivalent colour.</returns>
		public CIEXYZ ToXYZ()
		{
			// Exact black is returned directly, because the u/(13L) terms below would divide by
			// zero. L = 0 with nonzero u or v still reaches that division.
			if (this.L <= 0 && this.u == 0 && this.v == 0)
			{
				return new CIEXYZ(0, 0, 0);
			}

			double yr;
			// 7.999592 is approximately the L where the cube and linear segments meet, 903.3 *
			// 0.008856.
			if (this.L > 7.999592)
			{
				yr = Math.Pow((this.L + 16) / 116, 3);
			}
			else
			{
				yr = this.L / 903.3;
			}

			double y = WhitePoint.Y * yr;

			double un, vn;
			WhitePoint.ToUV(out un, out vn);

			// Removing the 13L scaling recovers the u'v' chromaticity of the colour.
			double ubis = this.u / (13 * this.L) + un;
			double vbis = this.v / (13 * this.L) + vn;

			// Solves u'v' back to X and Z at the known Y.
			double x = 9 * y * ubis / (4 * vbis);
			double z = -x / 3 - 5 * y + 3 * y / vbis;

			return new CIEXYZ(x, y, z);
		}

		/// <summary>
		/// Converts from this <see cref="CIELUV"/> color space to
		/// a <see cref="Drawing.Color"/> structure.
		/// </summary>
		/// <param name="color">Colour to convert.</param>
		public static explicit operator System.Drawing.Color (CIELUV color)
		{
			return (System.Drawing.Color) color.ToXYZ();
		}
	}
}
