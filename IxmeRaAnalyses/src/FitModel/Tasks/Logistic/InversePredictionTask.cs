using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Logistic
{
    /// <summary>
    /// The X at which the fitted probability of the event is given (e.g. the LD50), for a fit on
    /// one quantitative X: x = (g(π) - b0)/b1 with its delta-method SE and Fieller's interval.
    /// </summary>
    public class InversePredictionTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("HasMultipleInverseProbabilities")]
        private bool _hasMultipleInverseProbabilities;

        [PersistMember("InversePredictionValue")]
        private double _inversePredictionValue = 0.5;

        [PersistMember("PredictionConfidenceLevel")]
        private ConfidenceLevel _predictionConfidenceLevel = 0.95;

        // The list of probabilities (the pane's grid); not saved with the analysis.
        private readonly PredictionValueList _inverseProbabilities = new PredictionValueList();

        public bool HasMultipleInverseProbabilities { get { return _hasMultipleInverseProbabilities; } set { SetOption(ref _hasMultipleInverseProbabilities, value); } }
        public double InversePredictionValue { get { return _inversePredictionValue; } set { SetOption(ref _inversePredictionValue, value); } }
        public ConfidenceLevel PredictionConfidenceLevel { get { return _predictionConfidenceLevel; } set { SetOption(ref _predictionConfidenceLevel, value); } }
        public PredictionValueList InverseProbabilities { get { return _inverseProbabilities; } }

        /// <summary>
        /// The pane's More button: a list of probabilities instead of one (starting with the one given).
        /// </summary>
        public void MoreInverseProbabilities()
        {
            if (_inverseProbabilities.Count == 0)
                Add(InversePredictionValue);
            HasMultipleInverseProbabilities = true;
        }

        public void AddC5C95() { Add(0.05); Add(0.95); }
        public void AddLD50() { Add(0.5); }
        public void AddLoD95() { Add(0.95); }

        private void Add(double probability)
        {
            _inverseProbabilities.Add(new PredictionValue { ID = (_inverseProbabilities.Count + 1).ToString(), Value = probability });
            HasMultipleInverseProbabilities = true;
            OptionChanged();
        }

        /// <summary>
        /// The name of the predicted X.
        /// </summary>
        public string InversePredictedName
        {
            get { var data = LogisticAnalysis.Of(this)?.Data; return data == null || data.Terms.Count == 0 ? null : data.Terms[0].Name; }
        }

        /// <summary>
        /// The prediction is on X's own scale (X is not transformed), so its SE is shown.
        /// </summary>
        public bool IsBackTransformed { get { return false; } }

        public List<InversePredictionRow> InversePredictions
        {
            get
            {
                var logistic = LogisticAnalysis.Of(this);
                var fit = logistic?.LogisticFit;
                if (fit == null || !fit.HasConstant || fit.P != 2 || logistic.Data.Terms[0].IsCategorical)
                    return null;
                ConfidenceLevel level = PredictionConfidenceLevel.IsSpecified ? PredictionConfidenceLevel : 0.95;
                var probabilities = HasMultipleInverseProbabilities ? _inverseProbabilities.Select(v => new KeyValuePair<string, double>(v.ID, v.Value)).ToList()
                    : new List<KeyValuePair<string, double>> { new KeyValuePair<string, double>("1", InversePredictionValue) };
                return probabilities.Where(v => v.Value > 0 && v.Value < 1)
                    .Select(v => new InversePredictionRow { ID = v.Key, Probability = v.Value, Prediction = fit.Inverse(v.Value, level) }).ToList();
            }
        }

        public class InversePredictionRow
        {
            public string ID { get; internal set; }
            public double Probability { get; internal set; }
            public IxmeRa.Statistics.FitModel.LogisticFit.InversePrediction Prediction { get; internal set; }
        }

        public class PredictionValue
        {
            public string ID { get; set; }
            public double Value { get; set; }
        }

        public class PredictionValueList : List<PredictionValue>
        {
        }
    }
}
