/*
 * Tests and plots the normality of Y through two child tasks. Each child reads Y and its
 * transformed version from the owning ReferenceIntervalAnalysis. The normal plot task makes one
 * plot per available sample. The test task offers the base test and, when the analysis has a
 * transformed sample, a second test built by CreateTest on that sample. The task's own sample list
 * holds only untransformed Y.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Statistics.Normality;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ReferenceInterval.Tasks
{
    /// <summary>
    /// The normality of Y as measured and, with a transformation, transformed: a normal plot of each
    /// and the chosen test of each (Shapiro-Wilk by default).
    /// </summary>
    public class NormalityTask : IxmeRa.Analyses.Analysis.Task, IxmeRa.Analyses.Common.ISamples
    {
        public class HypothesisTestTask : IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.ReferenceInterval.Tasks.NormalityTask>
        {
            /// <summary>
            /// Exposes the base test under a name paired with TestTransformed.
            /// </summary>
            public NormalityTest TestUntransformed
            {
                get { return Test; }
            }

            /// <summary>
            /// The test of Y transformed; null without a transformation.
            /// </summary>
            public NormalityTest TestTransformed
            {
                get
                {
                    return Cached(() =>
                    {
                        // Owner must be a NormalityTask because of the explicit cast; the
                        // null-conditional access makes a missing analysis give a null test.
                        var sample = ((NormalityTask)Owner).Tasks?.TransformedSample;
                        return sample == null ? null : CreateTest(sample);
                    });
                }
            }
        }

        public class NormalProbabilityPlotTask : IxmeRa.Analyses.Common.NormalProbabilityPlotTask<IxmeRa.Analyses.ReferenceInterval.Tasks.NormalityTask>
        {
            /// <summary>
            /// The normal plot of Y and, with a transformation, of Y transformed.
            /// </summary>
            public IList<NormalProbabilityPlot> Plots
            {
                get
                {
                    return Cached(() =>
                    {
                        var tasks = ((NormalityTask)Owner).Tasks;
                        // Y comes first, then Y transformed, and null samples are dropped. The
                        // list therefore has zero, one or two entries, for example one when there
                        // is no transformation.
                        var samples = new[] { tasks?.Sample, tasks?.TransformedSample }.Where(s => s != null).ToList();
                        // Each plot shows a single sample, labelled with its quantity's full name.
                        return samples.Select(s => CreatePlot(new[] { s }, new[] { s.Quantity.FullName }, null)).ToList();
                    });
                }
            }
        }

        [PersistMember("NormalPlot")]
        private NormalProbabilityPlotTask _normalPlot;

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        public NormalProbabilityPlotTask NormalPlot
        {
            get { return _normalPlot; }
            set { SetOption(ref _normalPlot, value); }
        }

        public HypothesisTestTask HypothesisTest
        {
            get { return _hypothesisTest; }
            set { SetOption(ref _hypothesisTest, value); }
        }

        internal ReferenceIntervalAnalysis Tasks
        {
            get { return Owner as ReferenceIntervalAnalysis; }
        }

        IList<Sample> IxmeRa.Analyses.Common.ISamples.Samples
        {
            // Only Y as measured, unlike DescriptivesTask, which lists the working sample.
            get { return Tasks == null || Tasks.Sample == null ? new List<Sample>() : new List<Sample> { Tasks.Sample }; }
        }

        IList<string> IxmeRa.Analyses.Common.ISamples.SampleLabels
        {
            get { return null; }
        }

        Sample IxmeRa.Analyses.Common.ISamples.StyleBy
        {
            get { return null; }
        }
    }
}
