using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Diagnostic;

namespace IxmeRa.Analyses.DiagnosticPerformance
{
    /// <summary>
    /// The data a diagnostic performance analysis rests on: the true state of each case (positive
    /// when TrueState has its positive level) and the tests measured on them. Y alone: one test;
    /// PairedYs: the tests Ys on the same cases (a case missing any is left out); IndependentYs:
    /// Y in the groups of X (other cases per test). A case missing its state, its test value or
    /// its frequency is left out; a frequency counts a case that many times.
    /// </summary>
    public class DiagnosticModel
    {
        readonly string _text;

        internal DiagnosticModel(DiagnosticPerformanceAnalysisController c)
        {
            TrueState = c.TrueState;
            Levels = new Sample(TrueState).Groups;
            PositiveLevel = c.PositiveLevel;
            Paired = c.ModelType == DiagnosticPerformanceAnalysisController.ModelTypes.PairedYs;
            var tests = Paired ? c.Ys.Cast<Variable>().ToList() : new List<Variable> { c.Y };
            Variable group = c.ModelType == DiagnosticPerformanceAnalysisController.ModelTypes.IndependentYs ? c.X : null;
            var groups = group == null ? null : new Sample(group).Groups;
            var weights = c.Frequency == null ? null : (IValues<double>)c.Frequency.Values;
            Curves = new List<Curve>();
            var cases = TrueState.Dataset.Hierarchy.Cursors.Where(x => !TrueState.Values.IsMissing(x) && !TrueState.ExcludedCases.Contains(x) && tests.All(t => !t.Values.IsMissing(x) && !t.ExcludedCases.Contains(x))
                && (group == null || !group.Values.IsMissing(x) && !group.ExcludedCases.Contains(x)) && (weights == null || !double.IsNaN(weights[x]) && !c.Frequency.ExcludedCases.Contains(x)));
            // A categorical test has no ROC curve (a binary test's analysis reads only the text).
            bool quantitative = tests.All(t => t.IsCompatible(AllowedMeasurementScales.Quantitative));
            for (int g = 0; quantitative && g < (groups == null ? 1 : groups.Count); g++)
                foreach (Variable test in tests)
                {
                    int level = g;
                    var curveCases = group == null ? cases : cases.Where(x => groups.IndexOf(group.Values, x) == level);
                    string name = group == null ? test.ToString() : string.Format("{0} ({1})", test, groups.GetLevel(g));
                    Curves.Add(new Curve(this, name, test, curveCases, weights));
                }
            State = new StateTable(new ContingencyTable(new Sample(TrueState.Values, cases)), null, TrueState.Quantity);
            _text = string.Join(", ", tests.Select(t => t.ToString())) + (group == null ? "" : " by " + group) + " vs " + TrueState;
        }

        public Variable TrueState { get; private set; }

        public Dimension Levels { get; private set; }

        /// <summary>
        /// The index in Levels of the positive state.
        /// </summary>
        public int PositiveLevel { get; private set; }

        public bool Paired { get; private set; }

        public IList<Curve> Curves { get; private set; }

        /// <summary>
        /// The cases counted by true state.
        /// </summary>
        public StateTable State { get; private set; }

        public IList<string> Names
        {
            get { return Curves.Select(c => c.Name).ToList(); }
        }

        public override string ToString()
        {
            return _text;
        }

        /// <summary>
        /// One test's values on the positive and the negative cases; a value at or above a
        /// threshold is a positive test.
        /// </summary>
        public class Curve
        {
            internal Curve(DiagnosticModel model, string name, Variable y, ICursors cases, IValues<double> weights)
            {
                Name = name;
                Y = new Sample(y.Values, cases);
                var values = (IValues<double>)y.Values;
                var positives = new List<double>();
                var negatives = new List<double>();
                foreach (Cursor x in cases)
                {
                    bool positive = model.Levels.IndexOf(model.TrueState.Values, x) == model.PositiveLevel;
                    int n = weights == null ? 1 : (int)System.Math.Round(weights[x]);
                    for (int i = 0; i < n; i++)
                        (positive ? positives : negatives).Add(values[x]);
                }
                Positives = positives.ToArray();
                Negatives = negatives.ToArray();
                Positive = new Sample(y.Values, cases.Where(x => model.Levels.IndexOf(model.TrueState.Values, x) == model.PositiveLevel));
                Negative = new Sample(y.Values, cases.Where(x => model.Levels.IndexOf(model.TrueState.Values, x) != model.PositiveLevel));
            }

            public string Name { get; private set; }

            public Sample Y { get; private set; }

            public double[] Positives { get; private set; }

            public double[] Negatives { get; private set; }

            internal Sample Positive { get; private set; }

            internal Sample Negative { get; private set; }

            public string PositiveCutOffState
            {
                get { return "(positive if ≥)"; }
            }

            /// <summary>
            /// The 2x2 table at threshold t: positive test when the value is ≥ t.
            /// </summary>
            public DiagnosticAccuracy At(double t, double prevalence)
            {
                double tp = Positives.Count(v => v >= t), fp = Negatives.Count(v => v >= t);
                return new DiagnosticAccuracy(tp, fp, Positives.Length - tp, Negatives.Length - fp, prevalence, ConfidenceLevel.NaN, RateEstimator.Methods.Wilson, ConfidenceLevel.NaN, ConfidenceLevel.NaN, ConfidenceLevel.NaN) { Cutoff = t };
            }

            /// <summary>
            /// The tables at every distinct value, lowest first.
            /// </summary>
            public IList<DiagnosticAccuracy> Cutoffs(double prevalence)
            {
                return Positives.Concat(Negatives).Distinct().OrderBy(v => v).Select(t => At(t, prevalence)).ToList();
            }
        }
    }
}
