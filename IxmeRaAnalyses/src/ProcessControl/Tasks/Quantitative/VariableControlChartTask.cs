namespace IxmeRa.Analyses.ProcessControl.Tasks.Quantitative
{
    public class VariableControlChartTask : IxmeRa.Analyses.Analysis.Task
    {
        public class CUSUMPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                OneSided,
            }
        }

        public class MovingAverageTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                Unweighted,
                ExponentiallyWeighted,
                XmR,
                XmR_mR,
                MAF,
                Simple = Unweighted,
                Exponential = ExponentiallyWeighted,
            }
        }

        public class ShewhartTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum ObservationsStyles
            {
                Dot,
                HighLow,
                Box,
            }

            public enum Types
            {
                XbarR,
                XbarS,
                Xbar,
                R,
                S,
                IMR,
                I,
                MR,
                MovingAverage,
                Median,
                Cusum,
                Wma,
                Ewma,
                Atewma,
                ChangedLimits,
                Standardized,
                IR,
                IX,
                RollingStandardDevation,
                RollingVariance,
                XBar = Xbar,
                IndividualMovingRange = IMR,
                Individual = I,
                MovingRange = MR,
                Movingrange = MR,
                Range = R,
                StandardDeviation = S,
            }
        }
    }
}
