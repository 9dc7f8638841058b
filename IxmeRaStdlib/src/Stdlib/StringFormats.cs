/*
 * Nine shared, ready-made StringFormats named by where text sits in its box. Alignment sets the
 * horizontal place and LineAlignment the vertical one, with Near meaning top or left and Far
 * meaning bottom or right.
 */
using System.Drawing;

namespace IxmeRa.Stdlib
{
    public static class StringFormats
    {
        /// <summary>
        /// The fields are readonly, but the format objects themselves can still be changed, and
        /// every user shares them.
        /// </summary>
        public static readonly StringFormat BottomLeft = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Far };
        public static readonly StringFormat BottomCentre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far };
        public static readonly StringFormat BottomRight = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Far };
        /// <summary>
        /// Only TopLeft adds FitBlackBox, which lets glyphs overhang the layout box.
        /// </summary>
        public static readonly StringFormat TopLeft = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near, FormatFlags = StringFormatFlags.FitBlackBox };
        public static readonly StringFormat TopCentre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near };
        public static readonly StringFormat TopRight = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Near };
        public static readonly StringFormat MiddleCentre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        public static readonly StringFormat MiddleLeft = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };
        public static readonly StringFormat MiddleRight = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
    }
}
