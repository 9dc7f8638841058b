using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.OneSample;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ReferenceInterval.Tasks
{
    /// <summary>
    /// The reference limits of Y (CLSI EP28-A3c): two-sided, the limits at (1 − ReferenceLevel)/2 and
    /// (1 + ReferenceLevel)/2 (2.5% and 97.5% for 95%); one-sided, the limit below which the proportion
    /// ReferenceLevel lies (UpperLimit). Each limit with its confidence interval, by the estimator of
    /// ParameterEstimate. The bootstrap estimators and intervals resample with Seed.
    /// </summary>
    public class ReferenceIntervalTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// The estimators of the limits: normal quantile (Parametric), rank quantile, Harrell-Davis,
        /// biweight (Robust) and bootstrap quantile; the report's, pane's and ribbon's names for them.
        /// </summary>
        public enum Estimators
        {
            Parametric,
            Quantile,
            HarrellDavis,
            Robust,
            Bootstrap = 5,
            ParameterEstimate = Parametric,
            NormalQuantile = Parametric,
            SortAndSelect = Quantile,
            Nonparametric = Quantile,
            HarrellDavisQuantile = HarrellDavis,
            BootstrapQuantile = Bootstrap,
            NonparametricBootstrap = Bootstrap,
            BiweightQuantile = Robust,
        }

        /// <summary>
        /// The estimate of a reference limit: the proportion p of the distribution below it, the limit
        /// and its confidence interval, on Y's scale.
        /// </summary>
        public class Limit
        {
            public Limit(double p, double estimate, ConfidenceInterval ci)
            {
                this.p = p;
                Estimate = estimate;
                CI = ci;
            }

            public double p { get; private set; }

            public double Estimate { get; private set; }

            public ConfidenceInterval CI { get; private set; }

            /// <summary>
            /// The limit back-transformed (its interval in order for a decreasing transformation).
            /// </summary>
            internal Limit Inverse(Transformation transformation)
            {
                double a = transformation.Inverse(CI.Limits.a), b = transformation.Inverse(CI.Limits.b);
                return new Limit(p, transformation.Inverse(Estimate), new ConfidenceInterval(CI.ConfidenceLevel, a <= b || double.IsNaN(a) || double.IsNaN(b) ? new Interval(a, b) : new Interval(b, a)));
            }
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.Estimators>
        {
            public enum CIComputationMethods
            {
                BootstrapQuantile,
            }

            /// <summary>
            /// The distribution the normal and biweight limits are computed on: Y (Normal, the pane's
            /// Untransformed), Y transformed, or reflected about the median for the upper limit (the
            /// lower limit then from Y transformed, or by Estimator2 on Y).
            /// </summary>
            public enum Distributions
            {
                Normal,
                Transformed,
                TransformedReflected,
                UntransformedReflected,
                Untransformed = Normal,
            }

            public enum NormalQuantileComputationMethods
            {
                UniformlyMinimumUnbiased,
                TPredictionInterval,
                ZMVUE = UniformlyMinimumUnbiased,
                T = TPredictionInterval,
            }

            public enum QuantileComputationMethods
            {
                NPlusThirdPPlusThird,
                NPlusOneP,
                NpPlusHalf,
                N1p = NPlusOneP,
                NpHalf = NpPlusHalf,
                NThirdpThird = NPlusThirdPPlusThird,
            }

            [PersistMember("Estimator2")]
            private Estimators _estimator2 = Estimators.HarrellDavis;

            [PersistMember("NormalQuantileComputationMethod")]
            private NormalQuantileComputationMethods _normalQuantileComputationMethod;

            [PersistMember("Distribution")]
            private Distributions _distribution;

            [PersistMember("QuantileComputationMethod")]
            private QuantileComputationMethods _quantileComputationMethod = QuantileComputationMethods.NPlusOneP;

            [PersistMember("CIComputationMethod")]
            private CIComputationMethods _ciComputationMethod;

            [PersistMember("BootstrapReplications")]
            private int _bootstrapReplications = 1000;

            [PersistMember("ShowBootstrapOptions")]
            private bool _showBootstrapOptions;

            public ParameterEstimateTask()
            {
                // The confidence level EP28-A3c gives the limits' intervals.
                ConfidenceLevel = 0.90;
                Estimator = Estimators.Quantile;
            }

            /// <summary>
            /// The estimator of the lower limit for a distribution reflected without transformation
            /// (Harrell-Davis or bootstrap quantile).
            /// </summary>
            public Estimators Estimator2
            {
                get { return _estimator2; }
                set { SetOption(ref _estimator2, value); }
            }

            public NormalQuantileComputationMethods NormalQuantileComputationMethod
            {
                get { return _normalQuantileComputationMethod; }
                set { SetOption(ref _normalQuantileComputationMethod, value); }
            }

            public Distributions Distribution
            {
                get { return _distribution; }
                set { SetOption(ref _distribution, value); }
            }

            public QuantileComputationMethods QuantileComputationMethod
            {
                get { return _quantileComputationMethod; }
                set { SetOption(ref _quantileComputationMethod, value); }
            }

            public CIComputationMethods CIComputationMethod
            {
                get { return _ciComputationMethod; }
                set { SetOption(ref _ciComputationMethod, value); }
            }

            public int BootstrapReplications
            {
                get { return _bootstrapReplications; }
                set { SetOption(ref _bootstrapReplications, value); }
            }

            public bool ShowBootstrapOptions
            {
                get { return _showBootstrapOptions; }
                set { SetOption(ref _showBootstrapOptions, value); }
            }

            /// <summary>
            /// The task's Type, which the pane's conditions read here.
            /// </summary>
            public Types Type
            {
                get { return Owner is ReferenceIntervalTask ? ((ReferenceIntervalTask)Owner).Type : Types.ReferenceInterval; }
            }

            public void CustomizeBootstrap()
            {
                ShowBootstrapOptions = !ShowBootstrapOptions;
            }

            internal RankQuantileEstimator.Positions Position
            {
                get
                {
                    return QuantileComputationMethod == QuantileComputationMethods.NpPlusHalf ? RankQuantileEstimator.Positions.NpPlusHalf
                        : QuantileComputationMethod == QuantileComputationMethods.NPlusThirdPPlusThird ? RankQuantileEstimator.Positions.NPlusThirdPPlusThird
                        : RankQuantileEstimator.Positions.NPlusOneP;
                }
            }

            /// <summary>
            /// The limit at p of the values sorted ascending by a non-parametric or bootstrap estimator.
            /// </summary>
            internal Limit Estimate(Estimators estimator, double[] sorted, double p, int seed)
            {
                Estimator e;
                switch (estimator)
                {
                    case Estimators.Parametric:
                        e = NormalQuantileComputationMethod == NormalQuantileComputationMethods.TPredictionInterval
                            ? (Estimator)new NormalPredictionInterval(sorted, p, ConfidenceLevel, ConfidenceBounds.Bounds)
                            : new NormalQuantileEstimatorMVUE(sorted, p, ConfidenceLevel, ConfidenceBounds.Bounds);
                        break;
                    case Estimators.HarrellDavis:
                        e = new HarrellDavisQuantileEstimator(sorted, p, ConfidenceLevel, BootstrapReplications, seed, ConfidenceBounds.Bounds);
                        break;
                    case Estimators.Bootstrap:
                        e = new BootstrapQuantileEstimator(sorted, p, Position, ConfidenceLevel, BootstrapReplications, seed, ConfidenceBounds.Bounds);
                        break;
                    case Estimators.Robust:
                        e = new BiweightQuantileEstimator(sorted, p, ConfidenceLevel, BootstrapReplications, seed, ConfidenceBounds.Bounds);
                        break;
                    default:
                        e = new RankQuantileEstimator(sorted, p, Position, ConfidenceLevel, ConfidenceBounds.Bounds);
                        break;
                }
                return new Limit(p, e.Estimate, e.CI);
            }
        }

        public enum Types
        {
            ReferenceInterval,
            ReferenceLimit,
            Interval = ReferenceInterval,
            TwoSided = ReferenceInterval,
            OneSided = ReferenceLimit,
        }

        [PersistMember("Type")]
        private Types _type;

        [PersistMember("ReferenceLevel")]
        private double _referenceLevel = 0.95;

        [PersistMember("Seed")]
        private int _seed = 1;

        [PersistMember("ParameterEstimate")]
        private ParameterEstimateTask _parameterEstimate;

        public ReferenceIntervalTask()
        {
            ParameterEstimate = new ParameterEstimateTask();
        }

        public Types Type
        {
            get { return _type; }
            set { SetOption(ref _type, value); }
        }

        /// <summary>
        /// The proportion of the distribution inside the interval (two-sided) or below the limit.
        /// </summary>
        public double ReferenceLevel
        {
            get { return _referenceLevel; }
            set { SetOption(ref _referenceLevel, value); }
        }

        /// <summary>
        /// The seed of the bootstrap's resamples.
        /// </summary>
        public int Seed
        {
            get { return _seed; }
            set { SetOption(ref _seed, value); }
        }

        public ParameterEstimateTask ParameterEstimate
        {
            get { return _parameterEstimate; }
            set { SetOption(ref _parameterEstimate, value); }
        }

        ReferenceIntervalAnalysis Tasks
        {
            get { return Owner as ReferenceIntervalAnalysis; }
        }

        /// <summary>
        /// The lower limit of a two-sided interval; null for a one-sided limit.
        /// </summary>
        public Limit LowerLimit
        {
            get { return Cached(() => Type == Types.ReferenceInterval ? Compute((1 - ReferenceLevel) / 2, false) : null); }
        }

        public Limit UpperLimit
        {
            get { return Cached(() => Compute(Type == Types.ReferenceInterval ? (1 + ReferenceLevel) / 2 : ReferenceLevel, true)); }
        }

        /// <summary>
        /// The limit at p: the normal and biweight limits on the distribution chosen, the others on Y.
        /// Reflected, the upper limit is the biweight limit of Y (or Y transformed, for
        /// TransformedReflected) reflected about its median, and the lower limit that of Y transformed
        /// back-transformed (TransformedReflected) or Estimator2's on Y (UntransformedReflected).
        /// </summary>
        Limit Compute(double p, bool upper)
        {
            var tasks = Tasks;
            var estimate = ParameterEstimate;
            if (tasks == null || tasks.Sample == null || estimate == null)
                return null;
            var estimator = estimate.Estimator;
            int seed = Seed + (upper ? 1 : 0);
            double[] sorted = ReferenceIntervalAnalysis.Sorted(tasks.Sample);
            var distribution = estimator == Estimators.Parametric || estimator == Estimators.Robust ? estimate.Distribution : ParameterEstimateTask.Distributions.Normal;
            if (estimator == Estimators.Parametric && distribution != ParameterEstimateTask.Distributions.Normal)
                distribution = ParameterEstimateTask.Distributions.Transformed;
            var transformation = tasks.HasTransform ? tasks.Transform.Transformation : null;
            switch (distribution)
            {
                case ParameterEstimateTask.Distributions.Transformed:
                    return transformation == null ? estimate.Estimate(estimator, sorted, p, seed) : BackTransformed(estimator, tasks, transformation, sorted, p, seed);
                case ParameterEstimateTask.Distributions.TransformedReflected:
                    if (upper)
                        return estimate.Estimate(estimator, Reflected(sorted), p, seed);
                    return transformation == null ? estimate.Estimate(estimator, sorted, p, seed) : BackTransformed(estimator, tasks, transformation, sorted, p, seed);
                case ParameterEstimateTask.Distributions.UntransformedReflected:
                    return upper ? estimate.Estimate(estimator, Reflected(sorted), p, seed) : estimate.Estimate(estimate.Estimator2, sorted, p, seed);
                default:
                    return estimate.Estimate(estimator, sorted, p, seed);
            }
        }

        /// <summary>
        /// The limit at p computed on Y transformed and back-transformed; a decreasing transformation
        /// (e.g. the reciprocal) turns the limit at 1 − p on the transformed scale into the one at p.
        /// </summary>
        Limit BackTransformed(Estimators estimator, ReferenceIntervalAnalysis tasks, Transformation transformation, double[] sorted, double p, int seed)
        {
            bool decreasing = sorted.Length > 1 && transformation.Transform(sorted[sorted.Length - 1]) < transformation.Transform(sorted[0]);
            var limit = ParameterEstimate.Estimate(estimator, ReferenceIntervalAnalysis.Sorted(tasks.TransformedSample), decreasing ? 1 - p : p, seed).Inverse(transformation);
            return new Limit(p, limit.Estimate, limit.CI);
        }

        /// <summary>
        /// The values at or above the median with their reflections 2M − x about it: a symmetric sample
        /// with the upper tail of the values.
        /// </summary>
        internal static double[] Reflected(double[] sorted)
        {
            double median = new IxmeRa.Core.Statistics.Quantile(sorted, 0.5).Value;
            var upper = sorted.Where(x => x >= median).ToList();
            return upper.Where(x => x > median).Select(x => 2 * median - x).Concat(upper).OrderBy(x => x).ToArray();
        }

        /// <summary>
        /// Throws a PropertyException naming the option that stops the limits: a proportion outside
        /// (0, 1), or too few observations for the estimator (e.g. the (N + 1)p quantile needs N ≥ 39 for
        /// the 2.5% limit).
        /// </summary>
        internal void Validate()
        {
            if (!(ReferenceLevel > 0 && ReferenceLevel < 1))
                throw new PropertyException(this, "ReferenceLevel", new Exception("The proportion must be between 0 and 1."));
            var limit = new[] { LowerLimit, UpperLimit }.FirstOrDefault(l => l != null && double.IsNaN(l.Estimate));
            if (limit == null)
                return;
            int n = (int)Tasks.Sample.Summary.N;
            var estimate = ParameterEstimate;
            string message;
            if (estimate.Estimator == Estimators.Quantile || estimate.Estimator == Estimators.Bootstrap
                || estimate.Distribution == ParameterEstimateTask.Distributions.UntransformedReflected && estimate.Estimator2 == Estimators.Bootstrap && limit == LowerLimit)
            {
                double pmin = Math.Min(limit.p, 1 - limit.p);
                int needed = Enumerable.Range(1, 100000).First(m => RankQuantileEstimator.Rank(m, pmin, estimate.Position) >= 1 - 1e-9);
                message = string.Format("The {0}% limit by rank needs at least {1} observations; '{2}' has {3}.", Math.Round(100 * limit.p, 4), needed, Tasks.Controller.Y, n);
            }
            else
                message = string.Format("Too few observations to estimate the {0}% limit: '{1}' has {2} (with some spread).", Math.Round(100 * limit.p, 4), Tasks.Controller.Y, n);
            throw new PropertyException(Tasks.Controller, "Y", new Exception(message));
        }
    }
}
