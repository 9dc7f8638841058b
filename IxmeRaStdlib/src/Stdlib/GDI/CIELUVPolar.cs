using System;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Stdlib.GDI
{
	/// <summary>
	/// CIELUV polar space (<c>D65</c>).
	/// </summary>
	/// <remarks>
	/// See <a href="http://en.wikipedia.org/wiki/CIELUV"><c>CIELUV</c></a> on Wikipedia.
	/// </remarks>
	public class CIELUVPolar : ColorCoords
	{
		/// <summary>
		/// Luminance.
		/// </summary>
		public readonly double L;

		/// <summary>
		/// Chroma.
		/// </summary>
		public readonly double c;

		/// <summary>
		/// Hue.
		/// </summary>
		public readonly double h;

		/// <param name="L">Luminance.</param>
		/// <param name="c">Chroma.</param>
		/// <param name="h">Hue.</param>
		public CIELUVPolar(double L, double c, double h)
		{
			this.L = L;
			this.c = c;
			this.h = h;
		}

		/// <param name="color">A colour.</param>
		public CIELUVPolar(System.Drawing.Color color)
		{
			CIELUVPolar color2 = new RGB(color).ToXYZ().ToLUV().ToPolarLUV();
			this.L = color2.L;
			this.c = color2.c;
			this.h = color2.h;
		}

		/// <summary>
		/// Converts this <see cref="CIELUVPolar"/> color space to
		/// the <see cref="CIELUV"/> color space.
		/// </summary>
		/// <returns>The equivalent colour.</returns>
		public CIELUV ToLUV()
		{
			// h is in degrees, with 0° along +u.
			return new CIELUV(this.L, this.c * Math.Cos(ColorCoords.DegreesToRadians(this.h)), this.c * Math.Sin(ColorCoords.DegreesToRadians(this.h)));
		}

		/// <summary>
		/// Converts from this <see cref="CIELUVPolar"/> color space to
		/// a <see cref="Drawing.Color"/> structure.
		/// </summary>
		/// <param name="color">Colour to convert.</param>
		public static explicit operator System.Drawing.Color (CIELUVPolar color)
		{
			// The conversion runs through LUV and XYZ to RGB, so values out of gamut are clamped
			// only at the end.
			return (System.Drawing.Color) color.ToLUV();
		}
	}
}
