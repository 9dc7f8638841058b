using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    /// <summary>
    /// The X at which the fitted line predicts given values of Y (InversePredictions).
    /// </summary>
    public class InversePredictionTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("InversePredictionValues")]
        private List<PredictionValue> _inversePredictionValues = new List<PredictionValue>();

        [PersistMember("PredictionConfidenceLevel")]
        private ConfidenceLevel _predictionConfidenceLevel = 0.95;

        [PersistMember("ConfidenceBounds")]
        private Bounds _confidenceBounds = Bounds.Both;

        [PersistMember("ComputationMethod")]
        private IxmeRa.Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod _computationMethod;

        public List<PredictionValue> InversePredictionValues { get { return _inversePredictionValues; } set { SetOption(ref _inversePredictionValues, value); } }
        public ConfidenceLevel PredictionConfidenceLevel { get { return _predictionConfidenceLevel; } set { SetOption(ref _predictionConfidenceLevel, value); } }

        public ConfidenceBoundsChoice ConfidenceBounds
        {
            get { return ConfidenceBoundsChoice.Of(_confidenceBounds); }
            set { SetOption(ref _confidenceBounds, value.Bounds); }
        }

        public IList<ConfidenceBoundsChoice> ConfidenceBoundsList { get { return ConfidenceBoundsChoice.All; } }
        public IxmeRa.Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod ComputationMethod { get { return _computationMethod; } set { SetOption(ref _computationMethod, value); } }

        public string InversePredictedName
        {
            get { var c = LinearAnalysis.Of(this)?.Controller; return c == null || c.X == null ? "X" : c.X.ToString(); }
        }

        /// <summary>
        /// X for each value y₀ of InversePredictionValues on a fitted straight line (Y by one X,
        /// with a constant): x̂ = (y₀ − b₀)/b₁, and the set of x whose band about the line holds y₀
        /// (Fieller; Draper and Smith, Applied Regression Analysis, 3rd ed., 1998, sect. 3.2):
        /// (y₀ − b₀ − b₁x)² ≤ c² s² (k + x'(X'WX)⁻¹x) at x' = [1, x] (1/n + (x − x̄)²/Sxx unweighted,
        /// Predict Y's bands); k = 1 with c = t(1 − α/2; DFE)
        /// for an individual Y (Individual), k = 0 with the Working-Hotelling c = √(2F(1 − α; 2,
        /// DFE)) for the mean (Simultaneous). Null for other fits; an unbounded set gives no CI.
        /// </summary>
        public List<InversePredictionRow> InversePredictions
        {
            get
            {
                var linear = LinearAnalysis.Of(this);
                var fit = linear?.LinearFit;
                if (fit == null || !linear.Controller.IsSimpleModel || linear.SimpleFitType != LinearAnalysis.SimpleFitTypes.Line || !fit.HasConstant)
                    return null;
                double b0 = fit.Coefficients[0], b1 = fit.Coefficients[1];
                bool simultaneous = ComputationMethod == IxmeRa.Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod.WorkingHotelling;
                var rows = new List<InversePredictionRow>();
                int id = 0;
                foreach (var value in InversePredictionValues)
                {
                    id++;
                    double y0 = value.Value;
                    if (double.IsNaN(y0))
                        continue;
                    double x0 = (y0 - b0) / b1;
                    ConfidenceInterval ci = null;
                    if (PredictionConfidenceLevel.IsSpecified)
                    {
                        double level = PredictionConfidenceLevel.Level;
                        double c2 = simultaneous ? 2 * new IxmeRa.Core.Distributions.FDistribution(2, fit.DFE).InverseCDF(level)
                            : System.Math.Pow(new IxmeRa.Core.Distributions.TDistribution(fit.DFE).InverseCDF(1 - (1 - level) / 2), 2);
                        // With V = (X'WX)⁻¹: (b₁² − c²s²V₁₁) x² − 2(b₁(y₀ − b₀) + c²s²V₀₁) x + (y₀ − b₀)² − c²s²(k + V₀₀) ≤ 0.
                        double q = c2 * fit.MSe, k = simultaneous ? 0 : 1;
                        double a = b1 * b1 - q * fit.XtXInverse[1, 1], b = -2 * (b1 * (y0 - b0) + q * fit.XtXInverse[0, 1]), cc = (y0 - b0) * (y0 - b0) - q * (k + fit.XtXInverse[0, 0]);
                        double disc = b * b - 4 * a * cc;
                        if (a > 0 && disc >= 0)
                            ci = new ConfidenceInterval(PredictionConfidenceLevel, new IxmeRa.Stdlib.Maths.Interval((-b - System.Math.Sqrt(disc)) / (2 * a), (-b + System.Math.Sqrt(disc)) / (2 * a)));
                    }
                    rows.Add(new InversePredictionRow(id, y0, new XPrediction(x0, ci)));
                }
                return rows;
            }
        }

        public class InversePredictionRow
        {
            internal InversePredictionRow(int id, double y, XPrediction prediction)
            {
                ID = id;
                Y = y;
                Prediction = prediction;
            }

            public int ID { get; private set; }
            public double Y { get; private set; }
            public XPrediction Prediction { get; private set; }
        }

        public class XPrediction
        {
            internal XPrediction(double x, ConfidenceInterval ci)
            {
                X = x;
                CI = ci;
            }

            public double X { get; private set; }
            public ConfidenceInterval CI { get; private set; }
        }

        /// <summary>
        /// A row of the values of Y to predict X at.
        /// </summary>
        [Persist(Name = "FitModel.Tasks.Linear.InversePredictionTask.PredictionValue")]
        public class PredictionValue
        {
            [PersistMember("Value")]
            private double _value = double.NaN;

            public double Value { get { return _value; } set { _value = value; } }
        }

        public class PredictionValueList
        {
        }
    }
}
