using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.OneSample;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ReferenceInterval.Tasks
{
    /// <summary>
    /// The transference of reference limits established elsewhere (CLSI EP28-A3c, §11): the limits,
    /// transformed by Constant + Proportional × limit where the measurement procedures differ, and the
    /// proportion of Y (the local reference sample, e.g. 20 individuals) inside the transferred
    /// limits, tested against ReferenceLevel by the exact binomial test (by default H1: fewer inside
    /// than ReferenceLevel, which rejects the transference).
    /// </summary>
    public class TransferenceTask : IxmeRa.Analyses.Analysis.Task
    {
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.ReferenceInterval.Tasks.TransferenceTask.TestIds>
        {
            public HypothesisTestTask()
            {
                HypothesesIndex = 1;
            }

            TransferenceTask Transference
            {
                get { return (TransferenceTask)Owner; }
            }

            public override IList<Hypotheses> HypothesesList
            {
                get { return Hypotheses.Directional("π", (Transference == null ? 0.95 : Transference.ReferenceLevel).ToString(CultureInfo.InvariantCulture)); }
            }

            /// <summary>
            /// The proportion π inside the limits under H0.
            /// </summary>
            public double HypothesizedValue
            {
                get { return Transference.ReferenceLevel; }
            }

            /// <summary>
            /// The binomial test of the number of Y's values inside the transferred limits; null
            /// without Y.
            /// </summary>
            public IxmeRa.Statistics.OneSample.BinomialTest Test
            {
                get
                {
                    return Cached(() =>
                    {
                        int[] counts = Transference.Counts;
                        return counts == null || counts[1] == 0 ? null : new IxmeRa.Statistics.OneSample.BinomialTest(counts[0], counts[1], Hypotheses.H1Direction, HypothesizedValue);
                    });
                }
            }

            public bool IsSignificant
            {
                get { return Test != null && Test.p.IsSignificant(SignificanceLevel); }
            }
        }

        public enum TestIds
        {
            Binomial,
        }

        [PersistMember("ReferenceLevel")]
        private double _referenceLevel = 0.95;

        [PersistMember("LowerLimit")]
        private double _lowerLimit = double.NaN;

        [PersistMember("UpperLimit")]
        private double _upperLimit = double.NaN;

        [PersistMember("TransformConstant")]
        private double _transformConstant;

        [PersistMember("TransformProportional")]
        private double _transformProportional = 1;

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        public TransferenceTask()
        {
            HypothesisTest = new HypothesisTestTask();
        }

        /// <summary>
        /// The proportion of the reference distribution inside the limits.
        /// </summary>
        public double ReferenceLevel
        {
            get { return _referenceLevel; }
            set { SetOption(ref _referenceLevel, value); }
        }

        public double LowerLimit
        {
            get { return _lowerLimit; }
            set { SetOption(ref _lowerLimit, value); }
        }

        public double UpperLimit
        {
            get { return _upperLimit; }
            set { SetOption(ref _upperLimit, value); }
        }

        public double TransformConstant
        {
            get { return _transformConstant; }
            set { SetOption(ref _transformConstant, value); }
        }

        public double TransformProportional
        {
            get { return _transformProportional; }
            set { SetOption(ref _transformProportional, value); }
        }

        public HypothesisTestTask HypothesisTest
        {
            get { return _hypothesisTest; }
            set { SetOption(ref _hypothesisTest, value); }
        }

        /// <summary>
        /// The limits are transformed (a constant or proportional difference between the procedures).
        /// </summary>
        public bool IsTransformed
        {
            get { return TransformConstant != 0 || TransformProportional != 1; }
        }

        public Interval OriginalLimits
        {
            get { return new Interval(LowerLimit, UpperLimit); }
        }

        /// <summary>
        /// Constant + Proportional × each limit (an unspecified limit is unbounded).
        /// </summary>
        public Interval TransformedLimits
        {
            get
            {
                double a = double.IsNaN(LowerLimit) ? double.NegativeInfinity : TransformConstant + TransformProportional * LowerLimit;
                double b = double.IsNaN(UpperLimit) ? double.PositiveInfinity : TransformConstant + TransformProportional * UpperLimit;
                return a <= b ? new Interval(a, b) : new Interval(b, a);
            }
        }

        /// <summary>
        /// The number of Y's values inside the transferred limits and of Y's values; null without Y or
        /// limits.
        /// </summary>
        internal int[] Counts
        {
            get
            {
                var tasks = Owner as ReferenceIntervalAnalysis;
                if (tasks == null || tasks.Sample == null || double.IsNaN(LowerLimit) && double.IsNaN(UpperLimit))
                    return null;
                var limits = TransformedLimits;
                double[] values = ReferenceIntervalAnalysis.Sorted(tasks.Sample);
                return new[] { values.Count(x => x >= limits.a && x <= limits.b), values.Length };
            }
        }

        /// <summary>
        /// The proportion of Y's values inside the transferred limits.
        /// </summary>
        public Estimator Estimate
        {
            get
            {
                return Cached(() =>
                {
                    int[] counts = Counts;
                    return counts == null || counts[1] == 0 ? null : new Estimator((double)counts[0] / counts[1], null);
                });
            }
        }

        internal void Validate()
        {
            if (double.IsNaN(LowerLimit) && double.IsNaN(UpperLimit))
                throw new PropertyException(this, "LowerLimit", new Exception("Enter the reference limits to transfer."));
            if (!(ReferenceLevel > 0 && ReferenceLevel < 1))
                throw new PropertyException(this, "ReferenceLevel", new Exception("The proportion must be between 0 and 1."));
            if (!(TransformProportional > 0))
                throw new PropertyException(this, "TransformProportional", new Exception("The proportional transform must be positive."));
        }
    }
}
