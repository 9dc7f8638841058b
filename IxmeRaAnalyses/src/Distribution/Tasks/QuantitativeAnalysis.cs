/*
 * Owns the six optional quantitative tasks and the ribbon commands that add or remove them; a null
 * task is one that is not shown. Each Create method first reuses or creates the task and subtask
 * it needs, through an OrNew property or a null check. It then applies the chosen gallery, test,
 * estimator or flag, so repeated calls change a task rather than duplicate it. Validate takes Y's
 * observation count and delegates to LocationTask and DispersionTask. YSamples is how the tasks
 * here reach the analysis, its controller and Y's values.
 */
using System;
using IxmeRa.Analyses.Distribution.Tasks.Quantitative;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Distribution.Tasks
{
    /// <summary>
    /// The tasks of a quantitative Y (the analysis' dynamic member AnalysisQuantitative), each an
    /// option that is null when not shown, in the report's order: descriptives, frequency
    /// distribution (histogram), CDF, normality, location and dispersion; the ribbon's actions
    /// on them.
    /// </summary>
    public class QuantitativeAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        [PersistMember("Descriptives")]
        private DescriptivesTask _descriptives;

        [PersistMember("FrequencyDistribution")]
        private FrequencyDistributionTask _frequencyDistribution;

        [PersistMember("EmpericalCDF")]
        private EmpericalCDFTask _empericalCDF;

        [PersistMember("Normality")]
        private NormalityTask _normality;

        [PersistMember("Location")]
        private LocationTask _location;

        [PersistMember("Dispersion")]
        private DispersionTask _dispersion;

        public DescriptivesTask Descriptives
        {
            get { return _descriptives; }
            set { SetOption(ref _descriptives, value); }
        }

        public FrequencyDistributionTask FrequencyDistribution
        {
            get { return _frequencyDistribution; }
            set { SetOption(ref _frequencyDistribution, value); }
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

        /// <summary>
        /// The default tasks: the moments and the median and quartiles with the box and dot
        /// plot, and the histogram.
        /// </summary>
        public void ResetDefaultTasks()
        {
            // Clearing first makes the defaults replace the current tasks rather than merge with
            // them, since the Create methods keep any task that already exists.
            RemoveAllTasks();
            CreateMomentsTable();
            CreateMedianQuartilesTable();
            CreateUnivariatePlot(DescriptivesTask.UnivariatePlotTask.GalleryIds.Default);
            CreateHistogram(FrequencyDistributionTask.HistogramPlotTask.GalleryIds.Default);
        }

        internal void RemoveAllTasks()
        {
            Descriptives = null;
            FrequencyDistribution = null;
            EmpericalCDF = null;
            Normality = null;
            Location = null;
            Dispersion = null;
        }

        private DescriptivesTask DescriptivesOrNew
        {
            // Assigns through the property, so the new task is stored as the option before it is
            // returned and later calls reuse it.
            get { return Descriptives ?? (Descriptives = new DescriptivesTask()); }
        }

        public void CreateMomentsTable()
        {
            // Only sets a flag, so calling it again keeps the other Descriptives options.
            DescriptivesOrNew.ShowMoments = true;
        }

        public void CreateMedianQuartilesTable()
        {
            DescriptivesOrNew.ShowMedianQuartiles = true;
        }

        public void CreateQuantilesTable()
        {
            DescriptivesOrNew.ShowQuantiles = true;
        }

        public void CreateUnivariatePlot(DescriptivesTask.UnivariatePlotTask.GalleryIds id)
        {
            var descriptives = DescriptivesOrNew;
            // An existing plot is kept and only restyled by ApplyGallery.
            if (descriptives.UnivariatePlot == null)
                descriptives.UnivariatePlot = new DescriptivesTask.UnivariatePlotTask();
            descriptives.UnivariatePlot.ApplyGallery(id);
        }

        public void CreateHistogram(FrequencyDistributionTask.HistogramPlotTask.GalleryIds id)
        {
            // A new FrequencyDistributionTask also creates its frequency-table subtask in its
            // constructor, so the default histogram comes with the table.
            if (FrequencyDistribution == null)
                FrequencyDistribution = new FrequencyDistributionTask();
            if (FrequencyDistribution.Histogram == null)
                FrequencyDistribution.Histogram = new FrequencyDistributionTask.HistogramPlotTask();
            FrequencyDistribution.Histogram.ApplyGallery(id);
        }

        public void CreateECDFPlot(EmpericalCDFTask.CDFPlotTask.GalleryIds id)
        {
            if (EmpericalCDF == null)
                EmpericalCDF = new EmpericalCDFTask();
            if (EmpericalCDF.CDFPlot == null)
                EmpericalCDF.CDFPlot = new EmpericalCDFTask.CDFPlotTask();
            EmpericalCDF.CDFPlot.ApplyGallery(id);
        }

        private NormalityTask NormalityOrNew
        {
            get { return Normality ?? (Normality = new NormalityTask()); }
        }

        public void CreateNormalPlot(NormalityTask.NormalProbabilityPlotTask.GalleryIds id)
        {
            // Reading NormalityOrNew first stores a new NormalityTask if none exists, which is
            // what makes the plain Normality reads after it non-null; reversing the order would
            // throw a NullReferenceException.
            if (NormalityOrNew.NormalPlot == null)
                Normality.NormalPlot = new NormalityTask.NormalProbabilityPlotTask();
            Normality.NormalPlot.ApplyGallery(id);
        }

        public void CreateNormalityTest(NormalityTask.HypothesisTestTask.TestIds id)
        {
            // The same order rule applies: NormalityOrNew must run before Normality is read.
            if (NormalityOrNew.HypothesisTest == null)
                Normality.HypothesisTest = new NormalityTask.HypothesisTestTask();
            Normality.HypothesisTest.TestId = id;
        }

        private LocationTask LocationOrNew
        {
            get { return Location ?? (Location = new LocationTask()); }
        }

        public void CreateLocationParameterEstimate(LocationTask.Estimators estimator)
        {
            if (LocationOrNew.ParameterEstimate == null)
                Location.ParameterEstimate = new LocationTask.ParameterEstimateTask();
            Location.ParameterEstimate.Estimator = estimator;
        }

        public void CreateLocationTest(LocationTask.TestIds id)
        {
            if (LocationOrNew.HypothesisTest == null)
                Location.HypothesisTest = new LocationTask.HypothesisTestTask();
            // Setting TestId on an existing test keeps its hypothesized value and its equivalence
            // setting.
            Location.HypothesisTest.TestId = id;
            // Choosing Z marks the SD known, which lets the test pass LocationTask.Validate's
            // SD-known check with the default PopulationSD of 1.
            if (id == LocationTask.TestIds.Z)
                Location.IsPopulationSDKnown = true;
        }

        public void CreateLocationEquivalenceTest(LocationTask.TestIds id)
        {
            // Because this reuses CreateLocationTest, an equivalence request with Z also marks the
            // SD known, though the TOST never reads it.
            CreateLocationTest(id);
            Location.HypothesisTest.IsEquivalenceTest = true;
        }

        private DispersionTask DispersionOrNew
        {
            get { return Dispersion ?? (Dispersion = new DispersionTask()); }
        }

        public void CreateDispersionParameterEstimate(DispersionTask.Estimators estimator)
        {
            if (DispersionOrNew.ParameterEstimate == null)
                Dispersion.ParameterEstimate = new DispersionTask.ParameterEstimateTask();
            Dispersion.ParameterEstimate.Estimator = estimator;
        }

        public void CreateDispersionTest(DispersionTask.TestIds id)
        {
            if (DispersionOrNew.HypothesisTest == null)
                Dispersion.HypothesisTest = new DispersionTask.HypothesisTestTask();
            // The chi-squared test is the only one, so id is X2 or its alias ChiSquareTest.
            Dispersion.HypothesisTest.TestId = id;
        }

        public void RemoveDescriptivesTask()
        {
            Descriptives = null;
        }

        public void RemoveFrequencyDistributionTask()
        {
            FrequencyDistribution = null;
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

        /// <summary>
        /// Checks the tasks against the n values of Y.
        /// </summary>
        internal void Validate(int n)
        {
            // The cast assumes this task belongs to a DistributionAnalysisController analysis; the
            // errors about Y are attached to its controller.
            var controller = ((DistributionAnalysisController.Analysis)Analysis).Controller;
            // With no usable observation every task is rejected, descriptives included.
            if (n == 0)
                throw new PropertyException(controller, "Y", new Exception(string.Format("'{0}' has no observations (every case has a missing value).", controller.Y)));
            // Descriptives, frequencies and the CDF accept a single value, while location,
            // dispersion and normality need two. E.g. n = 1 with only a histogram passes, but
            // adding a normality task throws.
            if (n < 2 && (Location != null || Dispersion != null || Normality != null))
                throw new PropertyException(controller, "Y", new Exception(string.Format("'{0}' has {1} observation: the tests and intervals need at least 2.", controller.Y, n)));
            // The task checks run after the count checks, so a Y that is too small is reported
            // before any option error.
            if (Location != null)
                Location.Validate();
            if (Dispersion != null)
                Dispersion.Validate();
        }
    }
}

namespace IxmeRa.Analyses.Distribution.Tasks.Quantitative
{
    /// <summary>
    /// What the quantitative tasks read of their analysis: Y's values without missing ones (each
    /// repeated by its frequency), and Y as the one sample of the Common plots and tests
    /// (ISamples), coloured by StyleBy when the pane shows it.
    /// </summary>
    internal static class YSamples
    {
        /// <summary>
        /// Every helper starts here. The cast throws if the part belongs to another kind of
        /// analysis, and a null Analysis passes through as null.
        /// </summary>
        internal static DistributionAnalysisController.Analysis Of(AnalysisPart part)
        {
            return (DistributionAnalysisController.Analysis)part.Analysis;
        }

        internal static double[] Values(AnalysisPart part)
        {
            return Of(part).YValues;
        }

        internal static System.Collections.Generic.IList<IxmeRa.Core.Sample> Samples(AnalysisPart part)
        {
            var analysis = Of(part);
            // Returns an empty array rather than null when the analysis, controller or Y is
            // missing; otherwise a one-element list holding Y.
            return analysis == null || analysis.Controller == null || analysis.Controller.Y == null ? new IxmeRa.Core.Sample[0] : new[] { analysis.Y };
        }

        internal static IxmeRa.Core.Sample StyleBy(AnalysisPart part)
        {
            var analysis = Of(part);
            var controller = analysis == null ? null : analysis.Controller;
            // Null unless there is a Y and a StyleBy variable and ShowStyleBy is set; otherwise a
            // sample built from StyleBy's values and Y's Cursors.
            return controller == null || controller.Y == null || controller.StyleBy == null || !controller.ShowStyleBy ? null
                : new IxmeRa.Core.Sample(controller.StyleBy.Values, analysis.Y.Cursors);
        }
    }
}
