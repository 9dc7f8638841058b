using System;
using System.Drawing;

namespace IxmeRa.StdLib.ColorSpace
{
	/// <summary>
	/// This class represents the CIE XYZ color model
	/// </summary>
	public class CIEXYZ : ColorCoords
	{
		/// <summary>
		/// X
		/// </summary>
		public readonly double X;
		/// <summary>
		/// Y
		/// </summary>
		public readonly double Y;
		/// <summary>
		/// Z
		/// </summary>
		public readonly double Z;
		
		/// <summary>
		/// Create a CIEXYZ coordinate system from separate X, Y, and Z values.
		/// </summary>
		/// <param name="x">X value</param>
		/// <param name="y">Y value</param>
		/// <param name="z">Z value</param>
		public CIEXYZ(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}
		/// <summary>
		/// Create a CIEXYZ coordinate system from a <see cref="System.Drawing.Color" /> object.
		/// </summary>
		/// <param name="color">Color object to use.</param>
		public CIEXYZ(Color color)
		{
			CIEXYZ colorXYZ = new RGB(color).ToXYZ();
			X = colorXYZ.X;
			Y = colorXYZ.Y;
			Z = colorXYZ.Z;
		}
		
		/// <summary>
		/// Convert this CIEXYZ object to a CIELAB object.
		/// </summary>
		/// <returns>CIELAB representing this object</returns>
		public CIELAB ToLAB()
		{
			// Normalises by the global white point; changing WhitePoint shifts every conversion.
			double xr = this.X / ColorCoords.WhitePoint.X;
			double yr = this.Y / ColorCoords.WhitePoint.Y;
			double zr = this.Z / ColorCoords.WhitePoint.Z;
			
			// Below 0.008856 the cube root is replaced by a linear segment so that very dark
			// values do not become steep; yr=1 gives L=100.
			double L = (yr > 0.008856) ? (116.0 * Math.Pow(yr, 1.0/ 3.0) - 16.0) : 903.3 * yr;
			double fxr = (xr > 0.008856) ? Math.Pow(xr, (1.0 / 3.0)) : 7.787 * xr + 16.0 / 116.0;
			double fyr = (yr > 0.008856) ? Math.Pow(yr, (1.0 / 3.0)) : 7.787 * yr + 16.0 / 116.0;
			double fzr = (zr > 0.008856) ? Math.Pow(zr, (1.0 / 3.0)) : 7.787 * zr + 16.0 / 116.0;
			double a = 500.0 * (fxr - fyr);
			double b = 200.0 * (fyr - fzr);
			
			return new CIELAB(L, a, b);
		}
		
		/// <summary>
		/// For black X+Y+Z is 0, and u and v are then returned as 0.
		/// </summary>
		internal void ToUV(out double u, out double v)
		{
			double N = X + Y + Z;
			if (N == 0) { u = 0; v = 0; return; }
			double x = X / N;
			double y = Y / N;

			u = (2 * x) / (6 * y - x + 1.5);
			v = (4.5 * y) / (6 * y - x + 1.5);
		}

		/// <summary>
		/// This function converts the XYZ colorspace into the CIELuv colorspace.
		/// </summary>
		/// <returns>CIELUV representing this object</returns>
		public CIELUV ToLUV()
		{
			double u, v;
			ToUV(out u, out v);

			double un, vn;
			WhitePoint.ToUV(out un, out vn);

			// Uses the same L formula as ToLAB, so white gives L=100 and u,v equal to the white
			// point's chromaticity, which makes u*,v* zero.
			double YR = Y / ColorCoords.WhitePoint.Y; 
					
			double L = (YR > 0.008856) ? 116.0 * Math.Pow(YR, 1.0/3.0) - 16.0: 903.3 * YR;
			double Luv_U = 13.0 * L * (u - un);
			double Luv_V = 13.0 * L * (v - vn);
			return new CIELUV(L, Luv_U, Luv_V);		
		}
		
		/// <summary>
		/// This function performs the conversion from CIEXYZ into RGB coordinate system.
		/// </summary>
		/// <returns>RGB color of this object</returns>
		public RGB ToRGB()
		{
			// Divides by WhitePoint.Y to undo the 0..100 scaling applied in RGB.ToXYZ before the
			// gamma step.
			double r = (3.240479 * this.X - 1.537150 * this.Y - 0.498535 * this.Z) / ColorCoords.WhitePoint.Y;
			double g = (-0.969256 * this.X + 1.875992 * this.Y + 0.041556 * this.Z) / ColorCoords.WhitePoint.Y;
			double b = (0.055648 * this.X - 0.204043 * this.Y + 1.057311 * this.Z) / ColorCoords.WhitePoint.Y;
			
			// The results are not clamped here; out-of-gamut values are only clamped later, in
			// RGB.ToColor.
			return new RGB(RGB.ForwardGammaTransform(r), RGB.ForwardGammaTransform(g), RGB.ForwardGammaTransform(b));	
		}
		/// <summary>
		/// Converts a <see cref="CIEXYZ" /> to a Color object.
		/// </summary>
		/// <param name="color">CIEXYZ to convert to RGB</param>
		/// <returns>A <see cref="System.Drawing.Color" /> object represnting this CIEXYZ object.</returns>
		public static explicit operator Color(CIEXYZ color)
		{
			return (Color)color.ToRGB();
		}
	}
	
}
