using System;
using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses
{
    /// <summary>
    /// Base of the analyses' ParameterEstimateTask sub-tasks: the confidence level and bounds of
    /// the confidence intervals.
    /// </summary>
    public abstract class ParameterEstimateTaskBase : Analysis.SubTask
    {
        [PersistMember("ConfidenceLevel")]
        private ConfidenceLevel _confidenceLevel = 0.95;

        [PersistMember("ConfidenceBounds")]
        private Bounds _confidenceBounds = Bounds.Both;

        public ConfidenceLevel ConfidenceLevel
        {
            get { return _confidenceLevel; }
            set { SetOption(ref _confidenceLevel, value); }
        }

        public ConfidenceBoundsChoice ConfidenceBounds
        {
            get { return ConfidenceBoundsChoice.Of(_confidenceBounds); }
            set { SetOption(ref _confidenceBounds, value.Bounds); }
        }

        /// <summary>
        /// The bounds the estimate offers; all three unless a task restricts them.
        /// </summary>
        public virtual IList<ConfidenceBoundsChoice> ConfidenceBoundsList
        {
            get { return ConfidenceBoundsChoice.All; }
        }
    }

    /// <summary>
    /// A parameter estimate with a choice of estimator (the task's Estimators enum).
    /// </summary>
    public abstract class ParameterEstimateTaskBase<TEstimators> : ParameterEstimateTaskBase where TEstimators : struct, Enum
    {
        [PersistMember("Estimator")]
        private TEstimators _estimator;

        public TEstimators Estimator
        {
            get { return _estimator; }
            set { SetOption(ref _estimator, value); }
        }
    }

    /// <summary>
    /// A parameter estimate with a choice of estimator and of computation method.
    /// </summary>
    public abstract class ParameterEstimateTaskBase<TEstimators, TComputationMethods> : ParameterEstimateTaskBase<TEstimators>
        where TEstimators : struct, Enum where TComputationMethods : struct, Enum
    {
        [PersistMember("ComputationMethod")]
        private TComputationMethods _computationMethod;

        public TComputationMethods ComputationMethod
        {
            get { return _computationMethod; }
            set { SetOption(ref _computationMethod, value); }
        }
    }
}
