/*
 * Holds hue in degrees with saturation and lightness; the colour constructor takes them from
 * RGB.ToHSL, and ToRGB maps them back through Transform.
 */
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Stdlib.GDI
{
	public class HSL : ColorCoords
	{
		public readonly double H;
		public readonly double S;
		public readonly double L;

		public HSL(double H, double S, double L)
		{
			this.H = H;
			this.L = L;
			this.S = S;
		}

		public HSL(System.Drawing.Color color)
		{
			HSL color2 = new RGB(color).ToHSL();
			this.H = color2.H;
			this.S = color2.S;
			this.L = color2.L;
		}

		public RGB ToRGB()
		{
			// For L 0.5 and S 1, q1 is 1 and q2 is 0, and hues 120, 0 and 240 then give red (1, 0,
			// 0).
			double q1 = this.L <= 0.5 ? this.L * (1.0 + this.S) : this.L + this.S - (this.L * this.S);
			double q2 = (2 * this.L) - q1;

			if (this.S == 0.0)
			{
				return new RGB(this.L, this.L, this.L);
			}

			return new RGB(
				this.Transform(q2, q1, this.H + 120),
				this.Transform(q2, q1, this.H),
				this.Transform(q2, q1, this.H - 120));
		}

		public static explicit operator System.Drawing.Color (HSL color)
		{
			return (System.Drawing.Color) color.ToRGB();
		}

		/// <summary>
		/// The first argument is the low level and the second the high; after one wrap, hue ramps
		/// up below 60, holds to 180, then ramps down to 240.
		/// </summary>
		private double Transform(double q1, double q2, double hue)
		{
			if (hue > 360)
			{
				hue -= 360;
			}

			if (hue < 0)
			{
				hue += 360;
			}

			if (hue < 60.0)
			{
				return q1 + (q2 - q1) * hue / 60;
			}

			if (hue < 180)
			{
				return q2;
			}

			if (hue < 240)
			{
				return q1 + ((q2 - q1) * ((240 - hue) / 60));
			}

			return q1;
		}
	}
}
