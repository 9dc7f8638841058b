/*
 * Extension that gives a color a new alpha value while keeping its RGB channels.
 */
using System.Drawing;

namespace IxmeRa.Stdlib
{
	public static class ColorHelpers
	{
		public static Color WithAlpha( this Color c, int a )
		{
			return Color.FromArgb( a, c );
		}
	}
}
