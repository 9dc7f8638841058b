using System;
using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses
{
    /// <summary>
    /// Base of the analyses' HypothesisTestTask sub-tasks: the hypotheses chosen from the task's
    /// HypothesesList (persisted as HypothesesIndex) and the significance level.
    /// </summary>
    public abstract class HypothesisTestTaskBase : Analysis.SubTask
    {
        [PersistMember("SignificanceLevel")]
        private Probability _significanceLevel = 0.05;

        [PersistMember("HypothesesIndex")]
        private int _hypothesesIndex;

        public Probability SignificanceLevel
        {
            get { return _significanceLevel; }
            set { SetOption(ref _significanceLevel, value); }
        }

        /// <summary>
        /// The hypotheses the test offers, e.g. Hypotheses.Directional; none unless the task
        /// names its own.
        /// </summary>
        public virtual IList<Hypotheses> HypothesesList
        {
            get { return new Hypotheses[0]; }
        }

        public int HypothesesIndex
        {
            get { return _hypothesesIndex; }
            set
            {
                if (SetOption(ref _hypothesesIndex, value))
                    OnPropertyChanged("Hypotheses");
            }
        }

        public Hypotheses Hypotheses
        {
            get
            {
                var list = HypothesesList;
                return _hypothesesIndex < list.Count ? list[_hypothesesIndex] : null;
            }
            set
            {
                int index = HypothesesList.IndexOf(value);
                if (index < 0)
                    throw new ArgumentException("The hypotheses are not among the test's choices.");
                HypothesesIndex = index;
            }
        }
    }

    /// <summary>
    /// A hypothesis test with a choice of test (the task's TestIds enum).
    /// </summary>
    public abstract class HypothesisTestTaskBase<TTestIds> : HypothesisTestTaskBase where TTestIds : struct, Enum
    {
        [PersistMember("TestId")]
        private TTestIds _testId;

        public TTestIds TestId
        {
            get { return _testId; }
            set { SetOption(ref _testId, value); }
        }
    }
}
