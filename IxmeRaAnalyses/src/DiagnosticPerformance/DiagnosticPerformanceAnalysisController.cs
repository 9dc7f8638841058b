using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.DiagnosticPerformance
{
    [Persist(Name = "DiagnosticPerformance")]
    public class DiagnosticPerformanceAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        public DiagnosticPerformanceAnalysisController(Dataset dataset) : base(dataset)
        {
        }

        protected DiagnosticPerformanceAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Diagnostic Accuracy"; } }
        public override string ModelName { get { return "1 test"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Medical; } }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController>
        {
        }

        public enum ModelTypes
        {
            DoesProportionOrContProbHoldAll,
            Optimal,
            Standard,
            Symmetric,
            Regression,
            Y,
        }
    }
}
