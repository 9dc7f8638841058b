namespace IxmeRa.Analyses.Pareto.Tasks.Categorical
{
    public class ParetoPlotTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum GalleryIds
        {
            Pareto,
            Gallery1,
        }

        public enum Layouts
        {
            Flow,
            Matrix,
        }

        public enum Types
        {
            Bar,
            BarAndLine,
            Events,
            Percent,
        }
    }
}
