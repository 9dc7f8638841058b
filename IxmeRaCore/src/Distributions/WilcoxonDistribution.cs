/*
 * Gives the exact null distribution of a signed-rank sum over the ranks 1..N. It counts the
 * subsets of {1..N} that add to each total and divides each count by 2^N. Only the left half of
 * the counts is built, once and only on first use. Totals above the mean are read through the
 * symmetry count(k) = count(N(N+1)/2 - k). The quantile methods walk the cumulative counts from
 * whichever tail is nearer.
 */
using System;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;
using M = IxmeRa.Stdlib.Maths.Maths;

namespace IxmeRa.Core.Distributions
{
    public class WilcoxonDistribution : DiscreteProbabilityDistribution
    {
        /// <summary>
        /// _w[j] holds the number of subsets of {1..N} whose ranks sum to j, for j up to the mean
        /// only. It stays null until GenerateTable runs.
        /// </summary>
        private double[] _w;
        public readonly double N;

        public WilcoxonDistribution(double n)
        {
            Verify.IsFinitePositiveGT0(n, "n");
            // n is rounded to the nearest whole number, so 4.6 becomes 5.
            N = M.RoundDown(n + 0.5);
        }

        #region Distribution Generation

        private void GenerateTable()
        {
            if (_w == null)
            {
                // The size limit is checked only here, so Mean, Variance and Support still work
                // for N above 1000.
                Verify.IsFiniteBetweenInclusive(N, 1, 1000, "n");
                // _w[0] and _w[1] start as the empty set and the set {1}. Each rank i is then
                // added by a downward 0/1 knapsack pass. For example, N = 3 gives counts [1, 1, 1,
                // 2] for totals 0 to 3, and 2 is the count for {3} and {1, 2}.
                _w = new double[(int) M.Max(Mean + 1, 2)];
                _w[0] = _w[1] = 1;
                for (int i = 2; i < N + 1; i++)
                {
                    // The pass runs downward so that each rank is used at most once per subset.
                    for (int j = Math.Min(i*(i + 1)/2, (int) Mean); j >= i; j--)
                        _w[j] += _w[j - i];
                }
            }
        }

        private double SignRankCount(int k)
        {
            GenerateTable();
            // Totals past the mean are read from the mirrored index b - k. For N = 3, k = 5 reads
            // _w[1].
            return _w[k > Mean ? (int) Support.b - k : k];
        }

        #endregion

        #region Distribution

        public double Mean
        {
            get { return N*(N + 1)/4; }
        }

        public double Variance
        {
            get { return N*(N + 1)*(2*N + 1)/24; }
        }

        public double SD
        {
            get { return M.Sqrt(Variance); }
        }

        public Interval Support
        {
            get { return new Interval(0, N*(N + 1)/2); }
        }

        /// <summary>
        /// Returns the value of the PDF.
        /// </summary>
        /// <param name="x">The value.</param>
        /// <returns></returns>
        public override double PDF(double x)
        {
            if (M.IsNaN(x)) return Double.NaN;
            int k = (int) M.RoundDown(x + 0.5);
            if (M.Abs(x - k) > 1E-7) return Double.NaN;
            // This is count / 2^N, computed through logarithms.
            return (Support.Excludes(k)) ? 0.0 : M.Exp(M.Log(SignRankCount(k)) - N * M.Log(2));
        }

        /// <summary>
        /// Returns the value of the CDF => sum of PDF(i), i &lt;= k.
        /// </summary>
        /// <param name="x">The value.</param>
        /// <returns></returns>
        public override double CDF(double x)
        {
            x = M.RoundDown(x + 1E-7);
            if (Double.IsNaN(x)) return Double.NaN;
            if (x < Support.a) return 0.0;
            if (x >= Support.b) return 1.0;
            // This is the probability 2^-N of each single subset.
            double sum = M.Exp(-N * M.Log(2));
            if (x <= Mean)
            {
                double total = 0;
                for (int k = 0; k <= x; k++)
                    total += SignRankCount(k) * sum;
                return total;
            }
            else
            {
                double total = 0;
                // Above the mean, the CDF is 1 - P(K < b - x). For N = 3 and x = 4, that is 1 - (1
                // + 1) / 8 = 0.75.
                x = Support.b - x;
                for (int i = 0; i < x; i++)
                    total += SignRankCount(i) * sum;
                return .5 - total + .5;
            }
        }

        /// <summary>
        /// Returns the value of the CCDF = 1 - CDF(X).
        /// </summary>
        /// <param name="x">The value.</param>
        /// <returns></returns>
        public override double CCDF(double x)
        {
            return 1 - CDF(x);
        }

        public override double InverseCDF(double p)
        {
            return InverseCDF(p, QuantilePolicy.AtLeast);
        }

        /// <summary>
        /// Returns the value p from the CDF.
        /// </summary>
        /// <param name="p">The probability > 0.</param>
        /// <param name="rounding">The rounding behaviour on the returned value.</param>
        /// <returns></returns>
        public double InverseCDF(double p, QuantilePolicy rounding)
        {
            if (Double.IsNaN(p) || p < 0 || p > 1) return Double.NaN;
            // A p below the first step, P(K = 0), gives 0.
            if (PDF(0) > p + 2.220446049250313E-16) return 0;
            if (p == 1) return Support.b;

            double pactual;
            double x = SumLeftTail(p, out pactual);
            // When p lands on a step, that step is returned whatever the rounding.
            if (M.AreAlmostEqualAbsolute(p, pactual, 1E-14)) return x;
            // Otherwise AtMost steps back one. For N = 3 and p = 0.3, the walk finds 2 (CDF
            // 0.375), and AtMost gives 1 (CDF 0.25).
            x = (rounding == QuantilePolicy.AtLeast) ? x : x - 1;
            if (!Support.Includes(x)) return 0.0;
            return x;
        }

        public double SumLeftTail(double p, out double pactual)
        {
            const double dp = 2.220446049250313E-15;
            double sum = M.Exp(-N*M.Log(2));

            pactual = 0;
            int i = 0;
            if (p <= 0.5)
            {
                // The dp slack lets a p that equals a step stop on that step despite rounding
                // error.
                p -= dp;
                do { pactual += SignRankCount(i++) * sum; } while (pactual < p);
                return i - 1;
            }
            else
            {
                // Here the upper tail is summed toward the top of the support. For N = 3 and p =
                // 0.75, the walk stops at i = 3 and returns 6 - 2 = 4. pactual then becomes 1 -
                // 0.25 = 0.75.
                p = 1 - p + dp;
                double cdf = 0;
                do { pactual = cdf; cdf += SignRankCount(i++) * sum; } while (cdf <= p);
                pactual = 1-pactual;
                return Support.b - (i - 1);
            }
        }

        public override double InverseCCDF(double q)
        {
            return InverseCCDF(q, QuantilePolicy.AtMost);
        }

        /// <summary>
        /// Returns the value q from the CCDF.
        /// </summary>
        /// <param name="q">The probability > 0.</param>
        /// <param name="rounding">The rounding behaviour on the returned value.</param>
        /// <returns></returns>
        public double InverseCCDF(double q, QuantilePolicy rounding)
        {
            if (Double.IsNaN(q) || q < 0 || q > 1) return Double.NaN;
            // P(K > x) = q matches CDF = 1 - q, so the rounding policy is swapped to keep the same
            // direction.
            return InverseCDF(1 - q, (rounding == QuantilePolicy.AtMost) ? QuantilePolicy.AtLeast : QuantilePolicy.AtMost);
        }

        #endregion

    }
}
