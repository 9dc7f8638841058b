/*
 * Holds the quantitative tasks of a paired comparison: descriptives, differences and location,
 * each null until created. It also stores one flag for the order of the difference. The Create
 * methods add a missing task and set its options, and the Remove methods and ResetDefaultTasks set
 * tasks back to null. DifferenceValues subtracts the model's two measurement columns in the chosen
 * order and caches the result. The location tasks read those values through QuantitativeTask, and
 * DifferenceSample wraps them as a named sample. Validate checks the model's complete subjects
 * first and then hands the detailed checks to the differences and location tasks.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Analyses.ComparePairs.Tasks.Quantitative;
using IxmeRa.Core;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ComparePairs.Tasks
{
    /// <summary>
    /// The tasks of quantitative measurements (the analysis' dynamic member AnalysisQuantitative):
    /// descriptives of each measurement, the differences of a pair, and the test and estimate of
    /// the difference in location; the order of the pair's difference (Comparison).
    /// </summary>
    public class QuantitativeAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        [PersistMember("Descriptives")]
        private DescriptivesTask _descriptives;

        [PersistMember("Differences")]
        private DifferencesTask _differences;

        [PersistMember("Location")]
        private LocationTask _location;

        /// <summary>
        /// Only this flag is stored, not the names: Comparison rebuilds the pair from the model's
        /// current first two names each time it is read.
        /// </summary>
        [PersistMember("Reversed")]
        private bool _reversed;

        public QuantitativeAnalysis()
        {
            // A new analysis starts with the moments table and the default univariate plot.
            ResetDefaultTasks();
        }

        public DescriptivesTask Descriptives
        {
            get { return _descriptives; }
            set { SetOption(ref _descriptives, value); }
        }

        public DifferencesTask Differences
        {
            get { return _differences; }
            set { SetOption(ref _differences, value); }
        }

        public LocationTask Location
        {
            get { return _location; }
            set { SetOption(ref _location, value); }
        }

        PairedModel Model
        {
            get { return ((ComparePairsAnalysisController.Analysis)Analysis)?._model; }
        }

        /// <summary>
        /// The difference compared: the first measurement minus the second, or reversed.
        /// </summary>
        public PairComparison Comparison
        {
            get
            {
                var list = ComparisonList;
                // PairComparison.Of returns the forward pair at index 0 and the reversed one at
                // index 1. With names A and B, a true flag gives "B − A".
                return list.Count == 0 ? null : list[_reversed ? 1 : 0];
            }
            // Only the value's Reversed flag is kept, and null stores false; its names are not
            // compared with the model's.
            set { SetOption(ref _reversed, value != null && value.Reversed); }
        }

        public IList<PairComparison> ComparisonList
        {
            get { return PairComparison.Of(Model == null ? null : Model.Names); }
        }

        public bool Is2Groups
        {
            get { return Model != null && Model.Names.Count == 2; }
        }

        /// <summary>
        /// x₀ − x₁ of each pair in the comparison's order; null without exactly two measurements.
        /// </summary>
        internal double[] DifferenceValues
        {
            get
            {
                return Cached(() =>
                {
                    var model = Model;
                    if (model == null || model.Names.Count != 2)
                        return null;
                    // The flag swaps which column is subtracted. Example: columns {5, 7} and {3,
                    // 9} give {2, −2}, or {−2, 2} when reversed.
                    var x0 = model.Values[_reversed ? 1 : 0];
                    var x1 = model.Values[_reversed ? 0 : 1];
                    // Each value of x0 is paired with the value at the same index in x1, so the
                    // two columns are read as the same subjects in the same order.
                    return x0.Select((v, i) => v - x1[i]).ToArray();
                });
            }
        }

        internal Sample DifferenceSample
        {
            get
            {
                // Builds a one-sample model named after the comparison text (as "A − B") in the
                // measurements' Y quantity, and keeps its single sample.
                return Cached(() => DifferenceValues == null ? null
                    : PairedModel.Create(new[] { Comparison.ToString() }, Model.YQuantity, new[] { DifferenceValues })[0]);
            }
        }

        DescriptivesTask CreateDescriptives()
        {
            // Reuses an existing descriptives task, so the table options set by the callers add to
            // the options already present.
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
            // An existing plot task is kept, and only its gallery settings are applied again.
            if (descriptives.UnivariatePlot == null)
                descriptives.UnivariatePlot = new DescriptivesTask.UnivariatePlotTask();
            descriptives.UnivariatePlot.ApplyGallery(galleryId);
        }

        DifferencesTask CreateDifferences()
        {
            return Differences ?? (Differences = new DifferencesTask());
        }

        /// <summary>
        /// The difference plot; with DifferencePlot3Up also the histogram and normal plot of the
        /// differences.
        /// </summary>
        public void CreateDifferencePlot(DifferencesTask.GalleryIds galleryId)
        {
            var differences = CreateDifferences();
            if (differences.DifferencePlot == null)
                differences.DifferencePlot = new DifferencesTask.DifferencePlotTask();
            // Other gallery IDs add only the difference plot and leave any existing histogram or
            // normal plot in place.
            if (galleryId == DifferencesTask.GalleryIds.DifferencePlot3Up)
            {
                if (differences.Histogram == null)
                    differences.Histogram = new DifferencesTask.HistogramPlotTask();
                if (differences.NormalPlot == null)
                    differences.NormalPlot = new DifferencesTask.NormalProbabilityPlotTask();
            }
        }

        public void CreateDefaultNormalityTest()
        {
            var differences = CreateDifferences();
            // An existing normality test is left as it is.
            if (differences.NormalityHypothesisTest == null)
                differences.NormalityHypothesisTest = new DifferencesTask.NormalHypothesisTestTask();
        }

        LocationTask CreateLocation()
        {
            return Location ?? (Location = new LocationTask());
        }

        public void CreateLocationDifferenceTest(LocationTask.TestIds testId)
        {
            var location = CreateLocation();
            if (location.HypothesisTest == null)
                location.HypothesisTest = new LocationTask.HypothesisTestTask();
            // Cleared before the ID is set, so a difference test replaces an equivalence test
            // built earlier on the same task.
            location.HypothesisTest.IsEquivalenceTest = false;
            location.HypothesisTest.TestId = testId;
            // A Z test turns the known population SD on, and any other test turns it off.
            location.ArePopulationSDsKnown = testId == LocationTask.TestIds.ZTest;
        }

        public void CreateLocationEquivalenceTest(LocationTask.TestIds testId)
        {
            // The equivalence test is built as a paired t test with the flag then set, which the
            // test task turns into a TOST.
            CreateLocationDifferenceTest(LocationTask.TestIds.TTest);
            Location.HypothesisTest.IsEquivalenceTest = true;
        }

        public void CreateLocationParameterEstimate(LocationTask.Estimators estimator)
        {
            var location = CreateLocation();
            if (location.ParameterEstimate == null)
                location.ParameterEstimate = new LocationTask.ParameterEstimateTask();
            location.ParameterEstimate.Estimator = estimator;
            // The standardized difference defaults to Hedges' g and every other estimator to the t
            // interval, so the known-SD interval is never chosen here.
            location.ParameterEstimate.ComputationMethod = estimator == LocationTask.Estimators.StandardizedDifference
                ? LocationTask.ParameterEstimateTask.ComputationMethods.HedgesG
                : LocationTask.ParameterEstimateTask.ComputationMethods.SampleT;
        }

        public void RemoveDescriptivesTask()
        {
            Descriptives = null;
        }

        public void RemoveDifferencesTask()
        {
            Differences = null;
        }

        public void RemoveLocationTask()
        {
            Location = null;
        }

        /// <summary>
        /// The tasks of a new analysis: the moments table and the univariate plot of the
        /// measurements.
        /// </summary>
        public void ResetDefaultTasks()
        {
            // All three tasks are cleared first, so the defaults do not add to tasks kept from a
            // previous analysis.
            Descriptives = null;
            Differences = null;
            Location = null;
            CreateMomentsTable();
            CreateUnivariatePlot(Common.UnivariatePlotTask<DescriptivesTask>.GalleryIds.Default);
        }

        internal void Validate()
        {
            // The report tab keeps what it read of Is2Groups until told it changed: it follows Y and X.
            OnPropertyChanged("Is2Groups");
            var analysis = (ComparePairsAnalysisController.Analysis)Analysis;
            var model = analysis._model;
            // Checked before the task checks, so an empty model reports the missing subjects
            // rather than a count of pairs below a task's minimum.
            if (model.N == 0)
                throw new IxmeRa.Stdlib.PropertyException(analysis.Controller, analysis.Controller.ModelType == ComparePairsAnalysisController.ModelTypes.Unpaired ? "Block" : "Ys",
                    new System.Exception(string.Format("No subject has every measurement of {0}.", model)));
            // The differences task only needs exactly two measurements, and the location task runs
            // its own test and estimate checks.
            if (Differences != null)
                Differences.CheckTwoMeasurements("difference plot");
            if (Location != null)
                Location.Validate();
        }
    }
}
