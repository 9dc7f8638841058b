using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ReferenceInterval
{
    [Persist(Name = "ReferenceInterval")]
    public class ReferenceIntervalAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        public ReferenceIntervalAnalysisController(Dataset dataset) : base(dataset)
        {
        }

        protected ReferenceIntervalAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Reference Interval"; } }
        public override string ModelName { get { return "Y"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Medical; } }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.ReferenceInterval.ReferenceIntervalAnalysisController>
        {
        }
    }
}
