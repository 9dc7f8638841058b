/*
 * Configures a method comparison: which variables hold the comparative and test methods, how they
 * are laid out, and which tasks run on them. The constructor adds one Analysis, whose tasks are a
 * quantitative set by default or a qualitative set after CreateBinary. The static Create methods
 * build a controller and immediately switch on one task. Derived values (Pairs, Counts,
 * FullDescription and the row and column quantities) are recomputed from Method0 and Method1 on
 * every read, and are null or empty when either method is unset. Analysis.Validate checks the
 * layout, the variables, the sample size and the categories, and throws on the first one that
 * fails.
 */
using System;
using System.Linq;
using IxmeRa.Analyses.MethodComparison.Tasks;
using IxmeRa.Analyses.MethodComparison.Tasks.Quantitative;
using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MethodComparison
{
    /// <summary>
    /// Persisted under the name MethodComparison; the option fields below are stored under their
    /// PersistMember names, and their setters change them through SetOption.
    /// </summary>
    [Persist(Name = "MethodComparison")]
    public class MethodComparisonAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        // The two methods measured on the same samples: Y0 the comparative (X), Y1 the test (Y);
        // each a variable, or several (a method's replicates; not read yet).
        [PersistMember("Y0")]
        private Variables _y0;

        [PersistMember("Y1")]
        private Variables _y1;

        [PersistMember("Subject")]
        private Variable _subject;

        [PersistMember("Method")]
        private Variable _method;

        [PersistMember("LabelBy")]
        private Variable _labelBy;

        /// <summary>
        /// Defaults: the one-column-per-method layout, the empty replicate method and filtering on
        /// both methods.
        /// </summary>
        [PersistMember("ModelType")]
        private ModelTypes _modelType = ModelTypes.orthogonal;

        [PersistMember("ReplicateMethod")]
        private ReplicateMethods _replicateMethod = ReplicateMethods.empty;

        [PersistMember("FilterOn")]
        private FilterMethods _filterOn = FilterMethods.both;

        [PersistMember("ShowMeasuringInterval")]
        private bool _showMeasuringInterval;

        [PersistMember("ShowDataOutsideInterval")]
        private bool _showDataOutsideInterval;

        [PersistMember("ShowRestrictToGroup")]
        private bool _showRestrictToGroup;

        [PersistMember("RestrictToGroup")]
        private string _restrictToGroup;

        /// <summary>
        /// A controller built from a dataset holds one Analysis, and Quantitative, CreateBinary and
        /// CreateSemiQuantitative all read it as _Analyses[0].
        /// </summary>
        public MethodComparisonAnalysisController(Dataset dataset) : base(dataset)
        {
            AddAnalysis(new Analysis());
        }

        /// <summary>
        /// Used when loading from storage; it adds no analysis itself.
        /// </summary>
        protected MethodComparisonAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Method Comparison"; } }
        /// <summary>
        /// conventional reads as "Matched Pairs"; orthogonal, the default, reads as "Paired".
        /// </summary>
        public override string ModelName { get { return ModelType == ModelTypes.conventional ? "Matched Pairs" : "Paired"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.MethodEvaluation; } }

        public Variables Y0
        {
            get { return _y0; }
            set { SetOption(ref _y0, value); }
        }

        public Variables Y1
        {
            get { return _y1; }
            set { SetOption(ref _y1, value); }
        }

        /// <summary>
        /// The variables' layout: orthogonal (one column per method, Y0 and Y1; "Paired") or
        /// conventional (the measurements stacked in Y with a Subject and a Method column; "Matched
        /// Pairs"). Only the orthogonal layout is read.
        /// </summary>
        public ModelTypes ModelType
        {
            get { return _modelType; }
            set { SetOption(ref _modelType, value); }
        }

        /// <summary>
        /// The two ribbon choices for the layout; Validate rejects anything but orthogonal.
        /// </summary>
        public void SelectY0Y1()
        {
            ModelType = ModelTypes.orthogonal;
        }

        public void SelectYSubjectMethod()
        {
            ModelType = ModelTypes.conventional;
        }

        public bool CanChangeVariables
        {
            get { return true; }
        }

        public Variable Subject
        {
            get { return _subject; }
            set { SetOption(ref _subject, value); }
        }

        public Variable Method
        {
            get { return _method; }
            set { SetOption(ref _method, value); }
        }

        public Variable LabelBy
        {
            get { return _labelBy; }
            set { SetOption(ref _labelBy, value); }
        }

        public bool ShowLabelBy
        {
            get { return true; }
        }

        public ReplicateMethods ReplicateMethod
        {
            get { return _replicateMethod; }
            set { SetOption(ref _replicateMethod, value); }
        }

        /// <summary>
        /// A method's list counts as replicates only with more than one variable; a null or
        /// one-variable list does not.
        /// </summary>
        public bool Y0HasReplicates
        {
            get { return Y0 != null && Y0.Count > 1; }
        }

        public bool Y1HasReplicates
        {
            get { return Y1 != null && Y1.Count > 1; }
        }

        // The method's (first) variable.
        internal Variable Method0
        {
            // Null when the list is null or empty, which is why Pairs, Counts and the quantities
            // check it before use.
            get { return Y0 == null || Y0.Count == 0 ? null : Y0[0]; }
        }

        internal Variable Method1
        {
            get { return Y1 == null || Y1.Count == 0 ? null : Y1[0]; }
        }

        /// <summary>
        /// The partitions grid (measuring interval) of the pane; partitions are not read yet.
        /// </summary>
        public bool ShowMeasuringInterval
        {
            get { return _showMeasuringInterval; }
            set { SetOption(ref _showMeasuringInterval, value); }
        }

        public FilterMethods FilterOn
        {
            get { return _filterOn; }
            set { SetOption(ref _filterOn, value); }
        }

        public bool ShowDataOutsideInterval
        {
            get { return _showDataOutsideInterval; }
            set { SetOption(ref _showDataOutsideInterval, value); }
        }

        public bool ShowRestrictToGroup
        {
            get { return _showRestrictToGroup; }
            set { SetOption(ref _showRestrictToGroup, value); }
        }

        /// <summary>
        /// A level of StyleBy that the analysis is restricted to (the dropdown's items are
        /// StyleByDimension); restriction is not read yet.
        /// </summary>
        public string RestrictToGroup
        {
            get { return _restrictToGroup; }
            set { SetOption(ref _restrictToGroup, value); }
        }

        /// <summary>
        /// Lists StyleBy's levels as text, in the order Sample's groups give them, for the
        /// RestrictToGroup dropdown; empty when no StyleBy is set.
        /// </summary>
        public string[] StyleByDimension
        {
            get
            {
                if (StyleBy == null)
                    return new string[0];
                var groups = new Sample(StyleBy).Groups;
                return Enumerable.Range(0, groups.Count).Select(i => groups.GetLevel(i).ToString()).ToArray();
            }
        }

        /// <summary>
        /// The report's title: the test method against the comparative method.
        /// </summary>
        public string FullDescription
        {
            // The test method comes first: with Method1 and Method0 whose string forms are B and
            // A, this gives "B vs A"; empty until both are set.
            get { return Method0 == null || Method1 == null ? "" : string.Format("{0} vs {1}", Method1, Method0); }
        }

        /// <summary>
        /// Whether a method has replicates (several variables); they are not read yet (see Validate).
        /// </summary>
        public bool HasReplicates
        {
            get { return Y0HasReplicates || Y1HasReplicates; }
        }

        /// <summary>
        /// The (Y0, Y1) values of the cases where both methods have a value.
        /// </summary>
        internal double[][] Pairs
        {
            get
            {
                // Reads Method0 and Method1 once, so the null check and the model use the same
                // variables.
                Variable y0 = Method0, y1 = Method1;
                if (y0 == null || y1 == null)
                    return null;
                // A new PairedModel is built on each read; Validate reads this only after both
                // methods are known to be set.
                return new ComparePairs.PairedModel(new[] { y0, y1 }).Values;
            }
        }

        /// <summary>
        /// The methods' categorical results counted (qualitative comparison).
        /// </summary>
        internal IxmeRa.Analyses.MethodComparison.Tasks.Qualitative.AgreementCounts Counts
        {
            // Builds a new AgreementCounts on every read, counting the cases again each time.
            get { return Method0 == null || Method1 == null ? null : new IxmeRa.Analyses.MethodComparison.Tasks.Qualitative.AgreementCounts(Method0, Method1); }
        }

        // The contingency table's dimension labels.
        public Quantity RowQuantity
        {
            // Null when the method is unset; otherwise the quantity of that method's values, used
            // as the table's row label (columns use Method1).
            get { return Method0 == null ? null : Method0.Values.Quantity; }
        }

        public Quantity ColumnQuantity
        {
            get { return Method1 == null ? null : Method1.Values.Quantity; }
        }

        private QuantitativeAnalysis Quantitative
        {
            // Null after CreateBinary, which clears the quantitative tasks.
            get { return ((Analysis)_Analyses[0]).TasksQuantitative; }
        }

        /// <summary>
        /// Shared by the ribbon factories: the new controller's default quantitative tasks are
        /// passed to the callback, which switches on the requested task before the controller is
        /// returned.
        /// </summary>
        private static MethodComparisonAnalysisController Create(Dataset dataset, Action<QuantitativeAnalysis> create)
        {
            var controller = new MethodComparisonAnalysisController(dataset);
            create(controller.Quantitative);
            return controller;
        }

        // The ribbon's creation buttons on a dataset: a new analysis with the task they name.
        public static MethodComparisonAnalysisController CreateDifferencePlot(Dataset dataset)
        {
            return Create(dataset, q => q.CreateDifferencePlot());
        }

        public static MethodComparisonAnalysisController CreateLoA(Dataset dataset, DonZFitTask.LoAEstimators estimator)
        {
            return Create(dataset, q => q.EstimateLoA2(estimator));
        }

        public static MethodComparisonAnalysisController CreateDZFit(Dataset dataset, DonZFitTask.FitTypes fitType)
        {
            return Create(dataset, q => q.CreateDZFit(fitType));
        }

        public static MethodComparisonAnalysisController CreateXYFit(Dataset dataset, YonXFitTask.FitTypes fitType)
        {
            return Create(dataset, q => q.CreateXYFit(fitType));
        }

        public static MethodComparisonAnalysisController CreateScatterPlot(Dataset dataset)
        {
            return Create(dataset, q => q.CreateScatterPlot());
        }

        public static MethodComparisonAnalysisController CreateMountainPlot(Dataset dataset)
        {
            return Create(dataset, q => q.CreateMountainPlot());
        }

        /// <summary>
        /// Qualitative and semi-quantitative comparisons (agreement of categorical results): the
        /// analysis with its qualitative tasks (frequencies and agreement) in place of the
        /// quantitative ones.
        /// </summary>
        public static MethodComparisonAnalysisController CreateBinary(Dataset dataset)
        {
            // The qualitative tasks replace the quantitative ones, which also makes
            // YMeasurementScale report Categorical and lets Validate accept variables that are not
            // continuous.
            var controller = new MethodComparisonAnalysisController(dataset);
            var analysis = (Analysis)controller._Analyses[0];
            analysis.TasksQualitative = new QualitativeAnalysis();
            analysis.TasksQuantitative = null;
            return controller;
        }

        /// <summary>
        /// Ordered categories (semi-quantitative results): agreement by weighted kappa.
        /// </summary>
        public static MethodComparisonAnalysisController CreateSemiQuantitative(Dataset dataset)
        {
            // Starts from the binary setup, then asks the qualitative tasks for a parameter
            // estimate by weighted kappa.
            var controller = CreateBinary(dataset);
            ((Analysis)controller._Analyses[0]).TasksQualitative.CreateParameterEstimate(IxmeRa.Analyses.MethodComparison.Tasks.Qualitative.AgreementTask.Estimators.KappaWeighted);
            return controller;
        }

        // Measuring-interval restriction and partitions of the range are not written yet: the
        // whole range is analysed.
        public void AdjustMeasuringInterval()
        {
        }

        public void RestrictFit()
        {
        }

        public void AddPartition(QuantitativeAnalysis partition)
        {
        }

        public void RemovePartition(QuantitativeAnalysis partition)
        {
        }

        /// <summary>
        /// Holds the task sets of the controller's analysis; its model description and replicate
        /// flag are forwarded to the owning Controller.
        /// </summary>
        [DynamicMember("_Tasks", typeof(Analysis))]
        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController>
        {
            [PersistMember("TasksQuantitative")]
            private QuantitativeAnalysis _tasksQuantitative;

            [PersistMember("TasksQualitative")]
            private QualitativeAnalysis _tasksQualitative;

            public Analysis()
            {
                // A fresh analysis starts quantitative; CreateBinary swaps this afterwards.
                TasksQuantitative = new QuantitativeAnalysis();
            }

            public AllowedMeasurementScales YMeasurementScale
            {
                // The presence of qualitative tasks alone decides the scale; the quantitative set
                // is not consulted.
                get { return TasksQualitative != null ? AllowedMeasurementScales.Categorical : AllowedMeasurementScales.Quantitative; }
            }

            public QuantitativeAnalysis TasksQuantitative
            {
                get { return _tasksQuantitative; }
                set { SetOption(ref _tasksQuantitative, value); }
            }

            public QualitativeAnalysis TasksQualitative
            {
                get { return _tasksQualitative; }
                set { SetOption(ref _tasksQualitative, value); }
            }

            public bool HasReplicates
            {
                get { return Controller.HasReplicates; }
            }

            // Report conditions read from the analysis: the measuring interval and replicates are
            // not written yet.
            public bool ShowMeasuringInterval
            {
                get { return false; }
            }

            public ReplicateMethods ReplicateMethod
            {
                get { return ReplicateMethods._No; }
            }

            /// <summary>
            /// The methods compared (the report title reads Model.FullDescription).
            /// </summary>
            public MethodComparisonAnalysisController Model
            {
                get { return Controller; }
            }

            public string AbbreviatedModelDescription
            {
                get { return Controller.FullDescription; }
            }

            /// <summary>
            /// The checks run in order, and the first failure throws a PropertyException naming the
            /// property to change. Later checks therefore assume that earlier ones passed; in
            /// particular both methods are set before Pairs and Counts are read.
            /// </summary>
            public override void Validate()
            {
                MethodComparisonAnalysisController controller = Controller;
                // Only the orthogonal layout passes; the stacked layout fails at once.
                if (controller.ModelType != ModelTypes.orthogonal)
                    throw new PropertyException(controller, "Y", new Exception("Stacked measurements (Y by Subject and Method) are not read yet: choose Paired and a variable per method."));
                foreach (string role in new[] { "Y0", "Y1" })
                {
                    // Y0 is reported as the comparative method and Y1 as the test method; the
                    // continuous-scale check is skipped for a qualitative comparison.
                    Variable v = role == "Y0" ? controller.Method0 : controller.Method1;
                    if (v == null)
                        throw new PropertyException(controller, role, new Exception(string.Format("Select the {0} method's variable ({1}).", role == "Y0" ? "comparative" : "test", role)));
                    if (TasksQualitative == null && !v.IsCompatible(AllowedMeasurementScales.Quantitative))
                        throw new PropertyException(controller, role, new Exception(string.Format("'{0}' must be continuous (interval or ratio): change its scale or choose another variable.", v)));
                }
                // The error is blamed on Y0 when Y0 has replicates, otherwise on Y1.
                if (controller.HasReplicates)
                    throw new PropertyException(controller, controller.Y0HasReplicates ? "Y0" : "Y1", new Exception("Replicate measurements (several variables for a method) are not read yet: choose one variable per method."));
                // Pairs is not null here because both methods were checked above; its first array
                // must have at least 3 entries, so 2 entries throw.
                if (TasksQualitative == null && controller.Pairs[0].Length < 3)
                    throw new PropertyException(controller, "Y1", new Exception("A method comparison needs at least 3 samples measured by both methods."));
                // PredictY belongs to the quantitative tasks and is validated only for a
                // quantitative comparison that has it switched on.
                if (TasksQualitative == null && TasksQuantitative != null && TasksQuantitative.PredictY != null)
                    TasksQuantitative.PredictY.Validate();
                if (TasksQualitative != null)
                {
                    var counts = controller.Counts;
                    // N below 1 means no case has both results; fewer than 2 levels means every
                    // result fell in one category, for example all positive under both methods.
                    if (counts.Table.N < 1 || counts.Levels.Count < 2)
                        throw new PropertyException(controller, "Y1", new Exception("An agreement of categorical results needs samples rated by both methods in at least 2 categories."));
                }
            }
        }

        public enum FilterMethods
        {
            either,
            both,
        }

        public enum ModelTypes
        {
            conventional,
            orthogonal,
        }

        public enum ReplicateMethods
        {
            empty,
            paired,
            balanced,
            _No,
            _Quintuplicates,
            Mean,
            MeanFirst,
        }
    }
}
