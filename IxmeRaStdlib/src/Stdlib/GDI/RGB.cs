using System;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Stdlib.GDI
{
	/// <summary>
	/// sRGB space (<c>D65</c>).
	/// </summary>
	/// <remarks>
	/// See the <a href="http://en.wikipedia.org/wiki/SRGB"><c>sRGB</c></a> article on Wikipedia.
	/// </remarks>
	public class RGB : ColorCoords
	{
		/// <summary>
		/// Red.
		/// </summary>
		/// <remarks>
		/// Normalized, ranging from <c>0</c> to <c>1</c>.
		/// </remarks>
		public readonly double R;

		/// <summary>
		/// Green.
		/// </summary>
		/// <remarks>
		/// Normalized, ranging from <c>0</c> to <c>1</c>.
		/// </remarks>
		public readonly double G;

		/// <summary>
		/// Blue.
		/// </summary>
		/// <remarks>
		/// Normalized, ranging from <c>0</c> to <c>1</c>.
		/// </remarks>
		public readonly double B;

		/// <param name="color">A colour.</param>
		public RGB(System.Drawing.Color color)
		{
			// Each channel maps 0..255 onto 0..1 by dividing by 255, so 255 gives exactly 1.0 and
			// 128 gives about 0.502.
			R = color.R / 255.0;
			G = color.G / 255.0;
			B = color.B / 255.0;
		}

		/// <param name="R">Red.</param>
		/// <param name="G">Green.</param>
		/// <param name="B">Blue.</param>
		public RGB(double R, double G, double B)
		{
			this.R = R;
			this.G = G;
			this.B = B;
		}

		/// <summary>
		/// Converts to a <see cref="System.Drawing.Color"/> structure.
		/// </summary>
		/// <returns>The equivalent colour.</returns>
		public System.Drawing.Color ToColor()
		{
			// Values are rounded half up and then clamped to 0..255, so out-of-gamut results from
			// the CIE conversions saturate instead of throwing in FromArgb. For example, 0.5
			// becomes floor(128.0) = 128.
			int R = (int) Maths.Maths.Bound(Math.Floor(255.0 * this.R + 0.5), 0, 255);
			int G = (int) Maths.Maths.Bound(Math.Floor(255.0 * this.G + 0.5), 0, 255);
			int B = (int) Maths.Maths.Bound(Math.Floor(255.0 * this.B + 0.5), 0, 255);
			return System.Drawing.Color.FromArgb(R, G, B);
		}

		/// <summary>
		/// Converts from this <see cref="RGB"/> color space to
		/// a <see cref="Drawing.Color"/> structure.
		/// </summary>
		/// <param name="color">Colour to convert.</param>
		public static explicit operator System.Drawing.Color(RGB color)
		{
			return color.ToColor();
		}
		/// <summary>
		/// Converts this <see cref="RGB"/> color space to
		/// the <see cref="CIEXYZ"/> color space.
		/// </summary>
		/// <returns>The equivalent colour.</returns>
		public CIEXYZ ToXYZ()
		{
			// The matrix below works on linear light, so gamma has to be removed before the
			// multiply and not after it.
			double R = ReverseGammaTransform(this.R);
			double G = ReverseGammaTransform(this.G);
			double B = ReverseGammaTransform(this.B);

			// Each row is scaled by WhitePoint.Y, so the Y of pure white (1,1,1) equals
			// WhitePoint.Y.
			return new CIEXYZ(
					WhitePoint.Y * (0.412453 * R + 0.357580 * G + 0.180423 * B),
					WhitePoint.Y * (0.212671 * R + 0.715160 * G + 0.072169 * B),
					WhitePoint.Y * (0.019334 * R + 0.119193 * G + 0.950227 * B));
		}

		/// <summary>
		/// Converts this <see cref="RGB"/> color space to
		/// the <see cref="HSV"/> color space.
		/// </summary>
		/// <returns>The equivalent colour.</returns>
		public HSV ToHSV()
		{
			double min;

			double max = Math.Max(this.R, Math.Max(this.G, this.B));
			min = Math.Min(this.R, Math.Min(this.G, this.B));

			// When all channels are equal the colour is grey, and hue and saturation would divide
			// by zero, so the method returns H = 0 and S = 0 instead. Black also lands here, so
			// max is never 0 in the division below.
			if (max != min)
			{
				double d = (this.R == min) ? this.G - this.B : ((this.G == min) ? this.B - this.R : this.R - this.G);
				// The sector base is picked from the smallest channel. For example, R = 1, G =
				// 0.5, B = 0 has min B, so i = 1, d = 0.5 and H = 60 * (1 - 0.5) = 30.
				int i = (this.R == min) ? 3 : ((this.G == min) ? 5 : 1);

				return new HSV(60 * (i - d/(max - min)),  (max - min) / max, max);
			}

			return new HSV(0, 0, max);
		}

		public HSL ToHSL()
		{
			double minval = Math.Min(this.R, Math.Min(this.G, this.B));
			double maxval = Math.Max(this.R, Math.Max(this.G, this.B));
			double mdiff = (maxval + minval) / 2;
			double s = 0.0;
			double h = 0.0;

			// Greys skip the branch because maxval - minval would be zero.
			if (maxval != minval)
			{
				if (mdiff < 0.5)
				{
					s = (maxval - minval) / (maxval + minval);
				}

				if (mdiff >= 0.5)
				{
					s = (maxval - minval) / (2.0 - maxval - minval);
				}

				// These checks are not exclusive, so when two channels tie for max the later test
				// wins. For example, R = G = max takes the green formula.
				if (this.R == maxval)
				{
					h = (this.G - this.B) / (maxval - minval);
				}

				if (this.G == maxval)
				{
					h = 2.0 + (this.B - this.R) / (maxval - minval);
				}

				if (this.B == maxval)
				{
					h = 4.0 + (this.R - this.G) / (maxval - minval);
				}

				h = h * 60.0;

				// Hue can come out negative when B > G with red as the max, so it is wrapped into
				// 0..360.
				if (h < 0.0)
				{
					h = h + 360.0;
				}

				if (h > 360.0)
				{
					h = h - 360.0;
				}
			}
			else
			{
				s = 0;
				h = 0;
			}

			return new HSL(h, s, mdiff);
		}

		internal static double ReverseGammaTransform(double u)
		{
			// Converts an encoded channel to linear light. The segment threshold differs from the
			// one in ForwardGammaTransform, so a round trip near the knee is not exact.
			return u <= 0.03928 ? u / 12.92 : Math.Pow((u + 0.055) / 1.055, 2.4);
		}

		internal static double ForwardGammaTransform(double u)
		{
			// This is the inverse curve, and 0.41666... is 1/2.4.
			return u <= 0.00304 ? 12.92 * u : 1.055 * Math.Pow(u, 0.4166666666666667) - 0.055;
		}
	}
}
