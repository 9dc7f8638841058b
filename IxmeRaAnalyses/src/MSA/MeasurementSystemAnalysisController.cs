using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MSA
{
    [Persist(Name = "MSA")]
    public class MeasurementSystemAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        public MeasurementSystemAnalysisController(Dataset dataset) : base(dataset)
        {
        }

        protected MeasurementSystemAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "MSA"; } }
        public override string ModelName { get { return "Y"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.MethodEvaluation; } }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController>
        {
        }

        public enum ByValues
        {
            Operator,
            None,
            Part,
            // Report conditions name the radios' meaning: "Known values" (Part) and "Relationship" (Operator).
            Known = Part,
            Relative = Operator,
        }

        public class Level
        {
        }

        public class LevelList
        {
        }

        public enum ModelTypes
        {
            ThreeFactor,
            FourFactor,
            OneFactor,
            TwoFactor,
            None,
            Process,
            Mixed,
            Nested,
            Crossed,
            Y1Factor = OneFactor,
            Y2Factors = TwoFactor,
            Y3Factors = ThreeFactor,
        }

        public enum RelativeValues
        {
            None,
            TotalVariation,
            Tolerance,
        }
    }
}
