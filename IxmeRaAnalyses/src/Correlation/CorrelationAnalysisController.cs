using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Correlation
{
    [Persist(Name = "Correlation")]
    public class CorrelationAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        public CorrelationAnalysisController(Dataset dataset) : base(dataset)
        {
        }

        protected CorrelationAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Correlation"; } }
        public override string ModelName { get { return "Bivariate"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Standard; } }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.Correlation.CorrelationAnalysisController>
        {
        }
    }
}
