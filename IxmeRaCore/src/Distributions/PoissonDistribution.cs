/*
 * Models a Poisson distribution given only its mean. The moments are written in closed form from
 * that mean, and density, tail and inverse values are handed to special functions after range
 * checks against the support [0, double.MaxValue].
 */
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core.Distributions
{
    public class PoissonDistribution : DiscreteProbabilityDistribution
    {
        public readonly double Mean;

        public PoissonDistribution(double mean)
        {
            Verify.IsFinitePositiveGT0(mean);
            Mean = mean;
        }

        /// <summary>
        /// Rounds the mean down, so a mean of 4.7 gives 4; for a mean of 4, SD is 2, Skewness 0.5
        /// and Kurtosis 0.25.
        /// </summary>
        public double Mode
        {
            get { return Maths.RoundDown(Mean); }
        }

        public double Variance
        {
            get { return Mean; }
        }

        public double SD
        {
            get { return Maths.Sqrt(Variance); }
        }

        public double Skewness
        {
            get { return 1.0 / Maths.Sqrt(Mean); }
        }

        /// <summary>
        /// This is excess kurtosis, the amount above the normal distribution's 3.
        /// </summary>
        public double Kurtosis
        {
            get { return 1 / Mean; }
        }

        public Interval Support { get { return new Interval(0, double.MaxValue); } }

        public override double PDF(double x)
        {
            if (double.IsNaN(x)) return double.NaN;
            if (Support.Excludes(x)) return 0;
            return Maths.Special.PoissonPDF(x, Mean);            
        }

        public override double CDF(double x) //Dist({-inf, x})
        {
            if (double.IsNaN(x)) return double.NaN;
            if (x < Support.a) return 0;
            if (x >= Support.b) return 1;
            return Maths.Special.PoissonCDF(x, Mean, false);
        }

        public override double CCDF(double x) //Dist({x, inf})
        {
            if (double.IsNaN(x)) return double.NaN;
            if (x < Support.a) return 1;
            if (x >= Support.b) return 0;
            return Maths.Special.PoissonCDF(x, Mean, true);
        }

        public override double InverseCDF(double p)
        {
            return InverseCDF(p, QuantilePolicy.AtLeast);
        }

        /// <summary>
        /// The policy becomes an integer flag for the special function, 1 for AtLeast and 0
        /// otherwise; p of 0 and 1 are answered directly with the support ends.
        /// </summary>
        public double InverseCDF(double p, QuantilePolicy rounding)
        {
            if (double.IsNaN(p) || p < 0 || p > 1) return double.NaN;
            if (p == 0) return 0;
            if (p == 1) return Support.b;

            return Maths.Special.PoissonICDF(p, Mean, false, rounding == QuantilePolicy.AtLeast ? 1 : 0);
        }

        public override double InverseCCDF(double q)
        {
            return InverseCCDF(q, QuantilePolicy.AtMost);
        }

        public double InverseCCDF(double q, QuantilePolicy rounding)
        {
            if (double.IsNaN(q) || q < 0 || q > 1) return double.NaN;
            if (q == 0) return Support.b;
            if (q == 1) return 0;

            // The flag mapping is the reverse of InverseCDF's, 0 for AtLeast and 1 otherwise, and
            // the parameterless overload uses AtMost rather than AtLeast.
            return Maths.Special.PoissonICDF(q, Mean, true, rounding == QuantilePolicy.AtLeast ? 0 : 1);
        }
    }
}
