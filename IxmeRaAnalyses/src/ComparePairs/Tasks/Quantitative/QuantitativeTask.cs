using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;

namespace IxmeRa.Analyses.ComparePairs.Tasks.Quantitative
{
    /// <summary>
    /// Base of the quantitative tasks: the related samples of the model and the differences of
    /// the first two (in the order of the analysis' Comparison).
    /// </summary>
    public abstract class QuantitativeTask : IxmeRa.Analyses.Analysis.Task
    {
        internal ComparePairsAnalysisController Controller
        {
            get { return ((ComparePairsAnalysisController.Analysis)Analysis)?.Controller; }
        }

        internal PairedModel Model
        {
            get { return ((ComparePairsAnalysisController.Analysis)Analysis)?._model; }
        }

        internal QuantitativeAnalysis Tasks
        {
            get { return ((ComparePairsAnalysisController.Analysis)Analysis)?.Quantitative; }
        }

        /// <summary>
        /// The differences of the pairs, x₀ − x₁ of the comparison; null without two measurements.
        /// </summary>
        internal double[] Differences
        {
            get { return Tasks == null ? null : Tasks.DifferenceValues; }
        }

        /// <summary>
        /// The differences as a sample named after the comparison; null without two measurements.
        /// </summary>
        internal Sample DifferenceSample
        {
            get { return Tasks == null ? null : Tasks.DifferenceSample; }
        }

        internal void CheckTwoMeasurements(string task)
        {
            if (Model.Names.Count != 2)
                throw new IxmeRa.Stdlib.PropertyException(Controller, Controller.ModelType == ComparePairsAnalysisController.ModelTypes.Unpaired ? "Factor" : "Ys", new System.Exception(string.Format(
                    "The {0} compares 2 related measurements, but there are {1}: choose 2 measurements or a k-sample test (ANOVA, Friedman).", task, Model.Names.Count)));
        }

        internal void CheckPairs(int minimum, string task)
        {
            if (Model.N < minimum)
                throw new IxmeRa.Stdlib.PropertyException(Controller, Controller.ModelType == ComparePairsAnalysisController.ModelTypes.Unpaired ? "Block" : "Ys", new System.Exception(string.Format(
                    "The {0} needs at least {1} subjects with every measurement, but there are {2}.", task, minimum, Model.N)));
        }
    }

    /// <summary>
    /// The order of a paired difference: the first measurement minus the second, or reversed
    /// (the Difference dropdown; the report's X0 − X1).
    /// </summary>
    public class PairComparison
    {
        public PairComparison(string x0, string x1, bool reversed)
        {
            X0 = x0;
            X1 = x1;
            Reversed = reversed;
        }

        public string X0 { get; private set; }
        public string X1 { get; private set; }
        public bool Reversed { get; private set; }

        public override bool Equals(object obj)
        {
            var other = obj as PairComparison;
            return other != null && other.X0 == X0 && other.X1 == X1;
        }

        public override int GetHashCode()
        {
            return (X0 ?? "").GetHashCode() ^ (X1 ?? "").GetHashCode();
        }

        public override string ToString()
        {
            return X0 + " − " + X1;
        }

        /// <summary>
        /// Both orders of the first two names; empty without two.
        /// </summary>
        internal static IList<PairComparison> Of(IList<string> names)
        {
            if (names == null || names.Count < 2)
                return new PairComparison[0];
            return new[] { new PairComparison(names[0], names[1], false), new PairComparison(names[1], names[0], true) };
        }
    }
}
