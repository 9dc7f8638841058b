using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    public class ResidualsTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("ResidualType")]
        private ResidualTypes _residualType;

        [PersistMember("ResidualPlot")]
        private ResidualPlotTask _residualPlot;

        [PersistMember("Histogram")]
        private HistogramPlotTask _histogram;

        [PersistMember("NormalPlot")]
        private NormalProbabilityPlotTask _normalPlot;

        [PersistMember("SequencePlot")]
        private SequencePlotTask _sequencePlot;

        [PersistMember("LagPlot")]
        private LagPlotSubTask _lagPlot;

        [PersistMember("NormalityHypothesisTest")]
        private NormalityHypothesisTestTask _normalityHypothesisTest;

        [PersistMember("AutocorrelationHypothesisTest")]
        private AutocorrelationHypothesisTestTask _autocorrelationHypothesisTest;

        public ResidualTypes ResidualType { get { return _residualType; } set { SetOption(ref _residualType, value); } }
        public ResidualPlotTask ResidualPlot { get { return _residualPlot; } set { SetOption(ref _residualPlot, value); } }
        public HistogramPlotTask Histogram { get { return _histogram; } set { SetOption(ref _histogram, value); } }
        public NormalProbabilityPlotTask NormalPlot { get { return _normalPlot; } set { SetOption(ref _normalPlot, value); } }
        public SequencePlotTask SequencePlot { get { return _sequencePlot; } set { SetOption(ref _sequencePlot, value); } }
        public LagPlotSubTask LagPlot { get { return _lagPlot; } set { SetOption(ref _lagPlot, value); } }
        public NormalityHypothesisTestTask NormalityHypothesisTest { get { return _normalityHypothesisTest; } set { SetOption(ref _normalityHypothesisTest, value); } }
        public AutocorrelationHypothesisTestTask AutocorrelationHypothesisTest { get { return _autocorrelationHypothesisTest; } set { SetOption(ref _autocorrelationHypothesisTest, value); } }

        /// <summary>
        /// The residual plots gallery: Default and Residuals the residual plot; Basic adds the
        /// normal probability plot; Full adds the histogram, the sequence and the lag plots.
        /// </summary>
        public void CreatePlots(GalleryIds galleryId)
        {
            if (ResidualPlot == null)
                ResidualPlot = new ResidualPlotTask();
            if (galleryId == GalleryIds.Basic || galleryId == GalleryIds.Full)
                NormalPlot = NormalPlot ?? new NormalProbabilityPlotTask();
            if (galleryId == GalleryIds.Full)
            {
                Histogram = Histogram ?? new HistogramPlotTask();
                SequencePlot = SequencePlot ?? new SequencePlotTask();
                LagPlot = LagPlot ?? new LagPlotSubTask();
            }
        }

        public void CreateNormalityTest()
        {
            if (NormalityHypothesisTest == null)
                NormalityHypothesisTest = new NormalityHypothesisTestTask();
        }

        public void CreateAutocorrelationTest()
        {
            if (AutocorrelationHypothesisTest == null)
                AutocorrelationHypothesisTest = new AutocorrelationHypothesisTestTask();
        }

        public class AutocorrelationHypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask.TestIds>
        {
        }

        public enum GalleryIds
        {
            Default,
            Basic,
            Full,
            Residuals,
        }

        public class HistogramPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class LagPlotSubTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class NormalProbabilityPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class NormalityHypothesisTestTask : IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask>
        {
        }

        public class ResidualPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                ResidualXScatterPlot,
                ResidualYScatterPlot,
            }
        }

        public enum ResidualTypes
        {
            RawResiduals,
            StdErrResiduals,
            Raw = RawResiduals,
        }

        public class SequencePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public enum TestIds
        {
            DurbinWatson,
        }
    }
}
