namespace IxmeRa.Analyses.ReferenceInterval.Tasks
{
    public class TransformTask : IxmeRa.Analyses.Analysis.Task
    {
    }
}
