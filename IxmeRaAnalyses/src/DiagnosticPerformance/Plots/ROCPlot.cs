namespace IxmeRa.Analyses.DiagnosticPerformance.Plots
{
    /// <summary>
    /// ROC curves: TPF (sensitivity) against FPF (1 - specificity); drawn as an XY plot.
    /// </summary>
    public class ROCPlot : IxmeRa.Statistics.Plots.XYPlot
    {
        public ROCPlot() : base("FPF (1-Specificity)", "TPF (Sensitivity)")
        {
        }
    }
}
