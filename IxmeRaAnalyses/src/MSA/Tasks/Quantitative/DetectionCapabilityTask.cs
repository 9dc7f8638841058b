namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    public class DetectionCapabilityTask : IxmeRa.Analyses.Analysis.Task
    {
        public class DecisionPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public enum LoBEstimators
        {
            HarmonicMean,
            Simple,
        }

        public class LoBTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum SDEstimators
            {
            }
        }

        public enum LoDEstimators
        {
        }

        public class LoDTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum SDEstimators
            {
            }
        }
    }
}
