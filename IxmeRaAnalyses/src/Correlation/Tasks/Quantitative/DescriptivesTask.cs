namespace IxmeRa.Analyses.Correlation.Tasks.Quantitative
{
    public class DescriptivesTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum GalleryIds
        {
            ScatterPlot,
            ScatterPlotHistograms,
            ScatterPlotHistogramsEllipse,
            ScatterPlotOnly,
            HistogramsOnly,
            Default,
            QuantitativeDataSets,
            Minimal,
        }

        public class ScatterPlotWithHistogramsTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum HistogramLayouts
            {
                Edges,
                Diagonal,
            }

            public enum MatrixForms
            {
                LowerTriangular,
                UpperTriangular,
                Full,
            }
        }
    }
}
