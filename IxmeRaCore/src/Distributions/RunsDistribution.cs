using System;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;
using M = IxmeRa.Stdlib.Maths.Maths;

namespace IxmeRa.Core.Distributions
{
    /// <summary>
    /// The distribution of the number of runs observed k among n elements.
    /// </summary>     
    public class RunsDistribution : DiscreteProbabilityDistribution
    {
        public readonly long N1;
        public readonly long N2;

        public RunsDistribution(double n1, double n2)
        {
            // The upper bound is 2^62, so N1 + N2 stays within the range of long.
            Verify.IsFiniteBetweenInclusive(n1, 1, 4.611686018427388e+18, "n1");
            Verify.IsFiniteBetweenInclusive(n2, 1, 4.611686018427388e+18, "n2");
            // Adding 0.5 before rounding down rounds to the nearest integer, so 3.6 becomes 4.
            N1 = (long) (Maths.RoundDown(n1 + 0.5) );
            N2 = (long)( Maths.RoundDown(n2 + 0.5) );
        }

        public long N { get { return N1 + N2; } }

        public double Mean
        {
            // Example: with N1 = 3 and N2 = 2, the mean is 2*3*2/5 + 1 = 3.4 runs.
            get { return (2.0 * N1 * N2) / N + 1; }
        }

        public double Variance
        {
            get 
                { return (2.0 * N1 * N2 * (2.0 * N1 * N2 - N)) / (M.Pow2(N) * (N - 1)); }
        }

        public double SD
        {
            get { return M.Sqrt(Variance); }
        }

        public Interval Support
        {
            // The fewest runs is 2. The most is 2*min, plus one when the group sizes differ. For 3
            // and 2 that is 5.
            get { return new Interval(2.0, 2 * Math.Min(N1,N2) + (N1 == N2 ? 0 : 1));}
        }

        /// <summary>
        /// Returns the value of the PDF => PMF(k).
        /// </summary>
        /// <param name="x">A value.</param>
        /// <returns></returns>
        public override double PDF(double x)
        {
            if (Double.IsNaN(x)) return Double.NaN;
            // This rounds to the nearest integer. Values more than 1e-7 from an integer are not
            // lattice points, so they return NaN rather than 0.
            long k = (int) M.RoundDown(x + 0.5);
            if (M.Abs(x - k) > 1E-7) return Double.NaN;
            return (Support.Excludes(k)) ? 0.0 : PMF(k);
        }

        /// <summary>
        /// Calculates the P(K = k)
        /// </summary>
        /// <param name="x">The k'th value.</param>
        /// <returns></returns>
        public double PMF(long x)
        {
            // An odd run count k splits into (k+1)/2 runs of one group and (k-1)/2 of the other,
            // with either group taking the larger share. An even count splits equally.
            return (x % 2 == 1)
                ? ((M.Special.BinomialCoefficient(N1 - 1, N1 - (x + 1)/2)*
                    M.Special.BinomialCoefficient(N2 - 1, N2 - (x - 1)/2))/M.Special.BinomialCoefficient(N, N1) +
                    (M.Special.BinomialCoefficient(N2 - 1, N2 - (x + 1)/2)*
                     M.Special.BinomialCoefficient(N1 - 1, N1 - (x - 1)/2))/M.Special.BinomialCoefficient(N, N2))
                : ((M.Special.BinomialCoefficient(N1 - 1, N1 - x/2)*
                    M.Special.BinomialCoefficient(N2 - 1, N2 - x/2))/M.Special.BinomialCoefficient(N, N1) +
                   (M.Special.BinomialCoefficient(N2 - 1, N2 - x/2)*
                    M.Special.BinomialCoefficient(N1 - 1, N1 - x/2))/M.Special.BinomialCoefficient(N, N2));
        }


        /// <summary>
        /// Returns the value of the CDF => sum of PMF(i), 1 &lt; i &lt;= x.
        /// </summary>
        /// <param name="x">The value.</param>
        /// <returns></returns>
        public override double CDF(double x)
        {
            // The small offset stops a value like 2.9999999 from flooring down to 2.
            x = M.RoundDown(x + 1E-7);
            if (Double.IsNaN(x)) return Double.NaN;
            if (x < Support.a) return 0.0;
            if (x >= Support.b) return 1.0;
            double total = 0;
            // The sum starts at 2 because fewer than two runs is outside the support.
            for (long i = 2; i <= x; i++)
                total += PMF(i);
            return total;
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

        /// <summary>
        /// Returns the smallest number of runs k whose CDF(k) reaches p.
        /// </summary>
        /// <param name="p">The probability.</param>
        /// <returns></returns>
        public override double InverseCDF(double p)
        {
            if (Double.IsNaN(p) || p < 0 || p > 1) return Double.NaN;
            // A small slack on the running sum, so p landing on a step returns that step despite
            // rounding.
            double total = 0;
            for (long k = (long)Support.a; k < Support.b; k++)
            {
                total += PMF(k);
                if (total >= p - 1E-12)
                    return k;
            }
            return Support.b;
        }

        /// <summary>
        /// Returns the smallest number of runs k whose CCDF(k) is at most q.
        /// </summary>
        /// <param name="q">The probability.</param>
        /// <returns></returns>
        public override double InverseCCDF(double q)
        {
            if (Double.IsNaN(q) || q < 0 || q > 1) return Double.NaN;
            return InverseCDF(1 - q);
        }
    }

}
