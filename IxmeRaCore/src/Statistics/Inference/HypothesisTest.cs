/*
 * PValue wraps a double p-value and decides significance against an alpha. HypothesisTest holds
 * one as its p. When built without a value, p starts as NaN, and subclasses can set it later
 * through the protected setter.
 */
using System.Diagnostics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Persistence;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core.Statistics.Inference
{
    /// <summary>
    /// PValue is a VALUE type auto-converts from double
    /// </summary>
    [DebuggerDisplay("p={p}")]
    public struct PValue
    {
        public readonly double p;

        public PValue(double pvalue)
        {
            Verify.IsNaNBetweenInclusive(pvalue, 0, 1, "P-value");
            p = pvalue;
        }

        /// <summary>
        /// Goes through the constructor, so the range check still runs on conversion.
        /// </summary>
        public static implicit operator PValue(double p)
        {
            return new PValue(p);
        }

        public bool IsNaN
        {
            get { return double.IsNaN(p); }
        }

        /// <summary>
        /// If Alpha is NaN then return false; This is correct.
        /// </summary>
        public bool IsSignificant(Probability alpha)
        {
            // The comparison is inclusive: p of 0.05 is significant at alpha 0.05. A NaN on either
            // side gives false.
            return !alpha.IsNaN && !Maths.IsNaN(p) && p <= alpha;
        }
    }

    [DebuggerDisplay("pvalue={p}")]
    [EnableTypeLookup()]
    public class HypothesisTest
    {
        public HypothesisTest(PValue pvalue)
        {
            p = pvalue;
        }

        protected internal HypothesisTest()
        {
            // With a NaN p, IsSignificant returns false until a subclass assigns p.
            p = new PValue(double.NaN);
        }

        public PValue p { get; protected set; }
    }
}
