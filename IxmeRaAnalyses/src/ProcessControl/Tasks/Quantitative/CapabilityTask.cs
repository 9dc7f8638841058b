/*
 * Computes a normal-theory capability summary for each phase of the process data. It pools the
 * phase's observations and takes their mean. Sigma comes either from the short-term estimates of
 * the owning ProcessVariableAnalysis or from the pooled sample SD, as SigmaEstimator selects. From
 * that mean and sigma it builds the indices, the observed and expected shares outside the limits
 * and the Z benchmarks, each only when its Show flag is set. The persisted options are set through
 * SetOption, Validate checks the limits, and CapabilityByPhase builds the whole list inside
 * Cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.ProcessControl;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ProcessControl.Tasks.Quantitative
{
    /// <summary>
    /// The capability of the process against its specification limits, phase by phase, assuming a
    /// normal process: with the short-term sigma (the control chart's within-subgroup estimate,
    /// see VariableControlChartTask) the C indices (Cp, Cpk...), with the long-term sigma (the
    /// overall SD) the P indices (Pp, Ppk...) (ProcessCapabilityIndices); the proportions
    /// nonconforming observed and expected (Φ((LSL − μ)/σ), 1 − Φ((USL − μ)/σ)) in percent and parts
    /// per million; the benchmark Z: Z_LSL = (μ − LSL)/σ, Z_USL = (USL − μ)/σ and
    /// Z = Φ⁻¹(1 − the expected proportion outside the limits) (AIAG SPC manual).
    /// </summary>
    public class CapabilityTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// ShortTerm and LongTerm are aliases of Estimator1 and Estimator2, so either name gives
        /// one of just two values.
        /// </summary>
        public enum SigmaEstimators
        {
            Estimator1,
            Estimator2,
            ShortTerm = Estimator1,
            LongTerm = Estimator2,
        }

        /// <summary>
        /// NaN means the limit is not given. Every use tests double.IsNaN, and Validate needs at
        /// least one of LSL and USL.
        /// </summary>
        [PersistMember("LSL")]
        private double _lsl = double.NaN;

        [PersistMember("USL")]
        private double _usl = double.NaN;

        /// <summary>
        /// NaN means no target (see HasTarget). It is passed on to ProcessCapabilityIndices as it
        /// stands.
        /// </summary>
        [PersistMember("Target")]
        private double _target = double.NaN;

        /// <summary>
        /// Left at the enum default, Estimator1, which is ShortTerm.
        /// </summary>
        [PersistMember("SigmaEstimator")]
        private SigmaEstimators _sigmaEstimator;

        [PersistMember("ShowCapabilityIndices")]
        private bool _showCapabilityIndices = true;

        [PersistMember("CapabilityConfidenceLevel")]
        private ConfidenceLevel _capabilityConfidenceLevel = 0.95;

        [PersistMember("CapabilityConfidenceBounds")]
        private Bounds _capabilityConfidenceBounds;

        [PersistMember("ShowZBenchmark")]
        private bool _showZBenchmark;

        [PersistMember("ShowNonconformingUnits")]
        private bool _showNonconformingUnits = true;

        [PersistMember("ShowDetail")]
        private bool _showDetail = true;

        public double LSL { get { return _lsl; } set { SetOption(ref _lsl, value); } }
        public double USL { get { return _usl; } set { SetOption(ref _usl, value); } }
        public double Target { get { return _target; } set { SetOption(ref _target, value); } }
        public SigmaEstimators SigmaEstimator { get { return _sigmaEstimator; } set { SetOption(ref _sigmaEstimator, value); } }
        public bool ShowCapabilityIndices { get { return _showCapabilityIndices; } set { SetOption(ref _showCapabilityIndices, value); } }
        public ConfidenceLevel CapabilityConfidenceLevel { get { return _capabilityConfidenceLevel; } set { SetOption(ref _capabilityConfidenceLevel, value); } }
        public Bounds CapabilityConfidenceBounds { get { return _capabilityConfidenceBounds; } set { SetOption(ref _capabilityConfidenceBounds, value); } }
        public bool ShowZBenchmark { get { return _showZBenchmark; } set { SetOption(ref _showZBenchmark, value); } }
        public bool ShowNonconformingUnits { get { return _showNonconformingUnits; } set { SetOption(ref _showNonconformingUnits, value); } }
        public bool ShowDetail { get { return _showDetail; } set { SetOption(ref _showDetail, value); } }

        public IxmeRa.Stdlib.Maths.Interval SpecificationLimits
        {
            get { return new IxmeRa.Stdlib.Maths.Interval(LSL, USL); }
        }

        public double SpecificationTarget
        {
            get { return Target; }
        }

        public bool HasTarget
        {
            get { return !double.IsNaN(Target); }
        }

        /// <summary>
        /// C for the capability (short-term) indices, P for the performance (long-term) ones.
        /// </summary>
        public string CapabilityIndexSymbol
        {
            get { return SigmaEstimator == SigmaEstimators.ShortTerm ? "C" : "P"; }
        }

        public class ProcessDistribution
        {
            public double Mean, SD;
        }

        public class Share
        {
            /// <summary>
            /// A fraction in [0, 1]. Proportion returns it unchanged and PPM scales it by a
            /// million, so 0.0241 reads as 24100 PPM.
            /// </summary>
            public double Value;
            public double Proportion { get { return Value; } }
            public double PPM { get { return Value * 1e6; } }
        }

        public class Nonconforming
        {
            public Share Observed, Expected;
        }

        public class NonconformingUnitsTable
        {
            public Nonconforming BelowLSL, AboveUSL, OutsideSL;
        }

        public class ZBenchmarks
        {
            /// <summary>
            /// Nullable, so a side with no limit is left null instead of NaN. Z is set whenever the
            /// block is built.
            /// </summary>
            public double? ZLSL, ZUSL, Z;
        }

        /// <summary>
        /// The capability of a phase.
        /// </summary>
        public class PhaseCapability
        {
            public Phase Phase;
            public ProcessDistribution Distribution;
            public ProcessCapabilityIndices CapabilityIndices;
            public NonconformingUnitsTable NonconformingUnits;
            public ZBenchmarks ZBenchmark;
        }

        ProcessVariableAnalysis Variable
        {
            // Valid only while the task's Owner is a ProcessVariableAnalysis; otherwise the cast
            // throws.
            get { return (ProcessVariableAnalysis)Owner; }
        }

        public void Validate()
        {
            var c = ((ProcessControlAnalysisController.Analysis)Analysis).Controller;
            if (double.IsNaN(LSL) && double.IsNaN(USL))
                throw new PropertyException(this, "LSL", new Exception("Enter a lower or an upper specification limit (or both)."));
            // Any comparison with NaN is false, so this fires only when both limits are numbers.
            // LSL 10 with USL 10 is rejected.
            if (LSL >= USL)
                throw new PropertyException(this, "USL", new Exception("The upper specification limit must be greater than the lower."));
        }

        public List<PhaseCapability> CapabilityByPhase
        {
            get
            {
                return Cached(() =>
                {
                    ProcessData data = ((ProcessControlAnalysisController.Analysis)Analysis).Data;
                    // Indexed with the phase loop counter below, so this list must follow the
                    // order of data.Phases.
                    List<ProcessParameters> shortTerm = Variable.ShortTermParameters;
                    var result = new List<PhaseCapability>();
                    for (int i = 0; i < data.Phases.Count; i++)
                    {
                        // All observations of the phase, whatever the subgroup sizes. A phase with
                        // no observations would make Average throw.
                        double[] x = data.Subgroups.Where(s => s.Phase == data.Phases[i]).SelectMany(s => s.Values).ToArray();
                        double mean = x.Average();
                        // Short-term sigma is the chart's within-subgroup estimate for this phase.
                        // Long-term sigma is the SD of the pooled values.
                        double sd = SigmaEstimator == SigmaEstimators.ShortTerm ? shortTerm[i].Sigma
                            : new IxmeRa.Core.Statistics.SampleMoments(x).SD;
                        var phase = new PhaseCapability
                        {
                            Phase = data.Phases[i],
                            Distribution = new ProcessDistribution { Mean = mean, SD = sd },
                            CapabilityIndices = ShowCapabilityIndices ? new ProcessCapabilityIndices(mean, sd, x.Length, LSL, USL, Target, CapabilityConfidenceLevel, CapabilityConfidenceBounds) : null
                        };
                        var normal = new NormalDistribution(mean, sd);
                        // Expected tail shares under N(mean, sd). A missing limit gives NaN for
                        // its side, which later suppresses that row.
                        double below = double.IsNaN(LSL) ? double.NaN : normal.CDF(LSL), above = double.IsNaN(USL) ? double.NaN : normal.CCDF(USL);
                        // Missing sides count as 0 here, so the total is never NaN. For mean 10,
                        // sd 2, LSL 6 and USL 16 it is Φ(−2) + 1 − Φ(3) ≈ 0.0228 + 0.0013 =
                        // 0.0241.
                        double outsideSL = (double.IsNaN(below) ? 0 : below) + (double.IsNaN(above) ? 0 : above);
                        if (ShowNonconformingUnits)
                        {
                            // Builds a row only when the expected share is a number. Observed is
                            // the fraction of values the predicate flags; for example, 2 of 50
                            // gives 0.04.
                            Func<Func<double, bool>, double, Nonconforming> units = (outside, expected) => double.IsNaN(expected) ? null
                                : new Nonconforming { Observed = new Share { Value = x.Count(outside) / (double)x.Length }, Expected = new Share { Value = expected } };
                            // With no USL, v > USL is false for every v, so the outside row then
                            // counts only values below LSL, matching its expected share.
                            phase.NonconformingUnits = new NonconformingUnitsTable
                            {
                                BelowLSL = units(v => v < LSL, below),
                                AboveUSL = units(v => v > USL, above),
                                OutsideSL = units(v => v < LSL || v > USL, outsideSL)
                            };
                        }
                        if (ShowZBenchmark)
                        {
                            // With the figures above, ZLSL = (10 − 6)/2 = 2 and ZUSL = (16 − 10)/2
                            // = 3. Z is the standard normal quantile with upper tail 0.0241, about
                            // 1.98.
                            phase.ZBenchmark = new ZBenchmarks
                            {
                                ZLSL = double.IsNaN(LSL) ? (double?)null : (mean - LSL) / sd,
                                ZUSL = double.IsNaN(USL) ? (double?)null : (USL - mean) / sd,
                                Z = NormalDistribution.Standard.InverseCCDF(outsideSL)
                            };
                        }
                        result.Add(phase);
                    }
                    return result;
                });
            }
        }
    }
}
