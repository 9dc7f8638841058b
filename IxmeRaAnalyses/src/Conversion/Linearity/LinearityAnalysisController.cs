/*
 * Declares the analysis controller persisted under the name "Linearity". It reports the title
 * "Linearity" and the model name "Y", and it requires the MethodEvaluation licence feature. Both
 * constructors only hand their argument to the base controller.
 */
using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Conversion.Linearity
{
    [Persist(Name = "Linearity")]
    public class LinearityAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        public LinearityAnalysisController(Dataset dataset) : base(dataset)
        {
        }

        protected LinearityAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Linearity"; } }
        public override string ModelName { get { return "Y"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.MethodEvaluation; } }
    }
}
