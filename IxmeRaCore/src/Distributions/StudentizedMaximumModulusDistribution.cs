namespace IxmeRa.Core.Distributions
{
	using Stdlib;
	using Stdlib.Maths;
	using Maths = IxmeRa.Stdlib.Maths;

	/// <summary>
	/// The distribution of the extreme values of the absolutes.
	/// </summary>
	/// 
	/// <remarks>E.g. <see cref="TukeyDistribution"/>.</remarks>
	public class StudentizedMaximumModulusDistribution : MCDistribution
	{
		/// <summary>
		/// Construct a distribution with k groups and ν degrees of freedom.
		/// </summary>

		public StudentizedMaximumModulusDistribution(int k, double v) : base(k, v, new double[k]) { }
		
		/// <summary>
		/// Lambda is all zeros; the result is bounded to [0, 1].
		/// </summary>
		
		protected override double CDF(double x, bool complement)
		{
			// The new double[k] passed to the base constructor supplies all-zero lambdas. Bound
			// clamps numerical overshoot outside [0, 1].
			return Maths.Maths.Bound(Maths.Maths.Special.MCcCDF(x, k, DF, Lambda, complement), 0, 1); 
		}

		/// <summary>
		/// Inverse cumulative distribution function, or its complement.
		/// </summary>
		
		protected override double InverseCDF(double p, bool complement)
		{
			// The inverse is not bounded, unlike CDF.
			return Maths.Maths.Special.MCcICDF(p, k, DF, Lambda, complement);
		}
	}
}
