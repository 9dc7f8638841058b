using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core.Distributions
{
    public class FNCHypergeometricDistribution : DiscreteProbabilityDistribution
    {
        /// <summary>
        /// Our set N comes from here.
        /// </summary>
        public readonly double N;
        /// <summary>
        /// There is m of something interesting in N.
        /// </summary>
        public readonly double m;
        /// <summary>
        /// We select n from N.
        /// </summary>
        public readonly double n;
        /// <summary>
        /// The odds of getting successes.
        /// </summary>
        public readonly double Odds;

        public FNCHypergeometricDistribution(double n, double m, double N, double odds)
        {
            // N must be positive, and m and n must lie in [0, N]. Odds is not checked.
            Verify.IsFinitePositiveGT0(N);
            Verify.IsFinitePositiveGE0LE(m, N);
            Verify.IsFinitePositiveGE0LE(n, N);

            this.N = N;
            this.m = m;
            this.n = n;
            Odds = odds;
        }

        /// <summary>
        /// Calculates the mean of the non central hypergeometric distribution. The mean and
        /// the variance are computed together.
        /// </summary>
        public double Mean
        {
            get
            {
                // With Odds 0 or infinite, the mass sits at one end of the support. The native
                // moments are skipped for these cases.
                if (Odds == 0) return Support.a;
                if (Maths.IsPositiveInfinity(Odds)) return Support.b;
                ComputeMoments();
                return _mean;
            }
        }

        /// <summary>
        /// Calculates the variance of the non central hypergeometric distribution. The mean and
        /// the variance are computed together.
        /// </summary>
        public double Variance
        {
            get
            {
                if (Odds == 0) return 0;
                if (Maths.IsPositiveInfinity(Odds)) return 0;
                ComputeMoments();
                return _variance;
            }
        }

        #region MeanVariance
        double _mean = double.NaN;
        double _variance = double.NaN;

        public void ComputeMoments()
        {
            // The mean and the variance are computed together once. A NaN _mean marks them as not
            // yet computed.
            if (Maths.IsNaN(_mean))
            {
                // The parameters are cast to int, so fractional values are truncated.
                Maths.Special.FNCHypergeometricMoments((int)n, (int)m, (int)N, Odds, ref _mean, ref _variance);                
            }            
        }
        #endregion

        /// <summary>
        /// Gets the support of the distribution.
        /// </summary>
        public Interval Support { get { return new Interval(Maths.Max(0, m + n - N), Maths.Min(m, n)); } }


        /// <summary>
        /// Returns the value of the probability density function at x.
        /// </summary>
        public override double PDF(double x)
        {
            if (double.IsNaN(x)) return double.NaN;
            if (Support.Excludes(x)) return 0;
            // Inside the support the density is not computed and NaN is returned.
            return double.NaN;
        }


        /// <summary>
        /// Accuracy of the cumulative density computations.
        /// </summary>
        private const double FNCHYPER_ACCURACY = 1e-7;

        /// <summary>
        /// Returns the value of the cumulative density function at x. This is the area under the pdf to the
        /// left of x, Dist({-inf, x}).
        /// </summary>
        public override double CDF(double x)
        {
            if (double.IsNaN(x)) return double.NaN;
            if (x < Support.a) return 0;
            if (x > Support.b) return 1;
            // With Odds 0 the mass is at Support.a, so the CDF is 1 from there on.
            if (Odds == 0) return x >= Support.a ? 1 : 0;
            // Odds at or above 2^52 are treated as infinite. CCDF only checks exact infinity, so
            // the two do not mirror each other for large finite odds.
            if (Odds >= 4.503599627370496e15) return x >= Support.b ? 1 : 0;
            // x is truncated to int, so a fractional x is evaluated at its floor.
            return Maths.Special.FNCHypergeometricCDF((int)x, (int)n, (int)m, (int)N, Odds, false, FNCHYPER_ACCURACY);
        }


        /// <summary>
        /// The complimentary cumulative density, or the region under the pdf to the right of x,
        /// Dist({x, inf}).
        /// </summary>
        public override double CCDF(double x)
        {
            if (double.IsNaN(x)) return double.NaN;
            if (x < Support.a) return 1;
            if (x > Support.b) return 0;
            if (Odds == 0) return x >= Support.a ? 0 : 1;
            if (Odds == double.PositiveInfinity) return x >= Support.b ? 0 : 1;
            return Maths.Special.FNCHypergeometricCDF((int)x, (int)n, (int)m, (int)N, Odds, true, FNCHYPER_ACCURACY);
        }


        /// <summary>
        /// Returns the inverse of the CDF, p = Dist({-inf, x}). The lowest value of x where
        /// the cumulative density is greater than this value is returned.
        /// </summary>
        public override double InverseCDF(double p)
        {
            if (double.IsNaN(p) || p < 0 || p > 1) return double.NaN;
            // These end values are 0 and n, not Support.a and Support.b, so they can fall outside
            // the support.
            if (p == 0) return 0;
            if (p == 1) return n;
            return Maths.Special.FNCHypergeometricICDF(p, (int)n, (int)m, (int)N, Odds, false, FNCHYPER_ACCURACY);
        }
        

        /// <summary>
        /// Returns the inverse of the CCDF.
        /// </summary>
        public override double InverseCCDF(double q)
        {
            if (double.IsNaN(q) || q < 0 || q > 1) return double.NaN;
            if (q == 0) return n;
            if (q == 1) return 0;
            return Maths.Special.FNCHypergeometricICDF(q, (int)n, (int)m, (int)N, Odds, true, FNCHYPER_ACCURACY);
        }
    }
}
