/*
 * Converts colours to and from text, accepting hex codes or names. Names are looked up first among
 * this class's own public static colours, then among the named colours on Color.
 */
using System;
using System.Reflection;
using System.Drawing;
using IxmeRa.Stdlib.GDI;
using Verify = IxmeRa.Stdlib.Testing.Verify;

namespace IxmeRa.Stdlib
{
    public static class XMLColorConverter
    {
        // #RRGGBB, #RRGGBBAA or colour name
        public static Color Parse(string strColor)
        {
	        // The alpha pair comes last in the text but is the first argument to FromArgb. For
	        // example, "#00AF3F" gives A=255, R=0, G=175, B=63, which equals IxmeRaGreen.
	        if (strColor.StartsWith("#"))
	        {
                Verify.Assert(strColor.Length == 7 || strColor.Length == 9);
                return Color.FromArgb(
                    strColor.Length == 9 ? Int32.Parse(strColor.Substring(7, 2), System.Globalization.NumberStyles.HexNumber) : 255,
                    Int32.Parse(strColor.Substring(1, 2), System.Globalization.NumberStyles.HexNumber),
                    Int32.Parse(strColor.Substring(3, 2), System.Globalization.NumberStyles.HexNumber),
                    Int32.Parse(strColor.Substring(5, 2), System.Globalization.NumberStyles.HexNumber));
            }
            else
            {
                // The field lookup is case-sensitive, so "IxmeRaBlue" matches but "ixmerablue"
                // falls through to Color.
                FieldInfo f = typeof(XMLColorConverter).GetField(strColor, BindingFlags.Public | BindingFlags.Static);
                if (f != null)
                {
                    Verify.Assert(f.FieldType == typeof(Color), string.Format("{0} is not a recognised colour name", strColor));
                    return (Color)f.GetValue(null);
                }

                // not in our class, is it in Color
                PropertyInfo p = typeof(Color).GetProperty(strColor, BindingFlags.Public | BindingFlags.Static);
                Verify.Assert(p != null && p.PropertyType == typeof(Color), string.Format("{0} is not a recognised colour name", strColor));
                return (Color)p.GetValue(null, null);
            }
        }

        // our defined colors
        public static Color Transparent = Color.Transparent;
        public static Color Black = Color.Black;
        public static Color IxmeRaGreen = Color.FromArgb(0, 175, 63);
        public static Color IxmeRaBlue = Color.FromArgb(0, 122, 201);
        public static Color Background = Color.White;
        /// <summary>
        /// Static initialisers run in textual order, so Background must stay declared above these
        /// mixes.
        /// </summary>
        public static Color FillBlue = IxmeRa.Stdlib.GDI.Paint.MixColors(Color.FromArgb(0x70, 0x95, 0xdb), Background, 0.8f);
        public static Color FillGreen = IxmeRa.Stdlib.GDI.Paint.MixColors(Color.FromArgb(0x84, 0xba, 0x5b), Background, 0.8f);
        public static Color FillOrange = IxmeRa.Stdlib.GDI.Paint.MixColors(Color.FromArgb(0xff, 0x9d, 0x43), Background, 0.8f);
        public static Color FillRed = IxmeRa.Stdlib.GDI.Paint.MixColors(Color.FromArgb(0xee, 0x5d, 0x5d), Background, 0.8f);



        public static string ToString(Color c) // #RRGGBB or #RRGGBBAA
        {
            // Alpha is written only when it is not 255, which keeps the output readable by Parse.
            // For example, A=128, R=255, G=0, B=0 gives "#FF000080".
            return string.Format(c.A == 255 ? "#{0:X2}{1:X2}{2:X2}" : "#{0:X2}{1:X2}{2:X2}{3:X2}", c.R, c.G, c.B, c.A);
        }
    }
}
