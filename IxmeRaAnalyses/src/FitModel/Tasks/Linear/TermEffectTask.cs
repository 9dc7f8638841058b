using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.FitModel;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    public class TermEffectTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        [PersistMember("LeveragePlot")]
        private LeveragePlotTask _leveragePlot;

        public HypothesisTestTask HypothesisTest { get { return _hypothesisTest; } set { SetOption(ref _hypothesisTest, value); } }
        public LeveragePlotTask LeveragePlot { get { return _leveragePlot; } set { SetOption(ref _leveragePlot, value); } }

        public void CreateHypothesisTest()
        {
            if (HypothesisTest == null)
                HypothesisTest = new HypothesisTestTask();
        }

        public void CreateLeveragePlot()
        {
            if (LeveragePlot == null)
                LeveragePlot = new LeveragePlotTask();
        }

        /// <summary>
        /// The F test of each term: TestId Partial (the default) its Type III sum of squares,
        /// Sequential its Type I (see LinearModelFit).
        /// </summary>
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectTask.TestIds>
        {
            public HypothesisTestTask()
            {
                TestId = TestIds.Partial;
            }

            public List<TermTest> Terms
            {
                get
                {
                    var model = LinearAnalysis.Of(this)?.Model;
                    if (model == null)
                        return null;
                    return (TestId == TestIds.Sequential ? model.Sequential : model.Partial).Select(e => new TermTest(e, SignificanceLevel)).ToList();
                }
            }
        }

        public class TermTest
        {
            private readonly Probability _alpha;

            internal TermTest(LinearModelFit.TermEffect effect, Probability alpha)
            {
                Effect = effect;
                _alpha = alpha;
            }

            public LinearModelFit.TermEffect Effect { get; private set; }
            public FTest Test { get { return Effect.Test; } }
            public bool IsSignificant { get { return Test.p.IsSignificant(_alpha); } }
        }

        /// <summary>
        /// The leverage plot's options (the plot itself is not drawn yet: Plots is null).
        /// </summary>
        public class LeveragePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("ConfidenceLevel")]
            private IxmeRa.Core.Statistics.Inference.ConfidenceLevel _confidenceLevel = 0.95;

            [PersistMember("ShowModel")]
            private bool _showModel = true;

            [PersistMember("ShowNullModel")]
            private bool _showNullModel = true;

            [PersistMember("Type")]
            private Types _type;

            public IxmeRa.Core.Statistics.Inference.ConfidenceLevel ConfidenceLevel { get { return _confidenceLevel; } set { SetOption(ref _confidenceLevel, value); } }
            public bool ShowModel { get { return _showModel; } set { SetOption(ref _showModel, value); } }
            public bool ShowNullModel { get { return _showNullModel; } set { SetOption(ref _showNullModel, value); } }
            public Types Type { get { return _type; } set { SetOption(ref _type, value); } }
            public object Plots { get { return null; } }

            public enum Types
            {
                PartialResidual,
            }
        }

        public enum TestIds
        {
            Sequential,
            Partial,
        }
    }
}
