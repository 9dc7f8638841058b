/*
 * Fits one variance function σ²(U) to per-level variances by maximum likelihood, then evaluates
 * it. The constructor filters the points and starts from the df-weighted pooled variance. It then
 * runs a Nelder-Mead search over a vector holding positive terms as logarithms, so exp keeps them
 * positive without constraints. Natural turns the optimum into the reported Parameters. Kinds maps
 * the public Types onto seven shapes, and Variance, Natural, ParameterNames, Name and Formula are
 * all keyed by that kind, so their parameter orders must agree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.LinearAlgebra;
using IxmeRa.Core.Optimizer;

namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    /// <summary>
    /// A variance function σ²(U) of the precision profile fitted by maximum likelihood to the
    /// variances s² (with DF) of the levels at their means U (see ProfileTask.FitTask.Fitted).
    /// Models: Constant σ² = β1; Constant CV σ² = β2·U²; Mixed 2-term σ² = β1 + β2·U²; 2-parameter
    /// power (Power, T2parameters) σ² = β1·U^J; 3-parameter power (TPower and its variants)
    /// σ² = β1 + β2·U^J; Exponential σ² = β1·exp(β2·U); Polynomial (quadratic) σ² = β1 + β2·U + β3·U².
    /// </summary>
    public class VarianceFunction
    {
        private readonly ProfileTask.FitTask.Types _type;

        public VarianceFunction(ProfileTask.FitTask.Types type, IList<double> u, IList<double> variance, IList<double> df)
        {
            _type = type;
            var us = new List<double>();
            var vs = new List<double>();
            var dfs = new List<double>();
            // A point needs positive DF and numeric U and variance; a NaN DF fails df > 0 too, so
            // missing components drop out here.
            for (int i = 0; i < u.Count; i++)
                if (df[i] > 0 && !double.IsNaN(variance[i]) && !double.IsNaN(u[i]))
                {
                    us.Add(u[i]);
                    vs.Add(variance[i]);
                    dfs.Add(df[i]);
                }
            Umin = us.Count == 0 ? double.NaN : us.Min();
            Umax = us.Count == 0 ? double.NaN : us.Max();
            // Example: variances 4 (df 10) and 9 (df 5) pool to (40 + 45)/15 ≈ 5.67.
            double pooled = 0, n = 0;
            for (int i = 0; i < us.Count; i++)
            {
                pooled += dfs[i] * vs[i];
                n += dfs[i];
            }
            // The floor keeps Math.Log finite when every variance is zero.
            pooled = Math.Max(pooled / n, 1e-300);
            // Start: every variance term at the pooled variance (at the mean level), J = 2.
            double umean = (Umin + Umax) / 2;
            double[] start;
            // Example with pooled 4 and umean 10: constant CV starts at β2 = 0.04, giving 0.04·100
            // = 4. Mixed gives 2 + 0.02·100 = 4, power starts at β1 = 0.04 with J = 2, and
            // exponential at β1 = 4 with β2 = 0.
            switch (Kind)
            {
                case 0: start = new[] { Math.Log(pooled) }; break;
                case 1: start = new[] { Math.Log(pooled / (umean * umean)) }; break;
                case 2: start = new[] { Math.Log(pooled / 2), Math.Log(pooled / 2 / (umean * umean)) }; break;
                case 3: start = new[] { Math.Log(pooled / (umean * umean)), 2 }; break;
                case 4: start = new[] { Math.Log(pooled / 2), Math.Log(pooled / 2 / (umean * umean)), 2 }; break;
                case 5: start = new[] { Math.Log(pooled), 0 }; break;
                // The quadratic is fitted on its natural scale, since its coefficients may be
                // negative.
                default: start = new[] { pooled, 0, 0 }; break;
            }
            // Each level adds df/2·(ln σ² + s²/σ²). Example: df 10, s² 4 and σ² 4 give 5·(ln 4 +
            // 1) ≈ 11.93.
            Func<double[], double> minusLogL = theta =>
            {
                double l = 0;
                for (int i = 0; i < us.Count; i++)
                {
                    double s2 = Variance(theta, us[i]);
                    // A non-positive, NaN or infinite σ² at any level scores double.MaxValue. This
                    // steers the search away from, for instance, a quadratic dipping below zero or
                    // an overflowing power.
                    if (!(s2 > 0) || double.IsInfinity(s2))
                        return double.MaxValue;
                    l += dfs[i] / 2 * (Math.Log(s2) + vs[i] / s2);
                }
                return l;
            };
            // n + 1 vertices: one per parameter, each with only that parameter shifted, plus the
            // unshifted start as the last.
            var simplex = new Vector[start.Length + 1];
            for (int i = 0; i <= start.Length; i++)
            {
                var vertex = (double[])start.Clone();
                if (i < start.Length)
                    vertex[i] += Kind == 6 ? (i == 0 ? pooled / 2 : pooled / (2 * Math.Pow(umean, i))) : 0.5;
                simplex[i] = new ColumnVector(vertex);
            }
            OptimizerSolution solution = new NelderMeadMinimizer(v => minusLogL((ColumnVector)v)).Run(simplex);
            _theta = solution.X;
            LogLikelihood = minusLogL(_theta);
            Parameters = Natural(_theta);
        }

        private readonly double[] _theta;

        /// <summary>
        /// 0 constant, 1 constant CV, 2 mixed, 3 2-parameter power, 4 3-parameter power,
        /// 5 exponential, 6 quadratic.
        /// </summary>
        private int Kind { get { return Kinds(_type); } }

        /// <summary>
        /// Several Types share one shape; anything unlisted, meaning Polynomial and its alias, is
        /// the quadratic.
        /// </summary>
        private static int Kinds(ProfileTask.FitTask.Types type)
        {
            switch (type)
            {
                case ProfileTask.FitTask.Types.Constant: return 0;
                case ProfileTask.FitTask.Types.Constant_CV: return 1;
                case ProfileTask.FitTask.Types.Mixed_2Term: return 2;
                case ProfileTask.FitTask.Types.Power:
                case ProfileTask.FitTask.Types.T2parameters: return 3;
                case ProfileTask.FitTask.Types.TPower:
                case ProfileTask.FitTask.Types.TPowerAlt:
                case ProfileTask.FitTask.Types.TPowerUShaped: return 4;
                case ProfileTask.FitTask.Types.Exponential: return 5;
                default: return 6;
            }
        }

        /// <summary>
        /// Name and Formula index fixed arrays by kind, so the array order must follow Kinds'
        /// numbering.
        /// </summary>
        public static string Name(ProfileTask.FitTask.Types type)
        {
            return new[] { "Constant", "Constant CV", "Mixed", "2-parameter power", "3-parameter power", "Exponential", "Quadratic" }[Kinds(type)];
        }

        public static string Formula(ProfileTask.FitTask.Types type)
        {
            return new[] { "σ² = β1", "σ² = β2·U²", "σ² = β1 + β2·U²", "σ² = β1·U^J", "σ² = β1 + β2·U^J", "σ² = β1·exp(β2·U)", "σ² = β1 + β2·U + β3·U²" }[Kinds(type)];
        }

        /// <summary>
        /// FitTask counts these to require enough levels and uses them as row labels, so the order
        /// must match Parameters.
        /// </summary>
        public static string[] ParameterNames(ProfileTask.FitTask.Types type)
        {
            switch (Kinds(type))
            {
                case 0: return new[] { "β1" };
                case 1: return new[] { "β2" };
                case 2: return new[] { "β1", "β2" };
                case 3: return new[] { "β1", "J" };
                case 4: return new[] { "β1", "β2", "J" };
                case 5: return new[] { "β1", "β2" };
                default: return new[] { "β1", "β2", "β3" };
            }
        }

        /// <summary>
        /// Log-held terms are exponentiated. J, the exponential's β2 and all three quadratic
        /// coefficients are returned as they are.
        /// </summary>
        private double[] Natural(double[] t)
        {
            switch (Kind)
            {
                case 0: case 1: return new[] { Math.Exp(t[0]) };
                case 2: return new[] { Math.Exp(t[0]), Math.Exp(t[1]) };
                case 3: return new[] { Math.Exp(t[0]), t[1] };
                case 4: return new[] { Math.Exp(t[0]), Math.Exp(t[1]), t[2] };
                case 5: return new[] { Math.Exp(t[0]), t[1] };
                default: return (double[])t.Clone();
            }
        }

        /// <summary>
        /// Example: for TPower, t is [ln β1, ln β2, J], the same order Natural and ParameterNames
        /// use.
        /// </summary>
        private double Variance(double[] t, double u)
        {
            switch (Kind)
            {
                case 0: return Math.Exp(t[0]);
                case 1: return Math.Exp(t[0]) * u * u;
                case 2: return Math.Exp(t[0]) + Math.Exp(t[1]) * u * u;
                case 3: return Math.Exp(t[0]) * Math.Pow(u, t[1]);
                case 4: return Math.Exp(t[0]) + Math.Exp(t[1]) * Math.Pow(u, t[2]);
                case 5: return Math.Exp(t[0] + t[1] * u);
                default: return t[0] + t[1] * u + t[2] * u * u;
            }
        }

        /// <summary>
        /// σ²(U) of the fitted function.
        /// </summary>
        public double Variance(double u)
        {
            return Variance(_theta, u);
        }

        public double[] Parameters { get; private set; }

        /// <summary>
        /// −log L at the estimates (without its constant terms).
        /// </summary>
        public double LogLikelihood { get; private set; }
        public double Umin { get; private set; }
        public double Umax { get; private set; }
        public double Ulow { get { return double.NaN; } }
        public double Vconstraint { get { return double.NaN; } }

        /// <summary>
        /// The quadratic's turning point −β2/(2β3), and whether it is a minimum within [Umin, Umax]
        /// (0) or not (1).
        /// </summary>
        public double Uturning { get { return Kind == 6 ? -Parameters[1] / (2 * Parameters[2]) : double.NaN; } }
        /// <summary>
        /// 0 only for an upward-opening quadratic whose minimum lies in the fitted U range.
        /// Example: β2 = −4 and β3 = 0.5 give a turning point of 4, so with U from 1 to 10 the
        /// result is 0.
        /// </summary>
        public int IsTurningPointNotDetected { get { return Kind == 6 && Parameters[2] > 0 && Uturning >= Umin && Uturning <= Umax ? 0 : 1; } }
        public bool IsTurningPointOutsideUminUlow { get { return false; } }
    }
}
