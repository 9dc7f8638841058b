using System;

namespace IxmeRa.Stdlib.GDI
{
	/// <summary>
	/// CIELAB space (<c>D65</c>).
	/// </summary>
	/// <remarks>
	///
	/// See <a href="http://en.wikipedia.org/wiki/Lab_color_space"><c>Lab color space</c></a> on Wikipedia,
	/// specifically
	/// <a href="http://en.wikipedia.org/wiki/Lab_color_space#CIE_Lab_Uniform_Colour_Spaces"><c>CIE Lab Uniform Colour Spaces</c></a>.
	/// </remarks>
	public class CIELAB : ColorCoords
	{
		/// <summary>
		/// Luminance.
		/// </summary>
		public readonly double L;

		public readonly double a;

		public readonly double b;

		/// <param name="L">Luminance.</param>
		public CIELAB(double L, double a, double b)
		{
			this.L = L;
			this.a = a;
			this.b = b;
		}

		/// <param name="color">A colour.</param>
		public CIELAB(System.Drawing.Color color)
		{
			CIELAB color2 = new RGB(color).ToXYZ().ToLAB();
			this.L = color2.L;
			this.a = color2.a;
			this.b = color2.b;
		}

		/// <summary>
		/// Converts this <see cref="CIELAB"/> color space to
		/// the <see cref="CIEXYZ"/> color space.
		/// </summary>
		/// <returns>The equivalent colour.</returns>
		public CIEXYZ ToXYZ()
		{
			double P;
			double T;
			double V;
			double fx;
			double fy;

			// L is clamped piecewise. L ≤ 0 gives black luminance and L > 100 saturates at white.
			if (this.L <= 0)
			{
				fy = 0;
			}
			else
			{
				if (this.L <= 8)
				{
					fy = this.L * WhitePoint.Y / 903.3;
				}
				else
				{
					if (this.L <= 100)
					{
						fy = WhitePoint.Y * Math.Pow((this.L + 16) / 116, 3);
					}
					else
					{
						fy = WhitePoint.Y;
					}
				}
			}

			// This threshold (0.00856) is not the one used elsewhere (0.008856).
			if (fy <= 0.00856 * WhitePoint.Y)
			{
				// 0.137931... is 16/116, the offset of the linear segment.
				T = 7.787 * fy / WhitePoint.Y + 0.13793103448275862;
			}
			else
			{
				T = Math.Pow(fy / WhitePoint.Y, 1.0 / 3);
			}

			// a and b shift the common term T, so when a = b = 0 the result has the chromaticity
			// of the white point.
			P = T + this.a / 500;

			if (Math.Pow(P, 3) <= 0.008856)
			{
				fx = WhitePoint.X * (P - 0.13793103448275862) / 7.787;
			}
			else
			{
				fx = WhitePoint.X * Math.Pow(P, 3);
			}

			V = T - this.b / 200;

			double fz;
			if (Math.Pow(V, 3) <= 0.008856)
			{
				fz = WhitePoint.Z * (V - 0.13793103448275862) / 7.787;
			}
			else
			{
				fz = WhitePoint.Z * Math.Pow(V, 3);
			}

			return new CIEXYZ(fx, fy, fz);
		}

		/// <summary>
		/// Converts this <see cref="CIELAB"/> color space to
		/// the <see cref="CIELABPolar"/> color space.
		/// </summary>
		/// <returns>The equivalent colour.</returns>
		public CIELABPolar ToPolarLAB()
		{
			// Atan2 returns −180..180, so only the lower loop ever changes the angle.
			double angle = ColorCoords.RadiansToDegrees(Math.Atan2(this.b, this.a));

			while (angle > 360)
			{
				angle = angle - 360;
			}

			while (angle < 0)
			{
				angle = angle + 360;
			}

			// Chroma is the distance from the neutral axis, so it is never negative.
			return new CIELABPolar(this.L, Math.Sqrt(this.a * this.a + this.b * this.b), angle);
		}

		/// <summary>
		/// Converts from this <see cref="CIELAB"/> color space to
		/// a <see cref="Drawing.Color"/> structure.
		/// </summary>
		/// <param name="color">Colour to convert.</param>
		public static explicit operator System.Drawing.Color (CIELAB color)
		{
			return (System.Drawing.Color) color.ToXYZ();
		}
	}
}
