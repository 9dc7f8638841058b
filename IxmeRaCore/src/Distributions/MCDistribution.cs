namespace IxmeRa.Core.Distributions
{
	using System;

	using Stdlib;
	using Stdlib.Maths;
	using Stdlib.Testing;

	/// <summary>
	/// Base for multiple comparison distributions with k groups and ν degrees of freedom.
	/// <br/><br/>
	/// See also: <see cref="TukeyDistribution"/>, <see cref="StudentizedRangeDistribution"/>, <see cref="StudentizedMaximumModulusDistribution"/>.
	/// </summary>

	public abstract class MCDistribution : ContinuousProbabilityDistribution
	{
		/// <summary>
		/// The lambda parameter of each group.
		/// </summary>

		public readonly double[] Lambda;

		/// <summary>
		/// The number of groups/treatments, levels/factors etc.
		/// </summary>

		public readonly int k;

		/// <summary>
		/// The degrees of freedom.
		/// </summary>

		public readonly DegreesOfFreedom DF;

		/// <summary>
		/// Cumulative distribution function, or its complement.
		/// </summary>
		
		protected abstract double CDF(double x, bool complement);

		/// <summary>
		/// Inverse cumulative distribution function, or its complement.
		/// </summary>
		
		protected abstract double InverseCDF(double x, bool complement);

		/// <summary>
		/// Construct a distribution with k groups and ν degrees of freedom.
		/// </summary>

		protected MCDistribution(int k, double df) : this(k, df, MCDistribution.Get1DivSqrt2(k)) { }

		/// <summary>
		/// Construct a distribution with k groups and ν degrees of freedom.
		/// </summary>
		
		protected MCDistribution(int k, double df, double[] lambda)
		{
			// Infinite df is replaced by a large finite value of 1e7, so the finite check below
			// passes and the MC routines receive a finite df.
			if (double.IsPositiveInfinity(df))
				df = 1e7;

			df.IsFinitePositiveGT0();

			// The implicit conversion validates df again, allowing 0 or more.
			DF = df;

			this.k = k;

			// The array is stored without copying, so later changes by the caller are visible
			// here. Its length is not checked against k.
			Lambda = lambda;
		}

		/// <summary>
		/// Generate <see cref="Lambda"/> as if from a Studentized range distribution.
		/// </summary>

		public static double[] Get1DivSqrt2(int k)
		{
			double[] Lambda = new double[k];

			// Every entry is 1/√2, about 0.7071.
			for (int i = 0; i < k; i++)
				Lambda[i] = 1 / Math.Sqrt(2);

			return Lambda;
		}

		/// <summary>
		/// <see cref="PDF"/> is undefined outside [0, ∞].
		/// </summary>

		public Interval Support { get { return new Interval(0, double.PositiveInfinity); } }

		/// <summary>
		/// Probability density function, not supported.
		/// </summary>
		
		public override double PDF(double x) { throw new NotSupportedException(); }

		/// <summary>
		/// If x finite discontinuous into [0, ∞], 1 where x is ∞, or double.NaN elsewhere.
		/// </summary>
		
		public override double CDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			// Finite negative x is not intercepted here and goes on to the subclass CDF.
			if (double.IsPositiveInfinity(x)) return 1;

			return CDF(x, false);
		}

		/// <summary> <see cref="CDF(double, bool)"/>(x, complement:= <c>true</c>)
		/// If x finite discontinuous into [0, ∞], 0 where x is ∞, or double.NaN elsewhere.
		/// </summary>
		
		public override double CCDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			if (double.IsPositiveInfinity(x)) return 0;

			return CDF(x, true);
		}

		/// <summary>
		/// If p finite and discontinuous into [0, 1], 0 where p approaches 0, ∞ where p approaches 1, or double.NaN elsewhere.
		/// </summary>
		
		public override double InverseCDF(double p)
		{
			if (double.IsNaN(p) || p < 0 || p > 1)
				return double.NaN;

			// Values within 1e-16 of either end are treated as the endpoints, so the MC inverse
			// routines never receive extreme tail probabilities.
			if (p <= 1e-16)
				return 0;

			if (p >= 0.9999999999999999)
				return double.PositiveInfinity;

			return InverseCDF(p, false);
		}

		/// <summary>
		/// If q finite and discontinuous into [0, 1], ∞ where q approaches 0, 0 where q approaches 1, or double.NaN elsewhere.
		/// </summary>
		
		public override double InverseCCDF(double q)
		{
			if (double.IsNaN(q) || q < 0 || q > 1)
				return double.NaN;

			// For the complement the near-endpoint mapping swaps: q near 0 gives ∞ and q near 1
			// gives 0.
			if (q <= 1e-16)
				return double.PositiveInfinity;

			if (q >= 0.9999999999999999)
				return 0;

			return InverseCDF(q, true);
		}
	}
}
