using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.Survival
{
    /// <summary>
    /// The Kaplan-Meier (product-limit) estimate of a survival function S(t) from times to event,
    /// each an event or censored (the subject was still event-free when last seen); a censoring at
    /// an event time is taken to come after the event. Variances by Greenwood's formula:
    /// Var S(t) = S(t)² σ²(t), σ²(t) = Σ_{ti ≤ t} d_i / (Y_i (Y_i − d_i)) (Klein and Moeschberger,
    /// Survival Analysis, 2nd ed., 4.2). Intervals and bands on S itself (None) or on
    /// log(−log S) (LogLog), whose limits stay in [0, 1].
    /// </summary>
    public class SurvivalFn
    {
        /// <summary>
        /// A time at which an event or a censoring occurred: Y at risk just before it, d events,
        /// the censored, and S(t) with Greenwood's σ²(t) after it.
        /// </summary>
        public class Point
        {
            public double T, S, Sigma2;
            public int AtRisk, Events, Censored;

            /// <summary>
            /// Greenwood's standard error of S(t); NaN once S is 0.
            /// </summary>
            public double SE
            {
                get { return S > 0 ? S * Math.Sqrt(Sigma2) : double.NaN; }
            }
        }

        public readonly int N, EventOccurred, Censored;
        /// <summary>
        /// The distinct times in ascending order.
        /// </summary>
        public readonly Point[] Points;
        /// <summary>
        /// The times and whether each is an event, in ascending order of time.
        /// </summary>
        internal readonly double[] Times;
        internal readonly bool[] IsEvent;

        public SurvivalFn(IEnumerable<double> times, IEnumerable<bool> isEvent)
        {
            var observations = times.Zip(isEvent, (t, e) => new { t, e }).Where(o => !double.IsNaN(o.t)).OrderBy(o => o.t).ThenBy(o => o.e ? 0 : 1).ToArray();
            Times = observations.Select(o => o.t).ToArray();
            IsEvent = observations.Select(o => o.e).ToArray();
            N = Times.Length;
            EventOccurred = IsEvent.Count(e => e);
            Censored = N - EventOccurred;

            var points = new List<Point>();
            double s = 1, sigma2 = 0;
            for (int i = 0; i < N;)
            {
                Point point = new Point { T = Times[i], AtRisk = N - i };
                for (; i < N && Times[i] == point.T; ++i)
                    if (IsEvent[i])
                        point.Events++;
                    else
                        point.Censored++;
                if (point.Events > 0)
                {
                    s *= 1 - (double)point.Events / point.AtRisk;
                    sigma2 += point.AtRisk == point.Events ? double.PositiveInfinity : (double)point.Events / (point.AtRisk * (point.AtRisk - point.Events));
                }
                point.S = s;
                point.Sigma2 = sigma2;
                points.Add(point);
            }
            Points = points.ToArray();
        }

        public double PcntCensored
        {
            get { return N == 0 ? double.NaN : (double)Censored / N; }
        }

        public IEnumerable<Point> EventPoints
        {
            get { return Points.Where(p => p.Events > 0); }
        }

        /// <summary>
        /// S(t): 1 before the first event, the estimate at the last time at or before t.
        /// </summary>
        public double At(double t)
        {
            double s = 1;
            foreach (Point p in Points.TakeWhile(p => p.T <= t))
                s = p.S;
            return s;
        }

        /// <summary>
        /// The pointwise interval of S at a point, z σ either side of S (None) or of
        /// log(−log S) (LogLog): S^exp(±z σ / log S). NaN where S is 1 (log-log) or 0.
        /// </summary>
        public static Interval PointwiseCI(Point p, double z, bool logLog)
        {
            return Band(p, z * Math.Sqrt(p.Sigma2), logLog);
        }

        /// <summary>
        /// S ± h·S, or S^exp(∓h / log S) on the log-log scale (h = z σ, c σ or the Hall-Wellner
        /// half-width over S).
        /// </summary>
        static Interval Band(Point p, double h, bool logLog)
        {
            if (p.S <= 0 || double.IsInfinity(h) || double.IsNaN(h) || logLog && p.S >= 1)
                return new Interval(double.NaN, double.NaN);
            if (!logLog)
                return new Interval(p.S - h * p.S, p.S + h * p.S);
            double theta = Math.Exp(h / Math.Log(p.S));
            return new Interval(Math.Pow(p.S, 1 / theta), Math.Pow(p.S, theta));
        }

        /// <summary>
        /// Simultaneous confidence bands (Klein and Moeschberger 4.4) over the event times from
        /// the first to the last with S above 0, t_L to t_U, with a(t) = nσ²(t) / (1 + nσ²(t)):
        /// Hall-Wellner: half-width k (1 + nσ²(t)) / √n on S, k the upper α point of
        /// sup |W°(x)| of a Brownian bridge over [a(t_L), a(t_U)];
        /// Nair's equal precision: half-width c σ(t), c the upper α point of
        /// sup |W°(x)| / √(x (1 − x)) over the same range.
        /// One interval per point; NaN outside [t_L, t_U].
        /// </summary>
        public Interval[] SimultaneousBand(ConfidenceLevel level, bool hallWellner, bool logLog)
        {
            Point[] events = Points.Where(p => p.Events > 0 && p.S > 0).ToArray();
            var band = new Interval[Points.Length];
            for (int i = 0; i < band.Length; ++i)
                band[i] = new Interval(double.NaN, double.NaN);
            if (events.Length == 0 || !level.IsSpecified)
                return band;
            Point first = events[0], last = events[events.Length - 1];
            Func<Point, double> a = p => N * p.Sigma2 / (1 + N * p.Sigma2);
            double aL = a(first), aU = a(last);
            double critical = hallWellner ? HallWellnerCriticalValue(aL, aU, level) : EqualPrecisionCriticalValue(aL, aU, level);
            for (int i = 0; i < band.Length; ++i)
            {
                Point p = Points[i];
                if (p.T < first.T || p.T > last.T)
                    continue;
                double h = hallWellner ? critical * (1 + N * p.Sigma2) / Math.Sqrt(N) : critical * Math.Sqrt(p.Sigma2);
                band[i] = Band(p, h, logLog);
            }
            return band;
        }

        /// <summary>
        /// The upper α point k of sup |W°(x)| over aL ≤ x ≤ aU for a Brownian bridge W°, computed
        /// (not approximated): W° is Brownian motion B pinned at B(1) = 0, so
        /// P(sup |W°| ≤ k) = ∫∫ φ(u; aL) q(u → y) φ(y; 1 − aU) du dy / φ(0; 1), q the density of B
        /// from u to y over aU − aL staying within ±k (by the method of images), φ(·; v) the
        /// N(0, v) density.
        /// </summary>
        public static double HallWellnerCriticalValue(double aL, double aU, ConfidenceLevel level)
        {
            return Solve(k => NoCrossing(aL, aU, k), level);
        }

        /// <summary>
        /// The upper α point c of sup |W°(x)| / √(x (1 − x)) over aL ≤ x ≤ aU, by the approximation
        /// of Miller and Siegmund (1982): α = 4φ(c)/c + φ(c)(c − 1/c) log(aU (1 − aL) / (aL (1 − aU))).
        /// </summary>
        public static double EqualPrecisionCriticalValue(double aL, double aU, ConfidenceLevel level)
        {
            double log = Math.Log(aU * (1 - aL) / (aL * (1 - aU)));
            return Solve(c => 1 - (4 * Phi(c, 1) / c + Phi(c, 1) * (c - 1 / c) * log), level);
        }

        /// <summary>
        /// The root of coverage(x) = level for x in (0.1, 10) by bisection (coverage increasing).
        /// </summary>
        static double Solve(Func<double, double> coverage, double level)
        {
            double lo = 0.1, hi = 10;
            for (int i = 0; i < 60; ++i)
            {
                double mid = (lo + hi) / 2;
                if (coverage(mid) < level)
                    lo = mid;
                else
                    hi = mid;
            }
            return (lo + hi) / 2;
        }

        static double Phi(double x, double variance)
        {
            return Math.Exp(-x * x / (2 * variance)) / Math.Sqrt(2 * Math.PI * variance);
        }

        static double NoCrossing(double aL, double aU, double k)
        {
            double tau = aU - aL;
            if (tau < 1e-12)
                return 1 - 2 * NormalDistribution.Standard.CCDF(k / Math.Sqrt(aU * (1 - aU)));
            Func<double, double, double> strip = (u, y) =>
            {
                double q = 0;
                for (int j = -8; j <= 8; ++j)
                    q += Phi(y - u - 4 * j * k, tau) - Phi(y + u - 2 * k - 4 * j * k, tau);
                return q;
            };
            // u: B(aL) (0 when aL is 0), y: B(aU), each within ±k and 10 SD.
            double sdL = Math.Sqrt(aL);
            double uFrom = Math.Max(-k, -10 * sdL), uTo = Math.Min(k, 10 * sdL);
            double sdU = Math.Sqrt(1 - aU), p = 0;
            foreach (var y in GaussLegendre(Math.Max(-k, -10 * sdU), Math.Min(k, 10 * sdU)))
            {
                double inner = sdL < 1e-9 ? strip(0, y.Item1)
                    : Enumerable.Sum(GaussLegendre(uFrom, uTo), u => u.Item2 * Phi(u.Item1, aL) * strip(u.Item1, y.Item1));
                p += y.Item2 * inner * Phi(y.Item1, 1 - aU);
            }
            return p / Phi(0, 1);
        }

        // 48-point Gauss-Legendre rule on [a, b] in 4 panels: (abscissa, weight).
        static IEnumerable<Tuple<double, double>> GaussLegendre(double a, double b)
        {
            const int panels = 4;
            double width = (b - a) / panels;
            for (int panel = 0; panel < panels; ++panel)
                for (int i = 0; i < Nodes.Length; ++i)
                    foreach (int sign in new[] { -1, 1 })
                        yield return Tuple.Create(a + width * (panel + 0.5 + sign * Nodes[i] / 2), width / 2 * Weights[i]);
        }

        static readonly double[] Nodes = { 0.1252334085114689, 0.3678314989981802, 0.5873179542866175, 0.7699026741943047, 0.9041172563704749, 0.9815606342467192 };
        static readonly double[] Weights = { 0.2491470458134028, 0.2334925365383548, 0.2031674267230659, 0.1600783285433462, 0.1069393259953184, 0.0471753363865118 };

        /// <summary>
        /// The mean survival time restricted to [0, τ]: the area under S up to τ (S taken as its
        /// last value past the last time), with the standard error of Klein and Moeschberger
        /// (4.5.2): Var = Σ_{ti ≤ τ} A_i² d_i / (Y_i (Y_i − d_i)), A_i the area under S from t_i to
        /// τ; the interval is the estimate ± z SE. It is biased (too small) when the last time
        /// is censored and τ reaches it. τ NaN: the last time of this function.
        /// </summary>
        public MeanEstimator Mean(double tau, ConfidenceLevel level)
        {
            return new MeanEstimator(this, double.IsNaN(tau) ? Times.LastOrDefault() : tau, level);
        }

        public class MeanEstimator : IxmeRa.Core.Statistics.Inference.Estimator
        {
            public readonly double EndTime;

            internal MeanEstimator(SurvivalFn fn, double tau, ConfidenceLevel level)
            {
                EndTime = tau;
                // Area under the step function from each point to τ, accumulated backwards.
                double area = 0, variance = 0, next = tau;
                for (int i = fn.Points.Length - 1; i >= 0; --i)
                {
                    Point p = fn.Points[i];
                    if (p.T >= tau)
                        continue;
                    area += p.S * (next - p.T);
                    next = p.T;
                    if (p.Events > 0 && p.AtRisk > p.Events)
                        variance += area * area * p.Events / (p.AtRisk * (double)(p.AtRisk - p.Events));
                }
                area += Math.Min(next, tau);
                Estimate = fn.N == 0 ? double.NaN : area;
                SE = Math.Sqrt(variance);
                double z = NormalDistribution.Standard.InverseCCDF((1 - level) / 2);
                CI = new ConfidenceInterval(level, new Interval(Estimate - z * SE, Estimate + z * SE));
                IsBiased = fn.N > 0 && !fn.IsEvent[fn.N - 1] && tau >= fn.Times[fn.N - 1];
            }

            public double SE { get; private set; }
            public bool IsBiased { get; private set; }
        }

        /// <summary>
        /// The time by which a proportion p has failed (S has fallen to 1 − p):
        /// ½ (inf{t: S(t) ≤ 1 − p} + sup{t: S(t) ≥ 1 − p}), NaN when S stays above 1 − p. Its
        /// interval (Brookmeyer and Crowley 1982, on the scale of the pointwise intervals) is the
        /// set of times whose pointwise interval holds 1 − p: from where the lower limit of S
        /// first reaches 1 − p to where the upper limit does (NaN: not reached).
        /// </summary>
        public QuantileEstimator Quantile(double p, ConfidenceLevel level, bool logLog)
        {
            return new QuantileEstimator(this, p, level, logLog);
        }

        public class QuantileEstimator : IxmeRa.Core.Statistics.Inference.Estimator
        {
            public readonly double P;

            internal QuantileEstimator(SurvivalFn fn, double p, ConfidenceLevel level, bool logLog)
            {
                P = p;
                double z = NormalDistribution.Standard.InverseCCDF((1 - level) / 2);
                Point[] events = fn.EventPoints.ToArray();
                Estimate = Reach(events, x => x.S, 1 - p);
                Func<Point, int, double> limit = (x, side) =>
                {
                    Interval ci = PointwiseCI(x, z, logLog);
                    return x.S <= 0 ? 0 : side == 0 ? ci.a : ci.b;
                };
                CI = new ConfidenceInterval(level, new Interval(Reach(events, x => limit(x, 0), 1 - p), Reach(events, x => limit(x, 1), 1 - p)));
            }

            static double Reach(Point[] events, Func<Point, double> s, double target)
            {
                for (int i = 0; i < events.Length; ++i)
                {
                    double si = s(events[i]);
                    if (Math.Abs(si - target) < 1e-12 && i + 1 < events.Length)
                        return (events[i].T + events[i + 1].T) / 2;
                    if (si <= target)
                        return events[i].T;
                }
                return double.NaN;
            }
        }
    }
}
