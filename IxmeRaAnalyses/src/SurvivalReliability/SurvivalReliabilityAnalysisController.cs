using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.SurvivalReliability
{
    [Persist(Name = "SurvivalReliability")]
    public class SurvivalReliabilityAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        public SurvivalReliabilityAnalysisController(Dataset dataset) : base(dataset)
        {
        }

        protected SurvivalReliabilityAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Survival / Reliability"; } }
        public override string ModelName { get { return "Y (time to event)"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Medical; } }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.SurvivalReliability.SurvivalReliabilityAnalysisController>
        {
        }
    }
}
