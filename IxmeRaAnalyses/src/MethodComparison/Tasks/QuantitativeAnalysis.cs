using IxmeRa.Analyses.MethodComparison.Tasks.Quantitative;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MethodComparison.Tasks
{
    /// <summary>
    /// The tasks of a quantitative method comparison (dynamic member TasksQuantitative): the
    /// descriptives with the scatter and difference plots, the fit of the differences D on Z
    /// (Bland-Altman limits of agreement), the fit of Y on X (Deming, Passing-Bablok) and the
    /// prediction at decision levels; the ribbon's actions on them.
    /// </summary>
    public class QuantitativeAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        [PersistMember("Descriptives")]
        private DescriptivesTask _descriptives;

        [PersistMember("DonZFit")]
        private DonZFitTask _donZFit;

        [PersistMember("YonXFit")]
        private YonXFitTask _yonXFit;

        [PersistMember("PredictY")]
        private PredictTask _predictY;

        [PersistMember("Goals")]
        private IxmeRa.Analyses.Common.GoalSpecification _goals = new IxmeRa.Analyses.Common.GoalSpecification();

        // The goals whose edits (type, allowable values, decision levels) this analysis follows.
        private IxmeRa.Analyses.Common.GoalSpecification _watchedGoals;

        public QuantitativeAnalysis()
        {
            ResetDefaultTasks();
        }

        public DescriptivesTask Descriptives
        {
            get { return _descriptives; }
            set { SetOption(ref _descriptives, value); }
        }

        public DonZFitTask DonZFit
        {
            get { return _donZFit; }
            set { SetOption(ref _donZFit, value); }
        }

        public YonXFitTask YonXFit
        {
            get { return _yonXFit; }
            set { SetOption(ref _yonXFit, value); }
        }

        /// <summary>
        /// The allowable difference (goal) of the scatter/difference plots and comparability. An
        /// edit of the goals (a decision level added or changed in the pane's grid) is an option
        /// change; the goals restored with a stored analysis are followed once read.
        /// </summary>
        public IxmeRa.Analyses.Common.GoalSpecification Goals
        {
            get
            {
                if (_watchedGoals != _goals)
                {
                    if (_watchedGoals != null)
                        _watchedGoals.PropertyChanged -= OnGoalsChanged;
                    _watchedGoals = _goals;
                    if (_goals != null)
                        _goals.PropertyChanged += OnGoalsChanged;
                }
                return _goals;
            }
            set { SetOption(ref _goals, value); }
        }

        private void OnGoalsChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OptionChanged();
        }

        public PredictTask PredictY
        {
            get { return _predictY; }
            set { SetOption(ref _predictY, value); }
        }

        // The repeatability (precision) rows need replicates, which are not read yet.
        public bool ShowRepeatability
        {
            get { return false; }
        }

        public bool ShowRepeatabilitySD
        {
            get { return false; }
        }

        public bool ShowRepeatabilityCV
        {
            get { return false; }
        }

        /// <summary>
        /// The default tasks: descriptives with the difference plot, and the Bland-Altman limits.
        /// </summary>
        public void ResetDefaultTasks()
        {
            Descriptives = new DescriptivesTask();
            Descriptives.DifferencePlot = new DescriptivesTask.DifferencePlotTask();
            DonZFit = new DonZFitTask();
            YonXFit = null;
            PredictY = null;
        }

        private DescriptivesTask EnsureDescriptives()
        {
            if (Descriptives == null)
                Descriptives = new DescriptivesTask();
            return Descriptives;
        }

        private DescriptivesTask.DifferencePlotTask EnsureDifferencePlot()
        {
            if (EnsureDescriptives().DifferencePlot == null)
                Descriptives.DifferencePlot = new DescriptivesTask.DifferencePlotTask();
            return Descriptives.DifferencePlot;
        }

        public void CreateDifferencePlot()
        {
            EnsureDifferencePlot();
        }

        public void CreateScatterPlot()
        {
            if (EnsureDescriptives().ScatterPlot == null)
                Descriptives.ScatterPlot = new DescriptivesTask.ScatterPlotTask();
        }

        public void CreateHistogramDifferences()
        {
            if (EnsureDifferencePlot().Histogram == null)
                Descriptives.DifferencePlot.Histogram = new DescriptivesTask.DifferencePlotTask.HistogramPlotTask();
        }

        public void CreateMountainPlot()
        {
            if (EnsureDifferencePlot().MountainPlot == null)
                Descriptives.DifferencePlot.MountainPlot = new DescriptivesTask.DifferencePlotTask.MountainPlotTask();
        }

        /// <summary>
        /// Replicates are not read yet (see the controller's HasReplicates): the repeatability
        /// plots are left as declared.
        /// </summary>
        public void CreateRepeatability()
        {
        }

        public void CreateDZFit(DonZFitTask.FitTypes fitType)
        {
            if (DonZFit == null)
                DonZFit = new DonZFitTask();
            DonZFit.BiasEstimator = fitType;
        }

        public void EstimateLoA()
        {
            EstimateLoA2(DonZFitTask.LoAEstimators.BlandAltman);
        }

        public void EstimateLoA2(DonZFitTask.LoAEstimators estimator)
        {
            if (DonZFit == null)
                DonZFit = new DonZFitTask();
            DonZFit.LoAEstimator = estimator;
            DonZFit.ShowLoAEstimates = true;
        }

        public void CreateXYFit(YonXFitTask.FitTypes fitType)
        {
            if (YonXFit == null)
                YonXFit = new YonXFitTask();
            YonXFit.FitType = fitType;
        }

        // The residual and linearity (CUSUM) plots of the fit (a Deming fit when there is none).
        public void CreateResidualPlot()
        {
            if (YonXFit == null)
                YonXFit = new YonXFitTask();
            if (YonXFit.Residuals == null)
                YonXFit.Residuals = new YonXFitTask.ResidualsTask { ResidualPlot = new YonXFitTask.ResidualsTask.ResidualPlotTask(), Histogram = new YonXFitTask.ResidualsTask.HistogramPlotTask() };
        }

        public void CreateLinearityPlot()
        {
            if (YonXFit == null)
                YonXFit = new YonXFitTask();
            if (YonXFit.Linearity == null)
                YonXFit.Linearity = new YonXFitTask.LinearityTask { CusumPlot = new YonXFitTask.LinearityTask.CusumPlotTask(), HypothesisTest = new YonXFitTask.LinearityTask.HypothesisTestTask() };
        }

        // The prediction at the decision levels of Goals.LevelGoals; Student's t test of no bias
        // (equality) or the TOST against the allowable difference (equivalence).

        public void CreatePredictY()
        {
            if (PredictY == null)
                PredictY = new PredictTask();
        }

        public void TestEquality()
        {
            TestPredictY(0);
        }

        public void TestEquivalence()
        {
            TestPredictY(1);
        }

        private void TestPredictY(int hypothesesIndex)
        {
            CreatePredictY();
            if (PredictY.HypothesisTest == null)
                PredictY.HypothesisTest = new PredictTask.HypothesisTestTask();
            PredictY.HypothesisTest.HypothesesIndex = hypothesesIndex;
        }

        public void RemoveDescriptivesTask()
        {
            Descriptives = null;
        }

        public void RemoveFitTask()
        {
            DonZFit = null;
            YonXFit = null;
        }

        public void RemovePredictYTask()
        {
            PredictY = null;
        }
    }
}
