/*
 * Models a normal distribution from a mean and a standard deviation that the constructor checks
 * with Verify before storing. The moment properties and the CDF, CCDF and inverse members return
 * NaN when SD is zero. Each of those members settles NaN, infinite and endpoint inputs itself and
 * passes only the remaining cases to the Maths.Special normal helpers. The nested RandomStream
 * fills arrays with normal draws from its base class's stream.
 */
using System;
using System.Linq;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Core.Distributions
{
    public class NormalDistribution : ContinuousProbabilityDistribution
    {
        /// <summary>
        /// Shared standard normal instance with mean 0 and SD 1.
        /// </summary>
        public static NormalDistribution Standard = new NormalDistribution(0.0, 1.0);

        public readonly double Mean;
        public readonly double SD;

        public NormalDistribution(double mean, double sd)
        {
            Verify.IsFinite(mean);
            this.Mean = mean;

            Verify.IsFinitePositiveGE0(sd);
            this.SD = sd;
        } 

		#region IProbabilityDistribution Members

		public double Mode => this.Mean; 
        /// <summary>
        /// Squares the SD, so SD 2 gives a variance of 4.
        /// </summary>
        public double Variance => Maths.Pow2(this.SD);

        public double Skewness
        {
            get
            {
                // A zero SD means there is no spread, so the shape moments are reported as
                // undefined.
                if (this.SD == 0.0) 
                    return double.NaN;

                return 0.0;
            }
        }

        public double Kurtosis
        {
            get
            {
                // Returns 0 rather than 3 for a non-degenerate normal, so this is excess kurtosis.
                if (this.SD == 0.0)
                    return double.NaN;

                return 0.0;
            }
        }

        public Interval Support => new Interval(double.NegativeInfinity, double.PositiveInfinity);
        #endregion

        #region IContinuousProbabilityDistribution Members
        public override double CDF(double x)
        {
            // NaN is checked first, then the zero-SD case, then both infinities get their exact
            // limits, so NormalCDF is only ever called with a finite x.
            if (double.IsNaN(x))
                return double.NaN;
            if (this.SD == 0.0)
                return double.NaN;

            if (double.IsPositiveInfinity(x))
                return 1.0;
            if (double.IsNegativeInfinity(x))
                return 0.0;

            return Maths.Special.NormalCDF(x, this.Mean, this.SD, false);
        }
        public override double CCDF(double x)
        {
            if (double.IsNaN(x))
                return double.NaN;
            if (this.SD == 0.0)
                return double.NaN;

            if (double.IsPositiveInfinity(x))
                return 0.0;
            if (double.IsNegativeInfinity(x))
                return 1.0;

            // Calls the same helper as CDF and differs only by passing true as the last argument.
            return Maths.Special.NormalCDF(x, this.Mean, this.SD, true);
        }

        public override double InverseCDF(double p)
        {
            if (double.IsNaN(p) || p < 0.0 || p > 1.0)
                return double.NaN;
            if (this.SD == 0.0)
                return double.NaN;

            // The support is unbounded, so probabilities 0 and 1 map to the infinite ends instead
            // of reaching NormalICDF.
            if (p == 0.0)
                return double.NegativeInfinity;

            if (p == 1.0)
                return double.PositiveInfinity;

            return Maths.Special.NormalICDF(p, this.Mean, this.SD, false);
        }

        public override double InverseCCDF(double q)
        {
            if (double.IsNaN(q) || q < 0.0 || q > 1.0)
                return double.NaN;
            if (this.SD == 0.0)
                return double.NaN;

            // Mirrors InverseCDF with the ends swapped: an upper-tail probability of 0 lies at
            // positive infinity.
            if (q == 0.0)
                return double.PositiveInfinity;

            if (q == 1.0)
                return double.NegativeInfinity;

            return Maths.Special.NormalICDF(q, this.Mean, this.SD, true);
        }

        public override double PDF(double x)
        {
            if (double.IsNaN(x))
                return double.NaN;
            // The density falls to 0 at either infinity, so these inputs skip NormalPDF.
            if (double.IsInfinity(x))
                return 0;

            return Maths.Special.NormalPDF(x, this.Mean, this.SD);
        }
        #endregion

        /// <summary>
        /// Given some value (in the same space as this NormalDistribution) convert it to its standard deviate.
        /// Standard deviate is simply a number of standard deviations from the mean of the normal distribution.
        /// The mean (and median/mode) of a standard normal distribution would be 0 and each change of 1 represents a change of 1 SD (where SD=1).
        /// </summary>
        public double AsStandardDeviate(double x)
        {
            // With mean 10 and SD 2, x = 14 gives (14 - 10) / 2 = 2.
            if (Maths.IsZero(this.SD) == false)
                return (x - this.Mean) / this.SD;

            return double.NaN;
        }

        /// <summary>
        /// Convert a value in standard deviations to a value in this normal distribution
        /// </summary>
        /// <param name="Z">A standard normal standard deviation</param>
        public double FromStandardDeviate(double Z)
        {
            // Inverse of AsStandardDeviate: with mean 10 and SD 2, Z = 2 gives 10 + 2 * 2 = 14.
            return this.Mean + (Z * this.SD);
        }

        #region RandomStream
        /// <summary>
        /// The new modifier hides the base RandomStream type, so this one adds normal sampling on
        /// top of the base stream.
        /// </summary>
        public new class RandomStream : ProbabilityDistribution.RandomStream
        {
            public RandomStream()
            {
            }

            public RandomStream(int seed)
                : base(seed) 
            {
            }

            public double[] Next(int n, double mean, double sd)
            {
                // The mean and sd come from the arguments, not from any NormalDistribution
                // instance, and a negative n throws an OverflowException when the array is
                // created.
                var randoms = new double[n];
                Maths.Special.GenerateRandomNormal(this.stream, randoms, n, mean, sd);
                return randoms;
            }
        }
        #endregion
    }
}
