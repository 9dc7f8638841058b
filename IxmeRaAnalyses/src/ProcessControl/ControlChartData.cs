using System.Collections.Generic;
using System.Linq;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Analyses.ProcessControl
{
    /// <summary>
    /// The statistic a control chart plots, e.g. Mean or Range.
    /// </summary>
    public class QualityCharacteristic
    {
        public string Name;

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A plotted point: the statistic Y of a subgroup, its centre line, the sigma of the statistic
    /// and its control limits.
    /// </summary>
    public class ControlPoint
    {
        public string Label;
        public Phase Phase;
        public double SampleSize;
        public double Y;
        public double Centre;
        public double Sigma;
        public Interval ControlLimits;

        /// <summary>
        /// Y in sigmas of the statistic from the centre line (the zones of the run rules).
        /// </summary>
        public double Z
        {
            get { return (Y - Centre) / Sigma; }
        }
    }

    /// <summary>
    /// A row of the process control statistics: a chart's centre and limits for a phase and size.
    /// </summary>
    public class ControlStatistic
    {
        public QualityCharacteristic QC;
        public Phase Phase;
        public ControlPoint Subgroup;
    }

    /// <summary>
    /// A point at which a run rule signals.
    /// </summary>
    public class BrokenRule
    {
        public string Label;
        public ControlPoint Subgroup;
        public ControlChartData Rules;
        public double Y;
        public Rule Rule;
    }

    /// <summary>
    /// A control chart: its statistic's points with their limits, the rules' signals and its plot.
    /// </summary>
    public class ControlChartData
    {
        public QualityCharacteristic QualityCharacteristic;
        public readonly List<ControlPoint> Points = new List<ControlPoint>();
        public readonly List<BrokenRule> BrokenRules = new List<BrokenRule>();

        public ControlChartData(string name)
        {
            QualityCharacteristic = new QualityCharacteristic { Name = name };
        }

        public void Add(Subgroup subgroup, double size, double y, double centre, double sigma, double multiplier, double min = double.NegativeInfinity, double max = double.PositiveInfinity)
        {
            Points.Add(new ControlPoint
            {
                Label = subgroup.Label,
                Phase = subgroup.Phase,
                SampleSize = size,
                Y = y,
                Centre = centre,
                Sigma = sigma,
                ControlLimits = new Interval(System.Math.Max(min, centre - multiplier * sigma), System.Math.Min(max, centre + multiplier * sigma))
            });
        }

        /// <summary>
        /// Applies the enabled rules to the points, phase by phase (runs do not cross a phase).
        /// </summary>
        public void ApplyRules(IEnumerable<Rule> rules, bool resetAfterSignal)
        {
            BrokenRules.Clear();
            foreach (Rule rule in rules.Where(r => r.Enabled))
                foreach (var phase in Points.GroupBy(p => p.Phase))
                {
                    List<ControlPoint> points = phase.ToList();
                    foreach (int i in rule.Signals(points.Select(p => p.Z).ToList(), resetAfterSignal))
                        BrokenRules.Add(new BrokenRule { Label = points[i].Phase == null ? null : points[i].Phase.Label, Subgroup = points[i], Rules = this, Y = points[i].Y, Rule = rule });
                }
            BrokenRules.Sort((a, b) => Points.IndexOf(a.Subgroup) != Points.IndexOf(b.Subgroup) ? Points.IndexOf(a.Subgroup).CompareTo(Points.IndexOf(b.Subgroup)) : a.Rule.Index.CompareTo(b.Rule.Index));
        }

        /// <summary>
        /// A row per phase and sample size: the centre and limits there.
        /// </summary>
        public IEnumerable<ControlStatistic> Statistics
        {
            get
            {
                return Points.GroupBy(p => new { p.Phase, p.SampleSize }).Select(g => new ControlStatistic { QC = QualityCharacteristic, Phase = g.Key.Phase, Subgroup = g.First() });
            }
        }

        /// <summary>
        /// The chart: the statistic by subgroup with its centre line and control limits (standardised:
        /// in sigmas of the statistic about 0).
        /// </summary>
        public LinePlot Plot(string xTitle, bool standardised)
        {
            var plot = new LinePlot(Points.Select(p => p.Label), xTitle, standardised ? "Standardized " + QualityCharacteristic.Name : QualityCharacteristic.Name);
            System.Func<ControlPoint, double, double> z = (p, v) => standardised ? (v - p.Centre) / p.Sigma : v;
            plot.AddLine(QualityCharacteristic.Name, Points.Select(p => z(p, p.Y)));
            plot.AddLine("Centre", Points.Select(p => z(p, p.Centre))).PointStyle = PointStyle.None;
            plot.AddLine("LCL", Points.Select(p => z(p, p.ControlLimits.a))).PointStyle = PointStyle.None;
            plot.AddLine("UCL", Points.Select(p => z(p, p.ControlLimits.b))).PointStyle = PointStyle.None;
            return plot;
        }
    }
}
