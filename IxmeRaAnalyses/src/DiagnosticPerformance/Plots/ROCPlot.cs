namespace IxmeRa.Analyses.DiagnosticPerformance.Plots
{
    public class ROCPlot
    {
    }
}
