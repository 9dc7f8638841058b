namespace IxmeRa.Analyses.CompareGroups.Tasks.Categorical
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
                Joint,
                ConditionalY,
                ConditionalX,
                ConditionalYgivenX = ConditionalY,
                ConditionalXgivenY = ConditionalX,
            }

            public enum Styles
            {
                Clustered,
                Stacked,
            }
        }

        public enum GalleryIds
        {
            ClusteredBar,
            StackedBar,
        }
    }
}
