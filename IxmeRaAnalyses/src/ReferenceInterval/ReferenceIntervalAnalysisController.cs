using System;
using System.Linq;
using IxmeRa.Analyses.ReferenceInterval.Tasks;
using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ReferenceInterval
{
    /// <summary>
    /// Reference interval of a continuous Y (CLSI EP28-A3c): its distribution, normality and
    /// transformation, the reference limits by a parametric, non-parametric or robust estimator, and
    /// the transference of limits from elsewhere. Y is the base controller's role; Xs are the optional
    /// factors partitioning the reference individuals.
    /// </summary>
    [Persist(Name = "ReferenceInterval")]
    public class ReferenceIntervalAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        [PersistMember("Xs")]
        private Variables _xs;

        [PersistMember("ShowXs")]
        private bool _showXs;

        public ReferenceIntervalAnalysisController(Dataset dataset) : base(dataset)
        {
            AddAnalysis(new Analysis());
        }

        protected ReferenceIntervalAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Reference Interval"; } }
        public override string ModelName { get { return HasXs ? "Y by Factor(s)" : "Y"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Medical; } }

        /// <summary>
        /// The factors partitioning the reference individuals (optional).
        /// </summary>
        public Variables Xs
        {
            get { return _xs; }
            set { SetOption(ref _xs, value); }
        }

        public bool HasXs
        {
            get { return _xs != null && _xs.Count > 0; }
        }

        /// <summary>
        /// The factors' list is shown in the task pane (Y by Factor(s)).
        /// </summary>
        public bool ShowXs
        {
            get { return _showXs || HasXs; }
            set { SetOption(ref _showXs, value); }
        }

        /// <summary>
        /// The title of the task pane's groups column: the factors' names.
        /// </summary>
        public string XLabels
        {
            get { return HasXs ? string.Join(", ", Xs.Select(x => x.ToString())) : "Group"; }
        }

        public void SelectY()
        {
            ShowXs = false;
            Xs = null;
        }

        public void SelectXs()
        {
            ShowXs = true;
        }

        ReferenceIntervalAnalysis Tasks
        {
            get { return ((Analysis)_Analyses[0]).ReferenceIntervalAnalysis; }
        }

        /// <summary>
        /// The ribbon's Histogram: a new analysis with the default tasks (distribution and normality).
        /// </summary>
        public static ReferenceIntervalAnalysisController CreateDefaultTasks(Dataset dataset)
        {
            return new ReferenceIntervalAnalysisController(dataset);
        }

        /// <summary>
        /// The ribbon's estimator buttons: the default tasks and the reference limits by the estimator.
        /// </summary>
        public static ReferenceIntervalAnalysisController CreateIntervalEstimate(Dataset dataset, ReferenceIntervalTask.Estimators estimator)
        {
            var controller = new ReferenceIntervalAnalysisController(dataset);
            controller.Tasks.CreateIntervalEstimate(estimator);
            return controller;
        }

        /// <summary>
        /// The ribbon's Transference: a new analysis with the default tasks and the transference of
        /// reference limits.
        /// </summary>
        public static ReferenceIntervalAnalysisController CreateTransferInterval(Dataset dataset)
        {
            var controller = new ReferenceIntervalAnalysisController(dataset);
            controller.Tasks.TestTransference();
            return controller;
        }

        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            if (property == "Xs")
            {
                base.OnPropertyChanged("HasXs");
                base.OnPropertyChanged("XLabels");
                base.OnPropertyChanged("ModelName");
            }
        }

        /// <summary>
        /// The report's title reads the analysis as its dynamic member _Tasks ("{_Tasks.Model}").
        /// </summary>
        [DynamicMember("_Tasks", typeof(Analysis))]
        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.ReferenceInterval.ReferenceIntervalAnalysisController>
        {
            [PersistMember("ReferenceIntervalAnalysis")]
            private ReferenceIntervalAnalysis _referenceIntervalAnalysis;

            public Analysis()
            {
                ReferenceIntervalAnalysis = new ReferenceIntervalAnalysis();
            }

            /// <summary>
            /// The group of the reference individuals the analysis is of (the pane's groups grid): all of
            /// them, as the analysis is not partitioned by the factors.
            /// </summary>
            public string CodingsName
            {
                get { return "All"; }
            }

            public AllowedMeasurementScales YMeasurementScale
            {
                get { return AllowedMeasurementScales.Quantitative; }
            }

            public ReferenceIntervalAnalysis ReferenceIntervalAnalysis
            {
                get { return _referenceIntervalAnalysis; }
                set { SetOption(ref _referenceIntervalAnalysis, value); }
            }

            /// <summary>
            /// Y as analysed (transformed when there is a transformation) and as measured; the report's
            /// title names it.
            /// </summary>
            public ReferenceIntervalModel Model
            {
                get
                {
                    var tasks = ReferenceIntervalAnalysis;
                    return Controller == null || Controller.Y == null || tasks == null ? null
                        : new ReferenceIntervalModel(tasks.Sample, tasks.HasTransform ? tasks.TransformedSample : tasks.Sample);
                }
            }

            /// <summary>
            /// The message of what stops the analysis is shown under the option it names.
            /// </summary>
            public override void Validate()
            {
                var controller = Controller;
                if (controller.Y == null)
                    throw new PropertyException(controller, "Y", new Exception("Select the variable (Y) of the reference sample."));
                if (!controller.Y.IsCompatible(AllowedMeasurementScales.Quantitative))
                    throw new PropertyException(controller, "Y", new Exception(string.Format("'{0}' must be quantitative (interval, ratio or counts): change its scale or choose another variable.", controller.Y)));
                if (ReferenceIntervalAnalysis != null)
                    ReferenceIntervalAnalysis.Validate();
            }
        }
    }

    /// <summary>
    /// Y as analysed and as measured (the same sample without a transformation), each without missing
    /// values.
    /// </summary>
    public class ReferenceIntervalModel
    {
        public ReferenceIntervalModel(Sample yUntransformed, Sample y)
        {
            YUntransformed = yUntransformed;
            Y = y;
        }

        public Sample Y { get; private set; }

        public Sample YUntransformed { get; private set; }

        public override string ToString()
        {
            return YUntransformed.Quantity.FullName;
        }
    }
}
