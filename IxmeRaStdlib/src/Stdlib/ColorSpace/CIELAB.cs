using System;
using System.Drawing;

namespace IxmeRa.StdLib.ColorSpace
{
	/// <summary>
	/// This class represents the CIELAB color space
	/// </summary>
	public class CIELAB : ColorCoords
	{
		/// <summary>
		/// L parameter
		/// </summary>
		public readonly double L;
		/// <summary>
		/// a parameter
		/// </summary>
		public readonly double a;
		/// <summary>
		/// b parameter
		/// </summary>
		public readonly double b;
		
		/// <summary>
		/// Create a CIELAB coordinate system from separate L, a, and b  values.
		/// </summary>
		/// <param name="L">L value</param>
		/// <param name="a">a value</param>
		/// <param name="b">b value</param>
		public CIELAB(double L, double a, double b)
		{
			this.L = L;
			this.a = a;
			this.b = b;
		}
		/// <summary>
		/// Create a CIELAB coordinate system from a <see cref="System.Drawing.Color" /> object.
		/// </summary>
		/// <param name="color">Color object to use.</param>
		public CIELAB(Color color)
		{	
			CIELAB colorLab = new RGB(color).ToXYZ().ToLAB();
			L = colorLab.L;
			a = colorLab.a;
			b = colorLab.b;
		}
		
		/// <summary>
		///	This function converts an LAB color model into XYZ color model.
		/// </summary>
		/// <returns>Color in XYZ color model</returns>
		public CIEXYZ ToXYZ()
		{
			double Y;
			// L is clamped: at or below 0 it gives black Y, and above 100 it gives the white point
			// Y. In between, the branches invert the linear and cube-root parts of ToLAB at about
			// L=8.
			if (this.L <= 0)
			{
				Y = 0;
			}
			else if ((0 < this.L) && (this.L <= 8))
			{
				Y = L * WhitePoint.Y / 903.3;
			}
			else if ((8 < this.L) && (this.L <= 100))
			{
				Y = WhitePoint.Y * (Math.Pow((L + 16.0) / 116.0, 3.0));
			}
			else
			{
				Y = WhitePoint.Y;
			}
			
			double yr = 0.0;
			// The threshold uses 0.00856, which differs from the 0.008856 used in ToLAB, so values
			// near this edge do not round-trip exactly.
			if (Y <= 0.00856 * WhitePoint.Y) 
			{
				yr = 7.787 * Y / WhitePoint.Y + 16.0 / 116.0;
			}
			else 
			{
				yr = Math.Pow(Y / WhitePoint.Y, 1.0/3.0);
			}
			
			double fx = yr + a / 500.0;
			double X;
	
			// X and Z choose their inverse branch from the cube of f, mirroring the forward
			// threshold in ToLAB.
			if (Math.Pow(fx, 3) <= 0.008856) 
			{
				X = WhitePoint.X * (fx - 16.0 / 116.0) / 7.787;
			}
			else 
			{
				X = WhitePoint.X * Math.Pow(fx, 3);
			}
			
			double fz = yr - b / 200.0;
			double Z;
			if (Math.Pow(fz, 3) <= 0.008856) 
			{
				Z = WhitePoint.Z * (fz - 16.0 / 116.0) / 7.787;
			}
			else 
			{
				Z = WhitePoint.Z * Math.Pow(fz, 3);
			}
			
			return new CIEXYZ(X, Y, Z);
			
		}
		
		/// <summary>
		/// Convert this CIELAB object to a polar CIELAB object.
		/// </summary>
		/// <returns></returns>
		public CIELABPolar ToPolarLAB()
		{	
			// Atan2 returns a value in -180..180 degrees, so only the upward wrap can trigger. For
			// example -90 becomes 270.
			double angle = RadiansToDegrees(Math.Atan2(this.b, this.a));
			
			while (angle > 360)
				angle -= 360;
			
			while (angle < 0)
				angle += 360;
			
			// The chroma is the length of (a,b); for a=3 and b=4, c=5.
			return new CIELABPolar(this.L, Math.Sqrt(this.a * this.a + this.b * this.b), angle);
		}
		/// <summary>
		/// Convert this CIELAB object to a Color object.
		/// </summary>
		/// <returns>A <see cref="System.Drawing.Color" /> object represnting this CIELAB object.</returns>
		public static explicit operator Color(CIELAB color)
		{
			return (Color)color.ToXYZ();
		}
	}
}
