/*
 * Holds the settings and tasks for analysing the distribution of one variable Y, optionally
 * weighted by a Frequency variable. Building from a dataset adds one Analysis, whose constructor
 * fills both a quantitative and a categorical task group with their defaults. The static Create*
 * methods go through the Quantitative or Categorical helper, which empties that one group and then
 * adds the single requested task. Once Y is set, Analysis exposes only the group matching Y's
 * scale. It builds a sample of the usable rows, and Validate checks Y and Frequency before passing
 * control to that group. When Y changes, the controller also reports a Model change and notifies
 * the categorical Proportions task.
 */
using System;
using System.Linq;
using IxmeRa.Analyses.Distribution.Tasks;
using IxmeRa.Analyses.Distribution.Tasks.Categorical;
using IxmeRa.Analyses.Distribution.Tasks.Quantitative;
using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Distribution
{
    /// <summary>
    /// The distribution of one variable Y (the base controller's role; Frequency counts each row):
    /// a quantitative Y is described, plotted and tested by AnalysisQuantitative's tasks, a
    /// categorical Y counted and its proportions estimated and tested by AnalysisCategorical's.
    /// The ribbon's Create* items make an analysis with the one task they name (static, on a
    /// dataset) or add it to the active analysis (on the task groups).
    /// </summary>
    [Persist(Name = "Distribution")]
    public class DistributionAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        /// <summary>
        /// Persisted under "ModelType"; since Parametric is the enum's only member and its zero
        /// value, an unset field already reads as Parametric.
        /// </summary>
        [PersistMember("ModelType")]
        private ModelTypes _modelType;

        /// <summary>
        /// Every controller built from a dataset starts with exactly one Analysis, which First
        /// reads at index 0 and the Create* helpers then reshape.
        /// </summary>
        public DistributionAnalysisController(Dataset dataset) : base(dataset)
        {
            AddAnalysis(new Analysis());
        }

        /// <summary>
        /// Restores from persistent storage and, unlike the dataset constructor, adds no Analysis
        /// itself.
        /// </summary>
        protected DistributionAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Distribution"; } }
        public override string ModelName { get { return "Y"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Standard; } }

        public ModelTypes ModelType
        {
            get { return _modelType; }
            set { SetOption(ref _modelType, value); }
        }

        /// <summary>
        /// The variable analysed, as the report's title and formats read it; null without Y.
        /// </summary>
        public YModel Model
        {
            // Each read builds a fresh YModel, and so a fresh Sample of Y; nothing is kept between
            // reads.
            get { return Y == null ? null : new YModel(Y); }
        }

        public class YModel
        {
            public YModel(Variable y)
            {
                // Wraps the whole variable, unlike Analysis.Y, which drops missing or excluded
                // rows and applies frequencies.
                Y = new Sample(y);
            }

            public readonly Sample Y;

            public override string ToString()
            {
                return Y.Quantity.Name;
            }
        }

        internal Analysis First
        {
            // The cast relies on index 0 holding this class's nested Analysis, as the dataset
            // constructor arranges.
            get { return (Analysis)_Analyses[0]; }
        }

        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            // Model is derived from Y, so a Y change is also announced as a Model change.
            if (property == "Y")
            {
                base.OnPropertyChanged("Model");
                // The null-conditional calls skip the notice when AnalysisCategorical returns null
                // for a quantitative Y, or when there is no Proportions task.
                First.AnalysisCategorical?.Proportions?.OnYChanged();
            }
        }

        #region The ribbon's items on a dataset: a new analysis with the task named (and the default tasks of the other scale)

        /// <summary>
        /// The constructor has already given both groups their defaults, and only the quantitative
        /// group is emptied here. For example, CreateMomentsTable yields a quantitative group
        /// holding just the moments table, while the categorical group keeps its defaults.
        /// </summary>
        private static DistributionAnalysisController Quantitative(Dataset dataset, Action<QuantitativeAnalysis> create)
        {
            var controller = new DistributionAnalysisController(dataset);
            QuantitativeAnalysis tasks = controller.First.AnalysisQuantitative;
            tasks.RemoveAllTasks();
            create(tasks);
            return controller;
        }

        /// <summary>
        /// Mirrors Quantitative: only the categorical group is emptied before create adds its task,
        /// and the quantitative defaults stay.
        /// </summary>
        private static DistributionAnalysisController Categorical(Dataset dataset, Action<CategoricalAnalysis> create)
        {
            var controller = new DistributionAnalysisController(dataset);
            CategoricalAnalysis tasks = controller.First.AnalysisCategorical;
            tasks.RemoveAllTasks();
            create(tasks);
            return controller;
        }

        public static DistributionAnalysisController CreateMomentsTable(Dataset dataset)
        {
            return Quantitative(dataset, t => t.CreateMomentsTable());
        }

        public static DistributionAnalysisController CreateMedianQuartilesTable(Dataset dataset)
        {
            return Quantitative(dataset, t => t.CreateMedianQuartilesTable());
        }

        public static DistributionAnalysisController CreateHistogram(Dataset dataset, FrequencyDistributionTask.HistogramPlotTask.GalleryIds id)
        {
            return Quantitative(dataset, t => t.CreateHistogram(id));
        }

        public static DistributionAnalysisController CreateUnivariatePlot(Dataset dataset, DescriptivesTask.UnivariatePlotTask.GalleryIds id)
        {
            return Quantitative(dataset, t => t.CreateUnivariatePlot(id));
        }

        public static DistributionAnalysisController CreateECDFPlot(Dataset dataset, EmpericalCDFTask.CDFPlotTask.GalleryIds id)
        {
            return Quantitative(dataset, t => t.CreateECDFPlot(id));
        }

        public static DistributionAnalysisController CreateNormalPlot(Dataset dataset, NormalityTask.NormalProbabilityPlotTask.GalleryIds id)
        {
            return Quantitative(dataset, t => t.CreateNormalPlot(id));
        }

        public static DistributionAnalysisController CreateNormalityTest(Dataset dataset, NormalityTask.HypothesisTestTask.TestIds id)
        {
            return Quantitative(dataset, t => t.CreateNormalityTest(id));
        }

        public static DistributionAnalysisController CreateLocationTest(Dataset dataset, LocationTask.TestIds id)
        {
            return Quantitative(dataset, t => t.CreateLocationTest(id));
        }

        public static DistributionAnalysisController CreateLocationEquivalenceTest(Dataset dataset, LocationTask.TestIds id)
        {
            // Adds the same location test as CreateLocationTest, then marks that task's hypothesis
            // test as an equivalence test; the flag is set after the task is created so it lands
            // on it.
            return Quantitative(dataset, t =>
            {
                t.CreateLocationTest(id);
                t.Location.HypothesisTest.IsEquivalenceTest = true;
            });
        }

        public static DistributionAnalysisController CreateDispersionTest(Dataset dataset, DispersionTask.TestIds id)
        {
            return Quantitative(dataset, t => t.CreateDispersionTest(id));
        }

        public static DistributionAnalysisController CreateLocationParameterEstimate(Dataset dataset, LocationTask.Estimators estimator)
        {
            return Quantitative(dataset, t => t.CreateLocationParameterEstimate(estimator));
        }

        public static DistributionAnalysisController CreateDispersionParameterEstimate(Dataset dataset, DispersionTask.Estimators estimator)
        {
            return Quantitative(dataset, t => t.CreateDispersionParameterEstimate(estimator));
        }

        public static DistributionAnalysisController CreateDefaultCategoricalTasks(Dataset dataset)
        {
            // Emptying and then resetting leaves the categorical group with its default tasks
            // again, alongside the quantitative defaults.
            return Categorical(dataset, t => t.ResetDefaultTasks());
        }

        public static DistributionAnalysisController CreateFrequencyPlot(Dataset dataset, FrequenciesTask.GalleryIds id)
        {
            return Categorical(dataset, t => t.CreateFrequencyPlot(id));
        }

        public static DistributionAnalysisController CreateProportionsTest(Dataset dataset, ProportionsTask.TestIds id)
        {
            return Categorical(dataset, t => t.CreateProportionsTest(id));
        }

        public static DistributionAnalysisController CreateFrequenciesParameterEstimate(Dataset dataset, ProportionsTask.Estimators estimator)
        {
            return Categorical(dataset, t => t.CreateParameterEstimate(estimator));
        }

        #endregion

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.Distribution.DistributionAnalysisController>
        {
            [PersistMember("AnalysisQuantitative")]
            private QuantitativeAnalysis _analysisQuantitative;

            [PersistMember("AnalysisCategorical")]
            private CategoricalAnalysis _analysisCategorical;

            /// <summary>
            /// Both groups are built and given defaults whatever Y's scale, so either is ready
            /// whichever scale Y takes later.
            /// </summary>
            public Analysis()
            {
                AnalysisQuantitative = new QuantitativeAnalysis();
                AnalysisCategorical = new CategoricalAnalysis();
                AnalysisQuantitative.ResetDefaultTasks();
                AnalysisCategorical.ResetDefaultTasks();
            }

            /// <summary>
            /// Y may be of any scale: its scale picks the tasks.
            /// </summary>
            public AllowedMeasurementScales YMeasurementScale
            {
                get { return AllowedMeasurementScales.Any; }
            }

            internal bool IsQuantitative
            {
                // False when Y is unset, so the getters below only hide a group once a Y exists.
                get { return Controller.Y != null && Controller.Y.IsCompatible(AllowedMeasurementScales.Quantitative); }
            }

            /// <summary>
            /// The tasks of a quantitative Y; null (hidden) for a categorical one.
            /// </summary>
            public QuantitativeAnalysis AnalysisQuantitative
            {
                // With no controller or no Y, this and AnalysisCategorical both return their
                // groups. With a Y, exactly one is non-null: a quantitative Y hides the
                // categorical group and any other Y hides this one.
                get { return Controller == null || Controller.Y == null || IsQuantitative ? _analysisQuantitative : null; }
                set { SetOption(ref _analysisQuantitative, value); }
            }

            public CategoricalAnalysis AnalysisCategorical
            {
                get { return Controller == null || Controller.Y == null || !IsQuantitative ? _analysisCategorical : null; }
                set { SetOption(ref _analysisCategorical, value); }
            }

            /// <summary>
            /// The cases with Y (and the frequency, when there is one) not missing or excluded, each repeated
            /// by its frequency.
            /// </summary>
            internal Sample Y
            {
                get
                {
                    return Cached(() =>
                    {
                        Variable y = Controller.Y, frequency = Controller.Frequency;
                        // A row is kept only if Y is neither missing nor excluded there and, when
                        // Frequency is set, the frequency is neither missing nor excluded either.
                        // For example, a row with Y = 3 but a missing frequency is dropped.
                        ICursors cursors = y.Dataset.Hierarchy.Cursors.Where(c => !y.Values.IsMissing(c) && !y.ExcludedCases.Contains(c) && (frequency == null || !frequency.Values.IsMissing(c) && !frequency.ExcludedCases.Contains(c)));
                        if (frequency != null)
                            cursors = cursors.WithFrequencies((IValues<double>)frequency.Values);
                        return new Sample(y.Values, cursors);
                    });
                }
            }

            /// <summary>
            /// A quantitative Y's values (as Y lists them).
            /// </summary>
            internal double[] YValues
            {
                // Validate passes this array's length to the quantitative group as the sample
                // size.
                get { return Cached(() => Y.Iterator.ToArray()); }
            }

            public override void Validate()
            {
                DistributionAnalysisController controller = Controller;
                // Y is checked for null first because every later check, including IsQuantitative,
                // reads Y.
                if (controller.Y == null)
                    throw new PropertyException(controller, "Y", new Exception("Select the variable to analyse (Y)."));
                // A Y compatible with neither the quantitative nor the categorical scale is
                // rejected here, so later code sees only those two kinds.
                if (!controller.Y.IsCompatible(AllowedMeasurementScales.Quantitative) && !controller.Y.IsCompatible(AllowedMeasurementScales.Categorical))
                    throw new PropertyException(controller, "Y", new Exception(string.Format("'{0}' must be quantitative or categorical: change its scale or choose another variable.", controller.Y)));
                if (controller.Frequency != null)
                {
                    // The scale is checked before the values. A bad value found by
                    // CheckObservationsAreCounts is rethrown as a PropertyException naming
                    // Frequency, so the error is reported on that property.
                    if (!controller.Frequency.IsCompatible(AllowedMeasurementScales.Absolute))
                        throw new PropertyException(controller, "Frequency", new Exception(string.Format("The frequency variable '{0}' must hold counts (absolute scale).", controller.Frequency)));
                    try
                    {
                        controller.Frequency.CheckObservationsAreCounts();
                    }
                    catch (Observation.InvalidValueException e)
                    {
                        throw new PropertyException(controller, "Frequency", e);
                    }
                }
                // By this point Y is non-null and of one of the two scales, so exactly one group's
                // getter is non-null. Reading YValues.Length builds the filtered sample of Y.
                if (IsQuantitative)
                    AnalysisQuantitative.Validate(YValues.Length);
                else
                    AnalysisCategorical.Validate();
            }
        }

        public enum ModelTypes
        {
            /// <summary>
            /// The only model type, and the enum's zero value, so it is what an unset ModelType
            /// holds.
            /// </summary>
            Parametric,
        }
    }
}
