namespace IxmeRa.Analyses.Distribution.Tasks.Categorical
{
    public class FrequenciesTask : IxmeRa.Analyses.Analysis.Task
    {
        public class FrequencyPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Styles
            {
                Pie,
                Stacked,
                Bar,
                StackedBar = Stacked,
            }
        }

        public enum GalleryIds
        {
            Bar,
            BarStacked100,
            Pie,
            Frequency = Bar,
            RelativeFrequenciesStacked = BarStacked100,
            RelativeFrequenciesPie = Pie,
        }

        public enum SortBys
        {
            Natural,
            Ascending,
            Descending,
        }
    }
}
