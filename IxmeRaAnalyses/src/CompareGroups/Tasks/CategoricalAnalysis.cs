using IxmeRa.Analyses.CompareGroups.Tasks.Categorical;
using IxmeRa.Core;
using IxmeRa.Statistics;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.CompareGroups.Tasks
{
    /// <summary>
    /// The tasks of a categorical Y by the groups of X (the dynamic member AnalysisCategorical):
    /// the contingency table of X (rows) by Y (columns), counted once a case or by the Frequency
    /// variable, with its plots, and the tests and estimates of the proportions.
    /// </summary>
    public class CategoricalAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        [PersistMember("Frequencies")]
        private FrequenciesTask _frequencies;

        [PersistMember("Proportions")]
        private ProportionsTask _proportions;

        public FrequenciesTask Frequencies
        {
            get { return _frequencies; }
            set { SetOption(ref _frequencies, value); }
        }

        public ProportionsTask Proportions
        {
            get { return _proportions; }
            set { SetOption(ref _proportions, value); }
        }

        internal CompareGroupsAnalysisController Controller
        {
            get { return ((CompareGroupsAnalysisController.Analysis)Analysis)?.Controller; }
        }

        /// <summary>
        /// The counts of X's levels (rows) by Y's categories (columns); a case missing X, Y or its
        /// frequency is left out. Null without Y and X.
        /// </summary>
        internal ContingencyTable ContingencyTable
        {
            get
            {
                return Cached(() =>
                {
                    var c = Controller;
                    if (c == null || c.Y == null || c.X == null)
                        return null;
                    Dimension rows = new Sample(c.X).Groups, columns = new Sample(c.Y).Groups;
                    var counts = new double[rows.Count, columns.Count];
                    var weights = c.Frequency == null ? null : (IValues<double>)c.Frequency.Values;
                    foreach (Cursor cursor in c.Dataset.Hierarchy.Cursors.ExcludeAny(c.X.ExcludedCases, c.Y.ExcludedCases, c.Frequency?.ExcludedCases))
                    {
                        if (c.X.Values.IsMissing(cursor) || c.Y.Values.IsMissing(cursor))
                            continue;
                        double w = weights == null ? 1 : weights[cursor];
                        if (!double.IsNaN(w))
                            counts[rows.IndexOf(c.X.Values, cursor), columns.IndexOf(c.Y.Values, cursor)] += w;
                    }
                    return new ContingencyTable(counts, rows, columns, c.X.ToString(), c.Y.ToString());
                });
            }
        }

        /// <summary>
        /// Two groups and two categories: the proportions' difference, ratio and odds ratio apply.
        /// </summary>
        public bool Is2x2
        {
            get { var t = ContingencyTable; return t != null && t.Rows == 2 && t.Columns == 2; }
        }

        FrequenciesTask CreateFrequencies()
        {
            return Frequencies ?? (Frequencies = new FrequenciesTask());
        }

        ProportionsTask CreateProportions()
        {
            return Proportions ?? (Proportions = new ProportionsTask());
        }

        public void CreateContingencyTable()
        {
            CreateFrequencies().ShowContingencyTable = true;
        }

        public void CreateFrequencyPlot(FrequenciesTask.GalleryIds galleryId)
        {
            var frequencies = CreateFrequencies();
            if (frequencies.FrequencyPlot == null)
                frequencies.FrequencyPlot = new FrequenciesTask.FrequencyPlotTask();
            frequencies.FrequencyPlot.Style = galleryId == FrequenciesTask.GalleryIds.StackedBar ? FrequenciesTask.FrequencyPlotTask.Styles.Stacked : FrequenciesTask.FrequencyPlotTask.Styles.Clustered;
        }

        public void CreateMosaicPlot()
        {
            var proportions = CreateProportions();
            if (proportions.MosaicPlot == null)
                proportions.MosaicPlot = new ProportionsTask.MosaicPlotTask();
        }

        public void CreateProportionsDifferenceTest(ProportionsTask.TestIds testId)
        {
            var proportions = CreateProportions();
            if (proportions.HypothesisTest == null)
                proportions.HypothesisTest = new ProportionsTask.HypothesisTestTask();
            proportions.HypothesisTest.TestId = testId;
        }

        public void CreateParameterEstimate(ProportionsTask.Estimators estimator)
        {
            var proportions = CreateProportions();
            if (proportions.ParameterEstimate == null)
                proportions.ParameterEstimate = new ProportionsTask.ParameterEstimateTask();
            proportions.ParameterEstimate.Estimator = estimator;
            proportions.ParameterEstimate.ComputationMethod = ProportionsTask.ParameterEstimateTask.ComputationMethods.NewcombeScore;
        }

        public void RemoveFrequenciesTask()
        {
            Frequencies = null;
        }

        public void RemoveProportionsTask()
        {
            Proportions = null;
        }

        /// <summary>
        /// The default tasks: the contingency table and the clustered bar plot of Y's distribution by X.
        /// </summary>
        public void ResetDefaultTasks()
        {
            Frequencies = null;
            Proportions = null;
            CreateContingencyTable();
            CreateFrequencyPlot(FrequenciesTask.GalleryIds.ClusteredBar);
        }

        internal void Validate()
        {
            // The report tab keeps what it read of Is2x2 until told it changed: it follows Y and X.
            OnPropertyChanged("Is2x2");
            if (Proportions != null)
                Proportions.Validate();
        }
    }
}
