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
    [Persist(Name = "MethodComparison")]
    public class MethodComparisonAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        // The two methods measured on the same samples: Y0 the comparative (X), Y1 the test (Y).
        [PersistMember("Y0")]
        private Variable _y0;

        [PersistMember("Y1")]
        private Variable _y1;

        public MethodComparisonAnalysisController(Dataset dataset) : base(dataset)
        {
            AddAnalysis(new Analysis());
        }

        protected MethodComparisonAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Method Comparison"; } }
        public override string ModelName { get { return "Paired"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.MethodEvaluation; } }

        public Variable Y0
        {
            get { return _y0; }
            set { SetOption(ref _y0, value); }
        }

        public Variable Y1
        {
            get { return _y1; }
            set { SetOption(ref _y1, value); }
        }

        /// <summary>
        /// The report's title: the test method against the comparative method.
        /// </summary>
        public string FullDescription
        {
            get { return Y0 == null || Y1 == null ? "" : string.Format("{0} vs {1}", Y1, Y0); }
        }

        /// <summary>
        /// Replicate measurements are not read yet: one value per method and sample.
        /// </summary>
        public bool HasReplicates
        {
            get { return false; }
        }

        /// <summary>
        /// The (Y0, Y1) values of the cases where both methods have a value.
        /// </summary>
        internal double[][] Pairs
        {
            get
            {
                if (Y0 == null || Y1 == null)
                    return null;
                var cursors = Y0.Dataset.Hierarchy.Cursors.Where(c => !Y0.Values.IsMissing(c) && !Y1.Values.IsMissing(c));
                return new[] { Y0, Y1 }.Select(v => new Sample(v.Values, cursors).Iterator.ToArray()).ToArray();
            }
        }

        private QuantitativeAnalysis Quantitative
        {
            get { return ((Analysis)_Analyses[0]).TasksQuantitative; }
        }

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
        /// analysis with its qualitative tasks, which are left as declared.
        /// </summary>
        public static MethodComparisonAnalysisController CreateBinary(Dataset dataset)
        {
            var controller = new MethodComparisonAnalysisController(dataset);
            ((Analysis)controller._Analyses[0]).TasksQualitative = new QualitativeAnalysis();
            return controller;
        }

        public static MethodComparisonAnalysisController CreateSemiQuantitative(Dataset dataset)
        {
            return CreateBinary(dataset);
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

        [DynamicMember("_Tasks", typeof(Analysis))]
        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController>
        {
            [PersistMember("TasksQuantitative")]
            private QuantitativeAnalysis _tasksQuantitative;

            [PersistMember("TasksQualitative")]
            private QualitativeAnalysis _tasksQualitative;

            public Analysis()
            {
                TasksQuantitative = new QuantitativeAnalysis();
            }

            public AllowedMeasurementScales YMeasurementScale
            {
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

            public override void Validate()
            {
                MethodComparisonAnalysisController controller = Controller;
                foreach (string role in new[] { "Y0", "Y1" })
                {
                    Variable v = role == "Y0" ? controller.Y0 : controller.Y1;
                    if (v == null)
                        throw new PropertyException(controller, role, new Exception(string.Format("Select the {0} method's variable ({1}).", role == "Y0" ? "comparative" : "test", role)));
                    if (TasksQualitative == null && !v.IsCompatible(AllowedMeasurementScales.Quantitative))
                        throw new PropertyException(controller, role, new Exception(string.Format("'{0}' must be continuous (interval or ratio): change its scale or choose another variable.", v)));
                }
                if (TasksQualitative == null && controller.Pairs[0].Length < 3)
                    throw new PropertyException(controller, "Y1", new Exception("A method comparison needs at least 3 samples measured by both methods."));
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
        }
    }
}
