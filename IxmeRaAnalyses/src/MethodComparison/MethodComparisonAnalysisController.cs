using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MethodComparison
{
    [Persist(Name = "MethodComparison")]
    public class MethodComparisonAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        public MethodComparisonAnalysisController(Dataset dataset) : base(dataset)
        {
        }

        protected MethodComparisonAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Method Comparison"; } }
        public override string ModelName { get { return "Paired"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.MethodEvaluation; } }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController>
        {
        }

        public enum FilterMethods
        {
            either,
            both,
        }

        public enum ModelTypes
        {
            conventional,
            orthogonal,
        }

        public enum ReplicateMethods
        {
            empty,
            paired,
            balanced,
            _No,
            _Quintuplicates,
        }
    }
}
