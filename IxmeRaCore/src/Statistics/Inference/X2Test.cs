using System.Diagnostics;
using System.Linq;

using IxmeRa.Core.Distributions;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core.Statistics.Inference {
	/// <summary>
	/// Chi squared test, giving the <c>X2</c> test statistic
	/// 	and the significance level <c>p</c>.
	/// 
	/// Chi squared test testing the null hypothesis that reality
	/// 	matches the predicted shape/model.
	/// </summary>
	[DebuggerDisplay("X2Test(X2={X2}, p={p})")]
	public class X2Test : HypothesisTest {
		/// <summary>
		/// The test statistic. 
		/// 	Should lie in the range [0,+infinity].
		/// </summary>
		public double X2 { get; protected set; }
		/// <summary>
		/// Distribution the test statistic is distributed as,
		/// 	under the null hypothesis.
		/// </summary>
		public ChiSquaredDistribution X2Distribution { get; protected set; }

		/// <summary>
		/// NaN marks that no test has been computed yet.
		/// </summary>
		public X2Test() {
			X2 = double.NaN;
		}

		/// <summary>
		/// Performs testing of the null hypothesis for the Chi squared
		/// 	test with the given parameters using a response distribution
		/// 	to test the given hypothesis.
		/// </summary>
		public X2Test(double testStatistic, DegreesOfFreedom df, H1 hypothesis) {
			Compute(testStatistic, df, hypothesis);
		}

		/// <summary>
		/// Performs testing of the null hypothesis for the Chi squared
		/// 	test with the given parameters using a response distribution
		/// 	to test the given hypothesis.
		/// </summary>
		protected void Compute(double testStatistic,
			DegreesOfFreedom df, H1 hypothesis) {
			// The name's check admits NaN or a value in [0, +infinity]. The range itself never
			// rejects a large statistic.
			Verify.IsNaNBetweenInclusive(testStatistic, 0, double.PositiveInfinity, "Test statistic");

			X2 = testStatistic;
			// When df is not above zero, no distribution is built and p is not assigned, so both
			// keep their earlier values.
			if (df > 0.0) {
				X2Distribution = new ChiSquaredDistribution(df);
				// A hypothesis outside these three cases leaves p unassigned.
				switch (hypothesis) {
					case H1.OneTailedLessThan:
						p = X2Distribution.CDF(X2);
						return;
					case H1.OneTailedGreaterThan:
						p = X2Distribution.CCDF(X2);
						return;
					case H1.TwoTailedNotEqual:
						// This doubles the smaller tail, e.g. CDF 0.97 and CCDF 0.03 give p 0.06.
						// The bound keeps the result in [0,1] when both tails are near 0.5.
						p = Maths.Bound(2 * Maths.Min(X2Distribution.CDF(X2), X2Distribution.CCDF(X2)), 0, 1);
						return;
                }
            }
		}
	}
}
