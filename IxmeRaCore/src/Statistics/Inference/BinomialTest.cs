using System.Diagnostics;
using IxmeRa.Core.Distributions;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core.Statistics.Inference {

	/// <summary>
	/// Binomial test data and result.
	/// </summary>
	[DebuggerDisplay("BinomialTest(TestStatistic={TestStatistic}, p={p})")]
	public class BinomialTest : HypothesisTest {

		/// <summary>
		/// For a discrete univariate, the exact computation of the two-tailed p-value is not
		/// entirely clear-cut and there are reasons to look at different assumptions about
		/// what is meant by 'extreme'. Statistical practice therefore offers several possibilities.
		/// </summary>
		public enum EvidenceFunction

		{

			/// <summary>
			/// p = P(X &lt; x1) + P(X &gt; x2) where x1//2 = mode.
			/// </summary>
			Exact,

			/// <summary>
			/// p = P(X &lt; x1) + P(X &gt; x2) - 0.5*P(X = k) where x1//2 = mode.
			/// </summary>
			MidP,


			/// <summary>
			/// p = 2 * min(P(X &lt; k), X &gt; k)
			/// </summary>
			TwiceSmallestTail,



			/// <summary>
			/// p = 2 * min(P(X &lt; k), X &gt; k) + P(X = k)
			/// </summary>
			TwiceSmallestTailMidP,



			/// <summary>
			/// p = P(X' = k | p = 0.5) where X' = min(X, 2*mode - X) and mode = N*0.5
			/// </summary>
			ProbabilityBased,



			/// <summary>
			/// p = Pmid(X' = k | p = 0.5) where X' = min(X, 2*mode - X) and mode = N*0.5
			/// </summary>
			ProbabilityBasedMidP,


			/// <summary>
			/// p = Pmid(X &lt; k | p = 0.5) + ( 1 - Pmid(X &lt; k | p = 0.5) )
			/// </summary>
			CombinedTails

		}


		/// <summary>
		/// Gets the binomial distribution of the test statistic.
		/// </summary>
		public BinomialDistribution BDistribution { get; protected set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="BinomialTest"/> class.
		/// </summary>
		public BinomialTest() {

			// B stays NaN until Compute runs, so an unconfigured test shows no success count.
			B = double.NaN;

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BinomialTest"/> class.
		/// </summary>
		public BinomialTest(double k, double n, H1 hypothesis, Probability probabilityOfSuccess, EvidenceFunction method) {

			// Compute rejects a k outside 0..n, a probability outside 0..1, and a k or n that is
			// not an integer.
			Compute(k, n, hypothesis, probabilityOfSuccess, method);

		}

		/// <summary>
		/// Gets the number of successes for the binomial case.
		/// </summary>
		public double B { get; protected set; }

		/// <summary>
		/// Computes the test.
		/// </summary>
		protected void Compute(double k, double n, H1 hypothesis, Probability probabilityOfSuccess, EvidenceFunction method) {
			/* compute */

			Verify.IsFinitePositiveGE0(n, "N");
			Verify.IsFiniteBetweenInclusive(k, 0.0, n, "k");
			Verify.IsFiniteBetweenInclusive(probabilityOfSuccess, 0.0, 1.0, "Probability of success");
			// The distribution is evaluated only at whole counts, so a fractional k or n has no
			// meaning here.
			Verify.Assert(Maths.IsInteger(k));
			Verify.Assert(Maths.IsInteger(n));

			/* statistics */

			B = k;

			/* handle n=0 */

			if (n > 0.0) {

				/* compute distribution */

				BDistribution = new BinomialDistribution(n, probabilityOfSuccess);

				/* pdf */

				double m = BDistribution.PDF(B);

				/* test hypothesis */

				switch (hypothesis) {

					/* H1: lambda < lambda0 */

					case H1.OneTailedLessThan:

						// Only Exact and MidP are accepted for a one-tailed test; the two-sided
						// methods assert.
						Verify.Assert(method == EvidenceFunction.Exact || method == EvidenceFunction.MidP);

						// Lower tail P(X <= k); MidP removes half of P(X = k), e.g. CDF 0.30 with
						// PDF 0.10 gives 0.25.
						p = BDistribution.CDF(B) - (method == EvidenceFunction.MidP ? 0.5 * m : 0.0);
						break;

					/* H1: lambda > lambda0 */

					case H1.OneTailedGreaterThan:

						Verify.Assert(method == EvidenceFunction.Exact || method == EvidenceFunction.MidP);

						// CCDF(B - 1) is P(X >= k), so the observed count itself stays in the
						// upper tail.
						p = BDistribution.CCDF(B - 1) - (method == EvidenceFunction.MidP ? 0.5 * m : 0.0);
						break;

					/* H1: lambda <> lambda0 */

					case H1.TwoTailedNotEqual:

						// MidP, ProbabilityBasedMidP and CombinedTails fail this assert for a
						// two-sided test.
						Verify.Assert(method == EvidenceFunction.TwiceSmallestTail
							|| method == EvidenceFunction.TwiceSmallestTailMidP
							|| method == EvidenceFunction.ProbabilityBased
						);

						/* TwiceSmallestTail | TwiceSmallestTailMidP */

						if (method == EvidenceFunction.TwiceSmallestTail || method == EvidenceFunction.TwiceSmallestTailMidP) {

							// The two tails overlap at k, so doubling can pass 1 and MidP can go
							// below 0; the bound clamps to 0..1.
							p = Maths.Bound(
								2 * Maths.Min(BDistribution.CDF(B), BDistribution.CCDF(B - 1)) - (method == EvidenceFunction.TwiceSmallestTailMidP ? m : 0.0),
								0.0, 1.0
							);

						}


						/* ProbabilityBased */

						if (method == EvidenceFunction.ProbabilityBased) {


							/* issues to do with the extreme cases */

							if (BDistribution.ProbabilityOfSuccess == 0.0) {

								// With success probability 0, only k = 0 can occur, so any other k
								// is impossible.
								p = (B == 0 ? 1.0 : 0.0);
								return;


							} else if (BDistribution.ProbabilityOfSuccess == 1.0) {

								// With success probability 1, only k = N can occur.
								p = (B == BDistribution.N ? 1.0 : 0.0);
								return;


							}


							/* p=0.5 */

							if (BDistribution.ProbabilityOfSuccess == 0.5) {

								// At p = 0.5 the distribution is symmetric, so twice the smaller
								// tail equals the probability-based sum.
								p = Maths.Bound(
									2 * Maths.Min(BDistribution.CDF(B), BDistribution.CCDF(B - 1)),
									0.0, 1.0
								);

								return;
							}


							/* general case, observation is the mean */

							if (B == BDistribution.Mean) {

								// Under the probability rule, no outcome is less likely than the
								// mean, so p is 1.
								p = 1.0;
								return;

							}


							/* below or above mean */

							if (B < BDistribution.Mean) {


								/* find the first z below the mean s.t. P(x = z) > P(x = B) */

								double z = BDistribution.N;

								// The scan goes down from N toward the mean for the first z more
								// likely than k; every outcome above z is as unlikely as k or
								// less.
								while (z >= Maths.RoundUp(BDistribution.Mean)) {

									// The relative tolerance of 1E-7 keeps rounding noise from
									// counting an equally likely z as more likely.
									if (BDistribution.PDF(z) > m * (1 + 1E-7)) {

										break;
									}

									z--;
								}

								// If no z passes, z ends one below the rounded-up mean and the
								// upper tail takes in the mean as well.
								p = Maths.Bound(BDistribution.CDF(B) + BDistribution.CCDF(z), 0.0, 1.0);


							} else {


								/* find the first z above the mean s.t. P(x = z) > P(x = B) */

								double z = 0;

								// Mirror scan: up from 0 toward the mean for the first z more
								// likely than k.
								while (z <= Maths.RoundDown(BDistribution.Mean)) {

									if (BDistribution.PDF(z) > m * (1 + 1E-7)) {

										break;
									}

									z++;
								}

								// CDF(z - 1) is the lower tail strictly below z; CCDF(B - 1) is
								// P(X >= k).
								p = Maths.Bound(BDistribution.CDF(z - 1) + BDistribution.CCDF(B - 1), 0.0, 1.0);

							}

						}


						// Reached at the end of the TwoTailedNotEqual case; with n = 0, p stays
						// unset.
						break;




					default:

						// Any other hypothesis value returns without setting p.
						return;

				}
			}

		}

	}
}
