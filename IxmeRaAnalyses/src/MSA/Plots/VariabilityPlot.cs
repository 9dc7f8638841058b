namespace IxmeRa.Analyses.MSA.Plots
{
    public class VariabilityPlot
    {
    }
}
