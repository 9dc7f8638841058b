/*
 * Scales a size to a given width or height while keeping its aspect ratio; for example, 4x2 at
 * width 8 becomes 8x4.
 */
using System.Drawing;

namespace IxmeRa.Stdlib.Geometry
{
	public static class SizeFHelpers
	{
		public static SizeF StandardizeWidth(this SizeF sz, float dStandardizeTo)
		{
			return new SizeF(dStandardizeTo, dStandardizeTo * sz.Height / sz.Width);
		}

		public static SizeF StandardizeHeight(this SizeF sz, float dStandardizeTo)
		{
			return new SizeF(dStandardizeTo * sz.Width / sz.Height, dStandardizeTo);
		}
	}
}
