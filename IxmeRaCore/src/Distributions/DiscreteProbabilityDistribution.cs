namespace IxmeRa.Core.Distributions
{
	using Stdlib;
	using Stdlib.Testing;
	using Stdlib.Maths;

	/// <summary>
	/// A probability distribution.
	/// </summary>
	public abstract class DiscreteProbabilityDistribution : ProbabilityDistribution
	{
		/// <summary>
		/// The inclusive or exclusive rounding policy of distributions when calling <see cref="BinomialDistribution.InverseCDF(double, QuantilePolicy)"/> and <see cref="BinomialDistribution.InverseCCDF(double, QuantilePolicy)"/>.
		/// </summary>

		public enum QuantilePolicy { AtMost, AtLeast }
	}
}
