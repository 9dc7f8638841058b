using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ProcessControl
{
    [Persist(Name = "ProcessControl")]
    public class ProcessControlAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        public ProcessControlAnalysisController(Dataset dataset) : base(dataset)
        {
        }

        protected ProcessControlAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Process Control"; } }
        public override string ModelName { get { return "Process Variable"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Quality; } }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.ProcessControl.ProcessControlAnalysisController>
        {
        }

        public enum ModelTypes
        {
            Subgroups,
            Variable,
            Attribute,
        }

        public enum SampleSizes
        {
            Variable,
            Constant,
            Fixed,
        }
    }
}
