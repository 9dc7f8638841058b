/*
 * Ready-made StringFormats for the nine combinations of horizontal and vertical alignment.
 * Alignment is horizontal and LineAlignment is vertical; Near means left or top and Far means
 * right or bottom.
 */
using System.Drawing;

namespace IxmeRa.Stdlib.GDI
{
    public static class StringFormats
    {
        /// <summary>
        /// readonly fixes only the reference. The StringFormat objects can still be changed, and a
        /// change affects every user.
        /// </summary>
        public static readonly StringFormat BottomLeft = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Far };
        public static readonly StringFormat BottomCentre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far };
        public static readonly StringFormat BottomRight = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Far };

        /// <summary>
        /// TopLeft is the only format here that sets FitBlackBox; the rest keep default flags.
        /// </summary>
        public static readonly StringFormat TopLeft = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near, FormatFlags = StringFormatFlags.FitBlackBox };
        public static readonly StringFormat TopCentre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near };
        public static readonly StringFormat TopRight = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Near };

        public static readonly StringFormat MiddleCentre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        public static readonly StringFormat MiddleLeft = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };
        public static readonly StringFormat MiddleRight = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
    }
}
