using System;
using System.Collections.Generic;
using IxmeRa.Stdlib.Numerical;

namespace IxmeRa.StdLib.ColorSpace
{
	/// <summary>
	/// This class represents the HCL color space.
	/// </summary>
	public class HCL : CIELUVPolar
	{
		/// <summary>
		/// HCL constructor
		/// </summary>
		/// <param name="H">H value</param>
		/// <param name="C">C valule</param>
		/// <param name="L">L value</param>
		public HCL(double H, double C, double L) : base(L, C, H)
		{
		}
		
		/// <summary>
		/// HCL constructor
		/// </summary>
		/// <param name="color">a <see cref="System.Drawing.Color" /></param>
		public HCL(System.Drawing.Color color) : base(color)
		{
		}
		
		/// <summary>
		/// This method generates a enumerable for rainbow colors.
		/// Modified for enumerator.
		/// </summary>
		/// <param name="n">N steps</param>
		/// <param name="C">Chroma</param>
		/// <param name="L">Lightness</param>
		/// <param name="Hstart">Hue starting</param>
		/// <param name="Hend">Hue ending</param>
		/// <returns>Enumerable row of HCL values</returns>
		public static IEnumerable<HCL> Rainbow(int n, double C = 50.0, double L = 70.0,
		                                       double Hstart = 0.0, double Hend = 360.0)
		{
			// With the default full circle the end is pulled back one step so 0 and 360 do not
			// both appear. For n=4 the hues are 0, 90, 180 and 270.
			if (Hstart == 0.0 && Hend == 360.0)
			{
				// For n=0 this divides by zero, giving NaN, before SequenceN is reached.
				Hend = 360 * (n - 1) / (double)n;
			}
			
			foreach (double t in Maths.SequenceN(Hstart, Hend, n))
			{
				double hue = (double)t;
				yield return new HCL(hue, C, L);								
			}
		} // end of function HCL.Rainbow

		/// <summary>
		/// This method generates a enumerable for divergent colors.
		/// Modified for enumerator.
		/// </summary>
		/// <param name="n">N steps</param>
		/// <param name="H1">Hue H1</param>
		/// <param name="H2">Hue H2</param>
		/// <param name="C">Chroma</param>
		/// <param name="Lmin">Lightness minimum</param>
		/// <param name="Lmax">Lightness maximum</param>
		/// <param name="Cpower">Chroma power</param>
		/// <param name="Lpower">Lightness power</param>
		/// <returns>Enumerable row of HCL values</returns>
		public static IEnumerable<HCL> Divergent(int n, 
		                                         double H1 = 260.0, double H2 = 0.0,
		                                         double C = 80.0,
		                                         double Lmin = 30.0, double Lmax = 90.0,
		                                         double Cpower = 1.5, double Lpower = 1.5)
		{
			// The parameter runs from 1 to -1. Its sign picks the hue, and its size sets how far
			// each colour is from the neutral middle. For odd n the middle value 0 gives chroma 0
			// and lightness Lmax.
			foreach (double t in  Maths.SequenceN(1.0, -1.0, n))
			{
				double val = (double)t;
				// The value 0 takes H2, because only values above 0 take H1.
				yield return new HCL((val > 0.0) ? H1 : H2,
						  C * Math.Pow(Math.Abs(val), Cpower),
						  Lmax - (Lmax - Lmin) * Math.Pow(Math.Abs(val), Lpower));
			}
		} // end of function HCL.Divergent
		
		/// <summary>
		/// This method generates a enumerable for sequential colors.
		/// Modified for enumerator.
		/// </summary>
		/// <param name="n">N steps</param>
		/// <param name="H">Hue</param>
		/// <param name="Cmin">Chroma minimum</param>
		/// <param name="Cmax">Chroma maximum</param>
		/// <param name="Lmin">Lightness minimum</param>
		/// <param name="Lmax">Lightness maximum</param>
		/// <param name="Lpower">Lightness power</param>
		/// <param name="Cpower">Chroma power</param>
		/// <returns>Enumerable row of HCL values</returns>
		public static IEnumerable<HCL> Sequential(int n,
		                                          double H = 260.0,
		                                          double Cmin = 80.0, double Cmax = 0.0,
		                                          double Lmin = 30.0, double Lmax = 90.0,
		                                          double Lpower = 1.5, double Cpower = 1.5)
		{
			// The parameter runs from 1 to 0, so the first colour has Cmin and Lmin and the last
			// has Cmax and Lmax.
			foreach (double t in Maths.SequenceN(1.0, 0.0, n))
			{
				double val = (double)t;
				yield return new HCL(H, Cmax - (Cmax - Cmin) * Math.Pow(val, Cpower),
				              Lmax - (Lmax - Lmin) * Math.Pow(val, Lpower));				
			}

		} // end of function HCL.Sequential
		
		/// <summary>
		/// This method generates a enumerable for heat colors.
		/// </summary>
		/// <param name="n">N steps</param>
		/// <param name="H1">Hue H1</param>
		/// <param name="H2">Hue H2</param>
		/// <param name="Cmin">Chroma minimum</param>
		/// <param name="Cmax">Chroma maximum</param>
		/// <param name="Lmin">Lightness minimum</param>
		/// <param name="Lmax">Lightness maximum</param>
		/// <param name="Lpower">Lightness power</param>
		/// <param name="Cpower">Chroma power</param>
		/// <returns>Enumerable row of HCL values</returns>
		public static IEnumerable<HCL> Heat(int n,
		                                    double H1 = 0.0, double H2 = 90.0,
		                                    double Cmin = 100.0, double Cmax = 30.0,
		                                    double Lmin = 50.0, double Lmax = 90.0,
		                                    double Lpower = 1.5, double Cpower = 1.0)
		{
			foreach (double t in Maths.SequenceN(1.0, 0.0, n))
			{
				double val = (double)t;
				// The hue also moves, from H1 at the first step to H2 at the last. With the
				// defaults the colours go from hue 0, chroma 100 and L 50 to hue 90, chroma 30 and
				// L 90.
				yield return new HCL(H2 - (H2 - H1) * val, Cmax - (Cmax - Cmin) * Math.Pow(val, Cpower),
				              Lmax - (Lmax - Lmin) * Math.Pow(val, Lpower));
			}
		} // end of function HCL.Heat		
	}
}
