using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    /// <summary>
    /// Y predicted at given values of the terms (the pane's options; the predictions are not
    /// computed yet).
    /// </summary>
    public class PredictYTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("PredictYFromX")]
        private Predictions _predictYFromX = new Predictions();

        [PersistMember("ShowMean")]
        private bool _showMean = true;

        [PersistMember("MeanConfidenceLevel")]
        private ConfidenceLevel _meanConfidenceLevel = 0.95;

        [PersistMember("MeanConfidenceBounds")]
        private Bounds _meanConfidenceBounds = Bounds.Both;

        [PersistMember("MeanComputationMethod")]
        private IxmeRa.Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod _meanComputationMethod;

        [PersistMember("ShowIndividual")]
        private bool _showIndividual;

        [PersistMember("IndividualConfidenceLevel")]
        private ConfidenceLevel _individualConfidenceLevel = 0.95;

        public PredictYTask()
        {
            Adopt(_predictYFromX);
        }

        public Predictions PredictYFromX { get { return _predictYFromX; } set { SetOption(ref _predictYFromX, value); } }
        public bool ShowMean { get { return _showMean; } set { SetOption(ref _showMean, value); } }
        public ConfidenceLevel MeanConfidenceLevel { get { return _meanConfidenceLevel; } set { SetOption(ref _meanConfidenceLevel, value); } }

        public ConfidenceBoundsChoice MeanConfidenceBounds
        {
            get { return ConfidenceBoundsChoice.Of(_meanConfidenceBounds); }
            set { SetOption(ref _meanConfidenceBounds, value.Bounds); }
        }

        public IList<ConfidenceBoundsChoice> MeanConfidenceBoundsList { get { return ConfidenceBoundsChoice.All; } }
        public IxmeRa.Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod MeanComputationMethod { get { return _meanComputationMethod; } set { SetOption(ref _meanComputationMethod, value); } }
        public bool ShowIndividual { get { return _showIndividual; } set { SetOption(ref _showIndividual, value); } }
        public ConfidenceLevel IndividualConfidenceLevel { get { return _individualConfidenceLevel; } set { SetOption(ref _individualConfidenceLevel, value); } }

        /// <summary>
        /// The points to predict at: one row per term of the model, ValueCount values each (Add
        /// and Remove a point).
        /// </summary>
        public class Predictions : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("ValueCount")]
            private int _valueCount = 1;

            public List<TermValues> Terms
            {
                get
                {
                    var c = LinearAnalysis.Of(this)?.Controller;
                    var rows = new List<TermValues>();
                    if (c != null)
                        foreach (var term in c.ModelTerms)
                            rows.Add(new TermValues(term));
                    return rows;
                }
            }

            public int ValueCount { get { return _valueCount; } set { SetOption(ref _valueCount, value); } }

            public void Add() { ValueCount = ValueCount + 1; }

            public void Remove()
            {
                if (ValueCount > 1)
                    ValueCount = ValueCount - 1;
            }
        }

        /// <summary>
        /// A term's row of values to predict at.
        /// </summary>
        public class TermValues
        {
            public TermValues()
            {
            }

            internal TermValues(Term term)
            {
                Name = term.ToString();
            }

            public string Name { get; private set; }
            public object Values { get; set; }
            public List<object> ValueList { get { return new List<object>(); } }
        }
    }
}
