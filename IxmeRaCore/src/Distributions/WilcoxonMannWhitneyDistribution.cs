using System;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;
using M = IxmeRa.Stdlib.Maths.Maths;

namespace IxmeRa.Core.Distributions
{

    /// <summary>
    /// Calculates the distribution of the sum of ranks for the two samples based on taking
    /// all combinations of n1 and n2. Instead of calculating all possible combinations of n1
    /// and n2, which becomes quickly unwieldly, we use a recursive procedure to calculate
    /// the combinations of the sample sizes (combos). Since the distribution of the sum of ranks
    /// of sample 1 is symmetrical around its mean, we can divide the calculations by 2 unless the
    /// sample sizes are equal, in which case it's exactly 2. This version returns the left half of
    /// the distribution.
    /// 
    /// The algorithm is from Dinneen, L.C. & Blakesley, B.C. (1973) Algorithm
    /// AS 62: A generator for the sampling distribution of the
    /// Mann-Whitney U statistic. Applied Statistics 22: 269-273.
    /// and AS 153
    /// </summary>
    public class WilcoxonMannWhitneyDistribution : DiscreteProbabilityDistribution
    {
        public readonly double N1;
        public readonly double N2;

        private double[] _table;
        private double _combinations;

        public WilcoxonMannWhitneyDistribution(double n1, double n2)
        {
            Verify.IsFinitePositiveGT0(n1, "n1");
            Verify.IsFinitePositiveGT0(n2, "n2");
            // The sizes are rounded to the nearest integer. GenerateTable later limits each one to
            // at most 100.
            N1 = M.RoundDown(n1 + 0.5);
            N2 = M.RoundDown(n2 + 0.5);
        }

        public double N {get { return N1 + N2;} }

        public double Mean
        {
            // This is the mean rank sum of sample 1. Example: with N1 = 2 and N2 = 3, it is 2*6/2
            // = 6.
            get { return N1*(N + 1)/2; }
        }

        public double Variance
        {
            get { return N1*N2*(N + 1)/12; }
        }

        public double SD
        {
            get { return M.Sqrt(Variance); }
        }

        public Interval Support
        {
            get
            {
                // The smallest rank sum is 1+...+N1, and the range spans N1*N2 more. For 2 and 3
                // that gives [3, 9].
                double a = (N1*(N1 + 1))/2;
                return new Interval(a, a + N1*N2);
            }
        }

        /// <summary>
        /// Returns the value of the PDF => _table[k-support.a]/2^(m+n)
        /// </summary>
        /// <param name="x">The value.</param>
        /// <returns></returns>
        public override double PDF(double x)
        {
            if (M.IsNaN(x)) return Double.NaN;
            int k = (int) M.RoundDown(x + 0.5);
            if (M.Abs(x - k) > 1E-7) return Double.NaN;
            // Dividing by _combinations, the total over the table, normalises the counts to
            // probabilities.
            return (Support.Excludes(k)) ? 0.0 : SumRankCount(k) / _combinations;
        }

        /// <summary>
        /// Returns the value of the CDF => sum of _table[i]/2^(m+n), i &lt;= k.
        /// </summary>
        /// <param name="x">The value.</param>
        /// <returns></returns>
        public override double CDF(double x)
        {
            x = M.RoundDown(x + 1E-7);
            if (Double.IsNaN(x)) return Double.NaN;
            if (x < Support.a) return 0.0;
            if (x >= Support.b) return 1.0;
            // Below the mean the code sums forward from Support.a. Above the mean it sums the
            // mirrored lower tail and subtracts from 1.
            if (x <= Mean)
            {
                double total = 0;
                for (int k = (int) Support.a; k <= x; k++)
                    total += SumRankCount(k) / _combinations;
                return total;
            }
            else
            {
                double total = 0;
                x = Support.b - x;
                for (int i = 0; i < x; i++)
                    total += SumRankCount((int) Support.a + i) / _combinations;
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
            // This returns the minimum rank sum, unlike WilcoxonDistribution, which checks PDF(0).
            if (p == 0) return Support.a;
            if (p == 1) return Support.b;

            double pactual;
            double x = SumLeftTail(p, out pactual);
            if (M.AreAlmostEqualAbsolute(p, CDF(x), 1E-14)) return x;
            x = (rounding == QuantilePolicy.AtLeast) ? x : x - 1;
            if (!Support.Includes(x)) return Support.a;
            return x;
        }

        public double SumLeftTail(double p, out double pactual)
        {
            const double dp = 2.220446049250313E-15;
            pactual = 0;
            int i = 0;
            if (p <= 0.5)
            {
                p -= dp;
                // SumRankCount0 indexes from 0, so offsets are relative to Support.a.
                do { pactual += SumRankCount0(i++)/ _combinations; } while (pactual < p);
                return Support.a + (i - 1);
            }
            else
            {
                // For p > 0.5 the code searches from the top on 1 - p, using symmetry.
                p = 1 - p + dp;
                do { pactual += SumRankCount0(i++) / _combinations; } while (pactual <= p);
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
            return InverseCDF(1 - q, (rounding == QuantilePolicy.AtMost) ? QuantilePolicy.AtLeast : QuantilePolicy.AtMost);
        }

        #region Distribution Generation

        private void GenerateTable(int m, int n)
        {
            Verify.IsFiniteBetweenInclusive(m, 1, 100, "n1");
            Verify.IsFiniteBetweenInclusive(n, 1, 100, "n2");

            if (_table == null)
            {
                int i;                      /* counter */
                int j;                        /* counter */
                int u;                        /* Sum of the ranks */

                int k1 = Math.Min(m, n);
                int k2 = Math.Max(m, n);
                // There are m*n + 1 distinct values of U, from 0 to m*n.
                int kcom = (m * n) + 1;     /* Number of combinations of all possible sum
                                                             * of ranks */
                _table = new double[kcom];                    /* Pointer to freq. */
                // This is scratch space for the half-table update, with k1 extra slots for the
                // shifted index l.
                double[] temp = new double[(kcom + 1) / 2 + k1];       /* Temporary storage */
                int iuci = k2 + 1;          /* Initialization phase */
                // The first row gives count 1 for U = 0..k2. This is the case of a single element
                // in the smaller sample.
                for (i = 0; i < iuci; i++)
                {
                    _table[i] = 1;
                }
                temp[0] = 0;
                j = k2;
                for (i = 1; i < k1; i++)
                {
                    temp[i] = 0;
                    j = j + k2;
                    iuci = j + 1;
                    long iuli = 1 + j / 2;
                    int l = i;
                    // Only the lower half is computed. Each value is written to both k and its
                    // mirror iuci, which keeps the table symmetric.
                    for (int k = 0; k < iuli; k++)
                    {
                        l++;
                        iuci--;
                        double x = _table[k] + temp[k];
                        _table[k] = x;
                        temp[l] = x - _table[iuci];
                        _table[iuci] = x;
                    }
                }

                /* Sum all possible rank sum combinations */
                _combinations = 0;
                // The total equals C(m+n, m). It is recomputed here so PDF and CDF divide by the
                // table's own sum.
                for (u = 0; u < kcom; u++)
                    _combinations += _table[u];
            }
        }

        private double SumRankCount0(int k)
        {
            GenerateTable((int)N1, (int)N2);
            return _table[k];
        }

        private double SumRankCount(int k)
        {
            GenerateTable((int)N1, (int)N2);
            return SumRankCount0(k - (int)Support.a);
        }

        #endregion
    }


}
