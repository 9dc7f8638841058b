using System;
using System.Collections.Generic;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Stdlib.GDI
{
	/// <summary>
	/// HCL space (<c>D65</c>) based on the <see cref="CIELUVPolar"/> coordinate system.
	/// </summary>
	/// <remarks>
	/// See
	/// <a href="http://hclwizard.org/hclobjects/#ATMExplanation">Introduction to the HCL Objects</a>
	/// for an explanation.
	/// </remarks>
	public class HCL : CIELUVPolar
	{
		/// <param name="H">Hue.</param>
		/// <param name="C">Chroma.</param>
		/// <param name="L">Luminance.</param>
		public HCL(double H, double C, double L) :
			base(L, C, H)
		{
		}

		/// <param name="color">A colour.</param>
		public HCL(System.Drawing.Color color) :
			base(color)
		{
		}

		/// <summary>Create a rainbow palette.</summary>
		/// <remarks>
		/// See
		/// <a href="http://hclwizard.org/hclobjects/#hcl.rainbow">hcl.rainbow</a>.
		/// </remarks>
		/// <param name="n">Number of colours to be returned.</param>
		/// <param name="C">Chroma value.</param>
		/// <param name="L">Luminance value.</param>
		/// <param name="Hstart">Hue start value.</param>
		/// <param name="Hend">Hue end value.</param>
		/// <returns></returns>
		public static IEnumerable<HCL> Rainbow(int n, double C = 50, double L = 70, double Hstart = 0, double Hend = 360)
		{
			// On the full default circle the end is moved back so the first and last colours are
			// not both hue 0. This uses integer arithmetic: for n = 4, Hend = 270.
			if (Hstart == 0 && Hend == 360)
			{
				Hend = 360 * (n - 1) / n;
			}

			// The step is (Hend - Hstart)/n. Whether Hend itself is produced depends on
			// Maths.Sequence. With n = 0 the step divides by zero.
			foreach (double H in Maths.Maths.Sequence(Hstart, Hend, (Hend - Hstart) / n))
			{
				yield return new HCL(H, C, L);
			}
		}

		/// <summary>Create a diverging palette.</summary>
		/// <remarks>
		/// See <a href="http://hclwizard.org/hclobjects/#hcl.diverging">hcl.diverging</a>.
		/// </remarks>
		/// <param name="n">Number of colours to be returned.</param>
		/// <param name="H1">Hue start value.</param>
		/// <param name="H2">Hue end value.</param>
		/// <param name="C">Chroma value.</param>
		/// <param name="Lmin">Minimum Luminance value.</param>
		/// <param name="Lmax">Maximum Luminance value.</param>
		/// <param name="Cpower">Controls the increase of saturation.</param>
		/// <param name="Lpower">Controls the increase of saturation.</param>
		/// <returns></returns>
		public static IEnumerable<HCL> Divergent(int n, double H1 = 260, double H2 = 0, double C = 80, double Lmin = 30, double Lmax = 90, double Cpower = 1.5, double Lpower = 1.5)
		{
			// i runs from 1 down to −1. Positive values use H1 and the rest use H2, and |i|
			// controls both chroma and luminance, so the middle is light and grey.
			foreach (var i in Maths.Maths.Sequence(1.0, -1.0, -2.0 / n))
			{
				yield return new HCL(
					i > 0 ? H1 : H2,
					C * Math.Pow(Math.Abs(i), Cpower),
					Lmax - (Lmax - Lmin) * Math.Pow(Math.Abs(i), Lpower));
			}
		}

		/// <summary>Create a sequential palette.</summary>
		/// <remarks>
		/// See <a href="http://hclwizard.org/hclobjects/#hcl.sequential">hcl.sequential</a>.
		/// </remarks>
		/// <param name="n">Number of colours to be returned.</param>
		/// <param name="H">Hue value.</param>
		/// <param name="Cmin">Minimum C value.</param>
		/// <param name="Cmax">Maximum C value.</param>
		/// <param name="Lmin">Minimum Luminance value.</param>
		/// <param name="Lmax">Maximum Luminance value.</param>
		/// <param name="Lpower">Controls the increase of saturation.</param>
		/// <param name="Cpower">Controls the increase of saturation.</param>
		/// <returns></returns>
		public static IEnumerable<HCL> Sequential(int n, double H = 260, double Cmin = 80, double Cmax = 0, double Lmin = 30, double Lmax = 90, double Lpower = 1.5, double Cpower = 1.5)
		{
			// i runs from 1 to 0. At i = 1 the colour gets Cmin and Lmin, and at i = 0 it gets
			// Cmax and Lmax, so the palette runs from dark and saturated to light.
			foreach (var i in Maths.Maths.Sequence(1.0, 0.0, -1.0 / n))
			{
				yield return new HCL(
					H,
					Cmax - (Cmax - Cmin) * Math.Pow(i, Cpower),
					Lmax - (Lmax - Lmin) * Math.Pow(i, Lpower));
			}
		}

		/// <summary>Create a heat palette.</summary>
		/// <param name="n">Number of colours to be returned.</param>
		/// <param name="H1">Hue start value.</param>
		/// <param name="H2">Hue end value.</param>
		/// <param name="Cmin">Minimum C value.</param>
		/// <param name="Cmax">Maximum C value.</param>
		/// <param name="Lmin">Minimum Luminance value.</param>
		/// <param name="Lmax">Maximum Luminance value.</param>
		/// <param name="Lpower">Controls the increase of saturation.</param>
		/// <param name="Cpower">Controls the increase of saturation.</param>
		/// <returns></returns>
		public static IEnumerable<HCL> Heat(int n, double H1 = 0, double H2 = 90, double Cmin = 100, double Cmax = 30, double Lmin = 50, double Lmax = 90, double Lpower = 1.5, double Cpower = 1)
		{
			// Hue moves linearly from H1 at i = 1 to H2 at i = 0, while chroma and luminance
			// follow their power curves.
			foreach (var i in Maths.Maths.Sequence(1.0, 0.0, -1.0 / n))
			{
				yield return new HCL(
					H2 - (H2 - H1) * i,
					Cmax - (Cmax - Cmin) * Math.Pow((double) i, Cpower),
					Lmax - (Lmax - Lmin) * Math.Pow((double) i, Lpower));
			}
		}
	}
}
