/*
 * Holds hue in degrees with saturation and value; the colour constructor takes them from
 * RGB.ToHSV.
 */
using System;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Stdlib.GDI
{
	public class HSV : ColorCoords
	{
		public readonly double H;
		public readonly double V;
		public readonly double S;

		public HSV(double H, double S, double V)
		{
			this.H = H;
			this.S = S;
			this.V = V;
		}

		public HSV(System.Drawing.Color color)
		{
			HSV color2 = new RGB(color).ToHSV();
			this.H = color2.H;
			this.S = color2.S;
			this.V = color2.V;
		}

		public RGB ToRGB()
		{
			if (!double.IsNaN(this.H))
			{
				double hi = this.H / 60;
				double f, p, q, t;
				int i = (int) Math.Floor(hi);
				f = hi - i;

				// Flipping f on even sectors lets q act as both rising and falling channel; H 90,
				// S 1, V 1 gives i 1 and q 0.5, so (0.5, 1, 0).
				if (i % 2 == 0)
				{
					f = 1.0 - f;
				}

				p = this.V * (1 - this.S);
				q = this.V * (1 - (this.S * f));

				switch (i)
				{
					case 0:
					case 6:
						return new RGB(this.V, q, p);
					case 1:
						return new RGB(q, this.V, p);
					case 2:
						return new RGB(p, this.V, q);
					case 3:
						return new RGB(p, q, this.V);
					case 4:
						return new RGB(q, p, this.V);
					case 5:
						return new RGB(this.V, p, q);
				}
			}

			// A NaN hue, or a sector outside 0 to 6, yields grey at V.
			return new RGB(this.V, this.V, this.V);
		}
	}
}
