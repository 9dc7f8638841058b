using IxmeRa.Stdlib.Maths;
using IxmeRa.Core.Distributions;
using System.Diagnostics;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core.Statistics.Inference
{
    /// <summary>
    /// Class represents the two-one side t-test.
    /// 
    /// For t:
    /// Unequal in a specific direction (TOST Procedure (Schuirmann 1981)).
    /// The object returne is of type T. The actual "p" returned
    /// is the greatest p, and represents the null hypothesis
    /// Hopt: mu1 != mu2
    /// </summary>
    [DebuggerDisplay("TOSTTest(t={t}, p={p})")]
    public class TOSTTest : TOSTest<TTest>
    {
        #region Construction

        /// <summary>
        /// A single delta gives the symmetric margin [-delta, +delta].
        /// </summary>
        public TOSTTest(double value, double s, DegreesOfFreedom df, double delta)
        {
            Verify.IsFinite(delta, "Delta");
            Compute(value, s, df, -delta, delta);
        }

        public TOSTTest(double value, double s, DegreesOfFreedom df, double delta1, double delta2)
        {
            Verify.IsFinite(delta1, "Delta");
            Verify.IsFinite(delta2, "Delta");

            Compute(value, s, df, delta1,delta2);
        }

        /// <summary>
        /// Negative s fails the check; NaN is let through.
        /// </summary>
        protected void Compute(double value, double s, DegreesOfFreedom df, double delta1, double delta2)
        {
            Verify.IsNaNPositiveGE0(s, "Scaling term");

            Hl = new TTest(value, s, df, H1.OneTailedGreaterThan, delta1);
            Hu = new TTest(value, s, df, H1.OneTailedLessThan, delta2);

            // Takes the larger of the two p-values; on a tie, Hu's p is used.
            p = Hl.p.p > Hu.p.p ? Hl.p : Hu.p;
        }
        #endregion
    }
}
