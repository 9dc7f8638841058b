using System;
using IxmeRa.Analyses.Distribution.Tasks.Categorical;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Distribution.Tasks
{
    /// <summary>
    /// The tasks of a categorical Y (the analysis' dynamic member AnalysisCategorical): the
    /// frequencies (table and plots) and the proportions (estimates and tests); the ribbon's
    /// actions on them.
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

        /// <summary>
        /// The default task: the frequency table with the bar chart.
        /// </summary>
        public void ResetDefaultTasks()
        {
            RemoveAllTasks();
            CreateFrequencyPlot(FrequenciesTask.GalleryIds.Bar);
            CreateFrequenciesTable();
        }

        internal void RemoveAllTasks()
        {
            Frequencies = null;
            Proportions = null;
        }

        private FrequenciesTask FrequenciesOrNew
        {
            get { return Frequencies ?? (Frequencies = new FrequenciesTask()); }
        }

        public void CreateFrequencyPlot(FrequenciesTask.GalleryIds id)
        {
            FrequenciesOrNew.CreateFrequencyPlot(id);
        }

        public void CreateFrequenciesTable()
        {
            FrequenciesOrNew.ShowFrequencyTable = true;
        }

        public void CreateParameterEstimate(ProportionsTask.Estimators estimator)
        {
            if (Proportions == null)
                Proportions = new ProportionsTask();
            if (Proportions.ParameterEstimate == null)
                Proportions.ParameterEstimate = new ProportionsTask.ParameterEstimateTask();
            Proportions.ParameterEstimate.Estimator = estimator;
        }

        public void CreateProportionsTest(ProportionsTask.TestIds id)
        {
            if (Proportions == null)
                Proportions = new ProportionsTask();
            if (Proportions.HypothesisTest == null)
                Proportions.HypothesisTest = new ProportionsTask.HypothesisTestTask();
            Proportions.HypothesisTest.TestId = id;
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
        /// Y has two categories: the binomial tests apply.
        /// </summary>
        public bool YHas2Categories
        {
            get
            {
                var analysis = (DistributionAnalysisController.Analysis)Analysis;
                return analysis != null && analysis.Controller.Y != null && analysis.Y.Groups.Count == 2;
            }
        }

        internal void Validate()
        {
            // The report tab keeps what it read of YHas2Categories until told it changed: it follows Y and X.
            OnPropertyChanged("YHas2Categories");
            var analysis = (DistributionAnalysisController.Analysis)Analysis;
            if (analysis.Y.Groups.Count == 0)
                throw new PropertyException(analysis.Controller, "Y", new Exception(string.Format("'{0}' has no observations (every case has a missing value).", analysis.Controller.Y)));
            if (Proportions != null)
                Proportions.Validate();
        }
    }
}
