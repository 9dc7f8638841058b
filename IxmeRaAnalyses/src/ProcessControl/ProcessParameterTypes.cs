namespace IxmeRa.Analyses.ProcessControl
{
    /// <summary>
    /// Whether a control chart's process parameters stay constant or vary for each process change.
    /// </summary>
    public enum ProcessParameterTypes
    {
        Constant,
        Vary,
    }
}
