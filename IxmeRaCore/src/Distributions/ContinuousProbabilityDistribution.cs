namespace IxmeRa.Core.Distributions
{
	using Stdlib;
	using Stdlib.Testing;
	using Stdlib.Maths;

	/// <summary>
	/// A model for a probability distribution.
	/// </summary>
	public abstract class ContinuousProbabilityDistribution : ProbabilityDistribution
	{
	}
}
