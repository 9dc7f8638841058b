using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ProcessControl.Tasks.Categorical
{
    /// <summary>
    /// The attribute control chart of the samples' counts (Y) and sizes, with its process parameter
    /// for each phase: the proportion nonconforming p̄ = Σdᵢ/Σnᵢ (np and p charts) or the mean
    /// count per unit ū = Σcᵢ/Σnᵢ (c and u charts), or its known value ProcessParameter1.
    /// </summary>
    public class AttributeControlChartTask : ControlTaskBase
    {
        [PersistMember("ShewhartPlot")]
        private ShewhartPlotTask _shewhartPlot;

        public AttributeControlChartTask()
        {
            ShewhartPlot = new ShewhartPlotTask();
        }

        public ShewhartPlotTask ShewhartPlot
        {
            get { return _shewhartPlot; }
            set { SetOption(ref _shewhartPlot, value); }
        }

        public List<BrokenRule> BrokenRules
        {
            get { return ShewhartPlot == null ? null : ShewhartPlot.BrokenRules; }
        }

        internal override List<ProcessParameters> PhaseParameterValues
        {
            get
            {
                return Cached(() => Parameters(subgroups => new ProcessParameters
                {
                    Mean = subgroups.Sum(s => s.Count) / subgroups.Sum(s => s.Size),
                    MeanType = "Estimate"
                }));
            }
        }

        public void Validate()
        {
            var c = TheAnalysis.Controller;
            if (Data.Subgroups.Any(s => s.Count != Math.Floor(s.Count) || s.Count < 0))
                throw new PropertyException(c, "Y", new Exception(string.Format("'{0}' must hold counts (whole numbers, 0 or more).", c.Y)));
            if (ShewhartPlot != null && ShewhartPlot.IsProportion && Data.Subgroups.Any(s => s.Count > s.Size))
                throw new PropertyException(c, c.SampleSize == ProcessControlAnalysisController.SampleSizes.Variable ? "VariableSize" : "ConstantSize",
                    new Exception("A sample has more nonconforming units than units: check the sample size."));
        }

        /// <summary>
        /// The Shewhart attribute charts (Montgomery, Introduction to Statistical Quality Control
        /// 7.2-7.3): np: dᵢ at nᵢp̄ ± K√(nᵢp̄(1 − p̄)); p: dᵢ/nᵢ at p̄ ± K√(p̄(1 − p̄)/nᵢ); c: cᵢ at
        /// nᵢū ± K√(nᵢū) (c̄ ± K√c̄ for units of one size); u: cᵢ/nᵢ at ū ± K√(ū/nᵢ); lower limits
        /// not below 0, a proportion's upper limit not above 1.
        /// </summary>
        public class ShewhartPlotTask : ShewhartTaskBase
        {
            /// <summary>
            /// np, p, c and u; the main ribbon names np NpTrending and p nP.
            /// </summary>
            public enum Types
            {
                NonconformingUnits,
                Proportion,
                TotalNonconformingUnits,
                AverageNonconformingUnits,
                NP = NonconformingUnits,
                np = NonconformingUnits,
                NpTrending = NonconformingUnits,
                p = Proportion,
                P = Proportion,
                nP = Proportion,
                C = TotalNonconformingUnits,
                c = TotalNonconformingUnits,
                U = AverageNonconformingUnits,
            }

            [PersistMember("Type")]
            private Types _type = Types.Proportion;

            public Types Type
            {
                get { return _type; }
                set { SetOption(ref _type, value); }
            }

            internal bool IsProportion
            {
                get { return Type == Types.NonconformingUnits || Type == Types.Proportion; }
            }

            AttributeControlChartTask Control
            {
                get { return (AttributeControlChartTask)Parent; }
            }

            internal override string XTitle
            {
                get { return Control.TheAnalysis.Controller.Id != null ? Control.TheAnalysis.Controller.Id.Quantity.FullName : "Sample"; }
            }

            public Format QualityCharacteristicFormat
            {
                get { return Type == Types.Proportion || Type == Types.AverageNonconformingUnits ? new Format(SimpleFormat.DP4) : new Format(SimpleFormat.DP2); }
            }

            internal override IList<ControlChartData> Charts
            {
                get
                {
                    return Cached(() =>
                    {
                        string[] names = { "Nonconforming units", "Proportion nonconforming", "Nonconformities", "Nonconformities per unit" };
                        var chart = new ControlChartData(names[(int)Type]);
                        double m = LimitMultiplier;
                        List<ProcessParameters> parameters = Control.PhaseParameterValues;
                        foreach (Subgroup s in Control.Data.Subgroups)
                        {
                            double p = parameters[s.Phase.Index].Mean, n = s.Size;
                            switch (Type)
                            {
                                case Types.NonconformingUnits: chart.Add(s, n, s.Count, n * p, Math.Sqrt(n * p * (1 - p)), m, 0, n); break;
                                case Types.Proportion: chart.Add(s, n, s.Count / n, p, Math.Sqrt(p * (1 - p) / n), m, 0, 1); break;
                                case Types.TotalNonconformingUnits: chart.Add(s, n, s.Count, n * p, Math.Sqrt(n * p), m, 0); break;
                                default: chart.Add(s, n, s.Count / n, p, Math.Sqrt(p / n), m, 0); break;
                            }
                        }
                        var charts = new List<ControlChartData> { chart };
                        Apply(charts);
                        return charts;
                    });
                }
            }

            public LinePlot ControlChart
            {
                get { return PlotOf(0); }
            }
        }
    }
}
