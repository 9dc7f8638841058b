namespace IxmeRa.Analyses.ProcessControl.Tasks
{
    public class ProcessVariableAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        public enum CapabilityGalleryIds
        {
            TwoSided,
            OneOfEach,
            All,
        }
    }
}
