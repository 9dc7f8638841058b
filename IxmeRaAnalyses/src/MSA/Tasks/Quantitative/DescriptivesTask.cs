using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    public class DescriptivesTask : IxmeRa.Analyses.Analysis.Task
    {
            [IxmeRa.Stdlib.Persistence.PersistMember("ShowByDescriptives")]
            private bool _showByDescriptives;
            public bool ShowByDescriptives { get { return _showByDescriptives; } set { SetOption(ref _showByDescriptives, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowCellDescriptives")]
            private bool _showCellDescriptives;
            public bool ShowCellDescriptives { get { return _showCellDescriptives; } set { SetOption(ref _showCellDescriptives, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowFactorDescriptives")]
            private bool _showFactorDescriptives;
            public bool ShowFactorDescriptives { get { return _showFactorDescriptives; } set { SetOption(ref _showFactorDescriptives, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowFits")]
            private bool _showFits;
            public bool ShowFits { get { return _showFits; } set { SetOption(ref _showFits, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowIdentity")]
            private bool _showIdentity;
            public bool ShowIdentity { get { return _showIdentity; } set { SetOption(ref _showIdentity, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowMeans")]
            private bool _showMeans;
            public bool ShowMeans { get { return _showMeans; } set { SetOption(ref _showMeans, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowUnivariateDescriptives")]
            private bool _showUnivariateDescriptives;
            public bool ShowUnivariateDescriptives { get { return _showUnivariateDescriptives; } set { SetOption(ref _showUnivariateDescriptives, value); } }

        [PersistMember("VariabilityPlot")]
        private VariabilityPlotTask _variabilityPlot;

        [PersistMember("ScatterPlot")]
        private ScatterPlotTask _scatterPlot;

        [PersistMember("DifferencePlot")]
        private DifferencePlotTask _differencePlot;

        [PersistMember("IdentifyOutliers")]
        private OutliersTask _identifyOutliers;

        public VariabilityPlotTask VariabilityPlot { get { return _variabilityPlot; } set { SetOption(ref _variabilityPlot, value); } }
        public ScatterPlotTask ScatterPlot { get { return _scatterPlot; } set { SetOption(ref _scatterPlot, value); } }
        public DifferencePlotTask DifferencePlot { get { return _differencePlot; } set { SetOption(ref _differencePlot, value); } }
        public OutliersTask IdentifyOutliers { get { return _identifyOutliers; } set { SetOption(ref _identifyOutliers, value); } }

        public class DifferencePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class OutliersTask : IxmeRa.Analyses.HypothesisTestTaskBase
        {
            [IxmeRa.Stdlib.Persistence.PersistMember("Combination")]
            private Combinations _combination;
            public Combinations Combination { get { return _combination; } set { SetOption(ref _combination, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("NumberOfOutliersToDetect")]
            private int _numberOfOutliersToDetect = 1;
            public int NumberOfOutliersToDetect { get { return _numberOfOutliersToDetect; } set { SetOption(ref _numberOfOutliersToDetect, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ExcludeOutliers")]
            private bool _excludeOutliers;
            public bool ExcludeOutliers { get { return _excludeOutliers; } set { SetOption(ref _excludeOutliers, value); } }

            public enum Combinations
            {
                LvlCFBwA,
                Level,
                LevelFactorA,
                LevelFactorBinA,
            }
        }

        public class ScatterPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public class ScatterPlot
            {
            }
        }

        public class VariabilityPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [IxmeRa.Stdlib.Persistence.PersistMember("Layout")]
            private Layouts _layout;
            public Layouts Layout { get { return _layout; } set { SetOption(ref _layout, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("PlotLayout")]
            private PlotLayouts _plotLayout;
            public PlotLayouts PlotLayout { get { return _plotLayout; } set { SetOption(ref _plotLayout, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowCellMeans")]
            private bool _showCellMeans;
            public bool ShowCellMeans { get { return _showCellMeans; } set { SetOption(ref _showCellMeans, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowExcludedOutliers")]
            private bool _showExcludedOutliers;
            public bool ShowExcludedOutliers { get { return _showExcludedOutliers; } set { SetOption(ref _showExcludedOutliers, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowGrandMean")]
            private bool _showGrandMean;
            public bool ShowGrandMean { get { return _showGrandMean; } set { SetOption(ref _showGrandMean, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowGroupMeans")]
            private bool _showGroupMeans;
            public bool ShowGroupMeans { get { return _showGroupMeans; } set { SetOption(ref _showGroupMeans, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("VaryColorSymbol")]
            private bool _varyColorSymbol;
            public bool VaryColorSymbol { get { return _varyColorSymbol; } set { SetOption(ref _varyColorSymbol, value); } }

            public enum Layouts
            {
                Align,
                Sequence,
            }

            public enum PlotLayouts
            {
                Flow,
                SideBySide,
            }
        }
    }
}
