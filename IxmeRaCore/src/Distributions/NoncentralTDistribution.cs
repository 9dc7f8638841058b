/*
 * Models a noncentral t distribution from its degrees of freedom and noncentrality Lambda, handing
 * density, both tails and both inverses to special functions once NaN and infinite arguments are
 * dealt with. FindLambda works the other way round: it searches for the Lambda whose CDF at a
 * given x equals a given probability, building a fresh distribution for each trial value through
 * Finder.
 */
using IxmeRa.Stdlib.Maths;
using static IxmeRa.Stdlib.Maths.FindRoot;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core.Distributions
{
    public class NoncentralTDistribution : ContinuousProbabilityDistribution
    {
        public readonly DegreesOfFreedom DF;
        public readonly double Lambda;


        /// <summary>
        /// Only the degrees of freedom are checked; Lambda is not, so negative values are accepted.
        /// </summary>
        public NoncentralTDistribution(DegreesOfFreedom df, double lambda)
        {
            Verify.IsFinitePositiveGT0((double)df);
            DF = df;
            Lambda = lambda;
        }

        public Interval Support { get { return new Interval(double.NegativeInfinity, double.PositiveInfinity); } }


        public static double FindLambda(double p, double x, DegreesOfFreedom df)
        {
            Verify.IsFinitePositiveGT0((double)df);
            var finder = new Brent();
            double sign;
            // At a fixed x the noncentral t CDF falls as Lambda rises, so if the CDF with Lambda 0
            // is already below p the root lies at negative Lambda and the bracket search is seeded
            // with -1; otherwise it is seeded with 1.
            if (Finder(p, x, (double)df, 0) < 0)
                sign = -1;
            else
                sign = 1;
            var search = finder.BracketRoot(sign, 2d, false, new Brent.EvaluateX((lambda) => Finder(p, x, (double)df, lambda)) , 100 );
            var root = finder.FindRoot(0, 1, search, new Brent.EvaluateX((lambda) => Finder(p, x, (double)df, lambda)));
            return root;
        }

        /// <summary>
        /// Gives zero exactly at the Lambda that FindLambda seeks; because of the constructor
        /// check, df must be positive on every call.
        /// </summary>
        public static double Finder(double p, double x, double df, double lambda)
        {            
            return new NoncentralTDistribution((DegreesOfFreedom)df, lambda).CDF(x) - p;            
        }

        public override double PDF(double x)
        {
            if (double.IsNaN(x)) return double.NaN;
            if (double.IsInfinity(x)) return 0D;
            return Maths.Special.NoncentralTPDF(x, (double)DF, Lambda);
        }

        public override double CDF(double x) //Dist({-inf, x})
        {
            if (double.IsNaN(x)) return double.NaN;
            if (double.IsPositiveInfinity(x)) return 1D;
            if (double.IsNegativeInfinity(x)) return 0D;
            return Maths.Special.NoncentralTCDF(x, (double)DF, Lambda, false);
        }

        public override double CCDF(double x) //Dist({x, inf})
        {
            if (double.IsNaN(x)) return double.NaN;
            if (double.IsPositiveInfinity(x)) return 0;
            if (double.IsNegativeInfinity(x)) return 1D;
            return Maths.Special.NoncentralTCDF(x, (double)DF, Lambda, true);
        }

        public override double InverseCDF(double p)
        {
            if (double.IsNaN(p) || p < 0 || p > 1) return double.NaN;
            // p of 0 and 1 are answered here with the infinite ends of the support, so the numeric
            // inverse only sees the open interval.
            if (p == 0f) return double.NegativeInfinity;
            if (p == 1f) return double.PositiveInfinity;
            return Maths.Special.NoncentralTICDF(p, (double)DF, Lambda, false);
        }

        public override double InverseCCDF(double q)
        {
            if (double.IsNaN(q) || q < 0 || q > 1) return double.NaN;
            if (q == 0f) return double.PositiveInfinity;
            if (q == 1f) return double.NegativeInfinity;
            return Maths.Special.NoncentralTICDF(q, (double)DF, Lambda, true);
        }
    }
}
