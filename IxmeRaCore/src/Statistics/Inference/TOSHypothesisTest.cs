using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core.Statistics.Inference
{
    // CLEAN_HACK: Only here to identify certain HypothesisTest objects
    public class TOSHypothesisTest : HypothesisTest
    {
        public TOSHypothesisTest()
        {
          
        }
    }

    /// <summary>
    /// Class represents the two-one side t-test.
    /// 
	/// For t:
	///	Unequal in a specific direction (TOST Procedure (Schuirmann 1981)).
	/// The object returne is of type T. The actual "p" returned
	/// is the greatest p, and represents the null hypothesis
	/// Hopt: PT != PU
	/// </summary>
    public class TOSTest<T> : TOSHypothesisTest where T : HypothesisTest
    {
        public TOSTest()
        {
        }

        /// <summary>
        /// Left-tailed test: parameter > +delta
        /// </summary>
        public T Hl { get; protected set; }

        /// <summary>
        /// Right-tailed test: parameter < -delta
        /// </summary>
        public T Hu { get; protected set; }

        #region Construction
        public TOSTest(TestExecuter test, Interval delta)
        {
            Verify.IsFinite(delta.a, "Delta");
            Verify.IsFinite(delta.b, "Delta");

            // delta.a is tested with the greater-than alternative and delta.b with the less-than
            // alternative.
            Hl = test(H1.OneTailedGreaterThan, delta.a);
            Hu = test(H1.OneTailedLessThan, delta.b);

            // The overall p is the larger of the two one-sided p-values, so equivalence is
            // significant only when both tests are.
            p = Hl.p.p > Hu.p.p ? Hl.p : Hu.p;
        }

        public TOSTest(T Hl, T Hu)
        {
            this.Hl = Hl;
            this.Hu = Hu;
            // Same max-p rule as the delegate constructor.
            p = Hl.p.p > Hu.p.p ? Hl.p : Hu.p;
        }
        #endregion

        public delegate T TestExecuter(H1 hypothesis, double delta);
    }
}
