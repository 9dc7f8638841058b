/*
 * Configures and computes the straight-line fit of the test method on the comparative method from
 * the controller's paired values, with Pairs[0] as X and Pairs[1] as Y. Options live in persisted
 * fields and are changed through SetOption. The Fit property builds a DemingFit, SimpleLSFit or
 * PassingBablokFit inside Cached according to FitType, and returns null for the other fit types.
 * Parameters, Covariance and Syx read that one fit whatever its class. ModelEquation, the residual
 * subtasks and the CUSUM linearity subtask all go through Parameters, so each of them yields null
 * when no intercept is available. FitLambda is read only on the Deming path and can throw
 * PropertyException there.
 */
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.FitModel;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MethodComparison.Tasks.Quantitative
{
    /// <summary>
    /// The fit of Y1 (test method) on Y0 (comparative method). Written: ordinary and weighted
    /// least squares, ordinary and weighted Deming (variance ratio λ, jackknife SEs, t tests) and
    /// Passing-Bablok (rank or bootstrap intervals), residuals and the CUSUM linearity test; the
    /// polynomial fits and the commutability predictions are left as declared.
    /// </summary>
    public class YonXFitTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// Ordinary Deming is the default, so a fresh task reaches FitLambda, and therefore the λ
        /// and SD checks, on its first fit.
        /// </summary>
        [PersistMember("FitType")]
        private FitTypes _fitType = FitTypes.OrdinaryDeming;

        /// <summary>
        /// Read only while IsLambdaSpecified holds, that is, unless both SDs are positive;
        /// FitLambda rejects a value that is not above 0, including NaN.
        /// </summary>
        [PersistMember("Lambda")]
        private double _lambda = 1;

        [PersistMember("ParameterConfidenceLevel")]
        private ConfidenceLevel _parameterConfidenceLevel = new ConfidenceLevel(0.95);

        [PersistMember("ShowParameterEstimates")]
        private bool _showParameterEstimates = true;

        /// <summary>
        /// The stored choice is only read through ComputationMethod, which overrides it for every
        /// fit but Passing-Bablok, so the field keeps a bootstrap choice across fit-type changes.
        /// </summary>
        [PersistMember("ComputationMethod")]
        private ComputationMethods _computationMethod = ComputationMethods.Jackknife;

        [PersistMember("ImprecisionSpecification")]
        private ImprecisionSpecifications _imprecisionSpecification = ImprecisionSpecifications.Specified;

        /// <summary>
        /// NaN means "not given": IsLambdaSpecified tests ImprecisionX &gt; 0, which is false for
        /// NaN, so the λ path is taken until both SDs are set.
        /// </summary>
        [PersistMember("ImprecisionX")]
        private double _imprecisionX = double.NaN;

        [PersistMember("ImprecisionY")]
        private double _imprecisionY = double.NaN;

        [PersistMember("PassingBablokMethod")]
        private PassingBablokMethods _passingBablokMethod;

        /// <summary>
        /// Passed to PassingBablokFit only when IsBootstrapped; otherwise the fit receives 0
        /// replications.
        /// </summary>
        [PersistMember("BootstrapReplications")]
        private int _bootstrapReplications = 1000;

        /// <summary>
        /// Handed to PassingBablokFit even when no bootstrap runs.
        /// </summary>
        [PersistMember("Seed")]
        private int _seed;

        [PersistMember("ShowBootstrapOptions")]
        private bool _showBootstrapOptions;

        [PersistMember("FitConfidenceLevel")]
        private ConfidenceLevel _fitConfidenceLevel = new ConfidenceLevel(0.95);

        [PersistMember("PredictionConfidenceLevel")]
        private ConfidenceLevel _predictionConfidenceLevel = new ConfidenceLevel(0.95);

        [PersistMember("PredictionMethod")]
        private PredictionMethods _predictionMethod = PredictionMethods.CLSI;

        [PersistMember("PredictionIntervalSD")]
        private FutureObservations _predictionIntervalSD;

        [PersistMember("SimultaneousConfidenceBand")]
        private bool _simultaneousConfidenceBand;

        [PersistMember("SimultaneousPredictionInterval")]
        private bool _simultaneousPredictionInterval;

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        [PersistMember("Residuals")]
        private ResidualsTask _residuals;

        [PersistMember("Linearity")]
        private LinearityTask _linearity;

        public YonXFitTask()
        {
            // Only the parameter hypothesis test gets an instance here; the residuals and
            // linearity subtask fields start out null.
            HypothesisTest = new HypothesisTestTask();
        }

        public FitTypes FitType
        {
            get { return _fitType; }
            set { SetOption(ref _fitType, value); }
        }

        public double Lambda
        {
            get { return _lambda; }
            set { SetOption(ref _lambda, value); }
        }

        public ConfidenceLevel ParameterConfidenceLevel
        {
            get { return _parameterConfidenceLevel; }
            set { SetOption(ref _parameterConfidenceLevel, value); }
        }

        public bool ShowParameterEstimates
        {
            get { return _showParameterEstimates; }
            set { SetOption(ref _showParameterEstimates, value); }
        }

        /// <summary>
        /// How the intervals are computed: Deming's SEs by the jackknife; Passing-Bablok's
        /// intervals by its rank method (Theoretical) or by the bootstrap (percentile intervals).
        /// </summary>
        public ComputationMethods ComputationMethod
        {
            // Derived on every read rather than stored, so the reported method always matches the
            // current fit type.
            get
            {
                // Under Passing-Bablok, any stored value other than the bootstrap maps to the rank
                // method, so Jackknife stored earlier reads back as PassingBablok.
                if (FitType == FitTypes.PassingBablok)
                    return _computationMethod == ComputationMethods.QuantitativeBootstrap ? ComputationMethods.QuantitativeBootstrap : ComputationMethods.PassingBablok;
                // Every fit other than Passing-Bablok reports Jackknife. A bootstrap chosen under
                // Passing-Bablok therefore shows Jackknife after a switch to Deming, and returns
                // once Passing-Bablok is chosen again.
                return ComputationMethods.Jackknife;
            }
            set { SetOption(ref _computationMethod, value); }
        }

        /// <summary>
        /// The methods' imprecision: fixed (Specified: the SDs of X and Y, or their variance
        /// ratio λ) or estimated from replicates (Estimated; replicates are not read yet).
        /// </summary>
        public ImprecisionSpecifications ImprecisionSpecification
        {
            get { return _imprecisionSpecification; }
            set { SetOption(ref _imprecisionSpecification, value); }
        }

        /// <summary>
        /// Deming's variance ratio is the given λ unless both SDs are given (λ = SD X² / SD Y²).
        /// </summary>
        public bool IsLambdaSpecified
        {
            // Example: ImprecisionX = 2 and ImprecisionY = NaN gives true, so Lambda is used. With
            // 2 and 4 it gives false, and the SDs take over.
            get { return !(ImprecisionX > 0 && ImprecisionY > 0); }
        }

        public double ImprecisionX
        {
            get { return _imprecisionX; }
            set { SetOption(ref _imprecisionX, value); }
        }

        public double ImprecisionY
        {
            get { return _imprecisionY; }
            set { SetOption(ref _imprecisionY, value); }
        }

        /// <summary>
        /// The variance ratio the Deming fit uses.
        /// </summary>
        internal double FitLambda
        {
            get
            {
                // Checked first, so an Estimated specification throws even when a valid λ or valid
                // SDs are present.
                if (ImprecisionSpecification == ImprecisionSpecifications.Estimated)
                    throw new PropertyException(this, "ImprecisionSpecification", new System.Exception("Estimating the methods' imprecision needs replicates: choose Fixed and give the SDs or λ."));
                // The λ check applies only on the λ path; when both SDs are given, Lambda may hold
                // any value.
                if (IsLambdaSpecified && !(Lambda > 0))
                    throw new PropertyException(this, "Lambda", new System.Exception("The variance ratio λ must be greater than 0."));
                // Example: ImprecisionX = 2 and ImprecisionY = 4 give λ = 4 / 16 = 0.25. Both SDs
                // are known to be positive here, so the division has a nonzero denominator.
                return IsLambdaSpecified ? Lambda : ImprecisionX * ImprecisionX / (ImprecisionY * ImprecisionY);
            }
        }

        public PassingBablokMethods PassingBablokMethod
        {
            get { return _passingBablokMethod; }
            set { SetOption(ref _passingBablokMethod, value); }
        }

        public bool IsBootstrapped
        {
            // True only for a Passing-Bablok fit with the bootstrap stored, because
            // ComputationMethod masks the stored value otherwise.
            get { return ComputationMethod == ComputationMethods.QuantitativeBootstrap; }
        }

        public bool ShowBootstrapOptions
        {
            get { return _showBootstrapOptions; }
            set { SetOption(ref _showBootstrapOptions, value); }
        }

        public void CustomizeBootstrap()
        {
            // Toggles the visibility flag; each call flips it, so two calls restore the original
            // state.
            ShowBootstrapOptions = !ShowBootstrapOptions;
        }

        public int BootstrapReplications
        {
            get { return _bootstrapReplications; }
            set { SetOption(ref _bootstrapReplications, value); }
        }

        public int Seed
        {
            get { return _seed; }
            set { SetOption(ref _seed, value); }
        }

        public ConfidenceLevel FitConfidenceLevel
        {
            get { return _fitConfidenceLevel; }
            set { SetOption(ref _fitConfidenceLevel, value); }
        }

        public ConfidenceLevel PredictionConfidenceLevel
        {
            get { return _predictionConfidenceLevel; }
            set { SetOption(ref _predictionConfidenceLevel, value); }
        }

        public PredictionMethods PredictionMethod
        {
            get { return _predictionMethod; }
            set { SetOption(ref _predictionMethod, value); }
        }

        public FutureObservations PredictionIntervalSD
        {
            get { return _predictionIntervalSD; }
            set { SetOption(ref _predictionIntervalSD, value); }
        }

        public bool SimultaneousConfidenceBand
        {
            get { return _simultaneousConfidenceBand; }
            set { SetOption(ref _simultaneousConfidenceBand, value); }
        }

        public bool SimultaneousPredictionInterval
        {
            get { return _simultaneousPredictionInterval; }
            set { SetOption(ref _simultaneousPredictionInterval, value); }
        }

        public HypothesisTestTask HypothesisTest
        {
            get { return _hypothesisTest; }
            set { SetOption(ref _hypothesisTest, value); }
        }

        /// <summary>
        /// The residuals of the fitted line (plot, histogram) and the CUSUM test of linearity.
        /// </summary>
        public ResidualsTask Residuals
        {
            get { return _residuals; }
            set { SetOption(ref _residuals, value); }
        }

        public LinearityTask Linearity
        {
            get { return _linearity; }
            set { SetOption(ref _linearity, value); }
        }

        public object Fit
        {
            get
            {
                // Parameters, Covariance, Syx, FitImprecisionX and FitImprecisionY all read this
                // property, so they all work from the fit object this factory returns.
                return Cached<object>(() =>
                {
                    // Pairs[0] is used as the comparative (X) values and Pairs[1] as the test (Y)
                    // values in every branch below.
                    double[][] p = DescriptivesTask.ControllerOf(Analysis).Pairs;
                    // FitLambda runs only on this branch, so its PropertyExceptions surface when
                    // the fit is requested, not when the option is set.
                    if (FitType == FitTypes.OrdinaryDeming || FitType == FitTypes.WeightedDeming)
                        return new DemingFit(p[0], p[1], FitLambda, FitType == FitTypes.WeightedDeming, ParameterConfidenceLevel);
                    if (FitType == FitTypes.OrdinaryLeastSquares || FitType == FitTypes.WeightedLeastSquares)
                        return new SimpleLSFit(p[0], p[1], FitType == FitTypes.WeightedLeastSquares, ParameterConfidenceLevel);
                    // Zero replications are passed unless the bootstrap is selected; the same Seed
                    // is passed either way.
                    if (FitType == FitTypes.PassingBablok)
                        return new PassingBablokFit(p[0], p[1], ParameterConfidenceLevel, IsBootstrapped ? BootstrapReplications : 0, Seed);
                    // Linear, Quadratic, Selective, ConstrainedM1 and QuadraticLeastSquares reach
                    // this point. Parameters then returns false, and ModelEquation, the residual
                    // values and the CUSUM test all come back null.
                    return null;
                });
            }
        }

        /// <summary>
        /// The fitted line, Y1 = a + b Y0.
        /// </summary>
        public string ModelEquation
        {
            get
            {
                MethodComparisonAnalysisController c = DescriptivesTask.ControllerOf(Analysis);
                DemingFit.Parameter a, b;
                // A null result here also covers a fit type that has no branch in Fit.
                if (!Parameters(out a, out b))
                    return null;
                double slope = b.Estimate.Estimate, intercept = a.Estimate.Estimate;
                // The sign is written separately and the slope is printed as its absolute value.
                // Example: intercept 1.5 and slope −0.98 print as "<Method1> = 1.5 - 0.98
                // <Method0>", not "+ -0.98"; G6 keeps six significant digits.
                return string.Format("{0} = {1:G6} {2} {3:G6} {4}", c.Method1, intercept, slope < 0 ? "-" : "+", System.Math.Abs(slope), c.Method0);
            }
        }

        /// <summary>
        /// The fitted line's intercept and slope, whatever the fit.
        /// </summary>
        internal bool Parameters(out DemingFit.Parameter intercept, out DemingFit.Parameter slope)
        {
            object fit = Fit;
            // The type tests run in order Deming, Passing-Bablok, least squares. A null fit or any
            // other object leaves both parameters null.
            intercept = fit is DemingFit ? ((DemingFit)fit).Intercept : fit is PassingBablokFit ? ((PassingBablokFit)fit).Intercept : fit is SimpleLSFit ? ((SimpleLSFit)fit).Intercept : null;
            slope = fit is DemingFit ? ((DemingFit)fit).Slope : fit is PassingBablokFit ? ((PassingBablokFit)fit).Slope : fit is SimpleLSFit ? ((SimpleLSFit)fit).Slope : null;
            // Success is judged by the intercept alone; callers then read both a and b without
            // checking the slope.
            return intercept != null;
        }

        /// <summary>
        /// The covariance matrix of the fit's (intercept, slope): least squares' formula, Deming's
        /// jackknife, Passing-Bablok's bootstrap (null with its rank intervals).
        /// </summary>
        internal double[,] Covariance
        {
            get
            {
                object fit = Fit;
                // Null for any fit outside the three handled classes as well as for
                // Passing-Bablok's rank intervals.
                return fit is DemingFit ? ((DemingFit)fit).Covariance : fit is PassingBablokFit ? ((PassingBablokFit)fit).Covariance : fit is SimpleLSFit ? ((SimpleLSFit)fit).Covariance : null;
            }
        }

        /// <summary>
        /// The SD of the vertical residuals about the line (NaN for Passing-Bablok).
        /// </summary>
        internal double Syx
        {
            // PredictTask passes √(SE² + Syx²) to its interval helper, which returns null for a
            // NaN SE, so a Passing-Bablok fit gives no individual prediction interval there.
            get { return Fit is DemingFit ? ((DemingFit)Fit).Syx : Fit is SimpleLSFit ? ((SimpleLSFit)Fit).Syx : double.NaN; }
        }

        /// <summary>
        /// The methods' SDs (weighted Deming: CVs) the Deming fit implies.
        /// </summary>
        public double FitImprecisionX
        {
            // NaN for least squares, for Passing-Bablok and when no fit is built.
            get { return Fit is DemingFit ? ((DemingFit)Fit).FitImprecisionX : double.NaN; }
        }

        public double FitImprecisionY
        {
            get { return Fit is DemingFit ? ((DemingFit)Fit).FitImprecisionY : double.NaN; }
        }

        public enum ComputationMethods
        {
            PassingBablok,
            QuantitativeBootstrap,
            Jackknife,
            /// <summary>
            /// Each alias shares its target's underlying value, so a comparison against either name
            /// gives the same result, and ComputationMethod returns the target's value.
            /// </summary>
            Jacknife = Jackknife,
            Bootstrap = QuantitativeBootstrap,
            Theoretical = PassingBablok,
        }

        /// <summary>
        /// The ribbon passes its fits under second names: Cubic/CUBIC Ordinary Deming,
        /// Quartic/FOURTH Weighted Deming, ResetModel/LOGISTIC Passing-Bablok, LINEAR ordinary and
        /// QUADRATIC weighted least squares; the pane's Deming options read Deming.
        /// </summary>
        public enum FitTypes
        {
            /// <summary>
            /// Linear, Quadratic, Selective, ConstrainedM1 and QuadraticLeastSquares have no branch
            /// in Fit; choosing one of them yields no fit.
            /// </summary>
            Linear,
            Quadratic,
            Selective,
            ConstrainedM1,
            OrdinaryLeastSquares,
            WeightedLeastSquares,
            OrdinaryDeming,
            WeightedDeming,
            PassingBablok,
            QuadraticLeastSquares,
            /// <summary>
            /// Because the aliases share values, FitType never distinguishes an alias from its
            /// target: Cubic compares equal to OrdinaryDeming in Fit.
            /// </summary>
            Deming = OrdinaryDeming,
            Cubic = OrdinaryDeming,
            Quartic = WeightedDeming,
            ResetModel = PassingBablok,
            OrdinaryLS = OrdinaryLeastSquares,
            WeightedLS = WeightedLeastSquares,
            LINEAR = OrdinaryLeastSquares,
            QUADRATIC = WeightedLeastSquares,
            CUBIC = OrdinaryDeming,
            FOURTH = WeightedDeming,
            LOGISTIC = PassingBablok,
        }

        public enum FutureObservations
        {
            MeanMethod1MeanMethod2,
            FixedMethod1Method2,
            Method1Method2,
        }

        /// <summary>
        /// Student's t tests of the fit's parameters: the intercept against 0 and the slope against
        /// 1 (no constant or proportional difference between the methods).
        /// </summary>
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.YonXFitTask.TestIds>
        {
            public override System.Collections.Generic.IList<Hypotheses> HypothesesList
            {
                // A single pair of hypotheses covers both parameters: the intercept against 0 and
                // the slope against 1.
                get { return new[] { new Hypotheses(H1.TwoTailedNotEqual, "α = 0, β = 1", "α ≠ 0, β ≠ 1") }; }
            }
        }

        public enum ImprecisionSpecifications
        {
            Estimated,
            Specified,
            /// <summary>
            /// Data and Fixed share values with Estimated and Specified, so Data triggers the same
            /// exception in FitLambda as Estimated.
            /// </summary>
            Data = Estimated,
            Fixed = Specified,
        }

        public class LinearityTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("CusumPlot")]
            private CusumPlotTask _cusumPlot;

            [PersistMember("HypothesisTest")]
            private HypothesisTestTask _hypothesisTest;

            public CusumPlotTask CusumPlot { get { return _cusumPlot; } set { SetOption(ref _cusumPlot, value); } }
            public HypothesisTestTask HypothesisTest { get { return _hypothesisTest; } set { SetOption(ref _hypothesisTest, value); } }

            /// <summary>
            /// Passing & Bablok's CUSUM test about the fitted line (whatever the fit).
            /// </summary>
            public PassingBablokFit.CusumLinearityTest Test
            {
                get
                {
                    return Cached(() =>
                    {
                        // Parent is cast to YonXFitTask, so this subtask works only when owned by
                        // that task; any other parent throws InvalidCastException.
                        var fit = (YonXFitTask)Parent;
                        DemingFit.Parameter a, b;
                        // No parameters means no test, and the CUSUM plot and linearity hypothesis
                        // test then see null.
                        if (!fit.Parameters(out a, out b))
                            return null;
                        double[][] p = DescriptivesTask.ControllerOf(Analysis).Pairs;
                        // The line's a and b come from whichever fit is active, so the CUSUM is
                        // computed about a Deming or least-squares line as well as a
                        // Passing-Bablok one.
                        return new PassingBablokFit.CusumLinearityTest(p[0], p[1], a.Estimate.Estimate, b.Estimate.Estimate);
                    });
                }
            }

            public class CusumPlotTask : IxmeRa.Analyses.Analysis.SubTask
            {
                public IxmeRa.Statistics.Plots.XYPlot Plot
                {
                    get
                    {
                        return Cached(() =>
                        {
                            // Shares the parent's cached test rather than recomputing it.
                            var test = ((LinearityTask)Parent).Test;
                            if (test == null)
                                return null;
                            var plot = new IxmeRa.Statistics.Plots.XYPlot("Rank along the line", "Cusum");
                            // Points are placed at positions 1 to n in the order of test.Cusum, so
                            // the x axis is a position index rather than a data value.
                            plot.AddXY("Cusum", test.Cusum.Select((c, i) => new IxmeRa.Stdlib.Geomerty.PointD(i + 1, c)));
                            plot.UpdateAxes();
                            return plot;
                        });
                    }
                }
            }

            public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.YonXFitTask.LinearityTask.TestIds>
            {
                public override System.Collections.Generic.IList<Hypotheses> HypothesesList
                {
                    get { return new[] { new Hypotheses(H1.TwoTailedNotEqual, "linear", "not linear", "the relationship is linear", "the relationship is not linear") }; }
                }

                public PassingBablokFit.CusumLinearityTest Test
                {
                    // Exposes the same test object as LinearityTask.Test, so the plot and the
                    // hypothesis report show one computation.
                    get { return ((LinearityTask)Parent).Test; }
                }
            }

            public enum TestIds
            {
                /// <summary>
                /// The only identifier; the enum serves as the generic argument of the
                /// hypothesis-test base class.
                /// </summary>
                KolmogorovSmirnov,
            }
        }

        public enum PassingBablokMethods
        {
            PartI,
            PartIII,
        }

        public enum PredictionMethods
        {
            Generalized,
            CLSI,
        }

        public class ResidualsTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("Histogram")]
            private HistogramPlotTask _histogram;

            [PersistMember("ResidualPlot")]
            private ResidualPlotTask _residualPlot;

            [PersistMember("ResidualType")]
            private ResidualTypes _residualType;

            public HistogramPlotTask Histogram { get { return _histogram; } set { SetOption(ref _histogram, value); } }
            public ResidualPlotTask ResidualPlot { get { return _residualPlot; } set { SetOption(ref _residualPlot, value); } }
            public ResidualTypes ResidualType { get { return _residualType; } set { SetOption(ref _residualType, value); } }

            /// <summary>
            /// The vertical residuals y − (a + b x) of the fitted line, raw or standardized (over
            /// their SD).
            /// </summary>
            public double[] Values
            {
                get
                {
                    return Cached(() =>
                    {
                        DemingFit.Parameter a, b;
                        if (!((YonXFitTask)Parent).Parameters(out a, out b))
                            return null;
                        double[][] p = DescriptivesTask.ControllerOf(Analysis).Pairs;
                        // Vertical residual yᵢ − (a + b xᵢ). Example: a = 1, b = 0.5, x = 4 and y
                        // = 3.5 give 3.5 − 1 − 2 = 0.5. The index pairs p[0] and p[1], which are
                        // taken to be the same length.
                        double[] r = p[0].Select((x, i) => p[1][i] - a.Estimate.Estimate - b.Estimate.Estimate * x).ToArray();
                        // Standardizing divides every raw residual by one SD over all of them, so
                        // the values keep their signs and relative sizes.
                        if (ResidualType == ResidualTypes.Standardized)
                        {
                            double sd = new IxmeRa.Core.Statistics.SampleMoments(r).SD;
                            r = r.Select(v => v / sd).ToArray();
                        }
                        return r;
                    });
                }
            }

            public class HistogramPlotTask : IxmeRa.Analyses.Analysis.SubTask
            {
                public IxmeRa.Statistics.Plots.Histogram Plot
                {
                    get
                    {
                        return Cached(() =>
                        {
                            double[] r = ((ResidualsTask)Parent).Values;
                            if (r == null)
                                return null;
                            // The sample is labelled "Residual" even when the values are
                            // standardized.
                            return new IxmeRa.Statistics.Plots.Histogram(DescriptivesTask.SampleOf("Residual", r));
                        });
                    }
                }
            }

            public class ResidualPlotTask : IxmeRa.Analyses.Analysis.SubTask
            {
                [PersistMember("Type")]
                private Types _type;

                public Types Type { get { return _type; } set { SetOption(ref _type, value); } }

                /// <summary>
                /// The residuals against X, or against the rank of X.
                /// </summary>
                public IxmeRa.Statistics.Plots.XYPlot Plot
                {
                    get
                    {
                        return Cached(() =>
                        {
                            var residuals = (ResidualsTask)Parent;
                            // Null residuals, from a missing fit, give a null plot rather than an
                            // empty one.
                            double[] r = residuals.Values;
                            if (r == null)
                                return null;
                            MethodComparisonAnalysisController c = DescriptivesTask.ControllerOf(Analysis);
                            double[] x = c.Pairs[0];
                            bool ranks = Type == Types.RanksOfPointWeightsAgainstResiduals;
                            // Rank is the count of strictly smaller X values plus 1, so ties share
                            // the lowest rank. Example: x = {3, 1, 3} gives ranks {2, 1, 2}. The
                            // count scans all values for each point, so the cost grows with n².
                            double[] at = ranks ? x.Select(v => (double)(x.Count(u => u < v) + 1)).ToArray() : x;
                            // The axis titles follow both the plot type and the residual type, so
                            // the two options can be changed independently.
                            var plot = new IxmeRa.Statistics.Plots.XYPlot(ranks ? "Rank of " + c.Method0 : c.Method0.ToString(), residuals.ResidualType == ResidualTypes.Standardized ? "Standardized residual" : "Residual");
                            plot.AddXY("Residuals", at.Select((v, i) => new IxmeRa.Stdlib.Geomerty.PointD(v, r[i])));
                            // The reference line named "Zero" spans the minimum to the maximum of
                            // the plotted positions, so it covers ranks or X values to match the
                            // chosen type.
                            plot.Fits.Add(IxmeRa.Statistics.Plots.XYPlot.Fit.Line("Zero", 0, 0, new IxmeRa.Stdlib.Maths.Interval(at.Min(), at.Max())));
                            plot.UpdateAxes();
                            return plot;
                        });
                    }
                }

                public enum Types
                {
                    ResidualsAgainstX,
                    /// <summary>
                    /// Only this member selects the rank positions above; every other value plots
                    /// against the raw X.
                    /// </summary>
                    RanksOfPointWeightsAgainstResiduals,
                }
            }

            public enum ResidualTypes
            {
                /// <summary>
                /// The field's default value, so residuals are raw unless Standardized is chosen.
                /// </summary>
                Raw,
                Standardized,
            }
        }

        public enum TestIds
        {
            /// <summary>
            /// The only identifier; it serves as the generic argument of the parameter hypothesis
            /// test.
            /// </summary>
            StudentT,
        }
    }
}
