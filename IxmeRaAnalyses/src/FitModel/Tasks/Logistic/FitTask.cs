namespace IxmeRa.Analyses.FitModel.Tasks.Logistic
{
    public class FitTask : IxmeRa.Analyses.Analysis.Task
    {
        public class FitEstimatesTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
            {
            }
        }

        public class ScatterPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum MatrixForms
            {
                LowerTriangular,
                UpperTriangular,
                Square,
            }

            public enum Types
            {
                Normal,
                Scaled,
                Transformed,
            }
        }
    }
}
