using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    /// <summary>
    /// The influence of each case: the studentized residual against the leverage with Cook's D
    /// (the plot's options; the plot is not drawn yet).
    /// </summary>
    public class InfluenceTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("InfluencePlot")]
        private InfluencePlotTask _influencePlot = new InfluencePlotTask();

        public InfluenceTask()
        {
            Adopt(_influencePlot);
        }

        public InfluencePlotTask InfluencePlot { get { return _influencePlot; } set { SetOption(ref _influencePlot, value); } }

        public class InfluencePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("IdentifyInfluentialCases")]
            private bool _identifyInfluentialCases = true;

            [PersistMember("ShowIndexPlots")]
            private bool _showIndexPlots;

            [PersistMember("Type")]
            private Types _type;

            public bool IdentifyInfluentialCases { get { return _identifyInfluentialCases; } set { SetOption(ref _identifyInfluentialCases, value); } }
            public bool ShowIndexPlots { get { return _showIndexPlots; } set { SetOption(ref _showIndexPlots, value); } }
            public Types Type { get { return _type; } set { SetOption(ref _type, value); } }

            public enum Types
            {
                StudentizedResidualVsLeverageCookInfluence,
            }
        }
    }
}
