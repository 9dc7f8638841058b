using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.RelatedSamples;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MethodComparison.Tasks.Quantitative
{
    /// <summary>
    /// The fit of the differences D = Y1 − Y0 on Z (the average of the methods): the bias and the
    /// limits of agreement. Written: the constant (Bland-Altman parametric) limits; the
    /// regression-based and non-parametric limits are left as declared.
    /// </summary>
    public class DonZFitTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("BiasEstimator")]
        private FitTypes _biasEstimator = FitTypes.Mean;

        [PersistMember("MeanFunction")]
        private RelationshipTypes _meanFunction;

        [PersistMember("SDFunction")]
        private RelationshipTypes _sdFunction;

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
        /// The tests of the mean and SD functions and the fit's parameter table belong to the
        /// regression-based fit, which is not written.
        /// </summary>
        public bool TestFunctions
        {
            get { return false; }
        }

        public bool ShowParameterEstimates
        {
            get { return false; }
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
        /// The differences are Y1 − Y0 (the ratio and relative differences are not written).
        /// </summary>
        public DescriptivesTask.DifferencePlotTask.YAxes D
        {
            get { return DescriptivesTask.DifferencePlotTask.YAxes.Difference; }
        }

        public double[] Differences
        {
            get
            {
                double[][] p = DescriptivesTask.ControllerOf(Analysis).Pairs;
                return p[1].Select((y, i) => y - p[0][i]).ToArray();
            }
        }

        /// <summary>
        /// The limits of agreement: the Bland-Altman parametric limits for a constant mean and SD;
        /// null (not written) for the regression-based and quantile limits.
        /// </summary>
        public object LoA
        {
            get
            {
                return Cached<object>(() =>
                {
                    if (MeanFunction != RelationshipTypes.Constant || SDFunction != RelationshipTypes.Constant
                        || (LoAEstimator != LoAEstimators.BlandAltman && LoAEstimator != LoAEstimators.Normal))
                        return null;
                    return new BlandAltmanLoAEstimator(Differences, LoALevel.Level, ParameterConfidenceLevel);
                });
            }
        }
        public enum FitTypes
        {
            Mean,
            Median,
            Simple,
            Line,
            LINEAR,
            POWER,
        }

        public enum LoABetweenMeasurements
        {
            Individual,
            Mean,
            Single = Individual,
        }

        public enum LoAEstimators
        {
            BlandAltman,
            Quantiles,
            Normal,
            Qb,
            Proportional,
            Heteroscedastic,
            REGRESSION,
            BLAND_ALTMAN = BlandAltman,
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
