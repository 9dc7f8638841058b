using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ReferenceInterval.Tasks
{
    /// <summary>
    /// The tasks of a reference interval analysis (its dynamic member ReferenceIntervalAnalysis) and
    /// the ribbon's actions on them. Sample is Y without its missing values; with a transformation,
    /// TransformedSample is Y transformed, and the distribution's plots and the parametric and biweight
    /// limits (on a transformed distribution) are computed on it.
    /// </summary>
    public class ReferenceIntervalAnalysis : IxmeRa.Analyses.Analysis.TaskBase, IxmeRa.Analyses.Common.ISamples
    {
        [PersistMember("Descriptives")]
        private DescriptivesTask _descriptives;

        [PersistMember("Transform")]
        private TransformTask _transform;

        [PersistMember("Normality")]
        private NormalityTask _normality;

        [PersistMember("ReferenceInterval")]
        private ReferenceIntervalTask _referenceInterval;

        [PersistMember("Transference")]
        private TransferenceTask _transference;

        public ReferenceIntervalAnalysis()
        {
            ResetDefaultTasks();
        }

        public DescriptivesTask Descriptives
        {
            get { return _descriptives; }
            set { SetOption(ref _descriptives, value); }
        }

        public TransformTask Transform
        {
            get { return _transform; }
            set
            {
                if (SetOption(ref _transform, value))
                    OnPropertyChanged("HasTransform");
            }
        }

        public NormalityTask Normality
        {
            get { return _normality; }
            set { SetOption(ref _normality, value); }
        }

        public ReferenceIntervalTask ReferenceInterval
        {
            get { return _referenceInterval; }
            set { SetOption(ref _referenceInterval, value); }
        }

        public TransferenceTask Transference
        {
            get { return _transference; }
            set { SetOption(ref _transference, value); }
        }

        internal ReferenceIntervalAnalysisController Controller
        {
            get { return ((ReferenceIntervalAnalysisController.Analysis)Analysis)?.Controller; }
        }

        /// <summary>
        /// A transformation other than None is chosen.
        /// </summary>
        public bool HasTransform
        {
            get { return Transform != null && Transform.Transform != Common.TransformTask<ReferenceIntervalAnalysis>.Transforms.None; }
        }

        /// <summary>
        /// Y over the cases where it has a value; null without Y.
        /// </summary>
        public Sample Sample
        {
            get
            {
                return Cached(() =>
                {
                    Variable y = Controller == null ? null : Controller.Y;
                    return y == null ? null : new Sample(y.Values, y.Dataset.Hierarchy.Cursors.Where(c => !y.Values.IsMissing(c) && !y.ExcludedCases.Contains(c)));
                });
            }
        }

        /// <summary>
        /// Y transformed; null without a transformation.
        /// </summary>
        public Sample TransformedSample
        {
            get { return Cached(() => HasTransform && Sample != null && Transform.Transformation != null ? Transform.Transformation.Transform(Sample) : null); }
        }

        /// <summary>
        /// The sample the distribution's plots show: transformed when there is a transformation.
        /// </summary>
        internal Sample WorkingSample
        {
            get { return TransformedSample ?? Sample; }
        }

        /// <summary>
        /// The values of a sample, sorted ascending.
        /// </summary>
        internal static double[] Sorted(Sample sample)
        {
            return sample == null ? new double[0] : sample.Iterator.Where(x => !double.IsNaN(x)).OrderBy(x => x).ToArray();
        }

        // The transformation's samples: Y.
        IList<Sample> Common.ISamples.Samples
        {
            get { return Sample == null ? new List<Sample>() : new List<Sample> { Sample }; }
        }

        IList<string> Common.ISamples.SampleLabels
        {
            get { return null; }
        }

        Sample Common.ISamples.StyleBy
        {
            get { return null; }
        }

        internal void Validate()
        {
            if (Sample == null || Sample.Summary.N == 0)
                throw new PropertyException(Controller, "Y", new Exception(string.Format("'{0}' has no observations (every case has a missing value).", Controller.Y)));
            if (Transform != null)
                Transform.Validate();
            if (ReferenceInterval != null)
                ReferenceInterval.Validate();
            if (Transference != null)
                Transference.Validate();
        }

        /// <summary>
        /// The default tasks: the distribution (univariate plot, histogram, moments and quartiles) and
        /// the test of normality with its normal plot; the others removed.
        /// </summary>
        public void ResetDefaultTasks()
        {
            Descriptives = null;
            CreateUnivariatePlot();
            CreateHistogram();
            CreateMomentsTable();
            CreateMedianQuartilesTable();
            Normality = null;
            TestNormality();
            Transform = null;
            ReferenceInterval = null;
            Transference = null;
        }

        public void CreateHistogram()
        {
            Descriptives = Descriptives ?? new DescriptivesTask();
            Descriptives.FrequencyDistribution = Descriptives.FrequencyDistribution ?? new DescriptivesTask.FrequencyDistributionTask();
            Descriptives.FrequencyDistribution.Histogram = Descriptives.FrequencyDistribution.Histogram ?? new DescriptivesTask.FrequencyDistributionTask.HistogramPlotTask();
        }

        public void CreateUnivariatePlot()
        {
            Descriptives = Descriptives ?? new DescriptivesTask();
            Descriptives.UnivariatePlot = Descriptives.UnivariatePlot ?? new DescriptivesTask.UnivariatePlotTask();
            Descriptives.UnivariatePlot.ApplyGallery(Common.UnivariatePlotTask<DescriptivesTask>.GalleryIds.Default);
        }

        public void CreateMomentsTable()
        {
            Descriptives = Descriptives ?? new DescriptivesTask();
            Descriptives.ShowMoments = true;
        }

        public void CreateMedianQuartilesTable()
        {
            Descriptives = Descriptives ?? new DescriptivesTask();
            Descriptives.ShowMedianQuartiles = true;
        }

        /// <summary>
        /// The transformation task with the transformation a ribbon button names (Power: Box-Cox, λ
        /// estimated).
        /// </summary>
        public void CreateTransform(Common.TransformTask<ReferenceIntervalAnalysis>.Transforms transform)
        {
            Transform = Transform ?? new TransformTask();
            Transform.Transform = transform;
        }

        public void TestNormality()
        {
            Normality = Normality ?? new NormalityTask();
            Normality.NormalPlot = Normality.NormalPlot ?? new NormalityTask.NormalProbabilityPlotTask();
            Normality.HypothesisTest = Normality.HypothesisTest ?? new NormalityTask.HypothesisTestTask();
        }

        /// <summary>
        /// The reference limits by the estimator CLSI EP28-A3c recommends, the (N + 1)p quantile.
        /// </summary>
        public void CreateDefaultIntervalEstimate()
        {
            CreateIntervalEstimate(ReferenceIntervalTask.Estimators.Quantile);
        }

        public void CreateIntervalEstimate(ReferenceIntervalTask.Estimators estimator)
        {
            ReferenceInterval = ReferenceInterval ?? new ReferenceIntervalTask();
            ReferenceInterval.ParameterEstimate.Estimator = estimator;
        }

        public void TestTransference()
        {
            Transference = Transference ?? new TransferenceTask();
        }

        public void RemoveDescriptivesTask()
        {
            Descriptives = null;
        }

        public void RemoveTransform()
        {
            Transform = null;
        }

        public void RemoveNormalityTask()
        {
            Normality = null;
        }

        public void RemoveReferenceIntervalTask()
        {
            ReferenceInterval = null;
        }

        public void RemoveTransferenceTask()
        {
            Transference = null;
        }
    }
}
