namespace IxmeRa.Core.Distributions
{
	using System;

	using Stdlib;
	using Stdlib.Testing;
	using IxmeRa.Stdlib.Maths;
	using Maths = IxmeRa.Stdlib.Maths;

	/// <summary>
	/// Continuous distribution on the interval [0, 1] with shape parameters &#x3B1; and &#x3B2;.
	/// <br/><br/>
	/// See also: <see cref="BinomialDistribution"/>
	/// </summary>
	/// <remarks>https://en.wikipedia.org/wiki/Beta_distribution</remarks>
	public class BetaDistribution : ContinuousProbabilityDistribution
	{
		/// <summary>
		/// The shape parameter α (alpha).
		/// </summary>

		public readonly double ShapeAlpha;

		/// <summary>
		/// The shape parameter β (beta).
		/// </summary>

		public readonly double ShapeBeta;

		/// <summary>
		/// Construct a distribution with alpha and beta shape parameters.
		/// </summary>

		public BetaDistribution(double alpha, double beta)
		{
			// Both shape parameters must be finite and strictly positive; the check runs before
			// any field is assigned, so a rejected value leaves no half-built instance.
			alpha.IsFinitePositiveGT0();

			beta.IsFinitePositiveGT0();

			ShapeAlpha = alpha;
			ShapeBeta = beta;
		}

		/// <summary>
		/// α / (α + β)
		/// </summary>

		public double Mean { get { return ShapeAlpha / (ShapeAlpha + ShapeBeta); } }

		/// <summary>
		/// (α-1) / (α+β-2) where α, β ∈ (1, ∞], NaN elsewhere.
		/// </summary>

		public double Mode { get { return ShapeAlpha > 1 && ShapeBeta > 1 ? (ShapeAlpha - 1) / (ShapeAlpha + ShapeBeta - 2) : double.NaN; } }

		/// <summary>
		/// α &#x3B2; / [ (α+β)² (α+β+1) ]
		/// </summary>

		public double Variance { get { return ShapeAlpha * ShapeBeta / (System.Math.Pow(ShapeAlpha + ShapeBeta, 2) * (ShapeAlpha + ShapeBeta + 1)); } }

		/// <summary>
		/// √(<see cref="Variance"/>)
		/// </summary>

		public double SD { get { return Maths.Maths.Sqrt(Variance); } }

		/// <summary>
		/// 2 (-α + β) √( 1 + α + β ) / [ √(α) √(β) (2 + α + β) ]
		/// </summary>

		public double Skewness { get { return 2 * (-ShapeAlpha + ShapeBeta) * System.Math.Sqrt(1 + ShapeAlpha + ShapeBeta) / (System.Math.Sqrt(ShapeAlpha) * System.Math.Sqrt(ShapeBeta) * (2 + ShapeAlpha + ShapeBeta)); } }

		/// <summary>
		/// 3 ( 1 + α + β ) [ α β (-6 + α + β) + 2 (α + β)² ] / [ α β (2 + α + β) (3 + α + β) ]
		/// </summary>

		public double Kurtosis { get { return 3 * (1 + ShapeAlpha + ShapeBeta) * (ShapeAlpha * ShapeBeta * (-6 + ShapeAlpha + ShapeBeta) + 2 * ((ShapeAlpha + ShapeBeta).Pow(2))) / (ShapeAlpha * ShapeBeta * (2 + ShapeAlpha + ShapeBeta) * (3 + ShapeAlpha + ShapeBeta)); } }

		/// <summary>
		/// <see cref="PDF"/> is undefined outside [0, 1].
		/// </summary>

		public Interval Support { get { return new Interval(0, 1); } }

		/// <summary>
		/// If x finite discontinuous into [0, 1], 0, or double.NaN elsewhere.
		/// </summary>

		public override double PDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			// Values outside [0, 1] get density 0 here rather than NaN; only a NaN input yields
			// NaN.
			if (Support.Excludes(x)) return 0;

			return Maths.Maths.Special.BetaPDF(x, ShapeAlpha, ShapeBeta);
		}

		/// <summary>
		/// If x finite discontinuous into [0, 1], 0 where x > 1, 0 where x < 0, or double.NaN elsewhere.
		/// </summary>

		public override double CDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			// Using <= and >= sends both endpoints to the closed-form answers 0 and 1, so BetaCDF
			// only ever sees x strictly inside (0, 1).
			if (x <= Support.a) return 0;

			if (x >= Support.b) return 1;

			return Maths.Maths.Special.BetaCDF(x, ShapeAlpha, ShapeBeta, false);
		}

		/// <summary>
		/// If x finite discontinuous into [0, 1], 1 where x < 0, 0 where x > 1, or double.NaN elsewhere.
		/// </summary>

		public override double CCDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			// Mirrors CDF: at x = 0 the complement is exactly 1 and at x = 1 it is exactly 0.
			if (x <= Support.a) return 1;

			if (x >= Support.b) return 0;

			return Maths.Maths.Special.BetaCDF(x, ShapeAlpha, ShapeBeta, true);
		}

		/// <summary>
		/// If p finite into [0, 1], 0 where p == 0, 1 where p == 1, or double.NaN elsewhere.
		/// </summary>

		public override double InverseCDF(double p)
		{
			// Rejects NaN and values outside [0, 1] before the endpoint tests, so p == 0 and p ==
			// 1 are only reached for valid input.
			if (double.IsNaN(p) || p < 0 || p > 1)
				return double.NaN;

			// The endpoints are answered directly, and BetaICDF only receives p strictly inside
			// (0, 1).
			if (p == 1)
				return 1;

			if (p == 0)
				return 0;

			return Maths.Maths.Special.BetaICDF(p, ShapeAlpha, ShapeBeta, false);
		}

		/// <summary>
		/// If q finite into [0, 1], 0 where q == 1, 1 where q == 0, or double.NaN elsewhere.
		/// </summary>

		public override double InverseCCDF(double q)
		{
			if (double.IsNaN(q) || q < 0 || q > 1)
				return double.NaN;

			// For the complement the endpoints swap: q == 1 maps to 0 and q == 0 maps to 1.
			if (q == 1)
				return 0;

			if (q == 0)
				return 1;

			return Maths.Maths.Special.BetaICDF(q, ShapeAlpha, ShapeBeta, true);
		}
	}
}
