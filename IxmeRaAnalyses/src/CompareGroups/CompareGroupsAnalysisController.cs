using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.CompareGroups
{
    [Persist(Name = "CompareGroups")]
    public class CompareGroupsAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        public CompareGroupsAnalysisController(Dataset dataset) : base(dataset)
        {
        }

        protected CompareGroupsAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Compare Groups"; } }
        public override string ModelName { get { return "Y by X"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Standard; } }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController>
        {
        }
    }
}
