namespace IxmeRa.Analyses.Common
{
    public class EmpericalCDFPlotTask<T> : IxmeRa.Analyses.Analysis.SubTask
    {
        public enum GalleryIds
        {
            Default,
            Line,
            Band,
            CDF = Line,
        }

        public enum Types
        {
            CDF,
        }
    }
}
