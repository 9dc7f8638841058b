/*
 * Holds the optional tasks for a quantitative Y grouped by X, each in a persisted field that is
 * null while the task is not shown. The Create* actions build a task and its subtasks on demand,
 * then set their options, so repeating one updates the existing task rather than replacing it. The
 * Remove* actions null the option. ResetDefaultTasks clears every task and rebuilds the default
 * descriptives. Validate checks the groups first and then delegates to the location, dispersion
 * and multiple comparison checks.
 */
using IxmeRa.Analyses.CompareGroups.Tasks.Quantitative;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.CompareGroups.Tasks
{
    /// <summary>
    /// The tasks of a quantitative Y by the groups of X (the dynamic member AnalysisQuantitative):
    /// each an option holding its task, null when not shown; the ribbon's Create*/Remove* actions.
    /// </summary>
    public class QuantitativeAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        [PersistMember("Descriptives")]
        private DescriptivesTask _descriptives;

        [PersistMember("EmpericalCDF")]
        private EmpericalCDFTask _empericalCDF;

        [PersistMember("Normality")]
        private NormalityTask _normality;

        [PersistMember("Location")]
        private LocationTask _location;

        [PersistMember("Dispersion")]
        private DispersionTask _dispersion;

        [PersistMember("MultipleComparisons")]
        private MultipleComparisonTask _multipleComparisons;

        public DescriptivesTask Descriptives
        {
            get { return _descriptives; }
            set { SetOption(ref _descriptives, value); }
        }

        public EmpericalCDFTask EmpericalCDF
        {
            get { return _empericalCDF; }
            set { SetOption(ref _empericalCDF, value); }
        }

        public NormalityTask Normality
        {
            get { return _normality; }
            set { SetOption(ref _normality, value); }
        }

        public LocationTask Location
        {
            get { return _location; }
            set { SetOption(ref _location, value); }
        }

        public DispersionTask Dispersion
        {
            get { return _dispersion; }
            set { SetOption(ref _dispersion, value); }
        }

        public MultipleComparisonTask MultipleComparisons
        {
            get { return _multipleComparisons; }
            set { SetOption(ref _multipleComparisons, value); }
        }

        /// <summary>
        /// The number of X levels, or 0 without a model. It drives Is2Groups and IsKGroups, so with
        /// one group both are false.
        /// </summary>
        int Groups
        {
            get
            {
                var model = ((CompareGroupsAnalysisController.Analysis)Analysis)?._model;
                return model == null ? 0 : model.XDimension.Count;
            }
        }

        /// <summary>
        /// X has two groups: the two-sample tests and estimates apply.
        /// </summary>
        public bool Is2Groups
        {
            get { return Groups == 2; }
        }

        /// <summary>
        /// X has more than two groups: the k-sample tests and multiple comparisons apply.
        /// </summary>
        public bool IsKGroups
        {
            get { return Groups > 2; }
        }

        /// <summary>
        /// Returns the existing descriptives task, or creates and sets one, so the table and plot
        /// actions all add to a single task.
        /// </summary>
        DescriptivesTask CreateDescriptives()
        {
            return Descriptives ?? (Descriptives = new DescriptivesTask());
        }

        public void CreateMomentsTable()
        {
            CreateDescriptives().ShowMoments = true;
        }

        public void CreateMedianQuartilesTable()
        {
            CreateDescriptives().ShowMedianQuartiles = true;
        }

        public void CreateUnivariatePlot(Common.UnivariatePlotTask<DescriptivesTask>.GalleryIds galleryId)
        {
            var descriptives = CreateDescriptives();
            if (descriptives.UnivariatePlot == null)
                descriptives.UnivariatePlot = new DescriptivesTask.UnivariatePlotTask();
            // The gallery is applied even to an existing plot, so choosing another gallery entry
            // restyles the current plot.
            descriptives.UnivariatePlot.ApplyGallery(galleryId);
        }

        public void CreateECDFPlot(Common.EmpericalCDFPlotTask<EmpericalCDFTask>.GalleryIds galleryId)
        {
            if (EmpericalCDF == null)
                EmpericalCDF = new EmpericalCDFTask();
            if (EmpericalCDF.CDFPlot == null)
                EmpericalCDF.CDFPlot = new EmpericalCDFTask.CDFPlotTask();
            EmpericalCDF.CDFPlot.ApplyGallery(galleryId);
        }

        public void CreateNormalPlot(Common.NormalProbabilityPlotTask<NormalityTask>.GalleryIds galleryId)
        {
            if (Normality == null)
                Normality = new NormalityTask();
            if (Normality.NormalPlot == null)
                Normality.NormalPlot = new NormalityTask.NormalProbabilityPlotTask();
            Normality.NormalPlot.ApplyGallery(galleryId);
        }

        public void CreateDefaultNormalityTest()
        {
            if (Normality == null)
                Normality = new NormalityTask();
            if (Normality.HypothesisTest == null)
                Normality.HypothesisTest = new NormalityTask.HypothesisTestTask();
        }

        LocationTask CreateLocation()
        {
            return Location ?? (Location = new LocationTask());
        }

        /// <summary>
        /// Reuses any existing hypothesis test and clears the equivalence flag. Known population
        /// SDs are set only for the Z test, so picking another test afterwards turns that flag off
        /// again.
        /// </summary>
        public void CreateLocationDifferenceTest(LocationTask.TestIds testId)
        {
            var location = CreateLocation();
            if (location.HypothesisTest == null)
                location.HypothesisTest = new LocationTask.HypothesisTestTask();
            location.HypothesisTest.IsEquivalenceTest = false;
            location.HypothesisTest.TestId = testId;
            location.ArePopulationSDsKnown = testId == LocationTask.TestIds.Z;
        }

        public void CreateLocationEquivalenceTest(LocationTask.TestIds testId)
        {
            // Order matters here: the difference setup resets IsEquivalenceTest to false, so the
            // flag must be set after it.
            CreateLocationDifferenceTest(testId);
            Location.HypothesisTest.IsEquivalenceTest = true;
        }

        public void CreateLocationParameterEstimate(LocationTask.Estimators estimator)
        {
            var location = CreateLocation();
            if (location.ParameterEstimate == null)
                location.ParameterEstimate = new LocationTask.ParameterEstimateTask();
            location.ParameterEstimate.Estimator = estimator;
            // Standardized mean differences are computed as Hedges' g; every other estimator uses
            // the pooled method.
            location.ParameterEstimate.ComputationMethod = estimator == LocationTask.Estimators.StandardizedMean
                ? LocationTask.ParameterEstimateTask.ComputationMethods.HedgesG
                : LocationTask.ParameterEstimateTask.ComputationMethods.Pooled;
        }

        public void CreateDispersionHomogeneityTest(DispersionTask.TestIds testId)
        {
            if (Dispersion == null)
                Dispersion = new DispersionTask();
            if (Dispersion.HypothesisTest == null)
                Dispersion.HypothesisTest = new DispersionTask.HypothesisTestTask();
            Dispersion.HypothesisTest.TestId = testId;
            // Only the Fisher F test also adds a parameter estimate, and only when none exists;
            // other tests leave any estimate in place.
            if (testId == DispersionTask.TestIds.FisherF && Dispersion.ParameterEstimate == null)
                Dispersion.ParameterEstimate = new DispersionTask.ParameterEstimateTask();
        }

        /// <summary>
        /// The comparisons by a method, with their intervals and tests; the type follows the method.
        /// </summary>
        public void CreateMultipleComparisons(MultipleComparisonTask.Methods method)
        {
            if (MultipleComparisons == null)
                MultipleComparisons = new MultipleComparisonTask();
            MultipleComparisons.Method = method;
            // The type follows the method: StudentsT and Wilcoxon are individual, Hsu is with the
            // best, Dunnett and Steel are against a control, and Scheffé is all contrasts. The
            // rest (TukeyKramer, Steel-Dwass-Critchlow-Fligner, WILLIAMS and Games) are all pairs,
            // and the aliases map with their targets.
            MultipleComparisons.Type = method == MultipleComparisonTask.Methods.StudentsT || method == MultipleComparisonTask.Methods.WilcoxonMannWhitney ? MultipleComparisonTask.Types.Individual
                : method == MultipleComparisonTask.Methods.Hsu ? MultipleComparisonTask.Types.WithBest
                : method == MultipleComparisonTask.Methods.Dunnett || method == MultipleComparisonTask.Methods.Npsd ? MultipleComparisonTask.Types.AgainstControl
                : method == MultipleComparisonTask.Methods.Scheffe ? MultipleComparisonTask.Types.All
                : MultipleComparisonTask.Types.AllPairs;
            // The estimate and test are added when missing, so the comparisons get the estimate's
            // confidence level and each row gets its significance.
            if (MultipleComparisons.ParameterEstimate == null)
                MultipleComparisons.ParameterEstimate = new MultipleComparisonTask.ParameterEstimateTask();
            if (MultipleComparisons.HypothesisTest == null)
                MultipleComparisons.HypothesisTest = new MultipleComparisonTask.HypothesisTestTask();
        }

        /// <summary>
        /// Nulling an option drops that task with all its subtasks and settings, so a later Create*
        /// call starts from a new task.
        /// </summary>
        public void RemoveDescriptivesTask()
        {
            Descriptives = null;
        }

        public void RemoveEmpericalCDFTask()
        {
            EmpericalCDF = null;
        }

        public void RemoveNormalityTask()
        {
            Normality = null;
        }

        public void RemoveLocationTask()
        {
            Location = null;
        }

        public void RemoveDispersionTask()
        {
            Dispersion = null;
        }

        public void RemoveMultipleComparisonsTask()
        {
            MultipleComparisons = null;
        }

        /// <summary>
        /// The default tasks: the groups' moments and their univariate plot (dots with outlier boxes).
        /// </summary>
        public void ResetDefaultTasks()
        {
            // All six options are cleared first, so the Create calls below build fresh tasks
            // instead of adding to kept ones. Only the moments table and the default univariate
            // plot remain.
            Descriptives = null;
            EmpericalCDF = null;
            Normality = null;
            Location = null;
            Dispersion = null;
            MultipleComparisons = null;
            CreateMomentsTable();
            CreateUnivariatePlot(Common.UnivariatePlotTask<DescriptivesTask>.GalleryIds.Default);
        }

        /// <summary>
        /// The tasks' own checks, the message naming the option.
        /// </summary>
        internal void Validate()
        {
            // The report tab keeps what it read of Is2Groups and IsKGroups until told it changed: it follows Y and X.
            OnPropertyChanged("Is2Groups");
            OnPropertyChanged("IsKGroups");
            // Every group must have at least one observation of Y; the first empty group throws an
            // error that names it, raised against the X option.
            var model = ((CompareGroupsAnalysisController.Analysis)Analysis)._model;
            for (int i = 0; i < model.Samples.Count; ++i)
                if (model.Samples[i].Summary.N == 0)
                    throw new IxmeRa.Stdlib.PropertyException(((CompareGroupsAnalysisController.Analysis)Analysis).Controller, "X",
                        new System.Exception(string.Format("The group '{0}' has no observations of '{1}'.", model.Names[i], model.Y)));
            // Each task then checks itself in this order, and the first failure throws, so later
            // tasks go unchecked. Descriptives, ECDF and normality have no checks here.
            if (Location != null)
                Location.Validate();
            if (Dispersion != null)
                Dispersion.Validate();
            if (MultipleComparisons != null)
                MultipleComparisons.Validate();
        }
    }
}
