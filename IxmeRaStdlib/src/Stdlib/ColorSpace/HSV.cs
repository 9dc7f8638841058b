using System;
using System.Drawing;
using IxmeRa.Stdlib.Numerical;

namespace IxmeRa.StdLib.ColorSpace
{
	/// <summary>
	/// This class represents the HSV color space.
	/// </summary>
	public class HSV : ColorCoords
	{
		/// <summary>
		/// H parameter
		/// </summary>
		public readonly double H;
		/// <summary>
		/// V parameter
		/// </summary>
		public readonly double V;
		/// <summary>
		/// S parameter
		/// </summary>
		public readonly double S;
		
		/// <summary>
		/// Create a HSV coordinate system from separate H, S, and V values.
		/// </summary>
		/// <param name="H">H value</param>
		/// <param name="S">S value</param>
		/// <param name="V">V value</param>
		public HSV(double H, double S, double V)
		{
			this.H = H;
			this.S = S;
			this.V = V;
		}
		/// <summary>
		/// Create a HSV coordinate system from a <see cref="System.Drawing.Color" /> object.
		/// </summary>
		/// <param name="color">Color object to use.</param>
		public HSV(Color color)
		{
			HSV colorHsv = new RGB(color).ToHSV();
			H = colorHsv.H;
			S = colorHsv.S;
			V = colorHsv.V;
		}
		/// <summary>
		/// Converts this HSV object to RGB colorspace;
		/// </summary>
		/// <returns>An <see cref="RGB" /> object represnting this HSV object.</returns>
		public RGB ToRGB()
		{
			// A NaN hue is treated as grey.
			if (!double.IsNaN(H))
			{
				int i; 
				double f, p, q;
				double hTemp = this.H / 60;
				// i is the 60-degree sector; case 6 covers H=360 exactly, and any hue outside
				// 0..360 falls through to grey.
				i = (int) (Math.Floor(hTemp));
				f = hTemp - i;
				// In even sectors f is flipped, so q falls where the channel rises; this lets one
				// q serve both the rising and falling channels.
				if ((i % 2) == 0) f = 1 - f;
				p = this.V * (1 - this.S);
				q = this.V * (1 - this.S * f);

				switch (i)
				{
					case 0:
					case 6:
						return new RGB(V, q, p);
					case 1:
						return new RGB(q, V, p);
					case 2:
						return new RGB(p, V, q);
					case 3:
						return new RGB(p, q, V);
					case 4:
						return new RGB(q, p, V);
					case 5:
						return new RGB(V, p, q);
				}
			}
			
			return new RGB(V, V, V);
		}
	}
}
