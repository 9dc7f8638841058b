namespace IxmeRa.Analyses.ComparePairs.Tasks.Categorical
{
    public class FrequenciesTask : IxmeRa.Analyses.Analysis.Task
    {
        public class FrequencyPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Bys
            {
                X,
                Y,
            }

            public enum Distributions
            {
                Marginal,
            }

            public enum Styles
            {
                Clustered,
                Stacked,
            }
        }

        public enum GalleryIds
        {
            Clustered,
            StackedBarPlot,
            A,
            Frequencies,
            FrequencyPlotClustered = Clustered,
            FrequencyPlotStacked = StackedBarPlot,
        }
    }
}
