using System;
using System.Drawing;

namespace IxmeRa.StdLib.ColorSpace
{
	/// <summary>
	/// This class represents the CIELUV color model.
	/// </summary>
	public class CIELUV : ColorCoords
	{
		/// <summary>
		/// L parameter
		/// </summary>
		public readonly double L;
		/// <summary>
		/// u parameter
		/// </summary>
		public readonly double u;
		/// <summary>
		/// v parameter
		/// </summary>
		public readonly double v;
		
		/// <summary>
		/// Create a CIELUV coordinate system.
		/// </summary>
		/// <param name="L">L value</param>
		/// <param name="u">u value</param>
		/// <param name="v">v value</param>
		public CIELUV(double L, double u, double v)
		{
			this.L = L;
			this.u = u;
			this.v = v;
		}
		/// <summary>
		/// Create a CIELUV coordinate system from a <see cref="System.Drawing.Color" /> object.
		/// </summary>
		/// <param name="color">Color object to use.</param>
		public CIELUV(Color color)
		{
			CIELUV colorLuv = new RGB(color).ToXYZ().ToLUV();
			L = colorLuv.L;
			u = colorLuv.u;
			v = colorLuv.v;
		}
		
		/// <summary>
		///	Convert this object to a polar CIELUV object.
		/// </summary>
		/// <returns>polar CIELUV representing this object</returns>
		public CIELUVPolar ToPolarLUV()
		{
			// Same wrapping as CIELAB.ToPolarLUV; the angle ends up in 0..360.
			double angle = RadiansToDegrees(Math.Atan2(v, u));
			
			while (angle > 360)
				angle -= 360;
			
			while (angle < 0)
				angle += 360;
			
			return new CIELUVPolar(L, Math.Sqrt(u * u + v * v), angle);
		}

		/// <summary>
		/// Convert this object to a CIEXYZ object.
		/// </summary>
		/// <returns>CIEXYZ representing this object</returns>
		public CIEXYZ ToXYZ()
		{
			// Exact black is handled first because later steps divide by 13*L; any other L of 0
			// with non-zero u or v still divides by zero.
			if (L <= 0 && u == 0 && v == 0)
			{
				return new CIEXYZ(0, 0, 0);
			}

			double un, vn;
			WhitePoint.ToUV(out un, out vn);
			
			// 7.999592 is where the linear and cube parts of L meet, so this inverts ToLUV's L
			// formula.
			double Y = WhitePoint.Y * ((this.L > 7.999592) ? Math.Pow((this.L + 16.0) / 116.0, 3.0) : this.L / 903.3);
			double x = this.u / (13.0 * this.L) + un;
			double y = this.v / (13.0 * this.L) + vn;

			// Recovers X and Z from the chromaticity (x,y) and Y, using the same 1.5 scaling as
			// ToUV.
			double X = 9.0 * Y * x / (4.0 * y);
			double Z = -1.0 * X / 3.0 - 5.0 * Y + 3.0 * Y / y;
			
			return new CIEXYZ(X, Y, Z);
		}
		/// <summary>
		/// Convert this CIELUV object to a Color object.
		/// </summary>
		/// <returns>A <see cref="System.Drawing.Color" /> object represnting this CIELUV object.</returns>
		public static explicit operator Color(CIELUV color)
		{
			return (Color)color.ToXYZ();
		}
	}
}
