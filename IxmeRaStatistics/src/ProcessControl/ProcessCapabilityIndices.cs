using System;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.ProcessControl
{
    /// <summary>
    /// The capability indices of a normal process with mean μ and sigma σ (estimated from n
    /// observations) against the specification limits LSL, USL (either may be NaN, one-sided) and
    /// the target T (the mid-point of the limits when NaN) (Montgomery, Introduction to Statistical
    /// Quality Control, 8.3; Kotz and Johnson, Process Capability Indices):
    /// Cp = (USL − LSL)/6σ, Cpl = (μ − LSL)/3σ, Cpu = (USL − μ)/3σ, Cpk = min(Cpl, Cpu),
    /// Cpm = (USL − LSL)/6√(σ² + (μ − T)²). With σ the short-term (within-subgroup) sigma these are
    /// the C indices, with the overall sample SD the P (performance) indices: the formulas are the
    /// same. Two-sided confidence intervals (one bound with Bounds Lower/Upper):
    /// Cp: Ĉp √(χ²_{α/2, n−1}/(n − 1)) to Ĉp √(χ²_{1−α/2, n−1}/(n − 1));
    /// Cpk, Cpl, Cpu: Bissell's (1990) normal approximation Ĉ (1 ∓ z_{1−α/2} √(1/(9nĈ²) + 1/(2(n − 1))));
    /// Cpm: Boyles' (1991) χ² approximation with ν = n(1 + δ²)²/(1 + 2δ²), δ = (μ − T)/σ.
    /// </summary>
    public class ProcessCapabilityIndices
    {
        public class CapabilityIndex : Estimator
        {
            public CapabilityIndex(double estimate, ConfidenceInterval ci)
                : base(estimate, ci)
            {
            }
        }

        public readonly double Mean, Sigma, N, LSL, USL, Target;
        public readonly ConfidenceLevel ConfidenceLevel;
        public readonly Bounds Bounds;

        public ProcessCapabilityIndices(double mean, double sigma, double n, double lsl, double usl, double target, ConfidenceLevel confidenceLevel, Bounds bounds)
        {
            Mean = mean;
            Sigma = sigma;
            N = n;
            LSL = lsl;
            USL = usl;
            Target = double.IsNaN(target) ? (lsl + usl) / 2 : target;
            ConfidenceLevel = confidenceLevel;
            Bounds = bounds;
        }

        bool TwoSided
        {
            get { return !double.IsNaN(LSL) && !double.IsNaN(USL); }
        }

        /// <summary>
        /// The lower-tail probabilities of the lower and upper limits.
        /// </summary>
        double[] Tails
        {
            get
            {
                double alpha = 1 - ConfidenceLevel.Level;
                switch (Bounds)
                {
                    case Bounds.Lower: return new[] { alpha, 1 };
                    case Bounds.Upper: return new[] { 0, 1 - alpha };
                    default: return new[] { alpha / 2, 1 - alpha / 2 };
                }
            }
        }

        CapabilityIndex Index(double estimate, Func<double, double> limit)
        {
            if (double.IsNaN(estimate))
                return null;
            ConfidenceInterval ci = null;
            if (ConfidenceLevel.IsSpecified && N > 1)
            {
                double[] tails = Tails;
                ci = new ConfidenceInterval(ConfidenceLevel, new Interval(tails[0] <= 0 ? double.NegativeInfinity : limit(tails[0]), tails[1] >= 1 ? double.PositiveInfinity : limit(tails[1])));
            }
            return new CapabilityIndex(estimate, ci);
        }

        CapabilityIndex Bissell(double c)
        {
            return Index(c, p => c * (1 + NormalDistribution.Standard.InverseCDF(p) * Math.Sqrt(1 / (9 * N * c * c) + 1 / (2 * (N - 1)))));
        }

        public CapabilityIndex Cp
        {
            get
            {
                double cp = TwoSided ? (USL - LSL) / (6 * Sigma) : double.NaN;
                var chi2 = new ChiSquaredDistribution(N - 1);
                return Index(cp, p => cp * Math.Sqrt(chi2.InverseCDF(p) / (N - 1)));
            }
        }

        public CapabilityIndex Cpl
        {
            get { return Bissell(double.IsNaN(LSL) ? double.NaN : (Mean - LSL) / (3 * Sigma)); }
        }

        public CapabilityIndex Cpu
        {
            get { return Bissell(double.IsNaN(USL) ? double.NaN : (USL - Mean) / (3 * Sigma)); }
        }

        public CapabilityIndex Cpk
        {
            get
            {
                double cpl = double.IsNaN(LSL) ? double.PositiveInfinity : (Mean - LSL) / (3 * Sigma);
                double cpu = double.IsNaN(USL) ? double.PositiveInfinity : (USL - Mean) / (3 * Sigma);
                double cpk = Math.Min(cpl, cpu);
                return Bissell(double.IsInfinity(cpk) ? double.NaN : cpk);
            }
        }

        public CapabilityIndex Cpm
        {
            get
            {
                if (!TwoSided)
                    return null;
                double delta = (Mean - Target) / Sigma;
                double cpm = (USL - LSL) / (6 * Sigma * Math.Sqrt(1 + delta * delta));
                double nu = N * Math.Pow(1 + delta * delta, 2) / (1 + 2 * delta * delta);
                var chi2 = new ChiSquaredDistribution(nu);
                return Index(cpm, p => cpm * Math.Sqrt(chi2.InverseCDF(p) / nu));
            }
        }
    }
}
