namespace IxmeRa.Analyses.ProcessControl
{
    /// <summary>
    /// K-sigma limits or probability (Alpha) limits; the report's conditions name them KSigma and Alpha.
    /// </summary>
    public enum ShewhartPlotControlLimitSpecifications
    {
        Sigma,
        Probability,
        KSigma = Sigma,
        Alpha = Probability,
    }
}
