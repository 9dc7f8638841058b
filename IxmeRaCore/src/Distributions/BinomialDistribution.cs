namespace IxmeRa.Core.Distributions
{
	using Stdlib;
	using Stdlib.Testing;
	using Stdlib.Maths;
	using Maths = IxmeRa.Stdlib.Maths;

	/// <summary>
	/// Discrete distribution with defined number of objects and probability of "success".
	/// <br/><br/>
	/// See also: <see cref="HypergeometricDistribution"/> (sampling without replacement).
	/// </summary>
	/// <remarks>https://en.wikipedia.org/wiki/Binomial_distribution</remarks>
	public class BinomialDistribution : DiscreteProbabilityDistribution
	{
		/// <summary>
		/// The number of success and failure opportunities.
		/// </summary>

		public readonly double N;

		/// <summary>
		/// The probability that an individual demonstrates binary success.
		/// </summary>

		public readonly double ProbabilityOfSuccess;

		/// <summary>
		/// Construct a distribution with defined N and P.
		/// </summary>

		public BinomialDistribution(double n, double probabilityOfSuccess)
		{
			// N is held as a double but must be finite and greater than zero; P may be exactly 0
			// or 1.
			n.IsFinitePositiveGT0();

			probabilityOfSuccess.IsFiniteBetweenInclusive(0.0, 1.0);

			N = n;
			ProbabilityOfSuccess = probabilityOfSuccess;
		}

		/// <summary>
		/// N * P
		/// </summary>

		public double Mean { get { return N * ProbabilityOfSuccess; } }

		/// <summary>
		/// The mode of the distribution in [0, N].
		/// x = (N+1) P
		/// </summary>

		public double[] Mode { get { var x = (N+1) * ProbabilityOfSuccess; return x >= N ? new double[] { N } : Maths.Maths.IsInteger(x) && x != 0 ? new[] { x-1, x } : new[] { global::System.Math.Floor(x) }; } }

		/// <summary>
		/// N P (1 - P)
		/// </summary>

		public double Variance { get { return N * ProbabilityOfSuccess * (1.0 - ProbabilityOfSuccess); } }

		/// <summary>
		/// The square-root of the <see cref="Variance"/> measurement.
		/// </summary>

		public double SD { get { return Maths.Maths.Sqrt(Variance); } }

		/// <summary>
		/// (1 - 2 P) / SD
		/// </summary>

		public double Skewness { get { return (1.0 - 2.0 * ProbabilityOfSuccess) / SD; } }

		/// <summary>
		/// (1 - 6 P (1 - P)) / Variance
		/// </summary>

		public double Kurtosis { get { return (1.0 - 6.0 * ProbabilityOfSuccess * (1.0 - ProbabilityOfSuccess)) / Variance; } }

		/// <summary>
		/// The allowed range of the distribution.
		/// </summary>

		public Interval Support { get { return new Interval(0, N); } }

		/// <summary>
		/// If x finite discontinuous into [0, N], 0, or double.NaN elsewhere.
		/// </summary>

		public override double PDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			// A point outside [0, N] has mass 0; whether a fractional x inside [0, N] is valid is
			// left to BinomialPDF.
			if (Support.Excludes(x)) return 0;

			return Maths.Maths.Special.BinomialPDF(x, N, ProbabilityOfSuccess);
		}

		/// <summary>
		/// If x finite discontinuous into [0, N], 0 where x < 0, 1 where x > N, or double.NaN elsewhere.
		/// </summary>

		public override double CDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			// Uses < rather than <=, so x == 0 still goes to BinomialCDF and returns the mass at 0
			// instead of 0.
			if (x < Support.a) return 0;

			// At or beyond N all the mass has been accumulated, so the result is exactly 1.
			if (x >= Support.b) return 1;

			return Maths.Maths.Special.BinomialCDF(x, N, ProbabilityOfSuccess, false);
		}

		/// <summary>
		/// If x finite discontinuous into [0, N], 0 where x > N, 1 where x < 0, or double.NaN elsewhere.
		/// </summary>

		public override double CCDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			if (x < Support.a) return 1;

			if (x >= Support.b) return 0;

			return Maths.Maths.Special.BinomialCDF(x, N, ProbabilityOfSuccess, true);
		}

		/// <summary>
		/// If p finite into [0, 1], 0 where p == 0, N where p == 1, or double.NaN elsewhere.
		/// </summary>

		public override double InverseCDF(double p)
		{
			// The single-argument overload rounds AtLeast, while InverseCCDF defaults to AtMost.
			return InverseCDF(p, QuantilePolicy.AtLeast);
		}

		/// <summary>
		/// If p finite into [0, 1], 0 where p == 0, N where p == 1, or double.NaN elsewhere.
		/// </summary>

		public double InverseCDF(double p, QuantilePolicy rounding)
		{
			if (double.IsNaN(p) || p < 0 || p > 1)
				return double.NaN;

			if (p == 0)
				return 0;

			if (p == 1)
				return N;

			// The last argument is 1 for AtLeast and 0 for AtMost; InverseCCDF passes the opposite
			// flags for the same policy, so the pair cannot be swapped without changing rounding.
			return Maths.Maths.Special.BinomialICDF(p, N, ProbabilityOfSuccess, false, rounding == QuantilePolicy.AtLeast ? 1 : 0);
		}

		/// <summary>
		/// If q finite into [0, 1], N where q == 0, 0 where q == 1, or double.NaN elsewhere.
		/// </summary>

		public override double InverseCCDF(double q)
		{
			return InverseCCDF(q, QuantilePolicy.AtMost);
		}

		/// <summary>
		/// If q finite into [0, 1], N where q == 0, 0 where q == 1, or double.NaN elsewhere.
		/// </summary>

		public double InverseCCDF(double q, QuantilePolicy rounding)
		{
			if (double.IsNaN(q) || q < 0 || q > 1)
				return double.NaN;

			if (q == 0)
				return N;

			if (q == 1)
				return 0;

			// Flag mapping is inverted relative to InverseCDF: AtLeast passes 0 here.
			return Maths.Maths.Special.BinomialICDF(q, N, ProbabilityOfSuccess, true, rounding == QuantilePolicy.AtLeast ? 0 : 1);
		}

		/// <summary>
		/// Calculate a distribution from the <see cref="N"/> parameter, the measurement <paramref name="x"/> and the probability <paramref name="p"/>.
		/// <br/><br/>
		/// See also: <see cref="FromXNQ"/>.
		/// </summary>

		public static BinomialDistribution FromXNP(double x, double N, double p)
		{
			N.IsFinitePositiveGT0();

			p.IsFiniteBetweenInclusive(0.0, 1.0);

			// The final argument 1 selects the lower-tail probability p; FromXNQ passes 0 for the
			// upper tail q. The solved probability is then revalidated by the constructor.
			return new BinomialDistribution(N, Maths.Maths.Special.BinomialPS(p, x, N, 1));
		}

		/// <summary>
		/// Calculate a distribution from the <see cref="N"/> parameter, the measurement <paramref name="x"/> and the complementary probability <paramref name="q"/>.
		/// <br/><br/>
		/// See also: <see cref="FromXNP"/>.
		/// </summary>

		public static BinomialDistribution FromXNQ(double x, double N, double q)
		{
			N.IsFinitePositiveGT0();

			q.IsFiniteBetweenInclusive(0.0, 1.0);

			return new BinomialDistribution(N, Maths.Maths.Special.BinomialPS(q, x, N, 0));
		}
	}
}
