/*
 * Predicts Y from the linear fit at points the user enters, and reports each point's mean and
 * individual prediction with its standard error and confidence interval. Predictions holds a grid
 * of strings: one TermValues row per model variable and ValueCount columns. Reading its Terms
 * rebuilds the rows from the model's variables, keeping rows that still match and filling missing
 * values with defaults. PredictedYs turns each column into a variable-to-value map, asks
 * LinearAnalysis.DesignRow for the design vector g, and passes it to Prediction, which calls
 * fit.Predict and builds two Predicted results. The task's options are read at that moment, so
 * results follow the current settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    /// <summary>
    /// Y predicted at given values of the model's variables (PredictedYs).
    /// </summary>
    public class PredictYTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// The initial grid; it is adopted in the constructor because a field initializer cannot
        /// call the instance method Adopt.
        /// </summary>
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

        /// <summary>
        /// Off by default, unlike ShowMean.
        /// </summary>
        [PersistMember("ShowIndividual")]
        private bool _showIndividual;

        [PersistMember("IndividualConfidenceLevel")]
        private ConfidenceLevel _individualConfidenceLevel = 0.95;

        public PredictYTask()
        {
            // Adopts the initial grid into this task.
            Adopt(_predictYFromX);
        }

        public Predictions PredictYFromX { get { return _predictYFromX; } set { SetOption(ref _predictYFromX, value); } }
        public bool ShowMean { get { return _showMean; } set { SetOption(ref _showMean, value); } }
        public ConfidenceLevel MeanConfidenceLevel { get { return _meanConfidenceLevel; } set { SetOption(ref _meanConfidenceLevel, value); } }

        /// <summary>
        /// Only the Bounds enum is stored and persisted; it is wrapped in a ConfidenceBoundsChoice
        /// on each read and unwrapped on each write.
        /// </summary>
        public ConfidenceBoundsChoice MeanConfidenceBounds
        {
            get { return ConfidenceBoundsChoice.Of(_meanConfidenceBounds); }
            set { SetOption(ref _meanConfidenceBounds, value.Bounds); }
        }

        /// <summary>
        /// The choices offered for MeanConfidenceBounds.
        /// </summary>
        public IList<ConfidenceBoundsChoice> MeanConfidenceBoundsList { get { return ConfidenceBoundsChoice.All; } }
        public IxmeRa.Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod MeanComputationMethod { get { return _meanComputationMethod; } set { SetOption(ref _meanComputationMethod, value); } }
        public bool ShowIndividual { get { return _showIndividual; } set { SetOption(ref _showIndividual, value); } }
        public ConfidenceLevel IndividualConfidenceLevel { get { return _individualConfidenceLevel; } set { SetOption(ref _individualConfidenceLevel, value); } }

        /// <summary>
        /// Y predicted at each point of PredictYFromX: the mean ŷ = g'b with SE s√(g'(X'X)⁻¹g) and its
        /// Student's t or Working-Hotelling (simultaneous, √(p F(1 − α; p, n − p))) interval, and an
        /// individual Y with SE s√(1 + g'(X'X)⁻¹g) and its t interval; g the design row at the
        /// point (a factor's effect codes at the level, a covariate's value; the simple fits'
        /// powers of X or ln X). The exponential and power fits predict ln Y, their means and
        /// intervals back-transformed.
        /// </summary>
        public List<Prediction> PredictedYs
        {
            get
            {
                var linear = LinearAnalysis.Of(this);
                var fit = linear?.LinearFit;
                // Returns null without an analysis or a fit.
                if (fit == null)
                    return null;
                // Reading Terms first resyncs the rows with the model and pads each one to
                // ValueCount values, so the loop below can index every column.
                var rows = PredictYFromX.Terms;
                var result = new List<Prediction>();
                // Each point is one column across all rows; e.g. ValueCount 3 gives points 0, 1
                // and 2.
                for (int point = 0; point < PredictYFromX.ValueCount; point++)
                {
                    var values = new Dictionary<Variable, string>();
                    // Only simple terms that have a value in this column contribute; if a variable
                    // appears twice, the later row's value wins.
                    foreach (var row in rows)
                        if (row.Term is SimpleTerm && row.Values != null && point < row.Values.Length)
                            values[((SimpleTerm)row.Term).Variable] = row.Values[point];
                    double[] g = linear.DesignRow(values);
                    // A null design row skips the point, so the list can be shorter than
                    // ValueCount.
                    if (g == null)
                        continue;
                    // The label joins the map's entries, e.g. "x = 2.5, group = A".
                    result.Add(new Prediction(this, linear, fit, g, string.Join(", ", values.Select(v => v.Key + " = " + v.Value))));
                }
                return result;
            }
        }

        public class Prediction
        {
            internal Prediction(PredictYTask task, LinearAnalysis linear, IxmeRa.Statistics.FitModel.LinearFit fit, double[] g, string xs)
            {
                Xs = xs;
                // Predict returns f and sets v, the variance factor for g: the mean's SE is
                // √(MSe·v) and an individual's is √(MSe·(1 + v)), e.g. MSe 4 and v 0.25 give 1 and
                // about 2.24.
                double v, f = fit.Predict(g, out v);
                // Only the exponential and power simple fits work on the log scale; every other
                // fit uses f as it is.
                bool logY = linear.Controller.IsSimpleModel && (linear.SimpleFitType == LinearAnalysis.SimpleFitTypes.Exponent || linear.SimpleFitType == LinearAnalysis.SimpleFitTypes.Power);
                // Working-Hotelling can only be chosen for the mean; the individual interval
                // always uses t.
                bool simultaneous = task.MeanComputationMethod == IxmeRa.Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod.WorkingHotelling;
                PredictedMean = new Predicted(f, Math.Sqrt(fit.MSe * v), task.MeanConfidenceLevel, task.MeanConfidenceBounds.Bounds, simultaneous, fit, logY);
                // The individual interval is always two-sided, whatever bounds are chosen for the
                // mean.
                PredictedIndividual = new Predicted(f, Math.Sqrt(fit.MSe * (1 + v)), task.IndividualConfidenceLevel, Bounds.Both, false, fit, logY);
            }

            public string Xs { get; private set; }
            public Predicted PredictedMean { get; private set; }
            public Predicted PredictedIndividual { get; private set; }
        }

        public class Predicted
        {
            internal Predicted(double f, double se, ConfidenceLevel level, Bounds bounds, bool simultaneous, IxmeRa.Statistics.FitModel.LinearFit fit, bool logY)
            {
                // Back-transforms a log-scale prediction, e.g. f = 2 gives Y ≈ 7.389; SE stays on
                // the fitted scale.
                Y = logY ? Math.Exp(f) : f;
                SE = se;
                // Without a specified level, CI stays null.
                if (!level.IsSpecified)
                    return;
                // c is the critical multiplier: √(p·F quantile at the level on p and DFE) for
                // Working-Hotelling, otherwise the t quantile at 1 − α/2 for two-sided bounds or 1
                // − α for one-sided; e.g. level 0.95 two-sided uses the 0.975 quantile.
                double alpha = 1 - level.Level, c = simultaneous
                    ? Math.Sqrt(fit.P * new IxmeRa.Core.Distributions.FDistribution(fit.P, fit.DFE).InverseCDF(level.Level))
                    : new IxmeRa.Core.Distributions.TDistribution(fit.DFE).InverseCDF(1 - (bounds == Bounds.Both ? alpha / 2 : alpha));
                // A one-sided bound leaves the other end infinite: Upper keeps only f + c·se, and
                // Lower keeps only f − c·se.
                double lower = bounds == Bounds.Upper ? double.NegativeInfinity : f - c * se, upper = bounds == Bounds.Lower ? double.PositiveInfinity : f + c * se;
                // On the log scale both ends are exponentiated, and exp(−∞) = 0, so a one-sided
                // upper interval starts at 0.
                CI = new ConfidenceInterval(level, new IxmeRa.Stdlib.Maths.Interval(logY ? Math.Exp(lower) : lower, logY ? Math.Exp(upper) : upper));
            }

            public double Y { get; private set; }
            public double SE { get; private set; }
            public ConfidenceInterval CI { get; private set; }
        }

        /// <summary>
        /// The points to predict at: one row per variable of the model, ValueCount values each (Add
        /// and Remove a point); a covariate starts at its mean, a factor at its first level.
        /// </summary>
        public class Predictions : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("ValueCount")]
            private int _valueCount = 1;

            [PersistMember("Terms")]
            private List<TermValues> _terms = new List<TermValues>();

            public List<TermValues> Terms
            {
                get
                {
                    // Without an analysis, the stored rows are returned unchanged.
                    var linear = LinearAnalysis.Of(this);
                    var c = linear?.Controller;
                    if (c == null)
                        return _terms;
                    // Distinct variables across all model terms, so an interaction's variables
                    // each get their own row rather than one row for the interaction.
                    var variables = c.ModelTerms.SelectMany(t => t.TermVariables).Distinct().ToList();
                    // A row whose term equals the variable's SimpleTerm is reused with its entered
                    // values; rows for variables no longer in the model are dropped.
                    var rows = variables.Select(v => _terms.FirstOrDefault(r => r.Term != null && r.Term.Equals(new SimpleTerm(v))) ?? new TermValues(new SimpleTerm(v))).ToList();
                    foreach (var row in rows)
                        row.Fill(linear, ValueCount);
                    // The stored rows are replaced on every read made with an analysis.
                    _terms = rows;
                    return _terms;
                }
            }

            public int ValueCount { get { return _valueCount; } set { SetOption(ref _valueCount, value); } }

            /// <summary>
            /// The new column gets its default values on the next Terms read, through Fill.
            /// </summary>
            public void Add() { ValueCount = ValueCount + 1; }

            public void Remove()
            {
                // Never goes below one point.
                if (ValueCount > 1)
                    ValueCount = ValueCount - 1;
            }
        }

        /// <summary>
        /// A variable's row of values to predict at (one per point; a factor's from its levels).
        /// </summary>
        [Persist(Name = "TermValues")]
        public class TermValues
        {
            [PersistMember("Term")]
            private Term _term;

            [PersistMember("Values")]
            private string[] _values = new string[0];

            /// <summary>
            /// Not persisted; Fill rebuilds it from a factor's levels.
            /// </summary>
            private List<string> _valueList = new List<string>();

            public TermValues()
            {
            }

            internal TermValues(Term term)
            {
                _term = term;
            }

            public Term Term { get { return _term; } }
            public string Name { get { return _term == null ? "" : _term.ToString(); } }
            public bool IsCategorical { get { return _term != null && _term.IsCategorical; } }
            /// <summary>
            /// A null assignment becomes an empty array, so Fill's length check always has an array
            /// to test.
            /// </summary>
            public string[] Values { get { return _values; } set { _values = value ?? new string[0]; } }
            public List<string> ValueList { get { return _valueList; } }

            /// <summary>
            /// Casts the term to SimpleTerm; Terms builds its rows by comparing against a
            /// SimpleTerm.
            /// </summary>
            internal void Fill(LinearAnalysis linear, int count)
            {
                var v = ((SimpleTerm)_term).Variable;
                // A factor's level list; an empty list for a covariate.
                _valueList = linear.Levels.ContainsKey(v) ? linear.Levels[v] : new List<string>();
                // Default value: a factor's first level; else the covariate's mean; else the mean
                // of RawX; else null. Numbers use six significant digits in the invariant culture,
                // e.g. 12.3456789 gives "12.3457".
                string first = linear.Levels.ContainsKey(v) ? (_valueList.Count > 0 ? _valueList[0] : null)
                    : linear.CovariateMeans.ContainsKey(v) ? linear.CovariateMeans[v].ToString("G6", System.Globalization.CultureInfo.InvariantCulture)
                    : linear.RawX != null ? linear.RawX.Average().ToString("G6", System.Globalization.CultureInfo.InvariantCulture) : null;
                var values = new string[count];
                // Resizes to count by position: entered values are kept, extra ones are dropped,
                // and gaps and nulls take the default, e.g. ["4", null] with count 3 gives ["4",
                // first, first].
                for (int i = 0; i < count; i++)
                    values[i] = i < _values.Length && _values[i] != null ? _values[i] : first;
                _values = values;
            }
        }
    }
}
