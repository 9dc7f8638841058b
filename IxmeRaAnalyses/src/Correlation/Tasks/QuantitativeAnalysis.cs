/*
 * Holds the optional tasks of a correlation analysis (descriptives, correlation, item reliability,
 * principal components, common factors) and the actions that add, adjust or remove them. Each
 * Create method first makes sure the owning task exists, keeping any that is already there, and
 * then sets the requested option on it. Every assignment goes through the public property setters,
 * so each change passes through SetOption. The constructor calls ResetDefaultTasks, so a new
 * instance starts with descriptives, a scatter plot and a correlation task, and no other tasks.
 */
using IxmeRa.Analyses.Correlation.Tasks.Quantitative;
using IxmeRa.Statistics;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Correlation.Tasks
{
    /// <summary>
    /// The tasks of a Correlation analysis (its dynamic member AnalysisQuantitative) and the
    /// ribbon's actions on them. By default: the descriptives with the scatter plot (matrix) and
    /// Pearson's r with its Fisher interval and test. The report reads the controller's model
    /// members (IsSimpleXY, IsMatrix, ExcludeMethod, Model) here.
    /// </summary>
    public class QuantitativeAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        [PersistMember("Descriptives")]
        private DescriptivesTask _descriptives;

        [PersistMember("Correlation")]
        private CorrelationTask _correlation;

        [PersistMember("ItemReliability")]
        private ItemReliabilityTask _itemReliability;

        [PersistMember("PrincipalComponents")]
        private PrincipalComponentsTask _principalComponents;

        [PersistMember("CommonFactors")]
        private CommonFactorsTask _commonFactors;

        public QuantitativeAnalysis()
        {
            ResetDefaultTasks();
        }

        public DescriptivesTask Descriptives
        {
            get { return _descriptives; }
            set { SetOption(ref _descriptives, value); }
        }

        public CorrelationTask Correlation
        {
            get { return _correlation; }
            set { SetOption(ref _correlation, value); }
        }

        public ItemReliabilityTask ItemReliability
        {
            get { return _itemReliability; }
            set { SetOption(ref _itemReliability, value); }
        }

        public PrincipalComponentsTask PrincipalComponents
        {
            get { return _principalComponents; }
            set { SetOption(ref _principalComponents, value); }
        }

        public CommonFactorsTask CommonFactors
        {
            get { return _commonFactors; }
            set { SetOption(ref _commonFactors, value); }
        }

        /// <summary>
        /// Null when Analysis is null; the cast fails if Analysis is some other type.
        /// </summary>
        internal CorrelationAnalysisController Controller
        {
            get { return ((CorrelationAnalysisController.Analysis)Analysis)?.Controller; }
        }

        /// <summary>
        /// IsSimpleXY, IsMatrix, ExcludeMethod and Model dereference Controller without a null
        /// check, so they need an attached analysis.
        /// </summary>
        public bool IsSimpleXY
        {
            get { return Controller.IsSimpleXY; }
        }

        public bool IsMatrix
        {
            get { return Controller.IsMatrix; }
        }

        public MultivariateModel.ExcludeMethods ExcludeMethod
        {
            get { return Controller.ExcludeMethod; }
        }

        public CorrelationModel Model
        {
            get { return Cached(() => Controller.Model); }
        }

        /// <summary>
        /// Keeps an existing task with all its options and only creates one when the slot is empty.
        /// Assigning through the property rather than the field routes the new task through
        /// SetOption.
        /// </summary>
        private DescriptivesTask EnsureDescriptives()
        {
            if (Descriptives == null)
                Descriptives = new DescriptivesTask();
            return Descriptives;
        }

        private CorrelationTask EnsureCorrelation()
        {
            if (Correlation == null)
                Correlation = new CorrelationTask();
            return Correlation;
        }

        /// <summary>
        /// The scatter plot gallery: the plot with or without histograms (and density ellipse).
        /// </summary>
        public void CreateScatterPlot(DescriptivesTask.GalleryIds galleryId)
        {
            // Whether the scatter plot is new or existing, the three settings below are always
            // overwritten.
            DescriptivesTask d = EnsureDescriptives();
            if (d.ScatterPlot == null)
                d.ScatterPlot = new DescriptivesTask.ScatterPlotWithHistogramsTask();
            var s = d.ScatterPlot;
            // With ScatterPlot, histograms are off and the level is NaN. With
            // ScatterPlotHistogramsEllipse, histograms are on and the level is 0.95. Any other id
            // gives histograms and a NaN level.
            s.ShowHistograms = galleryId != DescriptivesTask.GalleryIds.ScatterPlot;
            s.ShowScatterPlot = true;
            s.DensityConfidenceLevel = galleryId == DescriptivesTask.GalleryIds.ScatterPlotHistogramsEllipse ? 0.95 : double.NaN;
        }

        public void CreateDescriptivesTable()
        {
            EnsureDescriptives().ShowUnivariateDescriptives = true;
        }

        public void CreateCorrelationMatrix()
        {
            EnsureDescriptives().ShowProductMomentCorrelation = true;
        }

        public void CreateRankCorrelationMatrix()
        {
            EnsureDescriptives().ShowRankCorrelation = true;
        }

        /// <summary>
        /// Reuses an existing parameter estimate and only replaces its estimator.
        /// </summary>
        public void CreateParameterEstimate(CorrelationTask.Estimators estimator)
        {
            CorrelationTask c = EnsureCorrelation();
            if (c.ParameterEstimate == null)
                c.ParameterEstimate = new CorrelationTask.ParameterEstimateTask();
            c.ParameterEstimate.Estimator = estimator;
        }

        /// <summary>
        /// Leaves an existing hypothesis test untouched, so calling this again does not reset its
        /// options.
        /// </summary>
        public void CreateDefaultCorrelationTest()
        {
            CorrelationTask c = EnsureCorrelation();
            if (c.HypothesisTest == null)
                c.HypothesisTest = new CorrelationTask.HypothesisTestTask();
        }

        public void CreateCronbachAlpha()
        {
            if (ItemReliability == null)
                ItemReliability = new ItemReliabilityTask();
        }

        public void CreateStandardizedCronbachAlpha()
        {
            // Must run first so that ItemReliability is non-null before Standardized is set. An
            // existing task keeps its other options.
            CreateCronbachAlpha();
            ItemReliability.Standardized = true;
        }

        public void CreatePCA()
        {
            if (PrincipalComponents == null)
                PrincipalComponents = new PrincipalComponentsTask();
        }

        /// <summary>
        /// The biplot gallery: Classic the covariance biplot, PCA the distance biplot (scores
        /// and coefficients), Correlation the variables' monoplot, Scores the cases only.
        /// </summary>
        public void CreatePCABiplot(PrincipalComponentsTask.BiPlotTask.GalleryIds galleryId)
        {
            // Ensures the PCA task exists before its BiPlot slot is read.
            CreatePCA();
            if (PrincipalComponents.BiPlot == null)
                PrincipalComponents.BiPlot = new PrincipalComponentsTask.BiPlotTask();
            var biplot = PrincipalComponents.BiPlot;
            // Each gallery id and its alias map to one plot type. Classic and ClassicBiPlot give
            // Covariance, Correlation and CorrelationMonoPlot give VariablesOnly, and Scores gives
            // ObservationsOnly. Any other id, PCA among them, falls to Distance.
            switch (galleryId)
            {
                case PrincipalComponentsTask.BiPlotTask.GalleryIds.Classic:
                case PrincipalComponentsTask.BiPlotTask.GalleryIds.ClassicBiPlot:
                    biplot.PlotType = PrincipalComponentsTask.BiPlotTask.PlotTypes.Covariance;
                    break;
                case PrincipalComponentsTask.BiPlotTask.GalleryIds.Correlation:
                case PrincipalComponentsTask.BiPlotTask.GalleryIds.CorrelationMonoPlot:
                    biplot.PlotType = PrincipalComponentsTask.BiPlotTask.PlotTypes.VariablesOnly;
                    break;
                case PrincipalComponentsTask.BiPlotTask.GalleryIds.Scores:
                    biplot.PlotType = PrincipalComponentsTask.BiPlotTask.PlotTypes.ObservationsOnly;
                    break;
                default:
                    biplot.PlotType = PrincipalComponentsTask.BiPlotTask.PlotTypes.Distance;
                    break;
            }
        }

        public void CreatePCAScreePlot()
        {
            CreatePCA();
            if (PrincipalComponents.ScreePlot == null)
                PrincipalComponents.ScreePlot = new PrincipalComponentsTask.ScreePlotTask();
        }

        public void CreateEFA()
        {
            if (CommonFactors == null)
                CommonFactors = new CommonFactorsTask();
        }

        /// <summary>
        /// Removal sets the slot to null through the setter, so the next Create call starts from a
        /// fresh task with default options.
        /// </summary>
        public void RemoveDescriptivesTask()
        {
            Descriptives = null;
        }

        public void RemoveCorrelationTask()
        {
            Correlation = null;
        }

        public void RemoveItemReliabilityTask()
        {
            ItemReliability = null;
        }

        public void RemovePCATask()
        {
            PrincipalComponents = null;
        }

        public void RemoveEFATask()
        {
            CommonFactors = null;
        }

        /// <summary>
        /// Also runs from the constructor. It always builds new Descriptives and Correlation tasks,
        /// discarding any options set on the previous ones, and clears the three optional tasks.
        /// </summary>
        public void ResetDefaultTasks()
        {
            Descriptives = new DescriptivesTask();
            // Goes through the getter, so it attaches to the DescriptivesTask just assigned.
            Descriptives.ScatterPlot = new DescriptivesTask.ScatterPlotWithHistogramsTask();
            Correlation = new CorrelationTask();
            ItemReliability = null;
            PrincipalComponents = null;
            CommonFactors = null;
        }
    }
}
