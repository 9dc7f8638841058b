using System.Diagnostics;
using System.Linq;

using IxmeRa.Core.Distributions;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core.Statistics.Inference {
	/// <summary>
	/// Z test, giving the <c>Z</c> test statistic and the significance level <c>p</c>.
	/// 
	/// Z test testing whether a normally distributed measurement matches
	/// a predicted distribution exactly.
	/// 
	/// e.g. we're predicting a mean gain in dexterity of 0.03/minute
	/// 	with standard deviation of 0.0032/minute, and we observe
	/// 	measurements of dexterity gain as:
	/// 		(0.03, 0.03, 0.06, 0.04, 0.04)
	/// 	we can Z test to see whether the mean of our sampled measured
	/// 	gain is not about 0.03/minute.
	/// 
	/// Null hypothesis: measurement === interpretation
	/// </summary>
	[DebuggerDisplay("ZTest(Z={Z}, p={p})")]
	public class ZTest : HypothesisTest {
		/// <summary>
		/// Distribution the test statistic is distributed as,
		/// 	under the null hypothesis.
		/// </summary>
		public NormalDistribution TestStatisticDistribution { get; protected set; }
		/// <summary>
		/// The test statistic. 
		/// 	Should lie in the range [-infinity,+infinity].
		/// </summary>
		public double TestStatistic { get; protected set; }
		/// <summary>
		/// The Z statistic (from the standard normal distribution)
		/// 	for the test statistic
		/// </summary>
		public double Z { get; protected set; }

		public ZTest() {
			TestStatistic = double.NaN;
			Z = double.NaN;
		}

		/// <summary>
		/// Performs testing of the null hypothesis for the Z test
		/// 	for the given value, scaling of the hwyporthesized parameters, with
		/// 	given hypothesis.
		/// </summary>
		public ZTest(double value, double s, H1 hypothesis, double hypothesizedValue) {
			Compute(value, s, hypothesis, hypothesizedValue);
		}

		/// <summary>
		/// Performs testing of the null hypothesis for the Z test
		/// 	for the given value, scaling of the hwyporthesized parameters, with
		/// 	given hypothesis.
		/// </summary>
		protected void Compute(double value, double s, H1 hypothesis, double hypothesizedValue) {
			Verify.IsFinite(hypothesizedValue, "Hypothesized value");
			Verify.IsNaNOrPositiveGE0(s, "Scaling term");

			TestStatistic = value;

			// A NaN scale fails this comparison, so no distribution is built and Z is set
			// to NaN. It then reaches the p-value step as NaN.
			Z = double.NaN;
			if (s >= 0.0) {
				TestStatisticDistribution = new NormalDistribution(hypothesizedValue, s);
				// Z is the standard deviate of value under a normal centred on the hypothesized
				// value with scale s.
				Z = TestStatisticDistribution.AsStandardDeviate(value);
			}

			ComputePValue(Z, hypothesis);
        }

		/// <summary>
		/// Performs testing of the null hypothesis for the standard normal sampling distribution,
		/// 	Z test for the given standard deviate.
		/// </summary>
		public ZTest(double z, H1 hypothesis) {
			Compute(z, hypothesis);
		}

		/// <summary>
		/// Performs testing of the null hypothesis for the standard normal sampling distribution,
		/// 	Z test for the given standard deviate.
		/// </summary>
		protected void Compute(double z, H1 hypothesis) {
			TestStatistic = z;
			// z is already standardized, so the standard normal is its null distribution.
			TestStatisticDistribution = NormalDistribution.Standard;
			ComputePValue(z, hypothesis);
		}

		protected void ComputePValue(double z, H1 hypothesis) {
			// Both Compute paths set Z through here, so Z always matches the z the p-value uses.
			Z = z;

			switch (hypothesis) {
				case H1.OneTailedLessThan:
					p = NormalDistribution.Standard.CDF(Z);
					return;
				case H1.OneTailedGreaterThan:
					p = NormalDistribution.Standard.CCDF(Z);
					return;
				case H1.TwoTailedNotEqual:
					// Using -|Z| makes the sign irrelevant, e.g. Z of 1.96 or -1.96 gives CDF
					// about 0.025, so p is about 0.05.
					p = Maths.Bound(2 * NormalDistribution.Standard.CDF(-Maths.Abs(Z)), 0, 1);
					return;
				// Any other hypothesis value leaves p unassigned.
				default:
					return;
            }
		}
	}
}
