namespace IxmeRa.Core.Distributions
{
	using Stdlib;
	using Stdlib.Testing;
	using IxmeRa.Stdlib.Maths;
	using Maths = IxmeRa.Stdlib.Maths;

	/// <summary>
	/// Distribution of a sum of squares of df independent standard normal variates, where df is the degree of freedom.
	/// <br/><br/>
	/// See also: <see cref="GammaDistribution"/>.
	/// </summary>
	/// <remarks>https://en.wikipedia.org/wiki/Chi-squared_distribution</remarks>
	public class ChiSquaredDistribution : ContinuousProbabilityDistribution
	{
		/// <summary>
		/// The degree of freedom.
		/// </summary>

		public readonly DegreesOfFreedom DF;

		/// <summary>
		/// Construct a distribution with df degree of freedom.
		/// </summary>

		public ChiSquaredDistribution(DegreesOfFreedom df)
		{
			((double)df).IsFinitePositiveGT0();

			// DF must be finite and greater than 0, which is stricter than DegreesOfFreedom, where
			// 0 is allowed.
			DF = df;
		}

		/// <summary>
		/// df
		/// </summary>

		public double Mean { get { return DF; } }

		/// <summary>
		/// <br/> df-2 where df[2, ∞], NaN elsewhere
		/// </summary>

		public double Mode { get { return DF < 2 ? double.NaN : DF - 2; } }

		/// <summary>
		/// 2df
		/// </summary>

		public double Variance { get { return 2 * DF; } }

		/// <summary>
		/// √(<see cref="Variance"/>)
		/// </summary>

		public double SD { get { return Maths.Maths.Sqrt(Variance); } }

		/// <summary>
		/// √(8/df)
		/// </summary>

		public double Skewness { get { return Maths.Maths.Sqrt(8 / DF); } }

		/// <summary>
		/// 12/df
		/// </summary>

		public double Kurtosis { get { return 12 / DF; } }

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

			// Infinity lies inside the support interval, so it needs its own test to return
			// density 0 without calling ChiSquaredPDF.
			if (double.IsPositiveInfinity(x)) return 0;

			return Maths.Maths.Special.ChiSquaredPDF(x, DF);
		}

		/// <summary>
		/// If x finite discontinuous into [0, ∞], 0 where x is 0, 1 where x is ∞, or double.NaN elsewhere.
		/// </summary>

		public override double CDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			// At x = 0 the result is exactly 0; ChiSquaredCDF only sees finite x > 0.
			if (x <= Support.a) return 0;

			if (x >= Support.b) return 1;

			return Maths.Maths.Special.ChiSquaredCDF(x, DF, false);
		}

		/// <summary>
			/// If x finite discontinuous into [0, ∞], 1 where x is 0, 0 where x is ∞, or double.NaN elsewhere.
		/// </summary>

		public override double CCDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			if (x <= Support.a) return 1;

			if (x >= Support.b) return 0;

			return Maths.Maths.Special.ChiSquaredCDF(x, DF, true);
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

			// p == 1 maps to positive infinity because the support is unbounded above.
			if (p == 1)
				return double.PositiveInfinity;

			return Maths.Maths.Special.ChiSquaredICDF(p, DF, false);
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

			return Maths.Maths.Special.ChiSquaredICDF(q, DF, true);
		}
	}
}
