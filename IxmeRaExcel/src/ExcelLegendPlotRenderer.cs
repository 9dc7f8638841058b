namespace IxmeRa.Excel
{
    /// <summary>
    /// Dummy to measure legend width
    /// </summary>
    public class ExcelLegendPlotRenderer : ExcelPlotRenderer
    {
        /// <summary>
        /// No second argument is given to the base constructor, because only the legend is
        /// measured.
        /// </summary>
        public ExcelLegendPlotRenderer(Chart chart) : base(chart, null)
        {
        }

        public double LegendWidth
        {
            get { return widthLegend; }
        }

        /// <summary>
        /// Runs the base output with null arguments and false, which leaves LegendWidth readable
        /// afterwards.
        /// </summary>
        public void Output()
        {
            Output(null, null, false);
        }

        /// <summary>
        /// Left empty so that no plot content is drawn.
        /// </summary>
        public override void Render()
        {
        }

        public override void RenderAxes(Common.Report.Chart.CellPlot cellPlot)
        {
            // To avoid wasting time, don't render the plot since we are only rendering the legend.
            Chart.HasXAxis = Chart.HasYAxis = Chart.HasXSecondaryAxis = Chart.HasYSecondaryAxis = false;
        }
    }
}
