namespace IxmeRa.Analyses.Common
{
    public class UnivariatePlotTask<T> : IxmeRa.Analyses.Analysis.SubTask
    {
        public class BoxPlotPlotSubTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class DotPlotSubTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public enum GalleryIds
        {
            Default,
            Blank,
            Dot,
            MeanDot,
            MeanLine,
            MeanDiamond,
            MeanErrorbar,
            MeanBand,
            Box,
            BoxNotched,
            OutlierBox,
            OutlierBoxNotched,
            QuantileBox,
        }

        public class MeanPlotSubTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                SD,
                SE,
                CI,
            }

            public enum Styles
            {
                Dot,
                Line,
                Diamond,
                Errorbar,
                Band,
                BarSquare,
                BarCapped,
            }
        }
    }
}
