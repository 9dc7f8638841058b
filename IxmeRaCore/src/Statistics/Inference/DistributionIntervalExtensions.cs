using System;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Core.Distributions;
using IxmeRa.Stdlib;

namespace IxmeRa.Core.Statistics.Inference
{
    // see 	Continuous Univariate Distributions, Volume 2 by Norman L. Johnson, Samuel Kotz, N. Balakrishnan ISBN: 978-0-471-58494-0

    public static class DistributionIntervalExtensions
    {
        #region T/normal/t'/z'

        /// <summary>
        /// Extends TDistribution to compute Student's z (typically called "t" or "z") for Trest.
        /// 
        /// For confidence interval = 1 - 2.alpha
        /// if Two
        ///    for confidence of alpha: [-z, +z]
        /// if Lower
        ///    for confidence of alpha: [-inf, +z]
        /// if Upper
        ///    for confidence of alpha: [-z, +inf]
        /// 
        /// In all cases return as positive q 
        /// </summary>
        public static Interval Quantiles(this TDistribution dist, Probability alpha, Bounds bounds)
        {
            // A two-sided interval splits alpha across both tails: alpha 0.05 uses 0.025 in each
            // tail.
            alpha = (Probability)(bounds==Bounds.Two ? alpha.Half : alpha);

            // for One,Two tailed tests have positive & negative limits
            double q = Math.Abs(dist.InverseCDF(alpha));

            // Upper keeps only the lower limit (upper is the support end); Lower keeps only the
            // upper limit.
            return new Interval(
                bounds==Bounds.Upper ? dist.Support.Lower : -q, 
                bounds==Bounds.Lower ? dist.Support.Upper : q
                );
        }

        /// <summary>
        /// Extend NormalDistribution to compute Normal Z
        /// 
        /// For confidence interval = 1 - 2.alpha
        /// if Two
        ///    for confidence of alpha: [-z, +z]
        /// if Lower
        ///    for confidence of alpha: [-inf, +z]
        /// if Upper
        ///    for confidence of alpha: [-z, +inf]
        /// </summary>
        public static Interval Quantiles(this NormalDistribution dist, Probability alpha, Bounds bounds)
        {
            alpha = (Probability)(bounds == Bounds.Two ? alpha.Half : alpha);

            // for One,Two Tailed tests have positive & negative limits
            double q = Math.Abs(NormalDistribution.Standard.InverseCDF(alpha));

            return new Interval(
                bounds == Bounds.Upper ? dist.Support.Lower : dist.FromStandardDeviate(-q),
                bounds == Bounds.Lower ? dist.Support.Upper : dist.FromStandardDeviate(q)
                );
        }

        #endregion

        #region F, Chi-Squared

        /// <summary>
        /// Extend FDistribution to compute F limits
        /// 
        /// For confidence interval = 1 - 2.alpha
        ///  if Two
        ///     for confidence of alpha: [F-Inv(1 - alpha), F-INV(alpha)]
        //   if Lower
        ///     for confidence of alpha: [inf, F-INV(1-alpha)]
        //   if Upper
        ///     for confidence of alpha: [F-INV(alpha), inf]
        /// </summary>
        public static Interval Quantiles(this FDistribution dist, Probability alpha, Bounds bounds)
        {
            alpha = (Probability)(bounds == Bounds.Two ? alpha.Half : alpha);

            // F is not symmetric, so the two limits come from separate left-tail and right-tail
            // inverses rather than plus and minus one value.
            return new Interval(
                bounds == Bounds.Upper ? dist.Support.Lower : dist.InverseCDF(alpha),
                bounds == Bounds.Lower ? dist.Support.Upper : dist.InverseCCDF(alpha)
                );
        }

        /// <summary>
        /// Extend ChiSquaredDistrubtion to compute Chi-Squared limits
        /// 
        /// For confidence interval = 1 - 2.alpha
        ///   if Two
        ///     for confidence of alpha: [LHS-Chi2(1 - alpha, RHS)]
        ///   if Lower
        ///     for confidence of alpha: [0, LHS-Chi2(1-alpha, rhs)]
        ///   if Upper
        ///     for confidence of alpha: [RHS-Chi2(alpha, lhs), inf]
        /// </summary>
        public static Interval Quantiles(this ChiSquaredDistribution dist, Probability alpha, Bounds bounds)
        {
            alpha = (Probability)(bounds == Bounds.Two ? alpha.Half : alpha);

            // Same asymmetric treatment as F; for Lower the upper limit is the support end.
            return new Interval(
                bounds == Bounds.Upper ? dist.Support.Lower : dist.InverseCDF(alpha),
                bounds == Bounds.Lower ? dist.Support.Upper : dist.InverseCCDF(alpha)
                );
        }
        #endregion

        #region Discrete random variables: Binomial, Poisson, Hyper-Geometric, etc. 

        public static Interval Quantiles(this BinomialDistribution dist, Probability alpha, Bounds bounds, out Probability alphaAcheived, DiscreteProbabilityDistribution.QuantilePolicy rounding)
        {
            // With Bounds.Two, each tail is searched at alpha/2.
            alpha = (Probability)(bounds == Bounds.Two ? alpha.Half : alpha);

            // alphaAcheived adds up the tail mass actually cut off at the discrete limits, which
            // can differ from the alpha asked for.
            alphaAcheived = (Probability)0.0;
            // A limit that is not computed stays NaN rather than being set to the support end,
            // unlike the continuous overloads.
            Interval q = new Interval(double.NaN,double.NaN);

            if (bounds != Bounds.Upper)
            {
                q.a = dist.InverseCDF(alpha, rounding);
                // Tail mass is counted only when the limit falls inside the support.
                if (dist.Support.Includes(q.a))
                    alphaAcheived = (Probability)(alphaAcheived + dist.CDF(q.a));
            }

            if (bounds != Bounds.Lower)
            {
                q.b = dist.InverseCCDF(alpha, rounding);
                if (dist.Support.Includes(q.b))
                    alphaAcheived = (Probability)(alphaAcheived + dist.CCDF(q.b));
            }

            return q;
        }
        #endregion
    }
}
