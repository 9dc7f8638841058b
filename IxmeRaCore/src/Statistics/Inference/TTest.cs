using System.Diagnostics;
using IxmeRa.Core.Distributions;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core.Statistics.Inference {

	/// <summary>
	/// One-sample t-test data and results.
	/// </summary>
	[DebuggerDisplay("TTest(t={t}, p={p})")]
	public class TTest : HypothesisTest {

		/// <summary>
		/// Student's t-test function.  Returns a <see cref="TTest"/> on the specified data.
		/// </summary>
		public delegate TTest ComputeTestFn();


		/// <summary>
		/// Gets the t-distribution of the test statistic.
		/// </summary>
		public TDistribution TDistribution { get; protected set; }

		/// <summary>
		/// Gets the t test statistic.
		/// </summary>
		public double t { get; protected set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="TTest"/> class.
		/// </summary>
		public TTest() {

			// t stays NaN until Compute runs.
			t = double.NaN;

		}

        /// <summary>
        /// Initializes a new instance of the <see cref="TTest"/> class.
        /// </summary>
        public TTest(double value, double s, DegreesOfFreedom df, H1 hypothesis, double hypothesizedValue) {

			Compute(value, s, df, hypothesis, hypothesizedValue);

		}

		/// <summary>
		/// Computes the test.
		/// </summary>
		protected void Compute(double value, double s, DegreesOfFreedom df, H1 hypothesis, double hypothesizedValue) {
			/* compute */

			Verify.IsNaNPositiveGE0(s, "Scaling term");
			// s may be NaN or non-negative; the hypothesized value must be finite.
			Verify.IsFinite(hypothesizedValue, "Hypothesized value");

			// A zero scale makes t NaN and not infinity, e.g. (12 - 10) / 0.5 = 4 for a non-zero
			// scale.
			Compute(Maths.IsZero(s) ? double.NaN : (value - hypothesizedValue) / s, df, hypothesis);

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TTest"/> class.
		/// </summary>
		public TTest(double testStatistic, DegreesOfFreedom df, H1 hypothesis) {

			Compute(testStatistic, df, hypothesis);

		}

		/// <summary>
		/// Computes the test.
		/// </summary>
		protected void Compute(double testStatistic, DegreesOfFreedom df, H1 hypothesis) {

			/* statistics */

			t = testStatistic;


			/* handle df=0 for bootstraps */

			if (df > 0) {

				/* compute distribution */

				TDistribution = new TDistribution(df);

				/* test hypothesis */

				switch (hypothesis) {

					/* H1: lambda < lambda0 */

					case H1.OneTailedLessThan:

						// The lower tail of the t-distribution supports the less-than alternative.
						p = TDistribution.CDF(t);
						break;

					/* H1: lambda > lambda0 */

					case H1.OneTailedGreaterThan:

						// The upper tail supports the greater-than alternative.
						p = TDistribution.CCDF(t);
						break;

					/* H1: lambda <> lambda0 */

					case H1.TwoTailedNotEqual:

						// t is symmetric, so twice the lower tail at -|t| is the two-sided p, e.g.
						// 2 * 0.02 = 0.04.
						p = Maths.Bound(2 * TDistribution.CDF(-Maths.Abs(t)), 0.0, 1.0);
						break;

				}

			}
		}
	}


}
