namespace IxmeRa.Core.Distributions
{
	using System;

	using Stdlib;
	using Stdlib.Maths;
	using Stdlib.Testing;
	using Maths = IxmeRa.Stdlib.Maths;

	/// <summary>
	/// Discrete distribution of the number of successes in n draws without replacement from a population of N containing m successes.
	/// <br/><br/>
	/// See also: <see cref="BinomialDistribution"/>.
	/// </summary>
	/// <remarks>https://en.wikipedia.org/wiki/Hypergeometric_distribution</remarks>
	public class HypergeometricDistribution : DiscreteProbabilityDistribution
	{
		/// <summary>
		/// The size of the population.
		/// </summary>

		public readonly double N;

		/// <summary>
		/// The number of successes in the population.
		/// </summary>

		public readonly double m;

		/// <summary>
		/// The number of draws.
		/// </summary>

		public readonly double n;

		/// <summary>
		/// Construct a distribution with given number of draws, successes in the population, and population size.
		/// </summary>

		public HypergeometricDistribution(double n, double m, double N)
		{
			// N is validated first because m and n are both bounded above by it.
			N.IsFinitePositiveGT0();

			// Both m and n must lie in [0, N]; integrality is not checked.
			m.IsFinitePositiveGE0LE(N);

			n.IsFinitePositiveGE0LE(N);

			this.N = N;

			this.m = m;

			this.n = n;
		}

		/// <summary>
		/// n m/N
		/// </summary>

		public double Mean { get { return n * m / N; } }

		/// <summary>
		/// n (m/N) [ 1 - (m/N) ] (N - n) / (N - 1)
		/// </summary>

		public double Variance { get { return n * (m / N) * (1 - (m / N)) * (N - n) / (N - 1); } }

		/// <summary>
		/// √(<see cref="Variance"/>)
		/// </summary>

		public double SD { get { return Maths.Maths.Sqrt(Variance); } }

		/// <summary>
		/// [ (N - 2m) √(N - 1) (N - 2 n) ] / √[ mn (N - m) (N - n) (N - 2) ]
		/// </summary>

		public double Skewness { get { return (N - 2 * m) * Maths.Maths.Sqrt(N - 1) * (N - 2 * n) / (Maths.Maths.Sqrt(m * n * (N - m) * (N - n)) * (N - 2)); } }

		/// <summary>
		/// { [ N² (N - 1) ] / [ n (N - 2) (N - 3) (N - n) ] } { [ N (N + 1) - 6 N (N - n) ] / [ m (N - m) ] + [ 3 n (N - n) (N + 6) ] / N² - 6 }
		/// </summary>

		public double Kurtosis { get { return (N.Pow2() * (N - 1) / (n * (N - 2) * (N - 3) * (N - n))) * ((N * (N + 1) - 6 * N * (N - n)) / (m * (N - m)) + (3 * n * (N - n) * (N + 6) / N.Pow2()) - 6); } }

		/// <summary>
		/// If x is finite and discontinuous into Support, 0, or double.NaN elsewhere.
		/// <br/> Support: x[max(0, n + m - N), min(m, n)]
		/// </summary>

		public Interval Support { get { return new Interval(Math.Max(0, n - (N - m)), Math.Min(m, n)); } }

		/// <summary>
		/// If x is finite and discontinuous into Support, 0, or double.NaN elsewhere.
		/// </summary>

		public override double PDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			if (Support.Excludes(x)) return 0;

			return Maths.Maths.Special.HypergeometricPDF(x, n, m, N);
		}

		/// <summary>
		/// If x finite and discontinuous into Support, less than Support.a 0, greater than Support.b 1, or double.NaN elsewhere.
		/// </summary>

		public override double CDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			// Uses < and >, so both support endpoints go to HypergeometricCDF instead of returning
			// fixed values.
			if (x < Support.a) return 0;

			if (x > Support.b) return 1;

			return Maths.Maths.Special.HypergeometricCDF(x, n, m, N, false);

		}

		/// <summary>
		/// If x finite and discontinuous into Support, less than Support.a 1, greater than Support.b 0, or double.NaN elsewhere.
		/// </summary>

		public override double CCDF(double x)
		{
			if (double.IsNaN(x)) return double.NaN;

			if (x < Support.a) return 1;

			if (x > Support.b) return 0;

			return Maths.Maths.Special.HypergeometricCDF(x, n, m, N, true);
		}

		/// <summary>
		/// If p finite into [0, 1], 0 where p == 0, n where p == 1, or double.NaN elsewhere.
		/// </summary>

		public override double InverseCDF(double p)
		{
			if (double.IsNaN(p) || p < 0 || p > 1)
				return double.NaN;

			// p == 0 returns 0 rather than Support.a, and p == 1 returns n rather than Support.b,
			// so either may fall outside the support.
			if (p == 0)
				return 0;

			if (p == 1)
				return n;

			return Maths.Maths.Special.HypergeometricICDF(p, n, m, N, false);
		}

		/// <summary>
		/// If q finite into [0, 1], n where q == 0, 0 where q == 1, or double.NaN elsewhere.
		/// </summary>
		
		public override double InverseCCDF(double q)
		{
			if (double.IsNaN(q) || q < 0 || q > 1)
				return double.NaN;

			if (q == 0)
				return n;

			if (q == 1)
				return 0;

			return Maths.Maths.Special.HypergeometricICDF(q, n, m, N, true);
		}
	}
}
