using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ComparePairs
{
    [Persist(Name = "ComparePairs")]
    public class ComparePairsAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        public ComparePairsAnalysisController(Dataset dataset) : base(dataset)
        {
        }

        protected ComparePairsAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Compare Pairs"; } }
        public override string ModelName { get { return "Paired/Repeated"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Standard; } }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.ComparePairs.ComparePairsAnalysisController>
        {
        }

        public enum ModelTypes
        {
            Unpaired,
            PairedRepeated,
            Matched,
        }
    }
}
