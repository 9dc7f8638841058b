/*
 * Fits common factors to the Ys and exposes them for display. Compute builds the Pearson
 * correlation matrix from the listwise samples and passes it, with the listwise case count and
 * NumberOfFactorsToExtract, to CommonFactors. It then rotates the loadings and returns the triple
 * of factors, rotation and error message through Cached under the key "Compute". Result,
 * Exception, Factors and RotationName all read that triple. Extraction, VariableFactors and
 * RotatedFactors turn the result into rows and matrices, and the nested HypothesisTestTask reaches
 * the chi-square test through its parent. An argument or arithmetic failure becomes the Exception
 * message and leaves Result null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.Multivariate;

namespace IxmeRa.Analyses.Correlation.Tasks.Quantitative
{
    /// <summary>
    /// Maximum likelihood common factors of the Ys' correlation matrix (cases with every value;
    /// IxmeRa.Statistics.Multivariate.CommonFactors), rotated as asked (FactorRotation), with the
    /// chi-square test that the number of factors suffices.
    /// </summary>
    public class CommonFactorsTask : IxmeRa.Analyses.Analysis.Task
    {
        [IxmeRa.Stdlib.Persistence.PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        public CommonFactorsTask()
        {
            // Every task starts with its test subtask. That subtask finds this task through Parent
            // and falls back to one factor when Parent is not a CommonFactorsTask.
            HypothesisTest = new HypothesisTestTask();
        }

        public HypothesisTestTask HypothesisTest
        {
            get { return _hypothesisTest; }
            set { SetOption(ref _hypothesisTest, value); }
        }

        [IxmeRa.Stdlib.Persistence.PersistMember("ExtractionMethod")]
        private ExtractionMethods _extractionMethod;

        /// <summary>
        /// One factor by default. With one factor, Rotate returns null, so the loadings are shown
        /// unrotated.
        /// </summary>
        [IxmeRa.Stdlib.Persistence.PersistMember("NumberOfFactorsToExtract")]
        private int _numberOfFactorsToExtract = 1;

        [IxmeRa.Stdlib.Persistence.PersistMember("RotationType")]
        private RotationTypes _rotationType;

        [IxmeRa.Stdlib.Persistence.PersistMember("RotationMethod")]
        private RotationMethods _rotationMethod;

        /// <summary>
        /// Zero by default. So Geomin starts at delta 0.01, Promax at power 4, and plain Oblimin
        /// and CrawfordFerguson at a parameter of 0.
        /// </summary>
        [IxmeRa.Stdlib.Persistence.PersistMember("RotationParameter")]
        private double _rotationParameter;

        /// <summary>
        /// Passed to every rotation call and true by default.
        /// </summary>
        [IxmeRa.Stdlib.Persistence.PersistMember("Normalized")]
        private bool _normalized = true;

        /// <summary>
        /// Of the display switches, only the pattern is on by default.
        /// </summary>
        [IxmeRa.Stdlib.Persistence.PersistMember("ShowPattern")]
        private bool _showPattern = true;

        [IxmeRa.Stdlib.Persistence.PersistMember("ShowStructure")]
        private bool _showStructure;

        [IxmeRa.Stdlib.Persistence.PersistMember("ShowCorrelation")]
        private bool _showCorrelation;

        [IxmeRa.Stdlib.Persistence.PersistMember("ShowHeatmap")]
        private bool _showHeatmap;

        public ExtractionMethods ExtractionMethod
        {
            get { return _extractionMethod; }
            set { SetOption(ref _extractionMethod, value); }
        }

        public int NumberOfFactorsToExtract
        {
            get { return _numberOfFactorsToExtract; }
            set { SetOption(ref _numberOfFactorsToExtract, value); }
        }

        public RotationTypes RotationType
        {
            get { return _rotationType; }
            set { SetOption(ref _rotationType, value); }
        }

        public RotationMethods RotationMethod
        {
            get { return _rotationMethod; }
            set { SetOption(ref _rotationMethod, value); }
        }

        public double RotationParameter
        {
            get { return _rotationParameter; }
            set { SetOption(ref _rotationParameter, value); }
        }

        public bool Normalized
        {
            get { return _normalized; }
            set { SetOption(ref _normalized, value); }
        }

        public bool ShowPattern
        {
            get { return _showPattern; }
            set { SetOption(ref _showPattern, value); }
        }

        public bool ShowStructure
        {
            get { return _showStructure; }
            set { SetOption(ref _showStructure, value); }
        }

        public bool ShowCorrelation
        {
            get { return _showCorrelation; }
            set { SetOption(ref _showCorrelation, value); }
        }

        public bool ShowHeatmap
        {
            get { return _showHeatmap; }
            set { SetOption(ref _showHeatmap, value); }
        }

        /// <summary>
        /// The owner's listwise model. It is null while fewer than two variables are chosen. The
        /// cast assumes the owner is a QuantitativeAnalysis.
        /// </summary>
        internal CorrelationModel Model
        {
            get { return ((QuantitativeAnalysis)Owner).Model; }
        }

        private Tuple<CommonFactors, FactorRotation, string> Compute()
        {
            // Every public result reads through this one call, so all of them share the same
            // factors and rotation.
            return Cached(() =>
            {
                // With no model all three items are null, so Exception is null too and no error is
                // shown.
                if (Model == null)
                    return Tuple.Create((CommonFactors)null, (FactorRotation)null, (string)null);
                try
                {
                    // One array per Y, all taken from the same listwise cases, so each PearsonR
                    // compares values case by case.
                    List<double[]> x = Model.Samples.Select(CorrelationModel.Values).ToList();
                    int p = x.Count;
                    var r = new double[p, p];
                    // Builds the full p by p matrix with a diagonal of exactly 1. Both r[i,j] and
                    // r[j,i] are computed, so three Ys take 6 PearsonR calls.
                    for (int i = 0; i < p; i++)
                        for (int j = 0; j < p; j++)
                            r[i, j] = i == j ? 1.0 : IxmeRa.Statistics.Multivariate.Correlation.CorrelationCoefficient.PearsonR(x[i], x[j]);
                    // Model.N counts the same listwise cases the correlations came from.
                    var factors = new CommonFactors(r, Model.N, NumberOfFactorsToExtract);
                    // Rotates the unrotated loadings. Rotate may return null, which then means "no
                    // rotation".
                    return Tuple.Create(factors, Rotate(factors.Loadings), (string)null);
                }
                catch (ArgumentException e)
                {
                    return Tuple.Create((CommonFactors)null, (FactorRotation)null, e.Message);
                }
                catch (ArithmeticException e)
                {
                    return Tuple.Create((CommonFactors)null, (FactorRotation)null, e.Message);
                }
            }, "Compute");
        }

        /// <summary>
        /// The rotation the options name; null when none (or one factor). The Crawford-Ferguson
        /// members take kappa = 0 (quartimax), 1/p (varimax), m/2p (equamax), (m - 1)/(p + m - 2)
        /// (parsimax), 1 (factor parsimony), or RotationParameter; the oblimin members gamma = 0
        /// (quartimin), 1/2 (biquartimin), 1 (covarimin) or RotationParameter; geomin delta =
        /// RotationParameter (0.01 when not positive); promax the power RotationParameter (4 when
        /// not above 1). Varimax is orthogonal and promax oblique whatever RotationType says.
        /// </summary>
        private FactorRotation Rotate(double[,] a)
        {
            // p is the number of rows (variables) and m the number of columns (factors) of the
            // loadings. Both feed the Crawford-Ferguson kappas below.
            int p = a.GetLength(0), m = a.GetLength(1);
            // With a single factor there is nothing to rotate, whatever the options say.
            if (RotationType == RotationTypes.None || m < 2)
                return null;
            // Only Oblique asks for an oblique rotation; Orthogonal does not.
            bool oblique = RotationType == RotationTypes.Oblique;
            switch (RotationMethod)
            {
                case RotationMethods.Varimax:
                    // Passes false, so Varimax stays orthogonal even when RotationType is Oblique.
                    return FactorRotation.Rotate(a, FactorRotation.Varimax, false, Normalized);
                case RotationMethods.Promax:
                    // Example: a RotationParameter of 0 or 1 gives power 4, and 3 gives power 3.
                    return FactorRotation.Promax(a, RotationParameter > 1 ? RotationParameter : 4, Normalized);
                case RotationMethods.Quartimax:
                    return FactorRotation.Rotate(a, FactorRotation.Quartimax, oblique, Normalized);
                case RotationMethods.Geomin:
                    return FactorRotation.Rotate(a, FactorRotation.Geomin(RotationParameter > 0 ? RotationParameter : 0.01), oblique, Normalized);
                case RotationMethods.Oblimin:
                case RotationMethods.OQuartimin:
                case RotationMethods.OBiquartimin:
                case RotationMethods.OCovarimin:
                    // Each named member picks its fixed gamma; plain Oblimin falls through the
                    // chain to RotationParameter.
                    double gamma = RotationMethod == RotationMethods.OQuartimin ? 0 : RotationMethod == RotationMethods.OBiquartimin ? 0.5 : RotationMethod == RotationMethods.OCovarimin ? 1 : RotationParameter;
                    return FactorRotation.Rotate(a, FactorRotation.Oblimin(gamma), oblique, Normalized);
                default:
                    // Reached by CrawfordFerguson, the CF members and Equamax.
                    double kappa;
                    switch (RotationMethod)
                    {
                        case RotationMethods.CFQuartimax: kappa = 0; break;
                        // Example with p = 10 variables and m = 3 factors: CFVarimax gives 0.1,
                        // CFEquamax and Equamax 3/20 = 0.15, and CFParsimax 2/11 ≈ 0.182.
                        case RotationMethods.CFVarimax: kappa = 1.0 / p; break;
                        case RotationMethods.CFEquamax:
                        // Equamax shares CFEquamax's kappa and goes through the same
                        // Crawford-Ferguson call.
                        case RotationMethods.Equamax: kappa = m / (2.0 * p); break;
                        case RotationMethods.CFParsimax: kappa = (m - 1.0) / (p + m - 2.0); break;
                        case RotationMethods.CFFactorParsimony: kappa = 1; break;
                        // CrawfordFerguson itself takes the user's kappa.
                        default: kappa = RotationParameter; break;
                    }
                    return FactorRotation.Rotate(a, FactorRotation.CrawfordFerguson(kappa), oblique, Normalized);
            }
        }

        /// <summary>
        /// The message of an extraction that failed, else null.
        /// </summary>
        public string Exception
        {
            // Null both when the fit worked and when there is no model; check Result to tell the
            // two apart.
            get { return Compute().Item3; }
        }

        public CommonFactors Result
        {
            get { return Compute().Item1; }
        }

        public List<string> FactorNames
        {
            // One name per extracted factor, from "Factor 1" to "Factor M".
            get { return Result == null ? null : Enumerable.Range(1, Result.M).Select(j => "Factor " + j).ToList(); }
        }

        /// <summary>
        /// Each variable's uniqueness and communality (F).
        /// </summary>
        public Extraction ExtractedFactors
        {
            // Names and Result come from the same model, so row i pairs the i-th name with the
            // i-th uniqueness and communality.
            get { return Result == null ? null : new Extraction(Model.Names, Result); }
        }

        /// <summary>
        /// The loadings: pattern Z, structure S and factor correlations Phi, rotated as asked.
        /// </summary>
        public RotatedFactors Factors
        {
            // The rotation may be null; RotatedFactors then falls back to the unrotated loadings.
            get { return Result == null ? null : new RotatedFactors(Result, Compute().Item2, RotationName); }
        }

        public string RotationName
        {
            get
            {
                if (Compute().Item2 == null)
                    return "";
                // Follows Rotate's choice: Promax is oblique and Varimax orthogonal whatever
                // RotationType says, and every other method follows RotationType. Since && binds
                // tighter than ||, Quartimax with Oblique gives "(Quartimax, oblique)".
                bool oblique = RotationMethod == RotationMethods.Promax || RotationMethod != RotationMethods.Varimax && RotationType == RotationTypes.Oblique;
                return string.Format("({0}, {1})", RotationMethod, oblique ? "oblique" : "orthogonal");
            }
        }

        public class Extraction
        {
            internal Extraction(IList<string> names, CommonFactors factors)
            {
                // One row per variable, matched to the factor results by position.
                F = names.Select((n, i) => new VariableFactors(n, factors.Uniquenesses[i], factors.Communalities[i])).ToList();
            }

            public List<VariableFactors> F { get; private set; }
        }

        public class VariableFactors
        {
            internal VariableFactors(string name, double uniqueness, double communality)
            {
                Name = name;
                Uniqueness = uniqueness;
                Communality = communality;
            }

            public string Name { get; private set; }

            public double Uniqueness { get; private set; }

            public double Communality { get; private set; }
        }

        public class RotatedFactors
        {
            internal RotatedFactors(CommonFactors factors, FactorRotation rotation, string name)
            {
                RotationName = name;
                // Without a rotation, the pattern and the structure are both the unrotated
                // loadings.
                Z = rotation == null ? factors.Loadings : rotation.Pattern;
                S = rotation == null ? factors.Loadings : rotation.Structure;
                if (rotation != null)
                    Phi = rotation.Phi;
                else
                {
                    // The m by m identity, as for uncorrelated factors.
                    Phi = new double[factors.M, factors.M];
                    for (int j = 0; j < factors.M; j++)
                        Phi[j, j] = 1;
                }
            }

            public string RotationName { get; private set; }

            public double[,] Z { get; private set; }

            public double[,] S { get; private set; }

            public double[,] Phi { get; private set; }
        }

        /// <summary>
        /// A single member, which is also ExtractionMethod's default.
        /// </summary>
        public enum ExtractionMethods
        {
            MaximumLikelihood,
        }

        /// <summary>
        /// The chi-square test of H0: the number of factors suffices (Test; none when the model
        /// has no degrees of freedom).
        /// </summary>
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
        {
            public override IList<Hypotheses> HypothesesList
            {
                get
                {
                    var task = Parent as CommonFactorsTask;
                    int m = task == null ? 1 : task.NumberOfFactorsToExtract;
                    // One-tailed, and the wording follows the factor count: 1 gives "1 factor is
                    // sufficient", 3 gives "3 factors are sufficient".
                    return new[] { new Hypotheses(H1.OneTailedGreaterThan, string.Format("{0} factor{1} sufficient", m, m == 1 ? " is" : "s are"), "more factors are needed") };
                }
            }

            public X2Test Test
            {
                get
                {
                    var task = Parent as CommonFactorsTask;
                    // Null without a CommonFactorsTask parent or without a result, including a
                    // failed extraction.
                    return task == null || task.Result == null ? null : task.Result.Test;
                }
            }
        }

        /// <summary>
        /// Varimax is 0, so it is RotationMethod's default.
        /// </summary>
        public enum RotationMethods
        {
            Varimax,
            Promax,
            CrawfordFerguson,
            CFVarimax,
            CFQuartimax,
            CFEquamax,
            CFParsimax,
            CFFactorParsimony,
            Oblimin,
            OQuartimin,
            OBiquartimin,
            OCovarimin,
            Geomin,
            Quartimax,
            Equamax,
        }

        /// <summary>
        /// None is 0, so a new task does not rotate until RotationType changes.
        /// </summary>
        public enum RotationTypes
        {
            None,
            Orthogonal,
            Oblique,
        }
    }
}
