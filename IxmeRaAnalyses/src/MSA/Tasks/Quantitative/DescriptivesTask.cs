namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    public class DescriptivesTask : IxmeRa.Analyses.Analysis.Task
    {
        public class DifferencePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class OutliersTask : IxmeRa.Analyses.HypothesisTestTaskBase
        {
            public enum Combinations
            {
                LvlCFBwA,
                Level,
                LevelFactorA,
                LevelFactorBinA,
            }
        }

        public class ScatterPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public class ScatterPlot
            {
            }
        }

        public class VariabilityPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Layouts
            {
                Align,
                Sequence,
            }

            public enum PlotLayouts
            {
                Flow,
                SideBySide,
            }
        }
    }
}
