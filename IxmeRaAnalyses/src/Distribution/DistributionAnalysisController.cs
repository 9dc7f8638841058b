using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Distribution
{
    [Persist(Name = "Distribution")]
    public class DistributionAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        public DistributionAnalysisController(Dataset dataset) : base(dataset)
        {
        }

        protected DistributionAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Distribution"; } }
        public override string ModelName { get { return "Y"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Standard; } }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.Distribution.DistributionAnalysisController>
        {
        }

        public enum ModelTypes
        {
            Parametric,
        }
    }
}
