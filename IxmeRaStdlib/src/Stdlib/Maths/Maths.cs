using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics.Contracts;
using System.Collections.Generic;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Stdlib.Maths
{
    /// <summary>
    /// Numeric interface to native math DLL.
    /// </summary>
    public static partial class Maths
    {
        /// <summary>
        /// Public constants.
        /// </summary>
        public const double MachineEpsilon = 0.00000000000000022204460492503131;

        #region extern
        [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
        public extern static void DisableMKLThreading();

        [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
        public extern static void SortDoubleArray(IntPtr p, int c);

        [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
        public extern static void ExtractSorted(IntPtr o, IntPtr s, IntPtr v, int c);
        #endregion
        #region Array sorted extraction
        /// <summary>
        /// Sort the array.
        /// </summary>
        /// <param name="d">Data</param>
        public static void Sort(this double[] d)
        {
            // Sorting works on the pinned storage of d itself; nothing is copied or returned.
            PassArray(d, SortDoubleArray);
        }
        /// <summary>
        /// Extract sorted values from array
        /// </summary>
        /// <param name="o">Array of indexes from original array</param>
        /// <param name="v">Array of sorted values from original array</param>
        /// <param name="s">The original array</param>
        public static void ExtractSorted(int[] o, double[] s, double[] v)
        {
            GCHandle hO = new GCHandle();
            GCHandle hS = new GCHandle();
            GCHandle hV = new GCHandle();
            try
            {
                hO = GCHandle.Alloc(o, GCHandleType.Pinned);
                hS = GCHandle.Alloc(s, GCHandleType.Pinned);
                hV = GCHandle.Alloc(v, GCHandleType.Pinned);
                // The native call gets one count, o.Length, for all three arrays, so s and v are
                // expected to hold at least that many elements.
                ExtractSorted(hO.AddrOfPinnedObject(), hS.AddrOfPinnedObject(), hV.AddrOfPinnedObject(), o.Length);
            }
            finally
            {
                hO.Free();
                hS.Free();
                hV.Free();
            }
        }
        #endregion

        #region Array marshalling
        public delegate void InvokeArrayFunction(IntPtr p, int c);
        public delegate T InvokeArrayFunction<T>(IntPtr p, int c);

        public static void PassArray(double[] d, InvokeArrayFunction iaf)
        {
            // Pinning stops the GC from moving d while native code holds its address. The handle
            // is freed in finally even if the call throws, so no array stays pinned.
            GCHandle h = GCHandle.Alloc(d, GCHandleType.Pinned);
            try
            {
                // The native side receives only a pointer and d.Length, and nothing else carries
                // the array's size.
                iaf(h.AddrOfPinnedObject(), d.Length);
            }
            finally
            {
                h.Free();
            }
        }

        public static T PassArray<T>(double[] d, InvokeArrayFunction<T> iaf)
        {
            GCHandle h = GCHandle.Alloc(d, GCHandleType.Pinned);
            T r = default(T);
            try
            {
                // If iaf throws, the exception propagates after unpinning, and default(T) is never
                // returned.
                r = iaf(h.AddrOfPinnedObject(), d.Length);
            }
            finally
            {
                h.Free();
            }
            return r;
        }
        #endregion

        #region relative equality
        /// <summary>
        /// Is a ~ b? 
        /// </summary>
        /// <param name="a">First value</param>
        /// <param name="b">Second value</param>
        /// <param name="maxRelativeError">maximum allowed relative error (eg 1e-5)</param>
        /// <param name="maxAbsoluteError">maximum allowed absolute error</param>
        /// <returns>True if the value are both almost equal</returns>
        public static bool AreAlmostEqual(double a, double b, double maxRelativeError, double maxAbsoluteError)
        {
            // if almost equal by absolute
            if (Abs(a - b) <= maxAbsoluteError)
                return true;
            // are they close enough compared to the biggest of the two?
            if (Abs((a - b) / (Abs(b) > Abs(a) ? b : a)) <= maxRelativeError)
                return true;
            // no
            return false;
        }

        /// <summary>
        /// Is a ~ b with maximum difference dictated in units of least precision etc.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="maxAbsoluteError"></param>
        /// <returns></returns>
        public static bool AreAlmostEqualAbsolute(double a, double b, double maxAbsoluteError)
        {
            // A zero relative bound leaves only the absolute test, since the relative test can
            // then pass only for equal values, and those have already passed.
            return AreAlmostEqual(a, b, 0.0, maxAbsoluteError);
        }

        /// <summary>
        /// Is a ~ b within n ulps?
        /// http://www.extremeoptimization.com/QuickStart/Floating-PointComparison.aspx
        /// </summary>
        /// <param name="a">First</param>
        /// <param name="b">Second</param>
        /// <param name="ulps">Units of least precision</param>
        /// <returns>true if a ~ b</returns>
        public static bool AreAlmostEqualULP(double a, double b, int ulps)
        {
            // deal with special cases
            if (IsInfinity(a) || IsInfinity(b))
                return a == b;
            // An infinity only matches an infinity of the same sign, as checked above. NaN matches
            // nothing, not even itself, so neither reaches the integer mapping.
            if (IsNaN(a) || IsNaN(b))
                return false;

            long lA = IEEE754.ToInt64(a);
            long lB = IEEE754.ToInt64(b);

            // negative numbers will have the reverse order
            if (lA < 0)
                lA = Int64.MinValue - lA;
            // Negative bit patterns are mirrored through Int64.MinValue. This keeps the integers
            // in the same order as the doubles on both sides of zero, so the ulp distance can be
            // counted across zero.
            if (lB < 0)
                lB = Int64.MinValue - lB;

            // ulps away
            if (Math.Abs(lA - lB) <= ulps)
                return true;

            // close enough
            return false;
        }

        /// <summary>
        /// Is a ~ b with maximum difference dictated in percentage difference
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="maxRelativeError"></param>
        /// <returns></returns>
        public static bool AreAlmostEqualRelative(double a, double b, double maxRelativeError)
        {
            // With a zero absolute bound, the difference is measured against the larger magnitude.
            // 100 and 101 differ by 1/101, about 0.0099, so they pass for maxRelativeError 0.01.
            // Two zeros pass the absolute test before the 0/0 division is reached.
            return AreAlmostEqual(a, b, maxRelativeError, 0.0);
        }
        #endregion

        /// <summary>
        /// C# allows double intermediates to be held at higher precision. The explicit cast narrows
        /// the value to a real 64-bit double. NoOptimization and NoInlining stop the JIT from
        /// removing the call, so the rounding helpers return what a stored double would hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        public static double ForceCastToDouble(double d)
        {
            return (double)(d);
        }

        /// <summary>
        /// Round double to a certain number of significant figures.  
        /// 
        ///   Values copied from matlab 1.23456e-10 -> 1.2345e-10
        ///                         0.00065004550 -> 0.0006500455
        /// </summary>
        /// <param name="x"></param>
        /// <param name="digits">1-15 number of digits, 15 is the most that is stored by a 64 bit double</param>
        /// <returns></returns>
        public static double RoundSF(double x, int digits)
        {
            Verify.Assert(digits > 0 && digits <= 15, "Digits must be between 1 and 15");
            // need a number and not zero for the method to work
            if (!IsFinite(x))
                return x;
            // Log10(0) is negative infinity and would make drnd meaningless, so zero is returned
            // as given, keeping its sign.
            if (IsZero(x))
                return x;
            // ignore sign
            double sign = Sign(x);
            // Floor(x + 0.5) in the far-range branch rounds half away from zero only for
            // non-negative x, so the sign is split off here and reapplied at the end.
            x = Abs(x);
            // order
            double exp = Log10(x);
            // round to x sig fig (1 to X.)
            int drnd = (int)(digits - 1 - Math.Floor(exp));
            // Below 10^306 in magnitude, one or two powers of ten are enough. The other branch
            // covers values near either end of the double range: it spreads the scale over e1 and
            // e2 and rounds with +0.5 and Floor.
            if (Math.Abs(exp) < 306)
            {
                // ok - larger and we end up with stuff
                double ex = 1.0;
                if (drnd > 308)
                {
                    // 10^drnd overflows past 10^308, so the scale is split into e = 10^308 and ex
                    // = 10^(drnd - 308), applied one after the other. drnd is at most 320 here
                    // because exp is above -306.
                    ex = Math.Pow(10.0, drnd - 308);
                    drnd = 308;
                }
                if (drnd > 0)
                {
                    double e = (Math.Pow(10.0, drnd));
                    return ForceCastToDouble(sign * ((Math.Round(x * e * ex, MidpointRounding.AwayFromZero) / e) / ex));
                }
                else
                {
                    // A drnd of zero or less rounds left of the decimal point. For 12345.678 with
                    // 3 digits, drnd = -2, so 123.45678 rounds to 123 and comes back as 12300.
                    double e = Math.Pow(10.0, -drnd);
                    return ForceCastToDouble(sign * (Math.Round(x / e, MidpointRounding.AwayFromZero) * e));
                }
            }
            else
            {
                // m and exp have to preserved else we end up 20 sf after a single round op
                bool preround = exp < 308;
                // scale to just over the number of required digits
                int sigd = digits + ((drnd > 0) ? 1 : -1) * 15;
                double e1 = Math.Pow(10.0, sigd);
                x *= e1;
                // scale to a power of ten to preserve magnitude and sf digits when we multiply back later
                double e2 = Math.Pow(10.0, drnd - sigd);
                x *= e2;
                // rounding high to preserve lowest sig fig - or we might end up chopping off some significant figures
                if (preround)
                    x += 0.5;
                // chop off the extra information we have added
                x = Math.Floor(x) / e1;
                // back to original sig fig
                return ForceCastToDouble(sign * x / e2);
            }
        }

        private static readonly double[] ScaleUnits = new[] { 1.0, 2.0, 2.5, 5.0, 10.0 };
        // required 100000000
        private static readonly double m = Math.Pow(10.0, 8.0);

        /// <summary>
        /// Round double to a reasonable unit for display
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static double RoundUpUnits(double d)
        {
            // Zero, negative, NaN and infinite input all return 1e-7 rather than failing.
            if (IsNaN(d) || IsInfinity(d) || d <= 0)
                return 0.0000001;

            double expUp = Math.Log10(d);
            // For d of 1 or more the cast truncates, which equals Floor. Below 1, Floor is needed
            // because the cast would take -1.5 to -1. Either way, t = 10^exp brings d to about [1,
            // 10).
            int exp = (int)((expUp < 0) ? Math.Floor(expUp) : (expUp));
            double t = Math.Pow(10.0, exp);
            d /= t;

            int i;
            // Picks the first unit not below d. For 370, t = 100 and d = 3.7, so 5 is chosen and
            // 500 returned. For 0.03, t = 0.01 and d is about 3, giving 0.05.
            for (i = 0; i < ScaleUnits.Length && d > ScaleUnits[i]; i++)
                ;
            // Keeps the index in range when d ends slightly above 10 after rounding in Log10 and
            // the division.
            if (i >= ScaleUnits.Length)
                i = ScaleUnits.Length - 1;
            // 14 significant figures remove the representation error left by multiplying a unit by
            // a power of ten, such as 2.5 * 0.01.
            return RoundSF(ScaleUnits[i] * t, 14);
        }

        /// <summary>
        /// Round a number towards 0
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double RoundOff(double x)
        {
            return Math.Truncate(x);
        }
        /// <summary>
        /// Round a number towards 0
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double RoundOff(double x, double unit)
        {
            return ForceCastToDouble(RoundOff(x / unit) * unit);
        }
        public static double RoundNearest(double x)
        {
            // Math.Round rounds halves to even by default. AwayFromZero sends 2.5 to 3 and -2.5 to
            // -3.
            return Math.Round(x, MidpointRounding.AwayFromZero);
        }
        public static double RoundNearest(double x, double unit)
        {
            // Rounds in multiples of unit: 7.3 at unit 0.5 is 14.6 units, which rounds to 15,
            // giving 7.5. unit must not be zero.
            return ForceCastToDouble(RoundNearest(x / unit) * unit);
        }
        public static double RoundUp(double x)
        {
            return Math.Ceiling(x);
        }
        public static double RoundUp(double x, double unit)
        {
            return ForceCastToDouble(RoundUp(x / unit) * unit);
        }
        public static double RoundDown(double x)
        {
            return Math.Floor(x);
        }
        public static double RoundDown(double x, double unit)
        {
            return ForceCastToDouble(RoundDown(x / unit) * unit);
        }
        /// <summary>
        /// Round a number away from 0.
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double RoundAway(double x)
        {
            // Zero, including -0.0, returns +0.0. RoundAway(-1.2) is -2 and RoundAway(1.2) is 2.
            return (x < 0) ? RoundDown(x) : (x > 0 ? RoundUp(x) : 0.0); 
        }
        public static double RoundAway(double x, double unit)
        {
            return ForceCastToDouble(RoundAway(x / unit) * unit);
        }
        /// <summary>
        /// Determine the number of digits required to properly show information for the value when displayed in decimal form; any more digits than this are essentially noise. (See
        /// “Predicting a good FLT_DECIMAL_DIG Value; C 2010 additions to standard library float.h”).
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static int DetermineDPs(this double d)
        {
            const double decimalMax = 9;
            if (!IsNaN(d))
            { 
                double dExp = m;
                for (int i = (int)decimalMax - 1; i >= 0; i--)
                {
                    // Tests decimal places from the eighth down and returns the first one holding
                    // a non-zero digit. So 0.125 gives 3 (125 % 10 = 5 at i = 3), while integers
                    // and NaN give 0. Digits past the eighth place are not examined.
                    if ((Math.Round(Math.Abs(d * dExp)) % 10.0) >= 1.0)
                        return i;
                    dExp /= 10.0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Extension math to double
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static bool IsZero(this double x)
        {
            return x == 0;
        }
        public static bool IsFinite(this double x)
        {
            return !(double.IsNaN(x) || double.IsInfinity(x));
        }
        public static bool IsNaN(this double x)
        {
            return double.IsNaN(x);
        }
        public static bool IsInfinity(this double x)
        {
            return double.IsInfinity(x);
        }
        public static bool IsNegativeInfinity(this double x)
        {
            return double.IsNegativeInfinity(x);
        }
        public static bool IsPositiveInfinity(this double x)
        {
            return double.IsPositiveInfinity(x);
        }
        public static bool IsInteger(this double x)
        {
            // NaN is never an integer here because NaN != NaN. Both infinities count as integers
            // because Truncate returns them unchanged.
            return x == Math.Truncate(x);
        }
        #region double methods

        public static double Abs(double x)
        {
            return Math.Abs(x);
        }
        /// <summary>
        /// ln(x)
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Log(double x)
        {
            return Math.Log(x);
        }
        /// <summary>
        /// log_10(x)
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Log10(double x)
        {
            return Math.Log10(x);
        }
        /// <summary>
        /// ln(x), or 0 when x is 0
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Log0(double x)
        {
            // 0 gives 0 instead of negative infinity, while negative x still gives NaN from
            // Math.Log.
            if (x == 0)
                return 0.0;
            return Math.Log(x);
        }
        public static double Exp(double x)
        {
            return Math.Exp(x);
        }
        public static double Pow(double x, double y)
        {
            return Math.Pow(x, y);
        }
        public static double Pow2(double x)
        {
            return x * x;
        }
        public static double Pow3(double x)
        {
            return x * x * x;
        }
        public static double Identity(double x)
        {
            return x;
        }
        public static double Sqrt(double x)
        {
            return Math.Sqrt(x);
        }
        public static double Cubert(double x)
        {
            // Math.Pow returns NaN for a negative base with a non-integer exponent, so negative x
            // gives NaN rather than a negative root.
            return Math.Pow(x, 1.0 / 3.0);
        }
        public static double Reciprocal(double x)
        {
            return 1 / x;
        }
        public static int Sign(double x)
        {
            return Math.Sign(x);
        }
        public static double Min(double a, double b)
        {
            return Math.Min(a, b);
        }
        /// <summary>
        /// NaN comes back only when both arguments are NaN, whereas Math.Min returns NaN if either
        /// one is.
        /// </summary>
        public static double MinIgnoreNaN(double a, double b)
        {
            if (IsNaN(a))
                return b;
            else if (IsNaN(b))
                return a;
            else
                return Math.Min(a, b);
        }
        public static double Max(double a, double b)
        {
            return Math.Max(a, b);
        }
        /// <summary>
        /// NaN comes back only when both arguments are NaN, whereas Math.Max returns NaN if either
        /// one is.
        /// </summary>
        public static double MaxIgnoreNaN(double a, double b)
        {
            if (IsNaN(a))
                return b;
            else if (IsNaN(b))
                return a;
            else
                return Math.Max(a, b);
        }
        public static double Bound(this double x, double a, double b)
        {
            // double.CompareTo orders NaN below every number, so without this check a NaN would be
            // clamped to a.
            if (IsNaN(x))
                return x;
            return Bound<double>(x, a, b);
        }
        #endregion
        #region minmax 
        /// <summary>
        /// Comparable type bounds
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <param name="low"></param>
        /// <param name="high"></param>
        /// <returns></returns>
        public static T Bound<T>(this T value, T low, T high) where T : IComparable<T>
        {
            int rMin = value.CompareTo(low);
            int rMax = value.CompareTo(high);
            // low is tested first, so a value under low returns low even when low is above high.
            // Otherwise a value over high returns high. Values equal to an end count as inside.
            return (rMin >= 0) ? ((rMax <= 0) ? value : high) : low;
        }
        public delegate double FnGetValue<T>(T t);
        /// <summary>
        /// Inside Maths this name hides System.Func, so Sum&lt;T&gt; with Func&lt;T, int&gt; takes
        /// this delegate. A lambda converts to it; a System.Func instance does not.
        /// </summary>
        public delegate TResult Func<T, TResult>(T t);

        public static Interval Bounds(IEnumerable<double> x)
        {
            double a = double.PositiveInfinity;
            double b = double.NegativeInfinity;
            foreach (double d in x)
            {
                // Math.Min and Math.Max return NaN when either argument is NaN, so one NaN in x
                // makes both ends NaN. Empty x gives (+infinity, -infinity).
                a = Math.Min(d, a);
                b = Math.Max(d, b);
            }
            return new Interval(a, b);
        }

        /// <summary>
        /// Minimum of a collection of numbers (by default infinity)
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Min(IEnumerable<double> x)
        {
            // Empty input gives +infinity, and a single NaN element makes the result NaN, unlike
            // Mean, which skips NaN.
            double r = double.PositiveInfinity;
            foreach (double d in x)
                r = Math.Min(d, r);
            return r;
        }
        /// <summary>
        /// Maximum of a collection of numbers (by default -infinity)
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Max(IEnumerable<double> x)
        {
            double r = double.NegativeInfinity;
            foreach (double d in x)
                r = Math.Max(d, r);
            return r;
        }

        public static double Mean(IEnumerable<double> x)
        {
            // Kahan summation keeps rounding error down on long inputs. NaN values are left out of
            // both the sum and the count, so empty or all-NaN input gives NaN.
            AccumulatorKahan sum = new AccumulatorKahan();
            int n = 0;
            foreach (double d in x)
            {
                if (!double.IsNaN(d))
                {
                    sum.Add(d);
                    n++;
                }
            }
            return (n < 1) ? double.NaN : (((double)sum) / n);
            // ignore NA
        }

        #endregion
        #region ordering
        /// <summary>
        /// Swap two comparable objects
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="o1"></param>
        /// <param name="o2"></param>
        public static void Swap<T>(ref T o1, ref T o2)
        {
            T tmp = o1;
            o1 = o2;
            o2 = tmp;
        }

        /// <summary>
        /// Ensure the two comparable objects are ordered. If they are not, swap them.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="x1"></param>
        /// <param name="x2"></param>
        public static void Ordered<T>(ref T x1, ref T x2)
            where T : IComparable<T>
        {
            // Only a strictly greater x1 causes a swap, so equal values keep their places.
            if (x1.CompareTo(x2) > 0)
                Maths.Swap<T>(ref x1, ref x2);
        }
        public static void Ordered(ref double d1, ref double d2)
        {
            if (!IEEE754.Unordered(d1, d2))
                Ordered<double>(ref d1, ref d2);
        }
        #endregion

        #region sums
        public static double Sum(this IEnumerable<double> set)
        {
            double s = 0.0;
            // A null set sums to 0 here, while SumKahan needs a non-null set.
            if (set != null) 
                foreach (double d in set) 
                    s += d;
            return s;
        }
        public static double Sum2(this IEnumerable<double> set)
        {
            double s = 0.0;
            if (set != null) 
                foreach (double d in set) 
                    s += Pow2(d);
            return s;
        }
        public static double SumKahan<T>(this IEnumerable<T> set, FnGetValue<T> fnGetValue)
        {
            double acc = 0;
            double val = 0;
            double term;
            foreach (T obj in set)
            {
                // val holds the part of the previous term lost to rounding. Subtracting it from
                // the next term adds it back, the same scheme as AccumulatorKahan. Unlike Sum, set
                // must not be null.
                term = fnGetValue(obj) - val;
                double tmp = acc + term;
                val = tmp - acc - term;
                acc = tmp;
            }
            return acc;
        }
        public static int Sum(this IEnumerable<int> set)
        {
            int s = 0;
            if (set != null) 
                foreach (int d in set) 
                    s += d;
            return s;
        }
        public static double Sum<T>(this IEnumerable<T> set, FnGetValue<T> fnGetValue)
        {
            double s = 0;
            if (set != null) 
                foreach (T d in set) 
                    s += fnGetValue(d);
            return s;
        }
        public static int Sum<T>(this IEnumerable<T> set, Func<T, int> fnGetValue)
        {
            int s = 0;
            if (set != null) 
                foreach (T d in set) 
                    s += fnGetValue(d);
            return s;
        }
        public static double SmallestDelta(this IEnumerable<double> set)
        {
            double min = double.MaxValue;
            double last = double.NaN;
            foreach (double d in set)
            {
                // Non-finite values are skipped, and the gap spans over them. Only positive steps
                // between consecutive values count, so {1, 3, 2, 2.5} gives 0.5 from the steps 2,
                // -1 and 0.5. Fewer than two finite values, or no rising step, gives NaN.
                if (IsFinite(d))
                {
                    if (!IsNaN(last))
                        if (d - last > 0.0 && d - last < min)
                            min = d - last;
                    last = d;
                }
            }
            if (min != double.MaxValue)
                return min;
            return double.NaN;
        }
        #endregion
        #region sequences
        public static IEnumerable<double> Sequence(double from, double to, double by = 1.0)
        {
            // The count is truncated, so to is included only when whole steps reach it. (0, 1,
            // 0.25) gives 5 values, while a 0.3 step gives four values ending near 0.9. Each value
            // is from + i * by, so repeated adding builds up no error.
            for (int i = 0; i < (int)((to - from) / by) + 1; i++)
            {
                yield return from + i * by;
            }
        }
        /// <summary>
        /// Repeat a sequence x n until end
        /// </summary>
        /// <param name="start">start</param>
        /// <param name="repeat">number of times to repeat sequence</param>
        /// <param name="end">end of the sequence</param>
        /// <returns></returns>
        public static IEnumerable<int> RepeatSequence(int start = 1, int repeat = 1, int end = int.MaxValue)
        {
            // end is exclusive, and each value is yielded repeat times, so (1, 2, 4) gives 1 1 2 2
            // 3 3. With the defaults it runs up to int.MaxValue - 1, so the caller has to stop
            // enumerating.
            for (int i = start; i < end; i++)
                for (int n = 0; n < repeat; n++)
                    yield return i;
        }
        /// <summary>
        /// Repeat a sequence x n until end
        /// </summary>
        /// <param name="start">start</param>
        /// <param name="repeat">number of times to repeat sequence</param>
        /// <param name="end">end of the sequence</param>
        /// <returns></returns>
        public static IEnumerable<double> RepeatSequenceDouble(int start = 1, int repeat = 1, int end = int.MaxValue)
        {
            for (double i = start; i < end; i++)
                for (int n = 0; n < repeat; n++)
                    yield return i;
        }
        public static IEnumerable<int> Sequence(int from, int to, int by = 1)
        {
            // Integer division truncates. (1, 10, 3) gives 9 / 3 + 1 = 4 values: 1, 4, 7, 10. by =
            // 0 throws DivideByZeroException.
            for (int i = 0; i < (to - from) / by + 1; i++)
            {
                yield return from + i * by;
            }
        }


        public static IEnumerable<T> Repeat<T>(int c, T value)
        {
            // A c of zero or less yields nothing.
            for (int i = 0; i < c; i++)
            {
                yield return value;
            }
        }

        public delegate double PairwiseFunction(double x, double y);

        public static double[] PairwiseUT(IEnumerable<double> y, PairwiseFunction fn)
        {
            int Ny = CollectionHelpers.Count(y);
            // Upper triangle including the diagonal, row by row. For 3 values the order is (0,0)
            // (0,1) (0,2) (1,1) (1,2) (2,2), which is 3 * 4 / 2 = 6 entries.
            double[] v = new double[Ny * (Ny + 1) / 2];
            var en = y.GetEnumerator();
            int p = 0;
            for (int i = 0; en.MoveNext(); i++)
            {
                // y is enumerated again for every row, so it must yield the same items in the same
                // order each time.
                var en2 = y.GetEnumerator();
                for (int j = 0; en2.MoveNext(); j++)
                    if (j >= i)
                        v[p++] = fn(en.Current, en2.Current);
            }
            return v;
        }
        public static double[] Pairwise(IEnumerable<double> x, IEnumerable<double> y, PairwiseFunction fn)
        {
            int Nx = CollectionHelpers.Count(x);
            int Ny = CollectionHelpers.Count(y);
            double[] v = new double[Ny * Nx];
            var en = x.GetEnumerator();
            for (int i = 0; en.MoveNext(); i++)
            {
                var en2 = y.GetEnumerator();
                for (int j = 0; en2.MoveNext(); j++)
                    v[i * Ny + j] = fn(en.Current, en2.Current);
            }
            return v;
        }
        #endregion
    }
}
