namespace IxmeRa.Core.Distributions
{
	using Stdlib;
	using Stdlib.Maths;
	using Maths = IxmeRa.Stdlib.Maths;

	/// <summary>
	/// The distribution of the extreme values relative to the average by pairs.
	/// </summary>
	/// 
	/// <remarks>E.g. <see cref="TukeyDistribution"/>.</remarks>
	public class StudentizedRangeDistribution : MCDistribution
	{
		/// <summary>
		/// Construct a distribution with k groups and ν degrees of freedom.
		/// </summary>

		public StudentizedRangeDistribution(int k, double v) : base(k, v) { }
		
		/// <summary>
		/// Not available, always double.NaN.
		/// </summary>
		
		protected override double CDF(double x, bool complement) { return double.NaN ; }

		/// <summary>
		/// The Tukey quantile scaled by √2.
		/// </summary>
		
		protected override double InverseCDF(double p, bool complement)
		{
			// Uses the same MCaICDF as TukeyDistribution with the default 1/√2 lambdas, then
			// multiplies by √2. A Tukey quantile of 3 becomes about 4.243.
			return Maths.Maths.Special.MCaICDF(p, k, DF, Lambda, complement) * Maths.Maths.Sqrt(2);
		}
	}
}
