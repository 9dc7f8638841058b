using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    /// <summary>
    /// The X at which the fit predicts given values of Y (the pane's options; not computed yet).
    /// </summary>
    public class InversePredictionTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("InversePredictionValues")]
        private List<PredictionValue> _inversePredictionValues = new List<PredictionValue>();

        [PersistMember("PredictionConfidenceLevel")]
        private ConfidenceLevel _predictionConfidenceLevel = 0.95;

        [PersistMember("ConfidenceBounds")]
        private Bounds _confidenceBounds = Bounds.Both;

        [PersistMember("ComputationMethod")]
        private IxmeRa.Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod _computationMethod;

        public List<PredictionValue> InversePredictionValues { get { return _inversePredictionValues; } set { SetOption(ref _inversePredictionValues, value); } }
        public ConfidenceLevel PredictionConfidenceLevel { get { return _predictionConfidenceLevel; } set { SetOption(ref _predictionConfidenceLevel, value); } }

        public ConfidenceBoundsChoice ConfidenceBounds
        {
            get { return ConfidenceBoundsChoice.Of(_confidenceBounds); }
            set { SetOption(ref _confidenceBounds, value.Bounds); }
        }

        public IList<ConfidenceBoundsChoice> ConfidenceBoundsList { get { return ConfidenceBoundsChoice.All; } }
        public IxmeRa.Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod ComputationMethod { get { return _computationMethod; } set { SetOption(ref _computationMethod, value); } }

        /// <summary>
        /// A row of the values of Y to predict X at.
        /// </summary>
        [Persist(Name = "FitModel.Tasks.Linear.InversePredictionTask.PredictionValue")]
        public class PredictionValue
        {
            [PersistMember("Value")]
            private double _value = double.NaN;

            public double Value { get { return _value; } set { _value = value; } }
        }

        public class PredictionValueList
        {
        }
    }
}
