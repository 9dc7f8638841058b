namespace IxmeRa.Core.Distributions
{
	using System;

	using Stdlib;
	using Stdlib.Testing;
	using Maths = IxmeRa.Stdlib.Maths;

	/// <summary>
	/// KS distribution (one-sample).
	/// </summary>
	/// <remarks>https://en.wikipedia.org/wiki/Kolmogorov%E2%80%93Smirnov_test</remarks>
	public class KolmogorovSmirnovDistribution : ContinuousProbabilityDistribution
	{
		/// <summary>
		/// The number of samples.
		/// </summary>

		public readonly double N;

		/// <summary>
		/// Construct a distribution with n samples.
		/// </summary>

		public KolmogorovSmirnovDistribution(double n)
		{
			// Sample count must be finite and > 0; it is not checked to be an integer.
			n.IsFinitePositiveGT0();

			N = n;
		}

		/// <summary>
		/// Not supported.
		/// </summary>

		public override double PDF(double x) { throw new NotSupportedException(); }

		/// <summary>
		/// If x finite discontinuous into (-∞, ∞), 0 where x is -∞, 1 where x is ∞, or double.NaN elsewhere.
		/// </summary>

		public override double CDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			if (double.IsPositiveInfinity(x)) return 1;

			if (double.IsNegativeInfinity(x)) return 0;

			// There is no lower-bound test here, so finite x below 0 still goes to KolmogorovCDF.
			return Maths.Maths.Special.KolmogorovCDF(x, N, false);
		}

		/// <summary>
		/// If x finite discontinuous into (-∞, ∞), 1 where x is -∞, 0 where x is ∞, or double.NaN elsewhere.
		/// </summary>

		public override double CCDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			if (double.IsPositiveInfinity(x)) return 0;

			if (double.IsNegativeInfinity(x)) return 1;

			return Maths.Maths.Special.KolmogorovCDF(x, N, true);
		}

		/// <summary>
		/// If p finite into [0, 1], or double.NaN elsewhere.
		/// </summary>

		public override double InverseCDF(double p)
		{
			if (double.IsNaN(p) || p < 0 || p > 1)
				return double.NaN;

			// Unlike the other distributions, p == 0 and p == 1 are not special-cased and are
			// passed straight to KolmogorovICDF.
			return Maths.Maths.Special.KolmogorovICDF(p, N, false);
		}

		/// <summary>
		/// Not supported.
		/// </summary>

		public override double InverseCCDF(double q) { throw new NotSupportedException(); }
	}
}
