using System;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.FitModel;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.Survival
{
    /// <summary>
    /// Cox's proportional hazards model h(t|x) = h0(t) e^(x'β), fitted by maximising the partial
    /// likelihood with Breslow's approximation for tied event times:
    /// logL = Σ_t [Σ_{i∈D(t)} x_i'β - d_t ln Σ_{j∈R(t)} e^(x_j'β)] (D(t) the d_t events at t, R(t)
    /// those still at risk at t), by Newton-Raphson from β = 0 with step halving. Cov(b) is the
    /// inverse of the observed information at the estimates. Tests of the model against β = 0:
    /// likelihood ratio 2(logL - logL(0)), Wald b'Cov(b)⁻¹b and score U(0)'I(0)⁻¹U(0) (with one
    /// binary covariate the score test is the log-rank test), each X² on p DF. The baseline
    /// cumulative hazard is Breslow's estimator H0(t) = Σ_{t_k ≤ t} d_k / Σ_{R(t_k)} e^(x_j'b).
    /// Covariates are centred at their means inside (this leaves b and logL unchanged).
    /// </summary>
    public partial class ProportionalHazardFit
    {
        public ProportionalHazardFit(double[,] x, double[] time, bool[] isEvent, string[] predictorNames)
        {
            int n = time.Length, p = x.GetLength(1);
            if (x.GetLength(0) != n || isEvent.Length != n)
                throw new ArgumentException("The predictors and the times have different numbers of observations.");
            if (p == 0)
                throw new ArgumentException("The model needs a predictor.");
            N = n;
            P = p;
            X = x;
            Time = time;
            IsEvent = isEvent;
            Model = new LinearFit.ModelTerms(predictorNames);
            NEvent = isEvent.Count(e => e);
            if (NEvent == 0)
                throw new ArgumentException("There are no events (every time is censored).");
            Means = new double[p];
            for (int j = 0; j < p; j++)
                for (int i = 0; i < n; i++)
                    Means[j] += x[i, j] / n;
            // Cases by time, latest first: the risk set of a time is everyone up to its last tie.
            _order = Enumerable.Range(0, n).OrderByDescending(i => time[i]).ToArray();

            var b = new double[p];
            double[] score;
            double[,] information;
            double ll = Evaluate(b, out score, out information);
            NullLogLikelihood = ll;
            ScoreTest = new X2Test(Math.Max(0, LogisticFit.QuadraticForm(score, information, Enumerable.Range(0, p).ToArray())), p, H1.OneTailedGreaterThan);
            bool converged = false;
            for (int iteration = 0; iteration < 100 && !converged; iteration++)
            {
                double[,] inverse = LogisticFit.InvertSymmetric(information);
                var step = new double[p];
                for (int j = 0; j < p; j++)
                    for (int k = 0; k < p; k++)
                        step[j] += inverse[j, k] * score[k];
                double[] next = null, nextScore = null;
                double[,] nextInformation = null;
                double nextLL = double.NegativeInfinity;
                for (double scale = 1; scale > 1e-6; scale /= 2)
                {
                    next = new double[p];
                    for (int j = 0; j < p; j++)
                        next[j] = b[j] + scale * step[j];
                    nextLL = Evaluate(next, out nextScore, out nextInformation);
                    if (nextLL >= ll - 1e-12 * Math.Abs(ll))
                        break;
                }
                double change = 0;
                for (int j = 0; j < p; j++)
                    change = Math.Max(change, Math.Abs(next[j] - b[j]) / (Math.Abs(b[j]) + 1));
                converged = change < 1e-9 && Math.Abs(nextLL - ll) < 1e-10 * (Math.Abs(ll) + 1);
                b = next;
                ll = nextLL;
                score = nextScore;
                information = nextInformation;
            }
            // The partial likelihood keeps rising as an estimate grows (monotone likelihood, e.g. no
            // events in one group): the estimates do not exist.
            if (!converged)
                throw new ArgumentException("The partial likelihood has no maximum (an estimate grows without bound, e.g. a group without events).");
            Coefficients = b;
            LogLikelihood = ll;
            CovarianceMatrix = LogisticFit.InvertSymmetric(information);
            ComputeCumulativeHazard();
        }

        private readonly int[] _order;

        public int N { get; private set; }
        public int P { get; private set; }
        public int NEvent { get; private set; }
        public double[,] X { get; private set; }
        public double[] Time { get; private set; }
        public bool[] IsEvent { get; private set; }
        public LinearFit.ModelTerms Model { get; private set; }
        public double[] Means { get; private set; }
        public double[] Coefficients { get; private set; }
        public double[,] CovarianceMatrix { get; private set; }

        /// <summary>
        /// The maximised log partial likelihood, and its value at β = 0.
        /// </summary>
        public double LogLikelihood { get; private set; }
        public double NullLogLikelihood { get; private set; }

        public X2Test ScoreTest { get; private set; }

        public X2Test LikelihoodRatioTest
        {
            get { return new X2Test(Math.Max(0, 2 * (LogLikelihood - NullLogLikelihood)), P, H1.OneTailedGreaterThan); }
        }

        /// <summary>
        /// Wald's X² = b_s' [Cov(b)_ss]⁻¹ b_s of the columns s, on |s| DF (β_s = 0).
        /// </summary>
        public X2Test WaldTest(int[] columns)
        {
            return new X2Test(LogisticFit.QuadraticForm(Coefficients, CovarianceMatrix, columns), columns.Length, H1.OneTailedGreaterThan);
        }

        public double SE(int j)
        {
            return Math.Sqrt(CovarianceMatrix[j, j]);
        }

        /// <summary>
        /// The estimate with its Wald interval b ± z(1-α/2) SE.
        /// </summary>
        public Estimator Estimate(int j, ConfidenceLevel level)
        {
            double z = NormalDistribution.Standard.InverseCDF(1 - (1 - level.Level) / 2), se = SE(j);
            return new Estimator(Coefficients[j], new ConfidenceInterval(level, new Interval(Coefficients[j] - z * se, Coefficients[j] + z * se)));
        }

        /// <summary>
        /// Wald's Z = b / SE(b) against β = 0.
        /// </summary>
        public ZTest Test(int j, H1 h1)
        {
            return new ZTest(Coefficients[j] / SE(j), h1);
        }

        public HazardRatioEstimator HazardRatio(int j, double unit, ConfidenceLevel level)
        {
            return new HazardRatioEstimator(Coefficients[j] * unit, SE(j) * Math.Abs(unit), level);
        }

        /// <summary>
        /// The log partial likelihood without the given columns (β = 0 for them), maximised over
        /// the others: the reduced model of a term's likelihood-ratio test.
        /// </summary>
        public double LogLikelihoodWithout(int[] columns)
        {
            if (P - columns.Length <= 0)
                return NullLogLikelihood;
            string[] names;
            double[,] x = LogisticFit.WithoutColumns(X, Model.PredictorNames, columns, out names);
            return new ProportionalHazardFit(x, Time, IsEvent, names).LogLikelihood;
        }

        /// <summary>
        /// logL(β) with its score U and information I (Breslow's ties), on the centred covariates.
        /// </summary>
        private double Evaluate(double[] b, out double[] score, out double[,] information)
        {
            int p = P;
            score = new double[p];
            information = new double[p, p];
            double ll = 0, s0 = 0;
            var s1 = new double[p];
            var s2 = new double[p, p];
            var xc = new double[p];
            for (int start = 0; start < N;)
            {
                // The cases tied at this time join the risk set together.
                int end = start;
                double t = Time[_order[start]];
                int d = 0;
                var eventSum = new double[p];
                double eventEta = 0;
                for (; end < N && Time[_order[end]] == t; end++)
                {
                    int i = _order[end];
                    double eta = 0;
                    for (int j = 0; j < p; j++)
                    {
                        xc[j] = X[i, j] - Means[j];
                        eta += xc[j] * b[j];
                    }
                    double w = Math.Exp(eta);
                    s0 += w;
                    for (int j = 0; j < p; j++)
                    {
                        s1[j] += w * xc[j];
                        for (int k = 0; k < p; k++)
                            s2[j, k] += w * xc[j] * xc[k];
                    }
                    if (IsEvent[i])
                    {
                        d++;
                        eventEta += eta;
                        for (int j = 0; j < p; j++)
                            eventSum[j] += xc[j];
                    }
                }
                if (d > 0)
                {
                    ll += eventEta - d * Math.Log(s0);
                    for (int j = 0; j < p; j++)
                    {
                        score[j] += eventSum[j] - d * s1[j] / s0;
                        for (int k = 0; k < p; k++)
                            information[j, k] += d * (s2[j, k] / s0 - s1[j] * s1[k] / (s0 * s0));
                    }
                }
                start = end;
            }
            return ll;
        }

        /// <summary>
        /// The distinct event times (ascending) and Breslow's cumulative hazard at them, at the
        /// covariates' means and at x = 0 (the baseline).
        /// </summary>
        public double[] EventTimes { get; private set; }
        public double[] CumulativeHazardAtMeans { get; private set; }
        public double[] BaselineCumulativeHazard { get; private set; }

        private void ComputeCumulativeHazard()
        {
            var times = new System.Collections.Generic.List<double>();
            var increments = new System.Collections.Generic.List<double>();
            double s0 = 0;
            for (int start = 0; start < N;)
            {
                int end = start, d = 0;
                double t = Time[_order[start]];
                for (; end < N && Time[_order[end]] == t; end++)
                {
                    int i = _order[end];
                    double eta = 0;
                    for (int j = 0; j < P; j++)
                        eta += (X[i, j] - Means[j]) * Coefficients[j];
                    s0 += Math.Exp(eta);
                    if (IsEvent[i])
                        d++;
                }
                if (d > 0)
                {
                    times.Add(t);
                    increments.Add(d / s0);
                }
                start = end;
            }
            times.Reverse();
            increments.Reverse();
            double meanEta = 0;
            for (int j = 0; j < P; j++)
                meanEta += Means[j] * Coefficients[j];
            EventTimes = times.ToArray();
            CumulativeHazardAtMeans = new double[times.Count];
            BaselineCumulativeHazard = new double[times.Count];
            double h = 0;
            for (int k = 0; k < times.Count; k++)
            {
                h += increments[k];
                CumulativeHazardAtMeans[k] = h;
                BaselineCumulativeHazard[k] = h * Math.Exp(-meanEta);
            }
        }

        /// <summary>
        /// A hazard ratio e^β with its Wald interval e^(β ± z(1-α/2) SE(β)).
        /// </summary>
        public partial class HazardRatioEstimator
        {
            public HazardRatioEstimator(double logHazardRatio, double se, ConfidenceLevel level)
            {
                double z = NormalDistribution.Standard.InverseCDF(1 - (1 - level.Level) / 2);
                Estimate = Math.Exp(logHazardRatio);
                SE = se;
                CI = new ConfidenceInterval(level, new Interval(Math.Exp(logHazardRatio - z * se), Math.Exp(logHazardRatio + z * se)));
            }

            /// <summary>
            /// The SE of the log hazard ratio.
            /// </summary>
            public double SE { get; private set; }
        }
    }
}
