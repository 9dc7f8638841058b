using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Pareto
{
    [Persist(Name = "Pareto")]
    public class ParetoAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        public ParetoAnalysisController(Dataset dataset) : base(dataset)
        {
        }

        protected ParetoAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Pareto"; } }
        public override string ModelName { get { return "Y"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Quality; } }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.Pareto.ParetoAnalysisController>
        {
        }

        public enum ModelTypes
        {
            LogisticRegression,
            MultipleRegression,
            YByX,
        }
    }
}
