namespace IxmeRa.Core.Distributions
{
	using Stdlib;
	using Stdlib.Testing;
	using Stdlib.Maths;
	using Maths = IxmeRa.Stdlib.Maths;

	/// <summary>
	/// Studentized range distribution, also known as Tukey's distribution.
	/// <br/><br/>
	/// See also: <see cref="MCDistribution"/>, <see cref="StudentizedRangeDistribution"/>, <see cref="StudentizedMaximumModulusDistribution"/>.
	/// </summary>
	/// <remarks>https://en.wikipedia.org/wiki/Studentized_range_distribution</remarks>
	public class TukeyDistribution : MCDistribution
	{
		/// <summary>
		/// Construct a distribution with k groups and ν degrees of freedom.
		/// </summary>
		
		public TukeyDistribution(int k, double v) : base(k, v) { }

		/// <summary>
		/// Construct a distribution with k groups and ν degrees of freedom offset from lambda.
		/// </summary>

		public TukeyDistribution(int k, double df, double[] lambda) : base(k, df, lambda) { }

		/// <summary>
		/// Cumulative distribution function, or its complement, bounded to [0, 1].
		/// </summary>
		
		protected override double CDF(double x, bool complement) 
		{
			// MCaCDF output is clamped to [0, 1] so that numerical drift cannot yield an invalid
			// probability.
			return Maths.Maths.Bound(Maths.Maths.Special.MCaCDF(x, k, DF, Lambda, complement), 0, 1);
		}

		/// <summary>
		/// Inverse cumulative distribution function, or its complement.
		/// </summary>
		
		protected override double InverseCDF( double p, bool complement)
		{
			// The result is not bounded, and the lambda array comes from the constructor used.
			return Maths.Maths.Special.MCaICDF(p, k, DF, Lambda, complement);
		}
	}
}
