namespace IxmeRa.Analyses.Correlation.Tasks.Quantitative
{
    public class PrincipalComponentsTask : IxmeRa.Analyses.Analysis.Task
    {
        public class BiPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public class CalibratedAxesList
            {
            }

            public enum CalibratedAxesTypes
            {
                Predictive,
                Interpolative,
                None,
                Manual,
            }

            public class CalibratedAxis
            {
            }

            public enum GalleryIds
            {
                ClassicBiPlot,
                ObservationsDistance,
                CorrelationMonoPlot,
                Classic,
                PCA,
                Correlation,
                ScoresAndLoadings,
                Scores,
            }

            public enum LambdaScalings
            {
                TukeyStandardised,
                None,
                MeanSquaredDistance,
                Manual,
            }

            public class NewObservationValues
            {
            }

            public class NewObservationsList
            {
            }

            public enum PlotTypes
            {
                VariablesOnly,
                ObservationsOnly,
                Distance,
                Covariance,
                Joint,
            }

            public enum Reflections
            {
                None,
                Horizontal,
                Vertical,
                Flip,
            }

            public enum VariablePlotStyles
            {
                Vectors,
                Axes,
                None,
                AdjacentPairs,
            }
        }

        public enum Bys
        {
            Sum,
            Component,
            Dimension,
        }

        public class MovingLagCrossCorrelationPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                Y,
                PC,
            }
        }

        public enum Normalizations
        {
            Unit,
            Variance,
        }

        public class QualityPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public class QualityPlot
            {
            }
        }

        public class RecondstructedPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class ScorePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class ScreePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public class ScreePlot
            {
            }

            public enum Types
            {
                Variance,
                Proportion,
            }
        }

        public enum Types
        {
            Covariance,
            PrincipalComponents,
        }
    }
}
