using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel
{
    [Persist(Name = "FitModel")]
    public class FitModelAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        public FitModelAnalysisController(Dataset dataset) : base(dataset)
        {
        }

        protected FitModelAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Fit Model"; } }
        public override string ModelName { get { return "Y by X"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Standard; } }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.FitModel.FitModelAnalysisController>
        {
        }

        public enum Personalities
        {
            ComplexGLM,
            Regression,
            ANOVA,
            SelectCDC,
            PCR,
        }

        public class TermList
        {
        }
    }
}
