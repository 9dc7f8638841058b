using System;
using System.Drawing;
using IxmeRa.Stdlib.Numerical;

namespace IxmeRa.StdLib.ColorSpace
{
	/// <summary>
	/// This class represents the RGB colorspace.
	/// </summary>
	public class RGB : ColorCoords
	{
		/// <summary>
		/// Red value. Normally in the range '0.0 &lt;= R &lt;= 1.0'
		/// </summary>
		public readonly double R;
		
		/// <summary>
		/// Green value. Normally in the range '0.0 &lt;= G &lt;= 1.0'
		/// </summary>
		public readonly double G;
		
		/// <summary>
		/// Blue value. Normally in the range '0.0 &lt;= B &lt;= 1.0'
		/// </summary>
		public readonly double B;
		
		/// <summary>
		/// Create a RGB class from a <see cref="System.Drawing.Color" />.
		/// </summary>
		/// <param name="color">RGB color to convert into an RGB object.</param>
		public RGB(Color color)
		{
			// Scales the 0..255 byte channels into 0..1, so 255 becomes 1.0 and 128 becomes about
			// 0.502.
			R = color.R / 255.0;
			G = color.G / 255.0;
			B = color.B / 255.0;
		}
		
		/// <summary>
		/// Create a RGB class from separate red, green, and blue values.
		/// <remarks>Normal values are 0.0 &lt;= R,G,B &lt;= 1.0 </remarks>
		/// </summary>
		/// <param name="R">Red value of color.</param>
		/// <param name="G">Green value of color.</param>
		/// <param name="B">Blue value of color.</param>
		public RGB(double R, double G, double B)
		{
			this.R = R;
			this.G = G;
			this.B = B;
		}

		/// <summary>
		/// Convert this RGB object to a Color.
		/// </summary>
		/// <returns>A <see cref="System.Drawing.Color" /> object represnting this RGB object.</returns>
		public Color ToColor()
		{
			// Rounds half up and clamps to 0..255, so out-of-gamut values such as -0.2 or 1.3 give
			// 0 and 255 rather than throwing in Color.FromArgb. For example 0.5 gives floor(128.0)
			// = 128.
			int R_int = (int) Maths.Bound(Math.Floor(255.0 * R + 0.50), 0, 255);
			int G_int = (int) Maths.Bound(Math.Floor(255.0 * G + 0.50), 0, 255);
			int B_int = (int) Maths.Bound(Math.Floor(255.0 * B + 0.50), 0, 255);
			
			return Color.FromArgb(R_int, G_int, B_int);
		}
		
		/// <summary>
		/// Convert this RGB object to a Color.
		/// </summary>
		/// <returns>A <see cref="System.Drawing.Color" /> object represnting this RGB object.</returns>
		public static explicit operator Color(RGB color)
		{
			return color.ToColor();
		}
		
		/// <summary>
		/// Convert an RGB colorspace to a CIEXYZ colorspace.
		///	<remarks>
		///	This is written for the sRGB colorspace with a white point of D65, all
		///	recent monitors are based on this standard so it should work for
		///	most situations.
		///	</remarks>
		/// </summary>
		/// <returns>CIEXYZ coordinate system</returns>
		public CIEXYZ ToXYZ()
		{
			// first we do the reverse gamma transform
			double rprime = ReverseGammaTransform(this.R);
			double gprime = ReverseGammaTransform(this.G);
			double bprime = ReverseGammaTransform(this.B);
			
			// next we convert to XYZ using matrix, convert to colorspace specific XYZ sort
			// of by multipling X,Y,and Z by whitepoint.Y
			double X = ColorCoords.WhitePoint.Y * (0.412453 * rprime + 0.357580 * gprime + 0.180423 * bprime);
			double Y = ColorCoords.WhitePoint.Y * (0.212671 * rprime + 0.715160 * gprime + 0.072169 * bprime);
			double Z = ColorCoords.WhitePoint.Y * (0.019334 * rprime + 0.119193 * gprime + 0.950227 * bprime);
			
			return new CIEXYZ(X, Y, Z);
			
		}
		
		/// <summary>
		/// Convert an RGB object to a HSV object
		/// </summary>
		/// <returns>HSV object</returns>
		public HSV ToHSV()
		{
			double min = Math.Min(R, Math.Min(G, B));
			double max = Math.Max(R, Math.Max(G, B));
			
			// Grey values have no hue and max equal to min, so this branch would divide by zero.
			// Black also has max 0, which this branch would divide by.
			if (max != min)
			{
				// f and i choose the hue sector from the smallest channel. Pure red (1,0,0) has G
				// as the minimum, so i=5 and f=B-R=-1, which gives 60*(5+1)=360.
				double f = (R == min) ? (G-B) : ((G == min) ? (B-R) : (R-G));
				int i = (R == min) ? 3 : ((G == min) ? 5 : 1);
				
				return new HSV(60.0 * (i - f / (max - min)), (max - min) / max, max);
			}
			else
			{
				return new HSV(0.0, 0.0, max);
			}
		}
		
		/// <summary>
		/// Convert an RGB object to a HSL object
		/// </summary>
		/// <returns>HSL object</returns>
		public HSL ToHSL()
		{
			double min = Math.Min(R, Math.Min(G, B));
			double max = Math.Max(R, Math.Max(G, B));
			double L = (max + min) / 2.0;
			double S = 0.0;
			double H = 0.0;
				
			if (max != min)
			{
				// Saturation uses a different denominator in the light and dark halves so that it
				// stays within 0..1. For L=0.75 with max 1 and min 0.5, S = 0.5/0.5 = 1.
				if (L < .5)
				{
					S = (max - min) / (max + min);
				}
				if (L >= .5)
				{
					S = (max - min) / (2.0 - max - min);
				}
				// Later matches overwrite earlier ones when two channels tie for max; for (1,1,0)
				// the G branch wins and H = 2 + (0-1)/1 = 1, which gives 60 degrees.
				if (R == max)
				{
					H = (G - B) / (max - min);
				}
				if (G == max)
				{
					H = 2.0 + (B - R) / (max - min);
				}
				if (B == max)
				{
					H = 4.0 + (R - G) / (max - min);
				}

				H = H * 60.0;
				// The R branch can give a negative hue; for magenta-red (1,0,0.5), H = -0.5*60 =
				// -30, which becomes 330.
				if (H < 0.0) H += 360.0;
				if (H > 360.0) H -= 360.0;	
			}
			else
			{
				S = 0.0;
				H = 0.0;
			}		
			
			return new HSL(H, S, L);
		}
		
		/// <summary>
		/// The reverse gamma transform function for RGB values.
		/// </summary>
		/// <param name="u">value to perform transform on</param>
		/// <returns>reverse gamma transformed value</returns>
		internal static double ReverseGammaTransform(double u)
		{
			// Linear segment near black; above the threshold the 2.4 power curve applies. For
			// example 0.5 gives about 0.214.
			if (u <= 0.03928)
			{
				return u / 12.92;
			}
			
			return Math.Pow((u + 0.055) / 1.055, 2.40);
		}
		
		/// <summary>
		/// The forward gamma transform function for RGB values
		/// </summary>
		/// <param name="u">value to perform transform on</param>
		/// <returns>forward gamma transformed value</returns>
		internal static double ForwardGammaTransform(double u)
		{
			// Inverse of ReverseGammaTransform: linear below about 0.00304 and a 5/12 power above,
			// so 0.214 gives about 0.5.
			if (u <= 0.00304)
			{
				return 12.92 * u;
			}
			
			return 1.055 * Math.Pow(u, 5.0 / 12.0) - 0.055;
		}
	}
}
