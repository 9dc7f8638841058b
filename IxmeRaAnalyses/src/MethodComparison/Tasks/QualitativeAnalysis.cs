/*
 * Holds the two optional tasks of a qualitative method comparison, frequencies and agreement, and
 * creates or removes them on demand. The constructor fills both with fresh defaults. Each Create
 * method first adds a missing parent task and then its sub-task, so callers need not create the
 * parent first. The Remove methods set a task to null.
 */
using IxmeRa.Analyses.MethodComparison.Tasks.Qualitative;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MethodComparison.Tasks
{
    /// <summary>
    /// The tasks of a qualitative method comparison (dynamic member TasksQualitative): the
    /// frequencies and the agreement; the ribbon's actions create and remove the tasks.
    /// </summary>
    public class QualitativeAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        /// <summary>
        /// Persisted under the name "Frequencies"; null once RemoveFrequenciesTask has run.
        /// </summary>
        [PersistMember("Frequencies")]
        private FrequenciesTask _frequencies;

        [PersistMember("Agreement")]
        private AgreementTask _agreement;

        public QualitativeAnalysis()
        {
            // Both tasks exist from construction, so a new analysis starts with frequencies and
            // agreement shown.
            ResetDefaultTasks();
        }

        public FrequenciesTask Frequencies
        {
            get { return _frequencies; }
            set { SetOption(ref _frequencies, value); }
        }

        public AgreementTask Agreement
        {
            get { return _agreement; }
            set { SetOption(ref _agreement, value); }
        }

        /// <summary>
        /// Whether the methods' results are binary (two categories).
        /// </summary>
        public bool Is2x2
        {
            get
            {
                // Counts is reached through the owning analysis's controller; with no analysis
                // attached, the result is false rather than an exception.
                var counts = Analysis == null ? null : ((MethodComparisonAnalysisController.Analysis)Analysis).Controller.Counts;
                // Binary means exactly two levels, so two result categories give true and three
                // give false; missing counts also give false.
                return counts != null && counts.Levels.Count == 2;
            }
        }

        public void ResetDefaultTasks()
        {
            Frequencies = new FrequenciesTask();
            Agreement = new AgreementTask();
        }

        public void CreateAgreementPlot()
        {
            // Ensures Frequencies exists before its AgreementPlot is read, since
            // RemoveFrequenciesTask may have left it null.
            CreateContingencyTable();
            if (Frequencies.AgreementPlot == null)
                Frequencies.AgreementPlot = new FrequenciesTask.AgreementPlotTask();
        }

        public void CreateContingencyTable()
        {
            if (Frequencies == null)
                Frequencies = new FrequenciesTask();
        }

        public void CreateNPAPPA()
        {
            // CreateNPAPPA selects the PObserved estimator through the general parameter-estimate
            // path.
            CreateParameterEstimate(AgreementTask.Estimators.PObserved);
        }

        public void CreateParameterEstimate(AgreementTask.Estimators estimator)
        {
            if (Agreement == null)
                Agreement = new AgreementTask();
            if (Agreement.ParameterEstimate == null)
                Agreement.ParameterEstimate = new AgreementTask.ParameterEstimateTask();
            // The estimator is overwritten even when the estimate task already existed, so a later
            // call switches it.
            Agreement.ParameterEstimate.Estimator = estimator;
        }

        public void TestHypothesis()
        {
            if (Agreement == null)
                Agreement = new AgreementTask();
            // Adds the hypothesis test only if absent, so repeated calls keep its current
            // settings.
            if (Agreement.HypothesisTest == null)
                Agreement.HypothesisTest = new AgreementTask.HypothesisTestTask();
        }

        public void RemoveFrequenciesTask()
        {
            Frequencies = null;
        }

        public void RemoveAgreementTask()
        {
            Agreement = null;
        }
    }
}
