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
    }
}
