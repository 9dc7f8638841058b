namespace IxmeRa.Analyses.Common
{
    public class HistogramPlotTask<T> : IxmeRa.Analyses.Analysis.SubTask
    {
        public enum GalleryIds
        {
            Default,
            Bar,
            BarOverlayLine,
            Polygon,
        }
    }
}
