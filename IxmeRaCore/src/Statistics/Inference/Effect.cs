using System;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Core.Distributions;
using System.Diagnostics;

namespace IxmeRa.Core.Statistics.Inference
{
    /// <summary>
    /// The Effect class encapsulates the result of a F-Test
    /// </summary>
    /// <remarks>
    /// Refactor the F-test to allow reuse for ANOVA
    /// </remarks>
    [DebuggerDisplay("{Name}, SS={SS}, DF={DF._df}, MS={MS}")]
    public class Effect
    {
        // This might need to be an abstract class or interface that (ANOVA.VARIANCE)
        // implements. When we start to build nested models we need to be able to have 
        // other effects (e.g. block factors)
        public readonly string Name;

        /// <summary>
        /// The sum of squares for the current effect, e.g. VarianceBetweenGroups (tau)
        /// </summary>
        public readonly double SS;

        /// <summary>
        /// The degrees of freedom for the current effect, e.g. Treatments, if
        /// this is tau (actual treatment effect)
        /// </summary>
        public readonly DegreesOfFreedom DF;

        /// <summary>
        /// The Mean Square, SS/DF. e.g. VarianceBetweenGroups, 
        /// So in separate groups problem it is VarianceBetweenGroups / VarianceWithinGroups
        /// </summary>
        public readonly double MS;

        public Effect(String name, double ss, DegreesOfFreedom df)
        {
            Name = name;
            SS = ss;
            DF = df;
            // Zero degrees of freedom gives MS NaN rather than a division by zero.
            MS = Maths.IsZero((double)DF) ? double.NaN : SS/((double)DF);
        }

        /// <summary>
        /// Builds a one-tailed greater-than F test of this MS over effectAgainst's MS, using both
        /// effects' degrees of freedom.
        /// </summary>
        public FTest TestHypothesis(Effect effectAgainst)
        {
            return new FTest(MS, effectAgainst.MS, DF, effectAgainst.DF, H1.OneTailedGreaterThan, 1);
        }
    }
}
