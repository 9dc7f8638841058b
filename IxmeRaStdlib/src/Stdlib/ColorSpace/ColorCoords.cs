using System;

namespace IxmeRa.Stdlib.GDI
{
	/// <summary>
	/// Base class of the color spaces. Holds the reference white point and angle helpers.
	/// </summary>
	public class ColorCoords
	{
		/// <summary>
		/// The D65 reference white.
		/// </summary>
		public static CIEXYZ D65 = new CIEXYZ(95.047, 100.0, 108.883);
		
		/// <summary>
		/// The white point used by the conversions.
		/// </summary>
		public static CIEXYZ WhitePoint = D65;
		
		/// <summary>
		/// Convert degrees into radians.
		/// </summary>
		/// <param name="x">angle in degrees</param>
		/// <returns>angle in radians</returns>
		protected static double DegreesToRadians(double x)
		{
			// Multiplies by pi/180 first, so 180 degrees gives pi and 90 degrees gives pi/2.
			return Math.PI / 180.0 * x;
		}
		
		/// <summary>
		/// Convert radians into degrees.
		/// </summary>
		/// <param name="x">angle in radians</param>
		/// <returns>angle in degrees</returns>
		protected static double RadiansToDegrees(double x)
		{
			// Inverse of DegreesToRadians; pi gives 180 and pi/2 gives 90.
			return 180.0 / Math.PI * x;
		}
	}
}
