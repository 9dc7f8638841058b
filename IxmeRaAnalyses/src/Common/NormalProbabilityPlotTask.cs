namespace IxmeRa.Analyses.Common
{
    public class NormalProbabilityPlotTask<T> : IxmeRa.Analyses.Analysis.SubTask
    {
        public enum GalleryIds
        {
            Default,
            Line,
            Band,
            QQ_NormalFit = Line,
        }

        public enum Types
        {
            QQ,
        }
    }
}
