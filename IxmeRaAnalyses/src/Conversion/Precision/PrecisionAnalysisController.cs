/*
 * Declares the analysis controller persisted under the name "Precision". It reports the title
 * "Precision" and the model name "Y", and it requires the MethodEvaluation licence feature. Both
 * constructors only hand their argument to the base controller.
 */
using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Conversion.Precision
{
    [Persist(Name = "Precision")]
    public class PrecisionAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        public PrecisionAnalysisController(Dataset dataset) : base(dataset)
        {
        }

        protected PrecisionAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Precision"; } }
        public override string ModelName { get { return "Y"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.MethodEvaluation; } }
    }
}
