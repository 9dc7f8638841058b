using System;
using System.Drawing;

namespace IxmeRa.StdLib.ColorSpace
{
	/// <summary>
	/// This class represents a polar coordinate space of CIELAB
	/// </summary>
	public class CIELABPolar : ColorCoords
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
		/// Create a CIELAB coordinate system from separate L, c, and h  values.
		/// </summary>
		/// <param name="L">L value</param>
		/// <param name="c">c value</param>
		/// <param name="h">h value</param>
		public CIELABPolar(double L, double c, double h)
		{
			this.L = L;
			this.c = c;
			this.h = h;
		}
		/// <summary>
		/// Create a polar CIELAB coordinate system from a <see cref="System.Drawing.Color" /> object.
		/// </summary>
		/// <param name="color">Color object to use.</param>
		public CIELABPolar(Color color)
		{
			CIELABPolar colorLAB = new RGB(color).ToXYZ().ToLAB().ToPolarLAB();
			this.L = colorLAB.L;
			this.c = colorLAB.c;
			this.h = colorLAB.h;
		}
		/// <summary>
		/// Convert this polar CIELAB object to a rectangular CIELAB object.
		/// </summary>
		/// <returns>CIELAB</returns>
		public CIELAB ToLAB()
		{
			// The hue h is in degrees; for h=90, a is 0 and b equals c.
			double a = Math.Cos(DegreesToRadians(h)) * c;
			double b = Math.Sin(DegreesToRadians(h)) * c;
			
			return new CIELAB(L, a, b);
		}
		/// <summary>
		/// Convert this CIELABPolar object to a Color object.
		/// </summary>
		/// <returns>A <see cref="System.Drawing.Color" /> object represnting this polar CIELAB object.</returns>
		public static explicit operator Color(CIELABPolar color)
		{
			// Goes through LAB, XYZ and RGB in turn, and each step uses the global WhitePoint.
			return (Color)color.ToLAB();
		}
	}
}
