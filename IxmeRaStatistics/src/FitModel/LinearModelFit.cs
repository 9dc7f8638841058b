using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.FitModel
{
    /// <summary>
    /// The general linear model: y on the design columns of its terms (factors by effect codes,
    /// covariates, crossed and polynomial terms), fitted by least squares (LinearFit, by QR), with
    /// each term's sum of squares:
    /// - Sequential (Type I): the reduction in SSE when the term enters after the terms before it;
    /// - Partial (Type III): the reduction in SSE when the term enters after all the others. With
    ///   the factors' sum-to-zero (sigma-restricted) codes this is the Type III hypothesis of the
    ///   term's effects being zero, whatever the cell sizes (Searle, Linear Models for Unbalanced
    ///   Data, 1987, ch. 4; SAS Type III).
    /// Each term's F = (SS / DF) / MSE of the full model, on (DF, DFE) degrees of freedom.
    /// </summary>
    public class LinearModelFit
    {
        /// <summary>
        /// A term's design columns (n rows) and their parameters' names.
        /// </summary>
        public class TermColumns
        {
            public TermColumns(string name, double[,] columns, string[] names)
            {
                Name = name;
                Columns = columns;
                ParameterNames = names;
            }

            public string Name { get; private set; }
            public double[,] Columns { get; private set; }
            public string[] ParameterNames { get; private set; }
            public int DF { get { return Columns.GetLength(1); } }
        }

        /// <summary>
        /// A term's sum of squares, its degrees of freedom and its F test.
        /// </summary>
        public class TermEffect
        {
            internal TermEffect(string name, double ss, int df, double mse, int dfe)
            {
                Name = name;
                SS = Math.Max(ss, 0);
                DF = df;
                Test = new FTest(SS / df / mse, df, dfe, H1.OneTailedGreaterThan);
            }

            public string Name { get; private set; }
            public double SS { get; private set; }
            public int DF { get; private set; }
            public double MS { get { return SS / DF; } }
            public FTest Test { get; private set; }
        }

        public LinearModelFit(double[] y, IList<TermColumns> terms, bool hasConstant) : this(y, terms, hasConstant, null)
        {
        }

        /// <summary>
        /// The model fitted by weighted least squares with the cases' weights (null: unweighted).
        /// </summary>
        public LinearModelFit(double[] y, IList<TermColumns> terms, bool hasConstant, double[] weights)
        {
            Weights = weights;
            Terms = terms.ToList();
            HasConstant = hasConstant;
            Y = y;
            Fit = FitOf(Enumerable.Range(0, Terms.Count));
            Sequential = new List<TermEffect>();
            // With no term the model is the constant alone (or nothing): its SSE is the fit's SST.
            double previous = Fit.SST;
            for (int t = 0; t < Terms.Count; t++)
            {
                double sse = t == Terms.Count - 1 ? Fit.SSE : FitOf(Enumerable.Range(0, t + 1)).SSE;
                Sequential.Add(new TermEffect(Terms[t].Name, previous - sse, Terms[t].DF, Fit.MSe, Fit.DFE));
                previous = sse;
            }
            Partial = new List<TermEffect>();
            for (int t = 0; t < Terms.Count; t++)
            {
                var others = Enumerable.Range(0, Terms.Count).Where(u => u != t).ToList();
                double sse = others.Count == 0 ? Fit.SST : FitOf(others).SSE;
                Partial.Add(new TermEffect(Terms[t].Name, sse - Fit.SSE, Terms[t].DF, Fit.MSe, Fit.DFE));
            }
        }

        public List<TermColumns> Terms { get; private set; }
        public bool HasConstant { get; private set; }
        public double[] Y { get; private set; }

        /// <summary>
        /// The fit of the whole model (estimates, summary of fit, residuals, model ANOVA).
        /// </summary>
        public LinearFit Fit { get; private set; }

        /// <summary>
        /// The terms' sequential (Type I) sums of squares, in the model's order; they add up to the
        /// model's SS.
        /// </summary>
        public List<TermEffect> Sequential { get; private set; }

        /// <summary>
        /// The terms' partial (Type III) sums of squares.
        /// </summary>
        public List<TermEffect> Partial { get; private set; }

        /// <summary>
        /// The index of a term's first column in the design (after the constant).
        /// </summary>
        public int FirstColumn(int term)
        {
            int j = HasConstant ? 1 : 0;
            for (int t = 0; t < term; t++)
                j += Terms[t].DF;
            return j;
        }

        /// <summary>
        /// The predictions of the model without a term (the constant's mean, or 0, when it is the
        /// only term).
        /// </summary>
        public double[] PredictedWithout(int term)
        {
            var others = Enumerable.Range(0, Terms.Count).Where(u => u != term).ToList();
            if (others.Count == 0)
                return Enumerable.Repeat(HasConstant ? Fit.YMean : 0, Y.Length).ToArray();
            return FitOf(others).Predicted;
        }

        public double[] Weights { get; private set; }

        private LinearFit FitOf(IEnumerable<int> termIndexes)
        {
            var used = termIndexes.Select(t => Terms[t]).ToList();
            int n = Y.Length, k = HasConstant ? 1 : 0, p = k + used.Sum(t => t.DF);
            var x = new double[n, p];
            var names = new string[p];
            if (k == 1)
            {
                names[0] = "Intercept";
                for (int i = 0; i < n; i++)
                    x[i, 0] = 1;
            }
            int j = k;
            foreach (var term in used)
                for (int c = 0; c < term.DF; c++, j++)
                {
                    names[j] = term.ParameterNames[c];
                    for (int i = 0; i < n; i++)
                        x[i, j] = term.Columns[i, c];
                }
            return new LinearFit(x, Y, names, HasConstant, Weights);
        }
    }
}
