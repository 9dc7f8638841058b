namespace IxmeRa.Analyses.ProcessControl
{
    public enum ShewhartPlotControlLimitSpecifications
    {
        Sigma,
        Probability,
    }
}
