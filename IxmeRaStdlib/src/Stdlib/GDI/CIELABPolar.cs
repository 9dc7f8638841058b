using System;

namespace IxmeRa.Stdlib.GDI
{
	/// <summary>
	/// CIELAB polar space (<c>D65</c>).
	/// </summary>
	/// <remarks>
	/// See <a href="http://en.wikipedia.org/wiki/Lab_color_space"><c>Lab color space</c></a> on Wikipedia,
	/// specifically
	/// <a href="http://en.wikipedia.org/wiki/Lab_color_space#CIE_Lab_Uniform_Colour_Spaces"><c>CIE Lab Uniform Colour Spaces</c></a>.
	/// </remarks>
	public class CIELABPolar : ColorCoords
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
		public CIELABPolar(double L, double c, double h)
		{
			this.L = L;
			this.c = c;
			this.h = h;
		}

		/// <param name="color">A colour.</param>
		public CIELABPolar(System.Drawing.Color color)
		{
			CIELABPolar color2 = new RGB(color).ToXYZ().ToLAB().ToPolarLAB();
			this.L = color2.L;
			this.c = color2.c;
			this.h = color2.h;
		}

		/// <summary>
		/// Converts this <see cref="CIELABPolar"/> color space to
		/// the <see cref="CIELAB"/> color space.
		/// </summary>
		/// <returns>The equivalent colour.</returns>
		public CIELAB ToLAB()
		{
			// Hue is in degrees, and 0° lies along +a. This is the inverse of ToPolarLAB apart
			// from the normalisation of hue.
			return new CIELAB(this.L, Math.Cos(ColorCoords.DegreesToRadians(this.h)) * this.c, Math.Sin(ColorCoords.DegreesToRadians(this.h)) * this.c);
		}

		/// <summary>
		/// Converts from this <see cref="CIELABPolar"/> color space to
		/// a <see cref="Drawing.Color"/> structure.
		/// </summary>
		/// <param name="color">Colour to convert.</param>
		public static explicit operator System.Drawing.Color (CIELABPolar color)
		{
			// The conversion runs through LAB, then XYZ, then RGB, and ends with clamping in
			// RGB.ToColor.
			return (System.Drawing.Color) color.ToLAB();
		}
	}
}
