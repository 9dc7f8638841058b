/*
 * Computes W and its p-value from the sorted, NaN-free values the base class holds. The
 * constructor rejects unusable samples and weights each gap between the ith smallest and ith
 * largest value by the coefficients from Coefficients. It then passes W and n to PValue. Both
 * helpers are static and rely only on n, W, Poly and the fixed tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;

namespace IxmeRa.Statistics.Normality
{
    /// <summary>
    /// Shapiro-Wilk W test for 3 to 5000 values by Royston's algorithm AS R94 (Royston 1995,
    /// Appl. Statist. 44, 547-551; approximations of Royston 1992): W = (Σ aᵢ (x₍ₙ₊₁₋ᵢ₎ − x₍ᵢ₎))²
    /// / Σ (xᵢ − x̄)², the coefficients from Blom's normal scores with Royston's polynomial
    /// corrections of the two outermost; p from the normalising transformation of ln(1 − W)
    /// (exact for n = 3).
    /// </summary>
    public class ShapiroWilkTest : NormalityTest
    {
        static readonly double[] C1 = { 0, 0.221157, -0.147981, -2.07119, 4.434685, -2.706056 };
        static readonly double[] C2 = { 0, 0.042981, -0.293762, -1.752461, 5.682633, -3.582633 };
        static readonly double[] C3 = { 0.544, -0.39978, 0.025054, -6.714e-4 };
        static readonly double[] C4 = { 1.3822, -0.77857, 0.062767, -0.0020322 };
        static readonly double[] C5 = { -1.5861, -0.31082, -0.083751, 0.0038915 };
        static readonly double[] C6 = { -0.4803, -0.082676, 0.0030302 };
        static readonly double[] G = { -2.273, 0.459 };

        public ShapiroWilkTest(IEnumerable<double> values)
            : base(values)
        {
            W = double.NaN;
            int n = N;
            // Equal first and last sorted values mean there is no spread, so W stays NaN and p is
            // not set.
            if (n < 3 || n > 5000 || Sorted[n - 1] - Sorted[0] <= 0)
                return;

            double[] a = Coefficients(n);
            double mean = Sorted.Average();
            double ss = Sorted.Sum(x => (x - mean) * (x - mean));
            double sum = 0;
            // Pairs run for i = 1..n/2. For example, n = 5 uses x5 − x1 with a[1] and x4 − x2 with
            // a[2], and an odd n's middle value is left out.
            for (int i = 1; i <= n / 2; ++i)
                sum += a[i] * (Sorted[n - i] - Sorted[i - 1]);
            // Capped at 1 so that rounding cannot push W past its range before ln(1 − W) is taken.
            W = Math.Min(1, sum * sum / ss);
            p = PValue(W, n);
        }

        public double W { get; private set; }

        /// <summary>
        /// a₁..a₍ₙ/₂₎ (index 0 unused), normalised so that twice their sum of squares is 1.
        /// </summary>
        static double[] Coefficients(int n)
        {
            int half = n / 2;
            var a = new double[half + 1];
            if (n == 3)
            {
                // With n = 3, 2·a1² = 2·0.5 = 1, so the normalisation already holds.
                a[1] = Math.Sqrt(0.5);
                return a;
            }

            var m = new double[half + 1];
            double summ2 = 0;
            for (int i = 1; i <= half; ++i)
            {
                m[i] = NormalDistribution.Standard.InverseCDF((i - 0.375) / (n + 0.25));
                summ2 += m[i] * m[i];
            }
            // Blom scores are symmetric about zero, so doubling the lower half's squares gives Σm²
            // over all n.
            summ2 *= 2;
            double rsn = 1 / Math.Sqrt(n);
            double a1 = Poly(C1, rsn) - m[1] / Math.Sqrt(summ2);
            double fac;
            int first;
            // For n = 4 or 5 only a1 is corrected and a[2] comes from the loop. From n = 6, a2 is
            // corrected too.
            if (n > 5)
            {
                double a2 = Poly(C2, rsn) - m[2] / Math.Sqrt(summ2);
                fac = Math.Sqrt((summ2 - 2 * m[1] * m[1] - 2 * m[2] * m[2]) / (1 - 2 * a1 * a1 - 2 * a2 * a2));
                a[2] = a2;
                first = 3;
            }
            else
            {
                fac = Math.Sqrt((summ2 - 2 * m[1] * m[1]) / (1 - 2 * a1 * a1));
                first = 2;
            }
            a[1] = a1;
            // fac takes the corrected ends out of both the score sum and the unit total. The
            // negated lower-half scores scaled by it therefore keep 2Σa² = 1.
            for (int i = first; i <= half; ++i)
                a[i] = -m[i] / fac;
            return a;
        }

        static double PValue(double w, int n)
        {
            // In this exact case, W's minimum 0.75 gives asin(√0.75) = π/3 and p = 0, while W = 1
            // gives p = 1.
            if (n == 3)
                return Math.Max(0, 6 / Math.PI * (Math.Asin(Math.Sqrt(w)) - Math.PI / 3));

            double y = Math.Log(1 - w), m, s;
            if (n <= 11)
            {
                double gamma = Poly(G, n);
                // At or past gamma, ln(gamma − y) would be undefined, so a tiny p is returned
                // instead.
                if (y >= gamma)
                    return 1e-99;
                y = -Math.Log(gamma - y);
                m = Poly(C3, n);
                s = Math.Exp(Poly(C4, n));
            }
            else
            {
                m = Poly(C5, Math.Log(n));
                s = Math.Exp(Poly(C6, Math.Log(n)));
            }
            // W = 1 makes y = −∞ on either path, so the upper tail gives p = 1.
            return NormalDistribution.Standard.CCDF((y - m) / s);
        }

        /// <summary>
        /// c[0] + c[1]·x + c[2]·x² + ...
        /// </summary>
        static double Poly(double[] c, double x)
        {
            double result = 0;
            // Horner's rule works down from the highest power: Poly({1, 2, 3}, 2) runs 3, 8, 17.
            for (int i = c.Length - 1; i >= 0; --i)
                result = result * x + c[i];
            return result;
        }
    }
}
