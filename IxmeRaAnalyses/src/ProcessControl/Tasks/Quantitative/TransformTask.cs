namespace IxmeRa.Analyses.ProcessControl.Tasks.Quantitative
{
    /// <summary>
    /// A transformation of the process variable (the Common task), estimated on the first phase.
    /// </summary>
    public class TransformTask : IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ProcessControl.Tasks.ProcessVariableAnalysis>
    {
    }
}
