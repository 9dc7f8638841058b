namespace IxmeRa.Analyses.ProcessControl.Tasks.Quantitative
{
    public class TransformTask : IxmeRa.Analyses.Analysis.Task
    {
    }
}
