/*
 * Provides static numeric helpers, many usable as extension methods: tolerance comparisons,
 * rounding to significant figures or to multiples of a unit, naive and compensated summation,
 * selection of "pretty" axis intervals, and builders for sequences and pairwise tables. The
 * methods are mostly independent of one another. RoundSF is shared: SafeSubtract and RoundUpUnits
 * both pass their results through it to remove binary floating-point noise. Nested types add
 * P/Invoke bindings to a native special-function library, running accumulators, a polynomial
 * evaluated by Horner's rule, and odds/proportion conversions. The only state is the readonly
 * lookup tables and the fields held by each accumulator instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;


namespace IxmeRa.Stdlib.Numerical
{
    public static class Maths
    {
        #region Consts

        /// <summary>
        /// Spacing between 1.0 and the next larger double. R_pretty0 uses it both to decide whether
        /// a range is too narrow to subdivide and to widen the range ends slightly.
        /// </summary>
        public const double MachineEpsilon = 2.220446049250313E-16;

        #endregion

        #region IsAlmostEqual

        /// <summary>
        /// Returns true if either test passes, so a pair counts as close when it is absolutely
        /// close or relatively close. The relative error is divided by the operand of larger
        /// magnitude, which gives the same answer whichever order a and b are passed in.
        /// </summary>
        public static bool AreAlmostEqual(double a, double b, double maxRelativeError, double maxAbsoluteError)
        {
            // well behaved almost-equals
            //
            // sometimes an absolute error threshold must
            // be used instead of a relative error threshold and vice-versa
            //
            // taken from Donald Knuth's Art of Computer Programming,
            // section 4.2.2, pages 217-218

            // check for absolute difference, if |a-b| is small,
            // return true this takes care of cases where a and b
            // are close to 0
            if (Abs(a - b) <= maxAbsoluteError) return true;

            // check relative difference
            double relativeError = Abs((a - b) / (Abs(b) > Abs(a) ? b : a));
            // Example: a = 100, b = 101, maxRelativeError = 0.01. The divisor is 101, so the error
            // is 1/101 ≈ 0.0099, which passes.
            if (relativeError <= maxRelativeError) return true;

            return false;
        }
        /// <summary>
        /// Passing 0 as the relative limit disables the relative test for every pair except exactly
        /// equal ones, which the absolute test accepts anyway.
        /// </summary>
        public static bool AreAlmostEqualAbsolute(double a, double b, double maxAbsoluteError)
        {
            return AreAlmostEqual(a, b, 0.0, maxAbsoluteError);
        }
        /// <summary>
        /// When a = b = 0 the relative formula would compute 0/0. The absolute test with limit 0
        /// runs first and accepts that pair, so it never reaches the division.
        /// </summary>
        public static bool AreAlmostEqualRelative(double a, double b, double maxRelativeError)
        {
            return AreAlmostEqual(a, b, maxRelativeError, 0.0);
        }

        /// <summary>
        ///  compare a with b using at most ULP units in the last units of precision
        /// </summary>
        public static bool AreAlmostEqualULP(double a, double b, int ulps)
        {
            // Infinities are handled before the integer comparison. An infinity matches only the
            // same infinity.
            if (IsInfinity(a) || IsInfinity(b)) return a == b;
            // NaN never compares equal, whatever the tolerance.
            if (IsNaN(a) || IsNaN(b)) return false;

            // The integer distance below is meaningful only if ToInt64 yields the raw bit pattern.
            // Under that assumption, adjacent doubles of the same sign differ by exactly 1.
            long i = IEEE754.ToInt64(a);
            long j = IEEE754.ToInt64(b);

            unchecked
            {
                // Negative doubles are stored as sign and magnitude. Subtracting the value from
                // long.MinValue turns that into a single increasing integer line. -0.0 and +0.0
                // both map to 0, and the doubles on either side of zero sit at -1 and +1.
                if (i < 0) i = unchecked(long.MinValue - i);
                if (j < 0) j = unchecked(long.MinValue - j);
            }


            // Example: 1.0 and the next double above it are 1 apart here, so they pass with ulps =
            // 1.
            if (System.Math.Abs(i - j) <= ulps) return true;
            return false;
        }

        #endregion

        #region SafeSubtract

        /// <summary>
        /// Performs a subtraction of the given doubles, rounding the difference to a number of significant figures
        /// derived from the magnitude of the operands relative to their difference.
        /// Without this function 9995.0 - 9724.5 computes 270.49999999999818,
        /// giving rise to strange results when calculating the z-transform in the regression stats.
        /// </summary>
        public static double SafeSubtract(double a, double b)
        {
            // This algorithm corrects the rounding error: 9995.0 - 9724.5, for example:
            // [pre correct 270.49999999999818]

            double diff = a - b;
            // A zero difference returns 0.0 directly, because the ratio below would divide by it.
            if (diff != 0.0)
            {
                // mag measures how much larger the operands are than their difference, which
                // indicates how many leading digits cancelled. Since |a - b| ≤ 2·max(|a|, |b|),
                // mag is at least 0.5.
                double mag = System.Math.Abs(System.Math.Max(System.Math.Abs(a), System.Math.Abs(b)) / diff);
                // The digit count is 14 minus the cancelled decades, clamped to at least 1.
                // Because mag ≥ 0.5, it never exceeds 14, which keeps it inside RoundSF's asserted
                // range. Example: 9995.0 - 9724.5 gives mag ≈ 36.95, log10 ≈ 1.57, so 13 digits.
                // RoundSF(270.49999999999818, 13) then returns 270.5.
                return RoundSF(diff, (mag == 0 ? 1 : System.Math.Max(14 - (int)(System.Math.Log10(mag)), 1)));
            }
            return 0.0;
        }

        #endregion

        #region Sum

        /// <summary>
        /// Plain left-to-right summation. A null set gives 0.0.
        /// </summary>
        public static double Sum(this IEnumerable<double> set)
        {
            double total = 0.0;
            if (set != null)
            {
                double value;
                foreach (double v in set) 
                {
                    value = (double)v;
                    total += value;
                }
            }
            return total;
        }

        /// <summary>
        /// Kahan-compensated summation over values projected by fnGetValue. Unlike the Sum
        /// overloads, it enumerates set without first checking it for null.
        /// </summary>
        public static double SumKahan<T>(this IEnumerable<T> set, FnGetValue<T> fnGetValue)
        {
            double sum = 0.0;
            double c = 0.0;

            double y, t;
            foreach (var v in set)
            {
                // c holds the low-order part lost in the previous addition. Subtracting it here
                // feeds that part back into the next term.
                y = fnGetValue(v) - c;
                t = sum + y;
                // Example: with sum = 1e16 and an added term of 1.0, t rounds to 1e16, so c
                // becomes (1e16 - 1e16) - 1 = -1. The next term then has that lost 1 added back.
                c = (t - sum) - y;
                sum = t;
            }

            return sum;
        }

        /// <summary>
        /// Integer total. A null set gives 0.
        /// </summary>
        public static int Sum(this IEnumerable<int> set)
        {
            int total = 0;
            if (set != null)
            {
                foreach (int v in set) total += v;
            }
            return total;
        }

        /// <summary>
        /// Naive summation of projected values. A null set gives 0.0.
        /// </summary>
        public static double Sum<T>(this IEnumerable<T> set, FnGetValue<T> fnGetValue)
        {
            double total = 0.0;
            if (set != null)
            {
                foreach (T v in set) total += fnGetValue(v);
            }
            return total;
        }

        /// <summary>
        /// Func here resolves to the Maths.Func delegate declared below, because a nested type is
        /// found before imported namespaces. Lambdas convert to it, but an existing System.Func
        /// instance does not.
        /// </summary>
        public static int Sum<T>(this IEnumerable<T> set, Func<T, int> fnGetValue)
        {
            int total = 0;
            if (set != null)
            {
                foreach (T v in set) total += fnGetValue(v);
            }
            return total;
        }

        #endregion

        #region SmallestDelta

        /// <summary>
        /// Walks the values in their given order and returns the smallest positive step between
        /// consecutive finite values. For ascending input, that is the smallest gap between
        /// distinct values.
        /// </summary>
        public static double SmallestDelta(this IEnumerable<double> set)
        {
            double result = double.MaxValue;
            double prev = double.NaN;

            double value;

            foreach (double v in set)
            {
                value = (double)v;

                // NaN and infinite entries are skipped without resetting prev. Example: {1, 4,
                // NaN, 5, 3, 3.5} yields the steps 3, 1 and 0.5, while -2 is ignored, so the
                // result is 0.5.
                if (value.IsFinite())
                {
                    if ((!prev.IsNaN() && value - prev > 0) && (value - prev < result))
                    {
                        result = value - prev;
                    }
                    prev = value;
                }
            }

            // If no positive step was found, including for empty input, the MaxValue sentinel is
            // replaced by NaN.
            if (result == double.MaxValue) return double.NaN;
            return result;
        }

        #endregion

        #region RoundUpUnits

        /// <summary>
        /// Returns the smallest value of the form 1, 2, 2.5, 5 or 10 times a power of ten that is
        /// at least d. Example: d = 0.03 is scaled to 3 by 0.01, the first entry not below 3 is 5,
        /// and the result is 0.05. Similarly, d = 300 gives 500.
        /// </summary>
        public static double RoundUpUnits(double d)
        {
            // return number in terms of the 'units' (1x, 2x, 2.5x, 5x) of smallest nature to encompass d
            // as a convention, if d is 0, or lessthan zero, return 0.0000001
            if (d.IsNaN() || d.IsInfinity() || d <= 0d) return 0.0000001;


            double tenth = Log10(d);
            // For negative logarithms, subtracting 1 before truncating toward zero picks a power
            // at or below d. Example: log10(0.03) = -1.52 becomes -2.52, which truncates to -2. An
            // exact power such as 0.1 lands one decade lower and selects the 10 entry, so 0.1
            // returns 0.1.
            int tenthInt = (int)((tenth < 0) ? tenth - 1 : tenth);
            double scale = (Pow(10.0, tenthInt));
            d /= scale;

            // Finds the first unit that is not below the scaled d. The clamp keeps the index in
            // range if rounding pushes the scaled value past 10.
            int i = 0; while (i < _scaleUnits.Length && d > _scaleUnits[i]) i++;
            if (i >= _scaleUnits.Length) i = _scaleUnits.Length - 1;

            // The product of a unit and a power of ten can carry binary noise, such as
            // 0.05000000000000001. Rounding to 14 significant figures removes it.
            return RoundSF(_scaleUnits[i] * scale, 14);
        }
        /// <summary>
        /// Candidate units in ascending order. The search above depends on this order.
        /// </summary>
        private static readonly double[] _scaleUnits = new double[] { 1.0, 2.0, 2.5, 5.0, 10.0 };

        #endregion

        #region Functions

        /// <summary>
        /// An explicit cast to double makes C# round a value that the runtime may hold at higher
        /// precision. The rounding helpers send their results through this method so that step is
        /// applied.
        /// </summary>
        public static double ForceToDouble(double d) { return (double)d; }

        #region RoundSF

        /// <summary>
        /// Rounds x to the given number of significant figures, half away from zero. NaN,
        /// infinities and zero are returned unchanged.
        /// </summary>
        public static double RoundSF(double x, int digits)
        {
            // The upper limit of 15 matches the decimal digits a double can hold reliably.
            Verify.Assert(digits > 0 && digits <= 15, "Digits must be between 1 and 15");
            if (!IsFinite(x)) return x;
            if (x == 0.0) return x;

            double sign = Sign(x);
            x = Abs(x);

            double digits10Dig = Log10(x);
            // dig is the number of decimal places to keep. Example: x = 123456 with 3 digits gives
            // dig = 3 - 1 - 5 = -3, so the value is rounded to a multiple of 1000, giving 123000.
            // x = 0.0012345 with 2 digits gives dig = 4, which yields 0.0012.
            int dig = (int)(digits - 1 - System.Math.Floor(digits10Dig));

            // Magnitudes within 10^±306 use ordinary scaling. More extreme values take the branch
            // below.
            if (System.Math.Abs(digits10Dig) < 306)
            {
                double pow = 1.0;
                // For very small x, dig can exceed 308, and 10^dig would overflow. The excess is
                // split off into pow and applied as a separate factor.
                if (dig > 308)
                {
                    pow = System.Math.Pow(10.0, dig - 308);
                    dig = 308;
                }
                if (dig > 0)
                {
                    double f = System.Math.Pow(10.0, dig);
                    return ForceToDouble(sign * ((System.Math.Round(x * f * pow, MidpointRounding.AwayFromZero) / f) / pow));
                }
                // A non-positive dig rounds to a multiple of 10^-dig, which handles large values
                // with few digits kept.
                double f2 = System.Math.Pow(10.0, -dig);
                return ForceToDouble(sign * (System.Math.Round(x / f2, MidpointRounding.AwayFromZero) * f2));
            }
            else
            {
                // Near the double limits, a single factor of 10^dig could overflow or underflow.
                // The scale is applied as two factors, g and f2, whose product is 10^dig.
                bool formula = digits10Dig < 308;
                // f1 is 15 plus the digit count, with the sign taken from dig. This keeps each
                // partial scaling inside double range.
                int f1 = digits + ((dig > 0) ? 1 : -1) * 15;
                double g = System.Math.Pow(10.0, f1);
                x *= g;
                double f2 = System.Math.Pow(10.0, dig - f1);
                x *= f2;
                // Adding 0.5 before Floor rounds half up on the magnitude. When log10|x| ≥ 308,
                // Floor is applied alone and the extra digits are truncated.
                if (formula) x += 0.5;
                g = (System.Math.Floor(x) / g);
                return ForceToDouble(sign * (g) / f2);
            }
        }

        #endregion

        #region Rounding

        /// <summary>
        /// Round-off towards zero
        /// </summary>
        public static double RoundOff(double x)
        {
            // Truncate moves toward zero: -2.7 gives -2.
            return System.Math.Truncate(x);
        }

        /// <summary>
        /// Rounds to a multiple of unit by working in units of that size. Example: RoundOff(-7.3,
        /// 2) gives -3.65, truncated to -3, so the result is -6.
        /// </summary>
        public static double RoundOff(double x, double unit)
        {
            return ForceToDouble(RoundOff(x / unit) * unit);
        }

        /// <summary>
        /// Round-off towards nearest
        /// </summary>
        public static double RoundNearest(double x)
        {
            return System.Math.Round(x, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Example: RoundNearest(7.3, 0.5) scales to 14.6, rounds to 15, and returns 7.5. Halves go
        /// away from zero.
        /// </summary>
        public static double RoundNearest(double x, double unit)
        {
            return ForceToDouble(RoundNearest(x / unit) * unit);
        }

        /// <summary>
        /// Round-up - towards positive infinity
        /// </summary>
        public static double RoundUp(double x)
        {
            return Ceiling(x);
        }

        public static double Ceiling(double x)
        {
            return System.Math.Ceiling(x);
        }

        public static double RoundUp(double x, double unit)
        {
            return ForceToDouble(RoundUp(x / unit) * unit);
        }

        /// <summary>
        /// Round-down - towards negative infinity
        /// </summary>
        public static double RoundDown(double x)
        {
            return Floor(x);
        }

        public static double Floor(double x)
        {
            return System.Math.Floor(x);
        }

        /// <summary>
        /// Uses Floor, not truncation, so -2.5 gives -3.
        /// </summary>
        public static int TruncateToInteger(double x)
        {
            return (int)System.Math.Floor(x);
        }

        public static double RoundDown(double x, double unit)
        {
            return ForceToDouble(RoundDown(x / unit) * unit);
        }

        /// <summary>
        /// Round-away - away from zero
        /// </summary>
        public static double RoundAway(double x)
        {
            // Sign is 0 for zero, so zero stays zero. -2.1 gives -1 × 3 = -3.
            return (Sign(x) * System.Math.Ceiling(System.Math.Abs(x)));
        }

        public static double RoundAway(double x, double unit)
        {
            return ForceToDouble(RoundAway(x / unit) * unit);
        }

        #endregion

        public static bool IsZero(this double x) { return x == 0.0; }

        /// <summary>
        /// True only for values that are neither NaN nor infinite.
        /// </summary>
        public static bool IsFinite(this double x) { return double.IsNaN(x) == false && double.IsInfinity(x) == false; }
        public static bool IsNaN(this double x) { return double.IsNaN(x); }
        public static bool IsInfinity(this double x) { return double.IsInfinity(x); }
        public static bool IsNegativeInfinity(this double x) { return double.IsNegativeInfinity(x); }
        public static bool IsPositiveInfinity(this double x) { return double.IsPositiveInfinity(x); }

        /// <summary>
        /// Truncate returns infinities unchanged, so ±infinity counts as an integer here. NaN never
        /// does.
        /// </summary>
        public static bool IsInteger(this double x) { return x == System.Math.Truncate(x); }

        public static bool IsInInterval(this double x, double a, double b)
        {
            // Both ends are inclusive. double.CompareTo ranks NaN below every number rather than
            // failing, so NaN is rejected explicitly before the generic test.
            return (!x.IsNaN()) && IsInInterval<double>(x, a, b);
        }

        public static bool IsInInterval<T>(this T x, T a, T b) where T : System.IComparable<T>
        {
            return x.CompareTo(a) >= 0 && x.CompareTo(b) <= 0;
        }

        public static double Bound(double x, double a, double b)
        {
            // NaN is returned as is. Without this check the generic path would rank it below low
            // and return low.
            return x.IsNaN() ? x : Bound<double>(x, a, b);
        }

        /// <summary>
        /// Clamps value to the range [low, high] and expects low ≤ high. The low bound is checked
        /// first, so when low &gt; high, a value below low returns low.
        /// </summary>
        public static T Bound<T>(T value, T low, T high) where T : IComparable<T>
        {
            int i = value.CompareTo(low);
            int i2 = value.CompareTo(high);

            if (i >= 0)
            {
                if (i2 <= 0) return value;
                return high;
            }
            return low;
        }

        /// <summary>
        /// Clamps each end of the interval separately to [a, b].
        /// </summary>
        public static Interval Bound(Interval x, double a, double b)
        {
            return new Interval(Bound<double>(x.Lower, a, b), Bound<double>(x.Upper, a, b));
        }

        public static double Abs(double x) { return System.Math.Abs(x); }

        public static double Log(double x) { return System.Math.Log(x); }
        /// <summary>
        /// Log of x that does not err for x = 0, instead returning 0
        /// </summary>
        public static double Log0(double x) { return (x != 0.0 ? System.Math.Log(x) : 0.0); }
        /// <summary>
        /// Change of base: ln x / ln 2.
        /// </summary>
        public static double Log2(double x) { return Log(x) / Log(2.0); }
        public static double Log10(double x) { return System.Math.Log10(x); }

        public static double Pow(double x, double y) { return System.Math.Pow(x, y); }

        /// <summary>
        /// Returns x squared.
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Pow2(double x) { return x * x; }

        public static double Exp(double x) { return System.Math.Exp(x); }

        /// <summary>
        ///   Identity mapping f(x) = x. This function returns whatever value is passed 
        ///   to it. This can be used as the identity mapping of a <see cref="Fn">map</see>
        ///   or a <see cref="Func{T1, TResult}">mapping function</see>.
        /// </summary>
        /// <param name="x">Any input value.</param>
        /// <returns>Returns <paramref name="x"/> unaltered.</returns>
        public static double Identity(double x) { return x; }

        public static double Sqrt(double x) { return System.Math.Sqrt(x); }

        #region Applies

        /// <summary>
        /// Replaces each element of the array in place with fn applied to it.
        /// </summary>
        public static void Apply(this double[] x, Fn fn)
        {
            for (int i = 0; i < x.Length; i++)
            {
                x[i] = fn(x[i]);
            }
        }

        #endregion

        public static double Reciprocal(double x) { return 1.0 / x; }

        public static double Min(double a, double b) { return System.Math.Min(a, b); }

        /// <summary>
        /// Returns the min of the given values. If the array is empty, returns +infinity.
        /// </summary>
        public static double Min(IEnumerable<double> x)
        {
            double min = double.PositiveInfinity;
            double v;
            // System.Math.Min returns NaN if either argument is NaN, so any NaN in the input makes
            // the result NaN.
            foreach (double d in x) { v = (double)d; min = System.Math.Min(v, min); }
            return min;
        }

        public static double Min(double[] x)
        {
            double min = double.PositiveInfinity;
            double v;
            // The array overload behaves like the IEnumerable one above, including the +infinity
            // result for empty input.
            foreach (double d in x) { v = (double)d; min = System.Math.Min(v, min); }
            return min;
        }

        public static double Max(double a, double b) { return System.Math.Max(a, b); }
        /// <summary>
        /// Returns the max of the given values. If the array is empty, returns -infinity.
        /// </summary>
        public static double Max(IEnumerable<double> x)
        {
            double max = double.NegativeInfinity;
            double v;
            // As with Min, a NaN anywhere makes the result NaN.
            foreach (double d in x) { v = (double)d; max = System.Math.Max(v, max); }
            return max;
        }

        public static double Max(double[] x)
        {
            double max = double.NegativeInfinity;
            double v;
            foreach (double d in x) { v = (double)d; max = System.Math.Max(v, max); }
            return max;
        }

        public static int Sign(double x) { return System.Math.Sign(x); }

        /// <summary>
        /// Retusn the sign of the value - considering an epsilon, for the purposes of rounding issues
        /// </summary>
        public static int SignEPS(double x, double EPS)
        {
            // Values within [-EPS, EPS] count as 0. Example: SignEPS(1e-12, 1e-9) returns 0. NaN
            // fails both comparisons and also returns 0.
            if (x > EPS) return 1;
            if (x < -EPS) return -1;
            return 0;
        }

        #region Swap / Ordered

        public static void Swap<T>(ref T o1, ref T o2)
        {
            T o = o1; o1 = o2; o2 = o;
        }

        public static void Ordered<T>(ref T x1, ref T x2) where T : System.IComparable<T>
        {
            // Swaps only when x1 is strictly greater, so equal values keep their positions.
            if (x1.CompareTo(x2) > 0) Swap<T>(ref x1, ref x2);
        }

        public static void Ordered(ref double d1, ref double d2)
        {
            // The pair is left untouched when IEEE754.Unordered reports it, which keeps NaN out of
            // CompareTo's ordering.
            if (!IEEE754.Unordered(d1, d2)) Ordered<double>(ref d1, ref d2);
        }
        #endregion

        #endregion

        #region Pretty

        /// <summary>
        /// Pretty interval calculation algorithm, port of GPL algorithm used by R
        /// </summary>
        /// <param name="l">Lower interval</param>
        /// <param name="u">Upper interval</param>
        /// <param name="n">"Pretty" interval number</param>
        /// <param name="nMinimum">Minimum allowable value for n</param>
        /// <param name="shrink_sml"></param>
        /// <param name="unitHighBias"></param>
        /// <param name="unit5Bias"></param>
        /// <param name="eps_correction"></param>
        /// <returns></returns>
        public static double R_pretty0(ref double l, ref double u, ref double n, double nMinimum, double shrink_sml, double unitHighBias, double unit5Bias, int eps_correction)
        {
            // On return, l and u become multiples of the chosen unit that enclose the input range,
            // n becomes the number of units between them, and the unit itself is returned. eps is
            // the tolerance used when deciding whether a range end already lies on a multiple of
            // the unit.
            double eps = 1e-7;
            double h;
            double dx = u - l;
            double c;
            bool fuzz;

            // Both ends at zero gives a zero-width range at zero, which is treated as fuzzy with a
            // nominal cell size of 1.
            if (dx == 0.0 && u == 0.0)
            {
                c = 1.0; /* small gap */
                fuzz = true;
            }
            else
            {
                c = Max(Abs(l), Abs(u));/* after (1) of Usage */
                // h is a slack factor derived from the two biases. A larger h widens the band of
                // ranges treated as too narrow to split.
                h = 1.0 + ((unit5Bias >= 1.5 * unitHighBias + 0.5) ? 1 / (1 + unitHighBias) : 1.5 / (1 + unit5Bias));
                // A range is fuzzy when its width is within a few machine epsilons of its
                // magnitude, so subdividing it would only expose rounding noise.
                fuzz = (dx < c * h * Math.Max(1, n) * MachineEpsilon * 3);
            }

            if (fuzz)
            {
                // In the fuzzy case the cell size comes from the magnitude. Values above 10 are
                // compressed (for example, 100 becomes 19) before shrink_sml scales them down.
                if (c > 10)
                    c = 9 + c / 10;
                c = c * shrink_sml;
                // Dividing by nMinimum keeps the later minimum-count expansion from overshooting.
                if (nMinimum > 1) /* so don't overshoot below */
                    c = c / nMinimum;
            }
            else
            {
                // In the normal case the cell size is the range divided by the requested count n.
                c = dx;
                if (n > 1)
                    c = c / n;
            }

            if (c < double.NegativeInfinity)
            {
                c = double.NegativeInfinity;
            }
            else if (c * 10 > double.MaxValue)
            {
                // Caps c so that the 10·cd candidate below stays finite.
                c = 1.7976931348623158E+307;
            }

            // cd is the power of ten at or below c. The unit starts there and can move up to 2, 5
            // or 10 times cd.
            double cd = Pow(10.0, Math.Floor(Math.Log10(c)));
            double unit;


            /* unit = 10^floor(log10(c)) */

            unit = cd;
            // The unit moves to the next candidate when that candidate's excess over c is less
            // than a bias times c's excess over the current unit. h is reused to hold each
            // candidate. Example: Pretty(0, 97, 5) gives c = 19.4 and cd = 10. The candidate 20
            // wins, since 0.6 < 1.5 × 9.4, but 50 loses, so unit = 20.
            if (((h = 2.0 * cd) - c) < unitHighBias * (c - unit))
            {
                unit = h; if (((h = 5.0 * cd) - c) < unit5Bias * (c - unit))
                {
                    unit = h; if (((h = 10.0 * cd) - c) < unitHighBias * (c - unit))
                        unit = h;
                }
            }

            // ns and nu count units from zero to the lower and upper ends. eps keeps a value that
            // already lies on the grid from being pushed one unit outward. In the example, ns = 0
            // and nu = 5.
            double ns = Math.Floor(l / unit + eps);
            double nu = Math.Ceiling(u / unit - eps);


            /* eps_correction:
             *	0:  none
             *	1:  only when the interval is not fuzzy
             *	2:  always
             */

            if (eps_correction != 0 && (eps_correction > 1 || fuzz == false))
            {	/* eps correction */
                // With correction on, each nonzero end is scaled by 1 ∓ MachineEpsilon, and a zero
                // end becomes ∓double.Epsilon, before the loops below compare it to the grid.
                if (l != 0.0)
                    l *= (1.0 - MachineEpsilon);
                else // l == 0
                    l = -double.Epsilon;
                if (u != 0.0)
                    u *= (1.0 + MachineEpsilon);
                else // u == 0
                    u = double.Epsilon;
            }

            // These two loops make sure ns·unit ≤ l and nu·unit ≥ u, so the grid encloses the
            // (possibly adjusted) ends.
            while ((ns * unit > l))
             {
                 --ns;
             }

            while ((nu * unit < u))
            {
                ++nu;
            }

            // Adding 0.5 before the cast rounds the unit count to the nearest integer.
            int x = (int)(0.5 + (nu - ns));
            if (x < nMinimum)
            { /* be smarter */
                // Missing units are split between the two ends, and the odd one goes to the lower
                // side when ns ≥ 0. Example: 2 units with nMinimum 5 gives n_new = 3, so nu rises
                // by 1 and ns falls by 2.
                int n_new = (int)nMinimum - x;
                if (ns >= 0.0)
                {
                    nu += (n_new / 2);
                    ns -= (n_new / 2 + n_new % 2);
                }
                else
                {
                    ns -= (n_new / 2);
                    nu += (n_new / 2 + n_new % 2);
                }
                x = (int)nMinimum;
            }
            // In the example, l = 0, u = 100, n = 5, and the returned unit is 20. n is then
            // recomputed from the final ends, so it reflects the actual span.
            n = x;
            l = ns * unit;
            u = nu * unit;

            n = Math.Round((u - l) / unit);

            return unit;
        }

        /// <summary>
        /// Convenience wrapper for the base R_pretty0 algorithm - primary usage & exported
        /// </summary>
        /// <param name="a">Lower interval</param>
        /// <param name="b">Upper interval</param>
        /// <param name="n">"Pretty" interval number</param>
        /// <param name="minimumN">Minimum allowable value for n</param>
        /// <returns></returns>
        public static double Pretty(ref double a, ref double b, ref double n, double minimumN, bool exclusive)
        {
            // Uses fixed shrink and bias settings. exclusive chooses eps correction mode 1, which
            // applies only to ranges that are not fuzzy.
            return ForceToDouble(R_pretty0(ref a, ref b, ref n, minimumN, 0.75, 1.5, 1.125, exclusive ? 1 : 0));
        }

        public static double Pretty(ref double a, ref double b, ref double n)
        {
            // No minimum count and no eps correction.
            return ForceToDouble(Pretty(ref a, ref b, ref n, 0.0, false));
        }

        #endregion

        #region Sequences

        /// <summary>
        /// Builds a collection of double.
        /// </summary>
        public static double[] Sequence(double from, double to, double by)
        {
            // The count is the truncated number of steps plus one, so the last element can fall
            // short of to. Example: Sequence(0, 1, 0.3) gives 0, 0.3, 0.6, 0.9.
            double[] t = new double[(int)((to - from) / by) + 1];
            for (int i = 0; i < t.Length; i++)
            {
                // Each element is computed from from and its index rather than by repeated
                // addition, so rounding error does not accumulate along the array.
                t[i] = from + i * by;
            }
            return t;
        }

        /// <summary>
        /// Builds a collection of int.
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="by"></param>
        /// <returns></returns>
        public static int[] Sequence(int from, int to, int by)
        {
            // Integer division truncates toward zero. Sequence(1, 10, 3) gives 1, 4, 7, 10.
            int[] t = new int[(to - from) / by + 1];
            for (int i = 0; i < t.Length; i++)
            {
                t[i] = from + i * by;
            }
            return t;
        }



        public static IEnumerable<double> SequenceN(double from, double to, double n)
        {
            // Produces n evenly spaced values starting at from and stopping before to. Example:
            // SequenceN(0, 1, 4) gives 0, 0.25, 0.5, 0.75. The values are generated lazily on
            // enumeration.
            double by = (to - from) / n;
            // The loop runs while i < n, so a fractional n rounds up: n = 2.5 gives 3 values.
            for (int i = 0; i < n; i++)
            {
                yield return from + i * by;
            }
        }


        #endregion

        #region Pairwise(...)

        /// <summary>
        /// Upper-triangular array (diagonal included) of values obtained by applying the function to
        /// every pair of values within the given array on parameter Y
        /// </summary>
        public static double[] PairwiseUT(IEnumerable<double> y, PairwiseFunction fn)
        {
            // n items give n(n+1)/2 results, laid out row by row. For y = {a, b, c} the order is
            // f(a,a), f(a,b), f(a,c), f(b,b), f(b,c), f(c,c).
            int n = CollectionHelpers.Count(y);
            double[] ut = new double[(n * (n + 1)) / 2];

            IEnumerator<double> e0 = y.GetEnumerator();
            int j = 0;
            int iy = 0;

            while (e0.MoveNext())
            {
                // y is enumerated again for every outer item, so it must yield the same sequence
                // each time it is enumerated.
                IEnumerator<double> e1 = y.GetEnumerator();
                int k = 0;
                while (e1.MoveNext())
                {
                    if (k >= iy)
                    {
                        // k ≥ iy keeps the diagonal and the columns to its right.
                        ut[j++] = fn(e0.Current, e1.Current);
                    }
                    k++;
                }
                iy++;
            }

            return ut;
        }

        /// <summary>
        /// Pairwise function of the values from x and y arrays against each other.
        /// Properties:
        ///    * A,B,C are presented AB, AC, BC only
        ///    * And, f(a,a) is not contained in the resulting set
        /// </summary>
        public static double[] PairwiseTupleUT(IEnumerable<double> x, IEnumerable<double> y, PairwiseTupleFunction fn)
        {
            // Diagonal excluded: n items give n(n-1)/2 results, with pairs (i, j) for j > i in the
            // order (0,1), (0,2), (1,2), and so on.
            int n = CollectionHelpers.Count(x);
            double[] ut = new double[(n * (n + 1)) / 2 - n];

            int ix = 0;
            IEnumerator<double> e0x = x.GetEnumerator();
            IEnumerator<double> e0y = y.GetEnumerator();
            int iy = 0;

            // x and y are walked in lockstep as paired columns. If y is shorter, the walk stops
            // early and the slots it never reaches stay 0.
            while (e0x.MoveNext() && e0y.MoveNext())
            {
                double xi = e0x.Current;
                double yi = e0y.Current;

                IEnumerator<double> e1x = x.GetEnumerator();
                IEnumerator<double> e1y = y.GetEnumerator();
                int k = 0;
                while (e1x.MoveNext() && e1y.MoveNext())
                {
                    // The strict test skips f(a, a).
                    if (k > iy)
                    {
                        double xj = e1x.Current;
                        double yj = e1y.Current;
                        ut[ix] = fn(xi, xj, yi, yj);
                        ix++;
                    }
                    k++;
                }
                iy++;
            }

            return ut;
        }
        public delegate double PairwiseTupleFunction(double xi, double xj, double yi, double yj);

        /// <summary>
        /// Evaluates fn for every (x_n, y_m) in the matrix of dimension n,m.
        /// </summary>
        public static double[] Pairwise(IEnumerable<double> x, IEnumerable<double> y, PairwiseFunction fn)
        {
            // Results are stored row by row: fn(x[i], y[j]) goes at index i·m + j. Example: x =
            // {1, 2}, y = {10, 20, 30} gives f(1,10), f(1,20), f(1,30), f(2,10), and so on.
            int n = CollectionHelpers.Count(x), m = CollectionHelpers.Count(y);
            double[] nm = new double[n * m];

            int k = 0;
            IEnumerator<double> enu;
            foreach (double d in x)
            {
                // A fresh enumerator of y is taken for each x, so y must be enumerable more than
                // once.
                enu = y.GetEnumerator();
                while (enu.MoveNext())
                {
                    nm[k++] = fn(d, enu.Current);
                }
            }

            return nm;
        }

        #endregion



        public delegate double Fn(double d);
        public delegate double FnGetValue<T>(T t);
        public delegate double PairwiseFunction(double x, double y);
        /// <summary>
        /// Inside Maths this declaration takes precedence over System.Func for the name Func.
        /// </summary>
        public delegate TResult Func<T, TResult>(T t);

        #region Maths.Special

        /// <summary>
        /// Special functions and statistical distribution functions
        /// </summary>
        public class Special
        {
            #region EXTERN

            /// <summary>
            /// Each member is a P/Invoke binding into a native library. The library is loaded on
            /// first call, and if it cannot be found that call throws DllNotFoundException. bool
            /// parameters use the default marshalling as a 4-byte Win32 BOOL, and ref doubles
            /// receive values written by the native side.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double Beta(double a, double b);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double BetaDerivative(double a, double b, double x);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double BetaRegularized(double a, double b, double x);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double BetaRegularizedC(double a, double b, double x);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double InverseBetaRegularized(double a, double b, double x);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double InverseBetaRegularizedC(double a, double b, double y);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern void InverseBetaRegularized2(double a, double b, double p, ref double x, ref double y);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern void InverseBetaRegularizedC2(double a, double b, double q, ref double x, ref double y);

            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double GammaDerivative(double a, double x);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double GammaRegularized(double a, double x);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double GammaRegularizedC(double a, double x);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double InverseGammaRegularized(double a, double p);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double InverseGammaRegularizedC(double a, double q);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double GammaLn(double x);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double Gamma(double x);

            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double LogXplus1(double x);

            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double Test(double df, double x);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double BinomialPDF(double x, double n, double ps);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double BinomialCDF(double x, double n, double ps, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double BinomialICDF(double p, double n, double ps, bool complement, int rounding);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double BinomialPS(double p, double x, double n, int limit);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double KolmogorovCDF(double x, double n, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double KolmogorovICDF(double p, double n, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double HypergeometricPDF(double k, double r, double n, double N);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double HypergeometricCDF(double k, double r, double n, double N, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double HypergeometricICDF(double p, double r, double n, double N, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double FNCHypergeometricICDF(double p, int n, int m, int N, double odds, bool complement, double precision);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double FNCHypergeometricCDF(int x, int n, int m, int N, double odds, bool complement, double precision);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double FNCHypergeometricMoments(int n, int m, int N, double odds, ref double mean, ref double variance);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double StudentTPDF(double x, double v);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double StudentTCDF(double x, double v, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double StudentTICDF(double p, double v, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double ChiSquaredPDF(double x, double v);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double ChiSquaredCDF(double x, double v, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double ChiSquaredICDF(double p, double v, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double FisherFPDF(double x, double v1, double v2);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double FisherFCDF(double x, double v1, double v2, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double FisherFICDF(double p, double v1, double v2, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double BetaPDF(double x, double alpha, double beta);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double BetaCDF(double x, double alpha, double beta, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double BetaICDF(double p, double alpha, double beta, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double GammaPDF(double x, double shape, double scale);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double GammaCDF(double x, double shape, double scale, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double GammaICDF(double p, double shape, double scale, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double NormalPDF(double x, double mean, double scale);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double NormalCDF(double x, double mean, double scale, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double NormalICDF(double p, double mean, double scale, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double MCaCDF(double x, int k, double df, double[] lambda, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double MCaICDF(double q, int k, double df, double[] lambda, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double MCbCDF(double x, int k, double df, double[] lambda, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double MCbICDF(double q, int k, double df, double[] lambda, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double MCcCDF(double x, int k, double df, double[] lambda, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern double MCcICDF(double q, int k, double df, double[] lambda, bool complement);

            /// <summary>
            /// Returns a native handle that RandomUniformInteger takes. Each handle must later be
            /// passed to DeleteRandomStream, since nothing in this file releases it.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern IntPtr CreateRandomStream(int seed);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern void DeleteRandomStream(IntPtr stream);
            [DllImport("IxmeRa.Core.Math.DLL")]
            public static extern void RandomUniformInteger(IntPtr stream, int[] p, int n);

            #endregion

            // Some secondary statistical functions

            public static double LnFactorial(long x)
            {
                double f;
                // Values of x below 7 are read directly from the table.
                if (x < 7)
                {
                    f = aLnFact[x];
                }
                else
                {
                    // From x = 7 upward, a Stirling-type series in t = x + 1 is used, with
                    // correction terms in powers of 1/t².
                    double t = x + 1;
                    double t2 = 1 / (t * t);
                    f = ((t - 0.5) * Math.Log(t)) - t + 0.918938533205 +
                        (((4 - 3 * t2) * t2 - 14) * t2 + 420) / (5040 * t);
                }
                return f;
            }

            public static double BinomialCoefficient(long N, long k)
            {
                // Example: N = 5, k = 2 computes exp(4.78749 - 0.69315 - 1.79176) = exp(2.30258) ≈
                // 10.0000, which rounds to 10.
                if (k < 0 || k > N) return 0.0;

                // Rounding to the nearest integer removes the approximation error from the
                // exponent of log-factorials. N = 0 with k = 0 gives 1, and a k outside 0..N gives 0.
                return (N != 0 ? Maths.RoundNearest(System.Math.Exp(LnFactorial(N) - LnFactorial(k) - LnFactorial(N - k)), 1) : 1);
            }

            /// <summary>
            /// Exactly seven entries, matching the x &lt; 7 test above.
            /// </summary>
            private static readonly double[] aLnFact = new double[] { 0.0, 0.0, 0.69314718056, 1.79175946923, 3.17805383035, 4.78749174278, 6.57925121101 };
        }
        #endregion

        #region Summation

        /// <summary>
        /// Based on http://en.wikipedia.org/wiki/Kahan_summation_algorithm
        /// 
        /// Kahan summation is a SIGNIFICANTLY more stable method of summation, than naive summation.
        /// This is usually implemented in C(++) as:
        /// 
        ///     inline double KahanSum(double *doubleMeasurements, int size)
        ///     {
        ///         double res = 0.0;
        ///         double C = 0.0;
        ///         for (int i = 0; i &lt; size; ++i)
        ///         {
        ///             double y = doubleMeasurements[i] - C;
        ///             double t = res + y;
        ///             C = (t - res) - y;
        ///             res = t;
        ///         }
        ///         return res;
        ///     }
        ///     
        /// .. but .NET surprisingly calculates intermediates in extended precision, so is adjusted here to allow for this.
        /// </summary>
        public class AccumulatorKahan
        {
            /// <summary>
            /// c carries the rounding error from the previous Add. sum starts at 0 unless a start
            /// value is given.
            /// </summary>
            double c = 0.0;
            double sum;

            public AccumulatorKahan() { }
            public AccumulatorKahan(double start) { sum = start; }

            public void Add(double x)
            {
                // The explicit casts force each intermediate to double precision, so c captures
                // exactly the error made in storing t.
                double y = (double)(x - c);
                double t = (double)(sum + y);
                c = (t - sum) - y;
                sum = t;
            }

            /// <summary>
            /// Converting an accumulator to double reads the running total. The pending correction
            /// in c is not included.
            /// </summary>
            public static implicit operator double(AccumulatorKahan f) { return f.sum; }
        }

        /// <summary>
        /// Accumulator class performing plain summation of the added values.
        /// </summary>
        public class Accumulator
        {
            /// <summary>
            /// Running total without compensation, for comparison with AccumulatorKahan or where
            /// speed matters more than accuracy.
            /// </summary>
            double sum = 0.0;

            public void Add(double x)
            {
                sum += x;
            }

            public static implicit operator double(Accumulator f) { return f.sum; }
        }
        #endregion

        #region Polynomial

        /// <summary>
        /// Polynomial with the given coefficients, lowest order first.
        /// </summary>
        public class Polynomial
        {
            #region Polynomial Members

            /// <summary>
            /// Coefficients, lowest order first. The caller's array is stored as given.
            /// </summary>
            private readonly double[] Beta;

            public Polynomial(params double[] beta)
            {
                Beta = beta;
            }

            public double Solve(double x)
            {
                // Horner's rule starting from the highest-order coefficient. There must be at
                // least one coefficient. Example: {1, 2, 3} at x = 2 gives 3, then 3·2 + 2 = 8,
                // then 8·2 + 1 = 17.
                double f = Beta[Beta.Length - 1];

                for (int i = Beta.Length - 2; i >= 0; i--)
                {
                    f = f * x + Beta[i];
                }

                return f;
            }

            public double this[int i]
            {
                get { return Beta[i]; }
            }
            #endregion
        }

        #endregion

        #region Conversion

        public class Conversion
        {
            public static double OddsToProportion(double odds)
            {
                if (odds == 0) return 0;
                // Infinite odds would make odds / (1 + odds) evaluate to NaN, so infinity maps to
                // 1 explicitly.
                if (Maths.IsPositiveInfinity(odds)) return 1;
                return odds / (1 + odds);
            }

            public static double LogOddsToProportion(double logodds)
            {
                if (Maths.IsNegativeInfinity(logodds)) return 0;
                if (Maths.IsPositiveInfinity(logodds)) return 1;
                // Example: log-odds ln 3 ≈ 1.0986 converts to odds 3, then to 3/4 = 0.75.
                return OddsToProportion(LogOddsToOdds(logodds));
            }

            public static double OddsToLogOdds(double odds)
            {
                if (odds == 0) return double.NegativeInfinity;
                if (Maths.IsPositiveInfinity(odds)) return double.PositiveInfinity;
                return Maths.Log(odds);
            }

            public static double ProportionToOdds(double proportion)
            {
                if (proportion == 0) return 0;
                // The end cases map to 0 and +infinity explicitly rather than relying on division.
                // Example: 0.75 gives 0.75/0.25 = 3.
                if (proportion == 1) return double.PositiveInfinity;
                return proportion / (1 - proportion);
            }

            public static double ProportionToLogOdds(double proportion)
            {
                // 0 and 1 map to ∓infinity before the log, which keeps them out of OddsToLogOdds's
                // general path.
                if (proportion == 0f) return double.NegativeInfinity;
                if (proportion == 1) return double.PositiveInfinity;
                return OddsToLogOdds(ProportionToOdds(proportion));
            }

            public static double LogOddsToOdds(double logodds)
            {
                if (Maths.IsNegativeInfinity(logodds)) return 0;
                if (Maths.IsPositiveInfinity(logodds)) return double.PositiveInfinity;
                return Maths.Exp(logodds);
            }
        }


        #endregion
    }
}
