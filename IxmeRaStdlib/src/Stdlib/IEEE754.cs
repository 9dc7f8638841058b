using System;

namespace IxmeRa.Stdlib
{
    /// <summary>
    /// Bit-level views of doubles (IEEE 754 binary64).
    /// </summary>
    public static class IEEE754
    {
        /// <summary>
        /// The bit pattern of d as an integer; neighbouring positive doubles differ by 1.
        /// </summary>
        public static long ToInt64(double d)
        {
            return BitConverter.DoubleToInt64Bits(d);
        }

        /// <summary>
        /// True when a and b cannot be ordered, that is when either is NaN.
        /// </summary>
        public static bool Unordered(double a, double b)
        {
            return double.IsNaN(a) || double.IsNaN(b);
        }

        /// <summary>
        /// The representable double next to x in the direction of y; y itself when x equals y,
        /// NaN when either is NaN.
        /// </summary>
        public static double NextAfter(double x, double y)
        {
            if (Unordered(x, y))
                return double.NaN;
            if (x == y)
                return y;
            if (x == 0)
                return y > 0 ? double.Epsilon : -double.Epsilon;

            // The magnitude grows with the bit pattern on both sides of zero.
            long bits = ToInt64(x);
            bits += (y > x) == (x > 0) ? 1 : -1;
            return BitConverter.Int64BitsToDouble(bits);
        }
    }
}
