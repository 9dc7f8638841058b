using System;
using System.Drawing;

namespace IxmeRa.StdLib.ColorSpace
{
	/// <summary>
	/// This class represents the polar CIEL*u*v* color space
	/// </summary>
	public class CIELUVPolar : ColorCoords
	{
		/// <summary>
		/// L parameter
		/// </summary>
		public readonly double L;
		/// <summary>
		/// c parameter
		/// </summary>
		public readonly double c;
		/// <summary>
		/// h parameter
		/// </summary>
		public readonly double h;
		
		/// <summary>
		/// Create a CIELUV coordinate system.
		/// </summary>
		/// <param name="L">L value</param>
		/// <param name="c">c value</param>
		/// <param name="h">h value</param>
		public CIELUVPolar(double L, double c, double h)
		{
			this.L = L;
			this.c = c;
			this.h = h;
		}
		/// <summary>
		/// Create a polar CIELUV coordinate system from a <see cref="System.Drawing.Color" /> object.
		/// </summary>
		/// <param name="color">Color object to use.</param>
		public CIELUVPolar(Color color)
		{
			CIELUVPolar colorLuv = new RGB(color).ToXYZ().ToLUV().ToPolarLUV();
			L = colorLuv.L;
			c = colorLuv.c;
			h = colorLuv.h;
		}
		/// <summary>
		/// Convert this polar CIELUV object to a CIELUV object.
		/// </summary>
		/// <returns>CIELUV</returns>
		public CIELUV ToLUV()
		{
			// The hue h is in degrees; for h=180, u=-c and v=0.
			double u = Math.Cos(DegreesToRadians(h)) * c;
			double v = Math.Sin(DegreesToRadians(h)) * c;
			return new CIELUV(L, u, v);
		}
		/// <summary>
		/// Convert this CIELUVPolar object to a Color object.
		/// </summary>
		/// <returns>A <see cref="System.Drawing.Color" /> object represnting this CIELUVPolar object.</returns>
		public static explicit operator Color(CIELUVPolar color)
		{
			return (Color)color.ToLUV();
		}
	}
}
