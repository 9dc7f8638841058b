using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.Normality;

namespace IxmeRa.Analyses.Common
{
    /// <summary>
    /// A test of normality (Shapiro-Wilk, Anderson-Darling or Kolmogorov-Smirnov/Lilliefors,
    /// IxmeRa.Statistics.Normality) of the parent's samples: Test for the first, Tests for each.
    /// </summary>
    public class NormalityHypothesisTestTask<T> : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.Common.NormalityHypothesisTestTask<T>.TestIds>
    {
        public enum TestIds
        {
            ShapiroWilk,
            AndersonDarling,
            KolmogorovSmirnov,
        }

        static readonly Hypotheses[] Normal =
        {
            new Hypotheses(H1.TwoTailedNotEqual, "F = Normal", "F ≠ Normal", "The distribution is normal", "The distribution is not normal")
        };

        public override IList<Hypotheses> HypothesesList
        {
            get { return Normal; }
        }

        /// <summary>
        /// The chosen test of the first sample; null when the parent has none.
        /// </summary>
        public NormalityTest Test
        {
            get { return Cached(() => Tests == null ? null : Tests.FirstOrDefault()); }
        }

        /// <summary>
        /// The chosen test of each sample; an array of the test's own class, so a report can read it
        /// "as Normality.ShapiroWilkTest[]". Null when the parent has no samples.
        /// </summary>
        public NormalityTest[] Tests
        {
            get
            {
                return Cached(() =>
                {
                    var samples = SampleSource.Of(this).Samples;
                    if (samples.Count == 0)
                        return null;
                    var tests = (NormalityTest[])Array.CreateInstance(TestType(TestId), samples.Count);
                    for (int i = 0; i < tests.Length; ++i)
                        tests[i] = CreateTest(samples[i]);
                    return tests;
                });
            }
        }

        /// <summary>
        /// The chosen test of a sample, at the task's significance level (e.g. of a transformed
        /// sample).
        /// </summary>
        public NormalityTest CreateTest(Sample sample)
        {
            NormalityTest test;
            switch (TestId)
            {
                case TestIds.AndersonDarling:
                    test = new AndersonDarlingTest(sample.Iterator);
                    break;
                case TestIds.KolmogorovSmirnov:
                    test = new KolmogorovSmirnovTest(sample.Iterator);
                    break;
                default:
                    test = new ShapiroWilkTest(sample.Iterator);
                    break;
            }
            test.SignificanceLevel = SignificanceLevel;
            return test;
        }

        static Type TestType(TestIds id)
        {
            return id == TestIds.AndersonDarling ? typeof(AndersonDarlingTest)
                : id == TestIds.KolmogorovSmirnov ? typeof(KolmogorovSmirnovTest)
                : typeof(ShapiroWilkTest);
        }
    }
}
