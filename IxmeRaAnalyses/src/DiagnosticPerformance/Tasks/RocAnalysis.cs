/*
 * Holds the ROC analysis's subtasks and its prior probability, and implements the ribbon actions
 * that create, adjust or remove them. Each action builds its parent subtask through an Ensure
 * method, then the requested child only when absent, so repeating an action keeps earlier
 * settings. Model is read from the controller, and Validate and Prevalence both work on its
 * curves. Validate requires every test to be quantitative and every curve to have at least two
 * positive and two negative cases.
 */
using System;
using System.Linq;
using IxmeRa.Analyses.DiagnosticPerformance.ROC;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.DiagnosticPerformance.Tasks
{
    /// <summary>
    /// The ROC analysis of quantitative tests (the analysis' dynamic member ROCAnalysis): the
    /// test's distribution by true state and its table by threshold (Descriptives), the ROC curve
    /// and its area (AUC, compared between tests by AUC.Comparison), the decision threshold
    /// (Decision); the ribbon's actions on them.
    /// </summary>
    public class RocAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        [PersistMember("Descriptives")]
        private DescriptivesTask _descriptives;

        [PersistMember("AUC")]
        private AUCTask _auc;

        [PersistMember("Decision")]
        private DecisionTask _decision;

        /// <summary>
        /// NaN means unspecified, and Prevalence then falls back to the sample.
        /// </summary>
        [PersistMember("PriorProbability")]
        private Probability _priorProbability = Probability.NaN;

        public DescriptivesTask Descriptives
        {
            get { return _descriptives; }
            set { SetOption(ref _descriptives, value); }
        }

        public AUCTask AUC
        {
            get { return _auc; }
            set { SetOption(ref _auc, value); }
        }

        public DecisionTask Decision
        {
            get { return _decision; }
            set { SetOption(ref _decision, value); }
        }

        /// <summary>
        /// The prevalence the predictive values are computed at; unspecified: the sample's.
        /// </summary>
        public Probability PriorProbability
        {
            get { return _priorProbability; }
            set { SetOption(ref _priorProbability, value); }
        }

        /// <summary>
        /// The prevalence used: the prior probability, else the sample's proportion of positives.
        /// </summary>
        public double Prevalence
        {
            // Only the first curve is used. Example: 30 positives and 70 negatives give 0.3; the
            // double cast keeps the integer division from truncating to 0.
            get
            {
                if (PriorProbability.IsSpecified)
                    return PriorProbability;
                var curve = Model.Curves[0];
                return (double)curve.Positives.Length / (curve.Positives.Length + curve.Negatives.Length);
            }
        }

        public DiagnosticModel Model
        {
            // Returns the controller's model through Cached.
            get { return Cached(() => ((DiagnosticPerformanceAnalysisController.Analysis)Analysis).Controller.Model); }
        }

        internal void Validate()
        {
            var controller = ((DiagnosticPerformanceAnalysisController.Analysis)Analysis).Controller;
            // In the paired model every variable in Ys is checked; otherwise only Y.
            var tests = controller.ModelType == DiagnosticPerformanceAnalysisController.ModelTypes.PairedYs ? controller.Ys.Cast<Core.Variable>().ToList() : new[] { controller.Y }.ToList();
            foreach (var y in tests)
                if (!y.IsCompatible(Core.AllowedMeasurementScales.Quantitative))
                    throw new PropertyException(controller, controller.ModelType == DiagnosticPerformanceAnalysisController.ModelTypes.PairedYs ? "Ys" : "Y", new Exception(string.Format("The test '{0}' must be quantitative for a ROC curve (use the binary test analysis for a categorical test).", y)));
            // Example: a curve with 1 positive and 40 negatives throws and names TrueState as the
            // option to change.
            foreach (var curve in Model.Curves)
                if (curve.Positives.Length < 2 || curve.Negatives.Length < 2)
                    throw new PropertyException(controller, "TrueState", new Exception(string.Format("'{0}' needs at least 2 positive and 2 negative cases; it has {1} and {2}.", curve.Name, curve.Positives.Length, curve.Negatives.Length)));
        }

        DescriptivesTask EnsureDescriptives()
        {
            // Creates the descriptives only when absent, so existing choices are kept.
            return Descriptives ?? (Descriptives = new DescriptivesTask());
        }

        AUCTask EnsureAUC()
        {
            return AUC ?? (AUC = new AUCTask());
        }

        DecisionTask EnsureDecision()
        {
            return Decision ?? (Decision = new DecisionTask());
        }

        public void CreateFrequencyDistributionPlots()
        {
            var d = EnsureDescriptives();
            d.FrequencyDistribution = d.FrequencyDistribution ?? new DescriptivesTask.FrequencyDistributionTask();
            d.FrequencyDistribution.Histogram = d.FrequencyDistribution.Histogram ?? new DescriptivesTask.FrequencyDistributionTask.HistogramPlotTask();
            d.UnivariatePlot = d.UnivariatePlot ?? new DescriptivesTask.UnivariatePlotTask();
            // Unlike the ?? steps above, the dot gallery is applied on every call, even to an
            // existing plot.
            d.UnivariatePlot.ApplyGallery(Common.UnivariatePlotTask<DescriptivesTask>.GalleryIds.Dot);
        }

        public void CreateSensitivitySpecificityTable()
        {
            EnsureDescriptives().ShowSensitivitySpecificity = true;
        }

        public void CreateLikelihoodRatioTable()
        {
            EnsureDescriptives().ShowLikelihoodRatio = true;
        }

        public void CreatePredictiveValueTable()
        {
            EnsureDescriptives().ShowPredictiveValue = true;
        }

        public void CreateROCPlot()
        {
            var auc = EnsureAUC();
            auc.ROCPlot = auc.ROCPlot ?? new AUCTask.ROCPlotTask();
        }

        public void CreateAUCParameterEstimate()
        {
            var auc = EnsureAUC();
            auc.ParameterEstimate = auc.ParameterEstimate ?? new AUCTask.ParameterEstimateTask();
        }

        public void TestAUC()
        {
            var auc = EnsureAUC();
            auc.HypothesisTest = auc.HypothesisTest ?? new AUCTask.HypothesisTestTask();
        }

        public void CompareAUCs()
        {
            var auc = EnsureAUC();
            auc.Comparison = auc.Comparison ?? new AUCTask.ComparisonTask();
            auc.Comparison.ParameterEstimate = auc.Comparison.ParameterEstimate ?? new AUCTask.ComparisonTask.ParameterEstimateTask();
        }

        /// <summary>
        /// hypotheses is 0 for equality, 1 for equivalence and 2 for non-inferiority, as the public
        /// callers pass. CompareAUCs runs first, so AUC and AUC.Comparison are not null here. An
        /// existing test keeps its other settings and only has its index overwritten.
        /// </summary>
        void TestAUCs(int hypotheses)
        {
            CompareAUCs();
            var comparison = AUC.Comparison;
            comparison.HypothesisTest = comparison.HypothesisTest ?? new AUCTask.ComparisonTask.HypothesisTestTask();
            comparison.HypothesisTest.HypothesesIndex = hypotheses;
        }

        public void TestAUCEquality()
        {
            TestAUCs(0);
        }

        public void TestAUCEquivalence()
        {
            TestAUCs(1);
        }

        public void TestAUCNonInferiority()
        {
            TestAUCs(2);
        }

        public void CreateDecisionPlot()
        {
            var decision = EnsureDecision();
            decision.DecisionPlot = decision.DecisionPlot ?? new DecisionTask.DecisionPlotTask();
        }

        /// <summary>
        /// Keeps an existing prediction task and changes only At, the quantity held fixed while the
        /// other is computed.
        /// </summary>
        void Predict(DecisionTask.PredictTask.ComputationMethods at)
        {
            var decision = EnsureDecision();
            decision.Prediction = decision.Prediction ?? new DecisionTask.PredictTask();
            decision.Prediction.At = at;
        }

        public void PredictFromFPF()
        {
            Predict(DecisionTask.PredictTask.ComputationMethods.TPFAtFixedFPF);
        }

        public void PredictFromSensitivity()
        {
            Predict(DecisionTask.PredictTask.ComputationMethods.FPFAtFixedTPF);
        }

        public void PredictFromThreshold()
        {
            Predict(DecisionTask.PredictTask.ComputationMethods.AtFixedThreshold);
        }

        public void FindOptimalThreshold()
        {
            var decision = EnsureDecision();
            decision.OptimalThreshold = decision.OptimalThreshold ?? new DecisionTask.OptimalDecisionThresholdTask();
        }

        public void RemoveDescriptivesTask()
        {
            Descriptives = null;
        }

        public void RemoveAUCTask()
        {
            AUC = null;
        }

        public void RemoveComparisonTask()
        {
            // Removes only the comparison and leaves the rest of the AUC task; it does nothing
            // when AUC is absent.
            if (AUC != null)
                AUC.Comparison = null;
        }

        public void RemoveDecisionTask()
        {
            Decision = null;
        }

        /// <summary>
        /// The ROC plot with the AUC's estimate and its test against no discrimination.
        /// </summary>
        public void ResetDefaultTasks()
        {
            // The descriptives and decision are dropped.
            Descriptives = null;
            Decision = null;
            // A fresh AUCTask is assigned before CreateROCPlot, so EnsureAUC reuses it and the
            // plot, estimate and test are all new.
            AUC = new AUCTask();
            CreateROCPlot();
            AUC.ROCPlot.ShowNoDiscrimination = true;
            CreateAUCParameterEstimate();
            TestAUC();
        }
    }
}
