using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.RelatedSamples;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MethodComparison.Tasks.Quantitative
{
    /// <summary>
    /// The fit of the differences D = Y1 − Y0 on Z (the average of the methods): the bias and the
    /// limits of agreement: Bland-Altman's parametric, the non-parametric (quantile) and the
    /// regression-based limits.
    /// </summary>
    public class DonZFitTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("BiasEstimator")]
        private FitTypes _biasEstimator = FitTypes.Mean;

        [PersistMember("MeanFunction")]
        private RelationshipTypes _meanFunction;

        [PersistMember("SDFunction")]
        private RelationshipTypes _sdFunction;

        [PersistMember("TestFunctions")]
        private bool _testFunctions = true;

        [PersistMember("ShowParameterEstimates")]
        private bool _showParameterEstimates = true;

        [PersistMember("D")]
        private DescriptivesTask.DifferencePlotTask.YAxes _d = DescriptivesTask.DifferencePlotTask.YAxes.Difference;

        [PersistMember("Z")]
        private DescriptivesTask.DifferencePlotTask.XAxes _z = DescriptivesTask.DifferencePlotTask.XAxes.Average;

        [PersistMember("LoAEstimator")]
        private LoAEstimators _loAEstimator;

        [PersistMember("ShowLoAEstimates")]
        private bool _showLoAEstimates = true;

        [PersistMember("LoALevel")]
        private ConfidenceLevel _loALevel = new ConfidenceLevel(0.95);

        [PersistMember("ParameterConfidenceLevel")]
        private ConfidenceLevel _parameterConfidenceLevel = new ConfidenceLevel(0.95);

        public FitTypes BiasEstimator
        {
            get { return _biasEstimator; }
            set { SetOption(ref _biasEstimator, value); }
        }

        public RelationshipTypes MeanFunction
        {
            get { return _meanFunction; }
            set { SetOption(ref _meanFunction, value); }
        }

        public RelationshipTypes SDFunction
        {
            get { return _sdFunction; }
            set { SetOption(ref _sdFunction, value); }
        }

        public LoAEstimators LoAEstimator
        {
            get { return _loAEstimator; }
            set { SetOption(ref _loAEstimator, value); }
        }

        /// <summary>
        /// Whether the regression-based fit's table shows the tests of its slopes (no proportional
        /// bias, a constant SD).
        /// </summary>
        public bool TestFunctions
        {
            get { return _testFunctions; }
            set { SetOption(ref _testFunctions, value); }
        }

        public bool ShowParameterEstimates
        {
            get { return _showParameterEstimates; }
            set { SetOption(ref _showParameterEstimates, value); }
        }

        public bool ShowLoAEstimates
        {
            get { return _showLoAEstimates; }
            set { SetOption(ref _showLoAEstimates, value); }
        }

        /// <summary>
        /// The proportion of differences the limits are to hold (95%: d̄ ± 1.96 s).
        /// </summary>
        public ConfidenceLevel LoALevel
        {
            get { return _loALevel; }
            set { SetOption(ref _loALevel, value); }
        }

        /// <summary>
        /// Without replicates the SD of the differences is that of single measurements.
        /// </summary>
        public LoABetweenMeasurements LoASD
        {
            get { return LoABetweenMeasurements.Individual; }
        }

        public ConfidenceLevel ParameterConfidenceLevel
        {
            get { return _parameterConfidenceLevel; }
            set { SetOption(ref _parameterConfidenceLevel, value); }
        }

        /// <summary>
        /// What the differences are fitted against: the average of the methods or X (Y0).
        /// </summary>
        public DescriptivesTask.DifferencePlotTask.XAxes Z
        {
            get { return _z; }
            set { SetOption(ref _z, value); }
        }

        /// <summary>
        /// What is fitted: the differences Y1 − Y0, the ratios Y1 / Y0 or the relative differences
        /// (Y1 − Y0) / average (the other plot axes fall back to the differences).
        /// </summary>
        public DescriptivesTask.DifferencePlotTask.YAxes D
        {
            get { return _d; }
            set { SetOption(ref _d, value); }
        }

        public double[] Differences
        {
            get
            {
                double[][] p = DescriptivesTask.ControllerOf(Analysis).Pairs;
                return p[1].Select((y, i) => DescriptivesTask.DifferencePlotTask.Difference(D, p[0][i], y)).ToArray();
            }
        }

        /// <summary>
        /// The limits of agreement: non-parametric (quantiles; the median bias) for a constant mean
        /// and SD, Bland-Altman's parametric limits for a constant mean and SD, else the
        /// regression-based limits on Z.
        /// </summary>
        public object LoA
        {
            get
            {
                return Cached<object>(() =>
                {
                    bool constant = MeanFunction == RelationshipTypes.Constant && SDFunction == RelationshipTypes.Constant;
                    if (constant && (LoAEstimator == LoAEstimators.Quantiles || BiasEstimator == FitTypes.Median))
                        return new NonParametricLoAEstimator(Differences, LoALevel.Level, ParameterConfidenceLevel);
                    if (constant)
                        return new BlandAltmanLoAEstimator(Differences, LoALevel.Level, ParameterConfidenceLevel);
                    return new BlandAltmanLoARegress(ZValues, Differences, MeanFunction == RelationshipTypes.Linear, SDFunction == RelationshipTypes.Linear, LoALevel.Level, ParameterConfidenceLevel);
                });
            }
        }

        /// <summary>
        /// Z of each difference: the average of the methods, or X (Y0).
        /// </summary>
        public double[] ZValues
        {
            get
            {
                double[][] p = DescriptivesTask.ControllerOf(Analysis).Pairs;
                return Z == DescriptivesTask.DifferencePlotTask.XAxes.X ? p[0] : p[1].Select((y, i) => (y + p[0][i]) / 2).ToArray();
            }
        }
        /// <summary>
        /// The bias as the mean or the median difference; the ribbon passes them as Simple/LINEAR
        /// and Line/POWER.
        /// </summary>
        public enum FitTypes
        {
            Mean,
            Median,
            Simple = Mean,
            LINEAR = Mean,
            Line = Median,
            POWER = Median,
        }

        public enum LoABetweenMeasurements
        {
            Individual,
            Mean,
            Single = Individual,
        }

        /// <summary>
        /// Bland-Altman's parametric limits or the quantiles of the differences; the ribbon
        /// passes them as Normal/Proportional/BLAND_ALTMAN and Qb/Heteroscedastic/REGRESSION.
        /// </summary>
        public enum LoAEstimators
        {
            BlandAltman,
            Quantiles,
            Normal = BlandAltman,
            Proportional = BlandAltman,
            BLAND_ALTMAN = BlandAltman,
            Qb = Quantiles,
            Heteroscedastic = Quantiles,
            REGRESSION = Quantiles,
            Percentile = Quantiles,
        }

        public enum RelationshipTypes
        {
            Constant,
            Linear,
            CONSTANT = Constant,
        }
    }
}
