using System.Diagnostics;
using IxmeRa.Core.Distributions;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core.Statistics.Inference {

	/// <summary>
	/// F-test data and results.
	/// </summary>
	[DebuggerDisplay("FTest(F={F}, p={p})")]
	public class FTest : HypothesisTest {

		/// <summary>
		/// F-test function.  Returns a <see cref="FTest"/> on the specified data.
		/// </summary>
		public delegate FTest ComputeTestFn();


		/// <summary>
		/// Gets the F-distribution of the test statistic.
		/// </summary>
		public FDistribution FDistribution { get; protected set; }

		/// <summary>
		/// Gets the F test statistic.
		/// </summary>
		public double F { get; protected set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="FTest"/> class.
		/// </summary>
		public FTest() {

			// F stays NaN until Compute runs.
			F = double.NaN;

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FTest"/> class.
		/// </summary>
		public FTest(double varianceNumerator, double varianceDenominator, DegreesOfFreedom dfNumerator, DegreesOfFreedom dfDenominator, H1 hypothesis, double hypothesizedValue) {

			Compute(varianceNumerator, varianceDenominator, dfNumerator, dfDenominator, hypothesis, hypothesizedValue);

		}

		/// <summary>
		/// Computes the test.
		/// </summary>
		protected void Compute(double numerator, double denominator, DegreesOfFreedom dfNumerator, DegreesOfFreedom dfDenominator, H1 hypothesis, double hypothesizedValue) {
			/* compute */

			Verify.IsNaNPositiveGE0(numerator, "Numerator");
			// Both variances may be NaN or non-negative; a zero on either side makes the statistic
			// NaN and not 0 or infinity.
			Verify.IsNaNPositiveGE0(denominator, "Denominator");
			// Must be finite and above zero because it is a divisor.
			Verify.IsFinitePositiveGT0(hypothesizedValue, "Hypothesized value");

			// The ratio is scaled by the hypothesized value, e.g. 4 / 2 / 1 = 2; a ratio equal to
			// the hypothesized value gives F = 1.
			Compute(numerator > 0 && denominator > 0 ? numerator / denominator / hypothesizedValue : double.NaN, dfNumerator, dfDenominator, hypothesis);

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FTest"/> class.
		/// </summary>
		public FTest(double testStatistic, DegreesOfFreedom dfNumerator, DegreesOfFreedom dfDenominator, H1 hypothesis) {

			Compute(testStatistic, dfNumerator, dfDenominator, hypothesis);

		}

		/// <summary>
		/// Computes the test.
		/// </summary>
		protected void Compute(double testStatistic, DegreesOfFreedom dfNumerator, DegreesOfFreedom dfDenominator, H1 hypothesis) {

			/* check */

			Verify.IsNaNBetweenInclusive(testStatistic, 0.0, double.PositiveInfinity, "Test statistic");


			/* statistics */

			F = testStatistic;


			/* handle df=0 */

			if (dfNumerator > 0 && dfDenominator > 0) {

				/* compute distribution */

				FDistribution = new FDistribution(dfNumerator, dfDenominator);

				/* test hypothesis */

				switch (hypothesis) {

					/* H1: mu < hypothesized value */

					case H1.OneTailedLessThan:

						// Small variance ratios support the less-than alternative.
						p = FDistribution.CDF(F);
						break;

					/* H1: mu > hypothesized value */

					case H1.OneTailedGreaterThan:

						// Large variance ratios support the greater-than alternative.
						p = FDistribution.CCDF(F);
						break;

					/* H1: mu <> hypothesized value */

					case H1.TwoTailedNotEqual:

						// F is not symmetric, so twice the smaller tail is used; the bound holds p
						// at most 1.
						p = Maths.Bound(2 * Maths.Min(FDistribution.CDF(F), FDistribution.CCDF(F)), 0.0, 1.0);
						break;


				}

			}
		}
	}


}
