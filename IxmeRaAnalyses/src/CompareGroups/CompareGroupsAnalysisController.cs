/*
 * Builds and validates a comparison of a response Y across the groups formed by a factor X. The
 * public constructor gives the controller a single Analysis, and each static Create* factory
 * builds a controller and then runs one action on that analysis's quantitative or categorical task
 * set. Analysis keeps both task sets alive but exposes to the report only the one matching Y's
 * scale. Its Validate checks the roles in a fixed order before handing off to that task set. A
 * change to Y or X also raises a change notice for Model.
 */
using System;
using IxmeRa.Analyses.CompareGroups.Tasks;
using IxmeRa.Analyses.CompareGroups.Tasks.Categorical;
using IxmeRa.Analyses.CompareGroups.Tasks.Quantitative;
using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.CompareGroups
{
    /// <summary>
    /// Compares the groups a factor X makes of a response Y: a quantitative Y by its groups'
    /// descriptives, plots, normality, and tests of location, dispersion and multiple comparisons
    /// (AnalysisQuantitative); a categorical Y by its contingency table with X (AnalysisCategorical).
    /// Y and X are the base controller's roles. The ribbon's Create* actions on a dataset make a
    /// new analysis with the default tasks and the task they name.
    /// </summary>
    [Persist(Name = "CompareGroups")]
    public class CompareGroupsAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        /// <summary>
        /// Adds exactly one Analysis, which First relies on finding at index 0.
        /// </summary>
        public CompareGroupsAnalysisController(Dataset dataset) : base(dataset)
        {
            AddAnalysis(new Analysis());
        }

        /// <summary>
        /// Restores from persistent storage and adds no Analysis itself, unlike the public
        /// constructor.
        /// </summary>
        protected CompareGroupsAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Compare Groups"; } }
        public override string ModelName { get { return "Y by X"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Standard; } }

        /// <summary>
        /// Y by X with X's groups; null until both are chosen.
        /// </summary>
        public YbyXModel Model
        {
            // Builds a new YbyXModel on every read rather than storing one, so it always reflects
            // the current roles. OnPropertyChanged announces its change whenever Y or X changes.
            get { return Y == null || X == null ? null : new YbyXModel(Y, X); }
        }

        internal Analysis First
        {
            // Assumes the analysis list is not empty and that its first entry is this controller's
            // Analysis type; otherwise the index or the cast throws.
            get { return (Analysis)_Analyses[0]; }
        }

        /// <summary>
        /// Shared by every Create* factory. It makes a new controller, then runs the quantitative
        /// action on its quantitative tasks and the categorical action on its categorical tasks,
        /// skipping whichever is null. It uses First's internal Quantitative and Categorical, which
        /// return the task sets whatever Y's scale. That matters because Y is not chosen yet, and
        /// the public AnalysisCategorical getter would return null.
        /// </summary>
        static CompareGroupsAnalysisController Create(Dataset dataset, Action<QuantitativeAnalysis> quantitative, Action<CategoricalAnalysis> categorical = null)
        {
            var controller = new CompareGroupsAnalysisController(dataset);
            if (quantitative != null)
                quantitative(controller.First.Quantitative);
            if (categorical != null)
                categorical(controller.First.Categorical);
            return controller;
        }

        public static CompareGroupsAnalysisController CreateMomentsTable(Dataset dataset)
        {
            return Create(dataset, q => q.CreateMomentsTable());
        }

        public static CompareGroupsAnalysisController CreateMedianQuartilesTable(Dataset dataset)
        {
            return Create(dataset, q => q.CreateMedianQuartilesTable());
        }

        public static CompareGroupsAnalysisController CreateUnivariatePlot(Dataset dataset, Common.UnivariatePlotTask<DescriptivesTask>.GalleryIds galleryId)
        {
            return Create(dataset, q => q.CreateUnivariatePlot(galleryId));
        }

        public static CompareGroupsAnalysisController CreateLocationDifferenceTest(Dataset dataset, LocationTask.TestIds testId)
        {
            return Create(dataset, q => q.CreateLocationDifferenceTest(testId));
        }

        public static CompareGroupsAnalysisController CreateLocationParameterEstimate(Dataset dataset, LocationTask.Estimators estimator)
        {
            return Create(dataset, q => q.CreateLocationParameterEstimate(estimator));
        }

        public static CompareGroupsAnalysisController CreateDispersionHomogeneityTest(Dataset dataset, DispersionTask.TestIds testId)
        {
            return Create(dataset, q => q.CreateDispersionHomogeneityTest(testId));
        }

        public static CompareGroupsAnalysisController CreateContingencyTable(Dataset dataset)
        {
            return Create(dataset, null, c => c.CreateContingencyTable());
        }

        public static CompareGroupsAnalysisController CreateFrequencyPlot(Dataset dataset, FrequenciesTask.GalleryIds galleryId)
        {
            return Create(dataset, null, c => c.CreateFrequencyPlot(galleryId));
        }

        public static CompareGroupsAnalysisController CreateMosaicPlot(Dataset dataset)
        {
            return Create(dataset, null, c => c.CreateMosaicPlot());
        }

        /// <summary>
        /// Despite its name, this adds the proportions-difference test to the categorical tasks.
        /// </summary>
        public static CompareGroupsAnalysisController CreateFrequenciesTest(Dataset dataset, ProportionsTask.TestIds testId)
        {
            return Create(dataset, null, c => c.CreateProportionsDifferenceTest(testId));
        }

        /// <summary>
        /// Adds the categorical proportions estimate, not a quantitative one.
        /// </summary>
        public static CompareGroupsAnalysisController CreateFrequenciesParameterEstimate(Dataset dataset, ProportionsTask.Estimators estimator)
        {
            return Create(dataset, null, c => c.CreateParameterEstimate(estimator));
        }

        public static CompareGroupsAnalysisController CreateLocationEquivalenceTest(Dataset dataset, LocationTask.TestIds testId)
        {
            return Create(dataset, q => q.CreateLocationEquivalenceTest(testId));
        }

        public static CompareGroupsAnalysisController CreateECDFPlot(Dataset dataset, Common.EmpericalCDFPlotTask<EmpericalCDFTask>.GalleryIds galleryId)
        {
            return Create(dataset, q => q.CreateECDFPlot(galleryId));
        }

        public static CompareGroupsAnalysisController CreateNormalPlot(Dataset dataset, Common.NormalProbabilityPlotTask<NormalityTask>.GalleryIds galleryId)
        {
            return Create(dataset, q => q.CreateNormalPlot(galleryId));
        }

        public static CompareGroupsAnalysisController CreateMultipleComparisons(Dataset dataset, MultipleComparisonTask.Methods method)
        {
            return Create(dataset, q => q.CreateMultipleComparisons(method));
        }

        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            // Model is derived from Y and X, so its listeners are told it changed whenever either
            // role changes. The base notification for the role itself goes first.
            if (property == "Y" || property == "X")
                base.OnPropertyChanged("Model");
        }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController>
        {
            /// <summary>
            /// Both fields persist and survive changes of Y's scale; the public properties only
            /// filter which set is shown.
            /// </summary>
            [PersistMember("AnalysisQuantitative")]
            private QuantitativeAnalysis _analysisQuantitative;

            [PersistMember("AnalysisCategorical")]
            private CategoricalAnalysis _analysisCategorical;

            public Analysis()
            {
                // Assigned through the internal setters, which route through the public properties
                // to SetOption. The fields must be set before the ResetDefaultTasks calls below,
                // which read them directly.
                Quantitative = new QuantitativeAnalysis();
                Categorical = new CategoricalAnalysis();
                _analysisQuantitative.ResetDefaultTasks();
                _analysisCategorical.ResetDefaultTasks();
            }

            /// <summary>
            /// The Y dropdown offers quantitative and categorical variables; the tasks follow Y's scale.
            /// </summary>
            public AllowedMeasurementScales YMeasurementScale
            {
                get { return AllowedMeasurementScales.Any; }
            }

            bool IsCategorical
            {
                // False while there is no controller or no Y, so an analysis without Y shows the
                // quantitative tasks. Validate tests this before any quantitative check, so
                // categorical compatibility decides which task set is validated.
                get { return Controller != null && Controller.Y != null && Controller.Y.IsCompatible(AllowedMeasurementScales.Categorical); }
            }

            /// <summary>
            /// The quantitative tasks; null (hidden in the report) when Y is categorical.
            /// </summary>
            public QuantitativeAnalysis AnalysisQuantitative
            {
                get { return IsCategorical ? null : _analysisQuantitative; }
                set { SetOption(ref _analysisQuantitative, value); }
            }

            /// <summary>
            /// The categorical tasks; null (hidden in the report) unless Y is categorical.
            /// </summary>
            public CategoricalAnalysis AnalysisCategorical
            {
                get { return IsCategorical ? _analysisCategorical : null; }
                set { SetOption(ref _analysisCategorical, value); }
            }

            internal QuantitativeAnalysis Quantitative
            {
                get { return _analysisQuantitative; }
                // Goes through the public property so the change is recorded by SetOption like any
                // other option.
                set { AnalysisQuantitative = value; }
            }

            internal CategoricalAnalysis Categorical
            {
                get { return _analysisCategorical; }
                set { AnalysisCategorical = value; }
            }

            /// <summary>
            /// Y by X with its groups, for the report's group labels (_model.Names).
            /// </summary>
            public YbyXModel _model
            {
                // Wraps the controller's Model, which builds a new model on each access, in
                // Cached. Null without a controller or before both Y and X are chosen.
                get { return Cached(() => Controller == null ? null : Controller.Model); }
            }

            public override void Validate()
            {
                // The checks run in order, so the first missing or wrong role is the one reported:
                // Y set, X set, X categorical, then the branch for Y's scale.
                var controller = Controller;
                if (controller.Y == null)
                    throw new PropertyException(controller, "Y", new Exception("Select the response variable (Y)."));
                if (controller.X == null)
                    throw new PropertyException(controller, "X", new Exception("Select the variable that forms the groups (X)."));
                if (!controller.X.IsCompatible(AllowedMeasurementScales.Categorical))
                    throw new PropertyException(controller, "X", new Exception(string.Format("'{0}' must be categorical (nominal or ordinal) to form the groups: change its scale or choose another variable.", controller.X)));
                if (IsCategorical)
                {
                    // A table with no counted cases is reported against Y before the categorical
                    // tasks' own checks run.
                    if (_analysisCategorical.ContingencyTable.N == 0)
                        throw new PropertyException(controller, "Y", new Exception(string.Format("'{0}' by '{1}' has no cases to count (every case has a missing value).", controller.Y, controller.X)));
                    _analysisCategorical.Validate();
                    return;
                }
                // Reached only when Y is not categorical; a Y that fits neither scale is rejected
                // here.
                if (!controller.Y.IsCompatible(AllowedMeasurementScales.Quantitative))
                    throw new PropertyException(controller, "Y", new Exception(string.Format("'{0}' must be quantitative or categorical.", controller.Y)));
                // A frequency variable is allowed only in the categorical branch, so a
                // quantitative Y with one is rejected before its tasks are validated.
                if (controller.Frequency != null)
                    throw new PropertyException(controller, "Frequency", new Exception("Frequencies weight the counts of a categorical Y; remove the frequency variable to compare a quantitative Y."));
                _analysisQuantitative.Validate();
            }
        }
    }
}
