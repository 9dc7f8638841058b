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

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectTask.TestIds>
        {
        }

        public class LeveragePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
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
