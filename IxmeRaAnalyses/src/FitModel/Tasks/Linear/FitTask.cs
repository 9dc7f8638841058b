namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    public class FitTask : IxmeRa.Analyses.Analysis.Task
    {
        public class FitEstimatesTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
            {
            }
        }

        public enum GalleryIds
        {
            None,
            Line,
            LineWithConfidenceBand,
            LineWithPredictionBand,
        }

        public class ScatterPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum MatrixForms
            {
                LowerTriangle,
                UpperTriangle,
                Square,
            }

            public enum PlotTypes
            {
                XY,
                ScaledXY,
                TransformedXY,
            }

            public enum PredictionStyles
            {
                Vector,
                DropLine,
                DropLineAndConfidenceAndPredictionEndpoints,
                None,
                Dot,
            }
        }
    }
}
