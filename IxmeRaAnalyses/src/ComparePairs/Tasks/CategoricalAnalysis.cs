/*
 * Holds the two optional task groups for categorical paired data, the frequency tables and plots
 * and the comparison of paired proportions, along with the paired counts the proportions are
 * computed from. The ribbon's Create methods get or create the task they need, so a repeated click
 * reuses it and only changes its options, while the Remove methods drop it. A new analysis starts
 * with the contingency table alone. Validate refreshes Is2x2 for the report, rejects data where no
 * subject has every measurement, and then lets the proportions task check the table.
 */
using IxmeRa.Analyses.ComparePairs.Tasks.Categorical;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ComparePairs.Tasks
{
    /// <summary>
    /// The tasks of categorical measurements (the analysis' dynamic member AnalysisCategorical):
    /// the paired contingency table and frequency plot, and the comparison of the paired
    /// proportions (McNemar, estimates of their difference and odds ratio).
    /// </summary>
    public class CategoricalAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        [PersistMember("Frequencies")]
        private FrequenciesTask _frequencies;

        [PersistMember("Proportions")]
        private ProportionsTask _proportions;

        public CategoricalAnalysis()
        {
            // Called from the constructor, so every analysis starts with the contingency table
            // even if it is never reset.
            ResetDefaultTasks();
        }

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

        internal PairedCounts Counts
        {
            // Built inside Cached from the analysis' data; ProportionsTask reads it through
            // Categorical.Counts.
            get { return Cached(() => PairedCounts.Of((ComparePairsAnalysisController.Analysis)Analysis)); }
        }

        /// <summary>
        /// Two measurements with two categories: the proportions can be compared.
        /// </summary>
        public bool Is2x2
        {
            get { return Counts != null && Counts.Is2x2; }
        }

        FrequenciesTask CreateFrequencies()
        {
            // Get or create: an existing frequencies task keeps its other options.
            return Frequencies ?? (Frequencies = new FrequenciesTask());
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
            // StackedBarPlot selects stacked bars; every other gallery item selects clustered
            // bars.
            frequencies.FrequencyPlot.Style = galleryId == FrequenciesTask.GalleryIds.StackedBarPlot ? FrequenciesTask.FrequencyPlotTask.Styles.Stacked : FrequenciesTask.FrequencyPlotTask.Styles.Clustered;
        }

        ProportionsTask CreateProportions()
        {
            return Proportions ?? (Proportions = new ProportionsTask());
        }

        public void CreateProportionsTest(ProportionsTask.TestIds testId)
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
            // Each call resets the method to the estimator's default, exact for the odds ratio and
            // Tango for the difference, replacing any method chosen before.
            proportions.ParameterEstimate.Estimator = estimator;
            proportions.ParameterEstimate.ComputationMethod = estimator == ProportionsTask.Estimators.OddsRatio
                ? ProportionsTask.ParameterEstimateTask.ComputationMethods.BinomialExact
                : ProportionsTask.ParameterEstimateTask.ComputationMethods.TangoScore;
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
        /// The tasks of a new analysis: the paired contingency table.
        /// </summary>
        public void ResetDefaultTasks()
        {
            // Both tasks are cleared first, so CreateFrequencies builds a new frequencies task
            // instead of keeping the old options.
            Frequencies = null;
            Proportions = null;
            CreateContingencyTable();
        }

        internal void Validate()
        {
            // The report tab keeps what it read of Is2x2 until told it changed: it follows Y and X.
            OnPropertyChanged("Is2x2");
            var analysis = (ComparePairsAnalysisController.Analysis)Analysis;
            // Checked before the proportions, whose check needs counts; the error points at Block
            // for an unpaired model and at Ys otherwise.
            if (Counts.N == 0)
                throw new IxmeRa.Stdlib.PropertyException(analysis.Controller, analysis.Controller.ModelType == ComparePairsAnalysisController.ModelTypes.Unpaired ? "Block" : "Ys",
                    new System.Exception("No subject has every measurement."));
            if (Proportions != null)
                Proportions.Validate(Counts);
        }
    }
}
