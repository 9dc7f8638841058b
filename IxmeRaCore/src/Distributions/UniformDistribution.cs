using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Core.Distributions
{
    public class UniformDistribution : ContinuousProbabilityDistribution
    {
        public class RandomStream  : ProbabilityDistribution.RandomStream
        {
            /// <summary>
            /// Creates a new Uniform RNG.
            /// </summary>
            public RandomStream() : base()
            {
            }

            /// <summary>
            /// Creates a new Uniform RNG and initializes the seed with "seed".
            /// </summary>
            /// <param name="seed">The seed.</param>   
            public RandomStream(int seed) : base(seed)
            {
            }

            /// <summary>
            /// Produces n uniform random numbers between l and u.
            /// </summary>
            /// <param name="n">The n.</param>
            /// <param name="l">The l.</param>
            /// <param name="u">The u.</param>
            /// <returns></returns>
            public double[] Next(int n, double l, double u)
            {
                var deviates = new double[n];
                // Each call allocates a new array of n deviates. The range semantics at l and u
                // belong to the native generator.
                Maths.Special.GenerateRandomUniform(stream, deviates, n, l, u);
                return deviates;
            }

            public int[] Next(int n, int l, int u)
            {
                var dev = new int[n];
                // The inclusiveness of u is decided by RandomUniformInteger.
                Maths.Special.RandomUniformInteger(stream, dev, n, l, u);
                return dev;
            }
            
        }

        /// <summary>
        /// The distribution has no parameters: it is the standard uniform distribution on [0, 1].
        /// </summary>
        public Interval Support { get { return new Interval(0.0, 1.0); } }

        public override double PDF(double x)
        {
            if (double.IsNaN(x)) return double.NaN;
            return Support.Includes(x) ? 1.0 : 0.0;
        }

        public override double CDF(double x)
        {
            if (double.IsNaN(x)) return double.NaN;
            return x <= 0.0 ? 0.0 : x >= 1.0 ? 1.0 : x;
        }

        public override double CCDF(double x)
        {
            if (double.IsNaN(x)) return double.NaN;
            return 1.0 - CDF(x);
        }

        public override double InverseCDF(double p)
        {
            // Out-of-range or NaN probabilities return NaN rather than throwing.
            if (double.IsNaN(p) || p < 0.0 || p > 1.0) return double.NaN;
            return p;
        }

        public override double InverseCCDF(double q)
        {
            if (double.IsNaN(q) || q < 0.0 || q > 1.0) return double.NaN;
            return 1.0 - q;
        }
    }
}
