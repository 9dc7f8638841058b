namespace IxmeRa.Core.Distributions
{
	using System;

	using Stdlib;
	using Stdlib.Testing;
	using Stdlib.Maths;
	using Maths = IxmeRa.Stdlib.Maths;

	/// <summary>
	/// Gamma distribution with shape and scale parameters.
	/// <br/><br/>
	/// See also: <see cref="ChiSquaredDistribution"/>.
	/// </summary>
	/// <remarks>https://en.wikipedia.org/wiki/Gamma_distribution</remarks>
	public class GammaDistribution : ContinuousProbabilityDistribution
	{
		/// <summary>
		/// The shape parameters.
		/// </summary>

		public readonly double Shape;

		/// <summary>
		/// The scale parameters.
		/// </summary>

		public readonly double Scale;

		/// <summary>
		/// Construct a distribution with given shape and scale parameters, Scale = 1 / Rate.
		/// </summary>

		public GammaDistribution(double shape, double scale)
		{
			// Scale is the reciprocal of rate, and both parameters must be finite and > 0.
			shape.IsFinitePositiveGT0();

			scale.IsFinitePositiveGT0();

			Shape = shape;
			Scale = scale;
		}

		/// <summary> Shape * Scale
		/// </summary>

		public double Mean { get { return Shape * Scale; } }

		/// <summary>
		/// <br/> (Shape - 1) * Scale where Shape[1, ∞], NaN elsewhere.
		/// </summary>

		public double Mode { get { return Shape < 1 ? double.NaN : (Shape - 1) * Scale; } }

		/// <summary>
		/// Shape * Scale²
		/// </summary>

		public double Variance { get { return Shape * Scale.Pow2(); } }

		/// <summary>
		/// √(<see cref="Variance"/>)
		/// </summary>

		public double SD { get { return Maths.Maths.Sqrt(Variance); } }

		/// <summary>
		/// 2 / √Shape
		/// </summary>

		public double Skewness { get { return 2 / System.Math.Sqrt(Shape); } }

		/// <summary>
		/// 6 / Shape
		/// </summary> 

		public double Kurtosis { get { return 6 / Shape; } }

		/// <summary>
		/// <see cref="PDF"/> is undefined outside [0, ∞].
		/// </summary>

		public Interval Support { get { return new Interval(0, double.PositiveInfinity); } }

		/// <summary>
		/// If x finite discontinuous into [0, ∞], 0 where x is ∞, 0 outside [0, ∞], or double.NaN where x is NaN; when x is 0 then behaviour is dependant on Shape:
		/// <br/> 0 where Shape(1, ∞], 1 / Scale where Shape is 1, ∞ otherwise.
		/// </summary>

		public override double PDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			if (Support.Excludes(x)) return 0;

			// The density at 0 is handled here, not by GammaPDF. For Shape > 1 it is 0; for the
			// exponential case Shape = 1 it is 1 / Scale; for Shape < 1 it is returned as infinity.
			if (x == 0 && Shape > 1) return 0;

			if (x == 0 && Shape == 1) return 1 / Scale;

			if (x == 0 && Shape < 1) return double.PositiveInfinity;

			if (double.IsPositiveInfinity(x)) return 0;

			return Maths.Maths.Special.GammaPDF(x, Shape, Scale);
		}

		/// <summary>
		/// If x finite discontinuous into [0, ∞], 0 where x is -∞, 1 where x is ∞, or double.NaN elsewhere.
		/// </summary>

		public override double CDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			// x = 0 is returned as exactly 0, so GammaCDF only sees finite x > 0.
			if (x <= Support.a) return 0;

			if (x >= Support.b) return 1;

			return Maths.Maths.Special.GammaCDF(x, Shape, Scale, false);
		}

		/// <summary>
		/// If x finite discontinuous into [0, ∞], 1 where x is -∞, 0 where x is ∞, or double.NaN elsewhere.
		/// </summary>

		public override double CCDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			if (x <= Support.a) return 1;

			if (x >= Support.b) return 0;

			return Maths.Maths.Special.GammaCDF(x, Shape, Scale, true);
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

			return Maths.Maths.Special.GammaICDF(p, Shape, Scale, false);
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

			return Maths.Maths.Special.GammaICDF(q, Shape, Scale, true);
		}
	}
}
