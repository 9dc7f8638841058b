/*
 * Holds the optional tasks of one analysis as persisted fields, where a null field means the task
 * is off, and gives the ribbon's actions that switch tasks on or off. Top-level tasks are only
 * created when absent, so their settings survive repeated clicks. Sub-tasks such as plots and
 * hypothesis tests are replaced by fresh instances each time. Every property setter goes through
 * SetOption, and the constructor starts from the default set built by ResetDefaultTasks.
 */
using IxmeRa.Analyses.MSA.Tasks.Quantitative;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MSA.Tasks
{
    /// <summary>
    /// The tasks of a measurement system analysis (its dynamic member QuantitativeAnalysis) and
    /// the ribbon's actions on them.
    /// </summary>
    public class QuantitativeAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        /// <summary>
        /// Each task is stored under the name in its PersistMember attribute; a null field means
        /// the task is not part of the analysis.
        /// </summary>
        [PersistMember("Descriptives")]
        private DescriptivesTask _descriptives;

        [PersistMember("Precision")]
        private PrecisionTask _precision;

        [PersistMember("PrecisionProfile")]
        private ProfileTask _precisionProfile;

        [PersistMember("Trueness")]
        private TruenessTask _trueness;

        [PersistMember("Linearity")]
        private LinearityTask _linearity;

        [PersistMember("Fit")]
        private FitTask _fit;

        [PersistMember("DetectionCapability")]
        private DetectionCapabilityTask _detectionCapability;

        public QuantitativeAnalysis()
        {
            // A new instance therefore starts with descriptives and precision on and every other
            // task off.
            ResetDefaultTasks();
        }

        public DescriptivesTask Descriptives { get { return _descriptives; } set { SetOption(ref _descriptives, value); } }
        public PrecisionTask Precision { get { return _precision; } set { SetOption(ref _precision, value); } }
        public ProfileTask PrecisionProfile { get { return _precisionProfile; } set { SetOption(ref _precisionProfile, value); } }
        public TruenessTask Trueness { get { return _trueness; } set { SetOption(ref _trueness, value); } }
        public LinearityTask Linearity { get { return _linearity; } set { SetOption(ref _linearity, value); } }
        public FitTask Fit { get { return _fit; } set { SetOption(ref _fit, value); } }
        public DetectionCapabilityTask DetectionCapability { get { return _detectionCapability; } set { SetOption(ref _detectionCapability, value); } }

        /// <summary>
        /// The default tasks: descriptives and the variance components.
        /// </summary>
        public void ResetDefaultTasks()
        {
            // Assigning through the properties rather than the fields routes each change through
            // SetOption; the five other tasks are cleared, not left as they were.
            Descriptives = new DescriptivesTask();
            Precision = new PrecisionTask();
            PrecisionProfile = null; Trueness = null; Linearity = null; Fit = null; DetectionCapability = null;
        }

        /// <summary>
        /// The Ensure helpers return the existing task or create one, so a sub-task added through
        /// them keeps its parent's other settings.
        /// </summary>
        private DescriptivesTask EnsureDescriptives()
        {
            if (Descriptives == null)
                Descriptives = new DescriptivesTask();
            return Descriptives;
        }

        private PrecisionTask EnsurePrecision()
        {
            if (Precision == null)
                Precision = new PrecisionTask();
            return Precision;
        }

        private TruenessTask EnsureTrueness()
        {
            if (Trueness == null)
                Trueness = new TruenessTask();
            return Trueness;
        }

        /// <summary>
        /// Each of these replaces the named sub-task with a new default one, so options set on the
        /// previous sub-task are dropped.
        /// </summary>
        public void CreateVariabilityPlot() { EnsureDescriptives().VariabilityPlot = new DescriptivesTask.VariabilityPlotTask(); }
        public void CreateScatterPlot() { EnsureDescriptives().ScatterPlot = new DescriptivesTask.ScatterPlotTask(); }
        public void CreateDifferencePlot() { EnsureDescriptives().DifferencePlot = new DescriptivesTask.DifferencePlotTask(); }
        public void IdentifyOutliers() { EnsureDescriptives().IdentifyOutliers = new DescriptivesTask.OutliersTask(); }
        /// <summary>
        /// Only makes sure the precision task exists; variance components need no sub-task of their
        /// own.
        /// </summary>
        public void EstimateVarianceComponents() { EnsurePrecision(); }
        public void TestVariance() { EnsurePrecision().HypothesisTest = new PrecisionTask.HypothesisTestTask(); }
        public void PlotPrecisionProfile() { if (PrecisionProfile == null) PrecisionProfile = new ProfileTask(); }
        public void EstimateBias() { EnsureTrueness(); }
        public void TestBiasEquality() { EnsureTrueness().HypothesisTest = new TruenessTask.HypothesisTestTask(); }
        /// <summary>
        /// Same sub-task type as the equality test, but with HypothesesIndex set to 1, which
        /// selects another entry of its hypotheses list.
        /// </summary>
        public void TestBiasEquivalence() { EnsureTrueness().HypothesisTest = new TruenessTask.HypothesisTestTask() { HypothesesIndex = 1 }; }
        /// <summary>
        /// Linearity also turns on the fit task through CreateFit; removing the fit afterwards
        /// leaves Linearity in place.
        /// </summary>
        public void EstimateLinearity() { if (Linearity == null) Linearity = new LinearityTask(); CreateFit(); }
        public void CreateFit() { if (Fit == null) Fit = new FitTask(); }
        public void EstimateLoD() { if (DetectionCapability == null) DetectionCapability = new DetectionCapabilityTask(); }

        /// <summary>
        /// Removal just nulls the task, discarding its settings and sub-tasks; a later create
        /// action starts again from defaults.
        /// </summary>
        public void RemoveDescriptivesTask() { Descriptives = null; }
        public void RemovePrecisionTask() { Precision = null; }
        public void RemovePrecisionProfileTask() { PrecisionProfile = null; }
        public void RemoveTruenessTask() { Trueness = null; }
        public void RemoveFitTask() { Fit = null; }
        public void RemoveDetectionCapabilityTask() { DetectionCapability = null; }
    }
}
