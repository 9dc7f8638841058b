/*
 * Wraps the special-function routines for t with the given degrees of freedom, and adds the moment
 * properties. Each method handles NaN, infinite and boundary inputs itself before it delegates to
 * those routines. The upper-tail forms pass true as the complement flag instead of taking 1 minus
 * the lower tail.
 */
using System;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;
using M = IxmeRa.Stdlib.Maths.Maths;

namespace IxmeRa.Core.Distributions
{

	/// <summary>
	/// Student's t-distribution.
	/// </summary>
    public class TDistribution : ContinuousProbabilityDistribution
    {

        public readonly DegreesOfFreedom DF;
        
        public TDistribution(DegreesOfFreedom df)
        {
            // The degrees of freedom must pass the finite, greater-than-zero check before they are
            // stored, so every later property can assume DF > 0.
            Verify.IsFinitePositiveGT0(df);
            DF = df;
        }
        
        public double Mean
        {
            // For example, DF = 1 gives NaN here.
            get { return DF > 1.0 ? 0.0 : Double.NaN; }
        }

        public double Mode
        {
            get { return 0.0; }
        }

        public double Variance
        {
            // For example, DF = 5 gives 5 / 3 ≈ 1.667. At DF ≤ 2 this is NaN, and SD inherits that
            // NaN through Sqrt.
            get { return DF > 2.0 ? DF / (DF - 2.0) : Double.NaN; }
        }

        public double SD
        {
            get { return M.Sqrt(Variance); }
        }

        public double Skewness
        {
            get { return DF > 3.0 ? 0.0 : Double.NaN; }
        }

        public double Kurtosis
        {
            // This is the excess kurtosis: DF = 10 gives 6 / 6 = 1.
            get { return DF > 4.0 ? 6.0 / (DF - 4.0) : Double.NaN; }
        }
        
        public Interval Support
        {
			get { return new Interval(Double.NegativeInfinity, Double.PositiveInfinity); }
        }

		/// <summary>
		/// Returns the value of the PDF at x.
		/// </summary>
		/// <param name="x">The value.</param>
		/// <returns></returns>
        public override double PDF(double x)
        {
            if (Double.IsNaN(x)) return Double.NaN;
            // Infinite x has zero density, so the routine is never called with it.
            if (Double.IsInfinity(x)) return 0;
            return M.Special.StudentTPDF(x, DF);
        }

		/// <summary>
		/// Returns the value of the CDF at x.
		/// </summary>
		/// <param name="x">The value.</param>
		/// <returns></returns>
        public override double CDF(double x)
        {
            if (Double.IsNaN(x)) return Double.NaN;
            if (Double.IsPositiveInfinity(x)) return 1;
            if (Double.IsNegativeInfinity(x)) return 0;
            return M.Special.StudentTCDF(x, DF, false);
        }

		/// <summary>
		/// Returns the value of the CCDF at x => 1 - CDF(x).
		/// </summary>
		/// <param name="x">The value.</param>
		/// <returns></returns>
        public override double CCDF(double x)
        {
            if (Double.IsNaN(x)) return Double.NaN;
            if (Double.IsPositiveInfinity(x)) return 0;
            if (Double.IsNegativeInfinity(x)) return 1;
            // The complement flag gets the upper tail directly, which avoids the cancellation of 1
            // - CDF when CDF is close to 1.
            return M.Special.StudentTCDF(x, DF, true);
        }

        public override double InverseCDF(double p)
        {
            if (Double.IsNaN(p) || p < 0 || p > 1)
                return Double.NaN;

            // The exact endpoints map to the infinite ends of the support rather than going to the
            // routine.
            if (p == 0) return Double.NegativeInfinity;
            if (p == 1) return Double.PositiveInfinity;

            // A DF of exactly Double.MaxValue is answered by the standard normal quantile.
            if (DF == Double.MaxValue)
                return NormalDistribution.Standard.InverseCDF(p);

            return M.Special.StudentTICDF(p, DF, false);
        }

        public override double InverseCCDF(double q)
        {
            if (Double.IsNaN(q) || q < 0 || q > 1)
                return Double.NaN;

            if (q == 0) return Double.PositiveInfinity;
            if (q == 1) return Double.NegativeInfinity;

            if (DF == Double.MaxValue)
                return NormalDistribution.Standard.InverseCCDF(q);

            return M.Special.StudentTICDF(q, DF, true);
        }
    }
	
    

}
