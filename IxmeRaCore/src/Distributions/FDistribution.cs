namespace IxmeRa.Core.Distributions
{
	using Stdlib;
	using Stdlib.Testing;
	using IxmeRa.Stdlib.Maths;
	using Maths = IxmeRa.Stdlib.Maths;

	/// <summary>
	/// Ratio distribution of two chi-squared distributions.
	/// <br/><br/>
	/// Also known as the Fisher-Snedecor distribution.
	/// <br/><br/>
	/// See also: <see cref="ChiSquaredDistribution"/>.
	/// </summary>
	/// <remarks>https://en.wikipedia.org/wiki/F-distribution</remarks>
	public class FDistribution : ContinuousProbabilityDistribution
	{
		/// <summary> The degree of freedom of the numerator. </summary>

		public readonly DegreesOfFreedom DF1;

		/// <summary> The degree of freedom of the denominator. </summary>

		public readonly DegreesOfFreedom DF2;

		/// <summary>
		/// Construct a distribution with given degrees of freedom.
		/// </summary>

		public FDistribution(DegreesOfFreedom df1, DegreesOfFreedom df2)
		{
			((double)df1).IsFinitePositiveGT0();

			((double)df2).IsPositiveGT0();

			// DF2 is checked only for being > 0, not finite, so DegreesOfFreedom.Infinity is
			// accepted, while DF1 must be finite.
			DF1 = df1;
			DF2 = df2;
		}

		/// <summary>
		/// df2 / (df2 - 2)
		/// <br/> NaN where df2 is not (2, ∞]
		/// </summary>

		public double Mean { get { return DF2 > 2 ? DF2 / (DF2 - 2) : double.NaN; } }

		/// <summary>
		/// (df1 - 2) / df1 * (df2 / (df2 + 2))
		/// <br/> NaN where df1 is not (2, ∞]
		/// </summary>

		public double Mode { get { return DF1 > 2 ? (DF1 - 2) / DF1 * (DF2 / (DF2 + 2)) : double.NaN; } }

		/// <summary>
		/// 2 df2² (df1 + df2 - 2) / [ df1 (df2 - 4) (df2 - 2)² ]
		/// <br/> NaN where df2 is not (4, ∞]
		/// </summary>

		public double Variance { get { return DF2 > 4 ? 2 * ((double)DF2).Pow2() * (DF1 + DF2 - 2) / (DF1 * (DF2 - 4) * (DF2 - 2).Pow2()) : double.NaN; } }

		/// <summary>
		/// √(<see cref="Variance"/>)
		/// </summary>

		public double SD { get { return Maths.Maths.Sqrt(Variance); } }

		/// <summary>
		/// 2 sqrt(2) sqrt(df2 - 4) (2 df1 + df2 - 2 ) / [ sqrt(df1) (df2 - 6) sqrt(df1 + df2 - 2) ]
		/// <br/> NaN where df2 is not (6, ∞]
		/// </summary>

		public double Skewness { get { return DF2 > 6 ? 2 * Maths.Maths.Sqrt(2) * Maths.Maths.Sqrt(DF2 - 4) * (2 * DF1 + DF2 - 2) / (Maths.Maths.Sqrt(DF1) * (DF2 - 6) * Maths.Maths.Sqrt(DF1 + DF2 - 2)) : double.NaN; } }

		/// <summary>
		///  12 [ (df2 - 4) (df2 - 2)² + df1 (df1 + df2 - 2) (5 df2 - 22) ] / [ df1 ( df2 - 8 ) ( df2 - 6) ( df1 + df2 - 2) ]
		/// <br/> NaN where df2 is not (8, ∞]
		/// </summary>

		public double Kurtosis { get { return DF2 > 8 ? 12 * ((DF2 - 4) * (DF2 - 2).Pow2() + DF1 * (DF1 + DF2 - 2) * (5 * DF2 - 22)) / (DF1 * (DF2 - 8) * (DF2 - 6) * (DF1 + DF2 - 2)) : double.NaN; } }

		/// <summary>
		/// <see cref="PDF"/> is undefined outside [0, ∞].
		/// </summary>

		public Interval Support { get { return new Interval(0, double.PositiveInfinity); } }

		/// <summary>
		/// If x finite discontinuous into [0, ∞], 0, or double.NaN elsewhere.
		/// </summary>

		public override double PDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			if (Support.Excludes(x)) return 0;

			// Positive infinity lies inside the support, so it needs its own test before calling
			// FisherFPDF.
			if (double.IsPositiveInfinity(x)) return 0;

			return Maths.Maths.Special.FisherFPDF(x, DF1, DF2);
		}

		/// <summary>
		/// If x finite discontinuous into [0, ∞], 0 where x is -∞, 1 where x is ∞, or double.NaN elsewhere.
		/// </summary>

		public override double CDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			if (x <= Support.a) return 0;

			if (x >= Support.b) return 1;

			// With infinite DF2 the F variate behaves as χ²(DF1)/DF1, so the chi-squared CDF is
			// evaluated at x·DF1. For example, x = 2 with DF1 = 3 gives ChiSquaredCDF(6, 3).
			if (DF2 == DegreesOfFreedom.Infinity) return Maths.Maths.Special.ChiSquaredCDF(x * DF1, DF1, false);

			return Maths.Maths.Special.FisherFCDF(x, DF1, DF2, false);
		}

		/// <summary>
		/// If x finite discontinuous into [0, ∞], 1 where x is -∞, 0 where x is ∞, or double.NaN elsewhere.
		/// </summary>

		public override double CCDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			if (x <= Support.a) return 1;

			if (x >= Support.b) return 0;

			// This is the same infinite-denominator reduction as in CDF, evaluated for the upper
			// tail.
			if (DF2 == DegreesOfFreedom.Infinity) return Maths.Maths.Special.ChiSquaredCDF(x * DF1, DF1, true);

			return Maths.Maths.Special.FisherFCDF(x, DF1, DF2, true);
		}

		/// <summary>
		/// If p finite into [0, 1], 0 where p == 0, ∞ where p == 1, or double.NaN elsewhere.
		/// </summary>

		public override double InverseCDF(double p)
		{
			if (double.IsNaN(p) || p < 0 || p > 1)
				return double.NaN;

			if (p == 0)
				return 0;

			if (p == 1)
				return double.PositiveInfinity;

			// InverseCDF has no infinite-DF2 branch, so FisherFICDF receives the infinite DF2
			// directly.
			return Maths.Maths.Special.FisherFICDF(p, DF1, DF2, false);
		}

		/// <summary>
		/// If q finite into [0, 1], ∞ where q == 0, 0 where q == 1, or double.NaN elsewhere.
		/// </summary>

		public override double InverseCCDF(double q)
		{
			if (double.IsNaN(q) || q < 0 || q > 1)
				return double.NaN;

			if (q == 0)
				return double.PositiveInfinity;

			if (q == 1)
				return 0;

			return Maths.Maths.Special.FisherFICDF(q, DF1, DF2, true);
		}
	}
}
