using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ProcessControl
{
    /// <summary>
    /// A run rule (test for special causes) applied to a control chart's points, in zones of the
    /// chart's sigma about its centre line (z = (y − centre)/σ of the plotted statistic). The kinds
    /// are Nelson's eight tests (Nelson 1984, J. Quality Technology 16(4)), of which the Western
    /// Electric rules (Statistical Quality Control Handbook, 1956) are 1, 5, 6 and 2 with a run of 8:
    /// 1 a point beyond Sigma; 2 RunLength points in a row on one side of the centre; 3 RunLength
    /// points in a row all increasing or all decreasing; 4 RunLength points in a row alternating up
    /// and down; 5 RunLength − 1 of RunLength points in a row beyond Sigma on one side; 6 likewise
    /// (Nelson: 4 of 5 beyond 1 sigma); 7 RunLength points in a row within Sigma of the centre;
    /// 8 RunLength points in a row beyond Sigma on either side; 9 (Westgard's n-ks rules) RunLength
    /// points in a row beyond Sigma on the same side. A rule signals at the point that
    /// completes the pattern.
    /// </summary>
    [Persist(Name = "ShewhartPlotRule")]
    public class Rule : INotifyPropertyChanged
    {
        public enum Kinds
        {
            Beyond = 1,
            SameSide,
            Trend,
            Alternating,
            TwoOfThree,
            FourOfFive,
            Within,
            Outside,
            RunBeyond,
        }

        [PersistMember("Kind")]
        public Kinds Kind;

        [PersistMember("Enabled")]
        private bool _enabled;

        [PersistMember("RunLength")]
        private int _runLength;

        [PersistMember("Sigma")]
        private double _sigma;

        /// <summary>
        /// Preset rules are read-only in the task pane's grid; custom rules are edited there.
        /// </summary>
        [PersistMember("Custom")]
        public bool Custom;

        /// <summary>
        /// An edit in the task pane's grid: the chart holding the rule computes again.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public bool Enabled
        {
            get { return _enabled; }
            set { Set(ref _enabled, value, "Enabled"); }
        }

        public int RunLength
        {
            get { return _runLength; }
            set { Set(ref _runLength, value, "RunLength"); }
        }

        public double Sigma
        {
            get { return _sigma; }
            set { Set(ref _sigma, value, "Sigma"); }
        }

        void Set<T>(ref T field, T value, string property)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        public Rule()
        {
        }

        public Rule(Kinds kind, int runLength, double sigma)
        {
            Kind = kind;
            RunLength = runLength;
            Sigma = sigma;
            Enabled = true;
        }

        public int Index { get { return (int)Kind; } }
        public string Label { get { return Index.ToString(); } }
        public bool EnabledReadonly { get { return !Custom; } }
        public bool RunLengthReadonly { get { return !Custom || Kind == Kinds.Beyond; } }
        public bool SigmaReadonly { get { return !Custom || Kind == Kinds.SameSide || Kind == Kinds.Trend || Kind == Kinds.Alternating; } }

        public string Description
        {
            get
            {
                switch (Kind)
                {
                    case Kinds.Beyond: return string.Format("1 point more than {0} sigma from the centre line", Sigma);
                    case Kinds.SameSide: return string.Format("{0} points in a row on the same side of the centre line", RunLength);
                    case Kinds.Trend: return string.Format("{0} points in a row all increasing or all decreasing", RunLength);
                    case Kinds.Alternating: return string.Format("{0} points in a row alternating up and down", RunLength);
                    case Kinds.TwoOfThree:
                    case Kinds.FourOfFive: return string.Format("{0} out of {1} points in a row more than {2} sigma from the centre line on the same side", RunLength - 1, RunLength, Sigma);
                    case Kinds.Within: return string.Format("{0} points in a row within {1} sigma of the centre line", RunLength, Sigma);
                    case Kinds.RunBeyond: return string.Format("{0} points in a row more than {1} sigma from the centre line on the same side", RunLength, Sigma);
                    default: return string.Format("{0} points in a row more than {1} sigma from the centre line on either side", RunLength, Sigma);
                }
            }
        }

        /// <summary>
        /// The points (indexes into z, the standardised values; NaN for none) at which the rule
        /// signals. With resetAfterSignal a run starts again after each signal.
        /// </summary>
        public IEnumerable<int> Signals(IList<double> z, bool resetAfterSignal)
        {
            int start = 0;
            int length = Kind == Kinds.Beyond ? 1 : Math.Max(Kind == Kinds.RunBeyond ? 1 : 2, RunLength);
            for (int i = 0; i < z.Count; i++)
            {
                if (double.IsNaN(z[i]))
                {
                    start = i + 1;
                    continue;
                }
                if (i - start + 1 < length)
                    continue;
                if (Breaks(z, i - length + 1, length))
                {
                    yield return i;
                    if (resetAfterSignal)
                        start = i + 1;
                }
            }
        }

        bool Breaks(IList<double> z, int from, int length)
        {
            var run = Enumerable.Range(from, length).Select(i => z[i]).ToList();
            switch (Kind)
            {
                case Kinds.Beyond:
                    return Math.Abs(run[0]) > Sigma;
                case Kinds.SameSide:
                    return run.All(v => v > 0) || run.All(v => v < 0);
                case Kinds.Trend:
                    return Enumerable.Range(1, length - 1).All(i => run[i] > run[i - 1]) || Enumerable.Range(1, length - 1).All(i => run[i] < run[i - 1]);
                case Kinds.Alternating:
                    return Enumerable.Range(2, length - 2).All(i => (run[i] - run[i - 1]) * (run[i - 1] - run[i - 2]) < 0);
                case Kinds.TwoOfThree:
                case Kinds.FourOfFive:
                    // The last point is one of those beyond (else an earlier run signalled).
                    return (run[length - 1] > Sigma && run.Count(v => v > Sigma) >= length - 1)
                        || (run[length - 1] < -Sigma && run.Count(v => v < -Sigma) >= length - 1);
                case Kinds.Within:
                    return run.All(v => Math.Abs(v) < Sigma);
                case Kinds.RunBeyond:
                    return run.All(v => v > Sigma) || run.All(v => v < -Sigma);
                default:
                    return run.All(v => Math.Abs(v) > Sigma);
            }
        }

        public static Rule[] WesternElectric()
        {
            return new[] { new Rule(Kinds.Beyond, 1, 3), new Rule(Kinds.SameSide, 8, 0), new Rule(Kinds.TwoOfThree, 3, 2), new Rule(Kinds.FourOfFive, 5, 1) };
        }

        public static Rule[] Nelson()
        {
            return new[]
            {
                new Rule(Kinds.Beyond, 1, 3), new Rule(Kinds.SameSide, 9, 0), new Rule(Kinds.Trend, 6, 0), new Rule(Kinds.Alternating, 14, 0),
                new Rule(Kinds.TwoOfThree, 3, 2), new Rule(Kinds.FourOfFive, 5, 1), new Rule(Kinds.Within, 15, 1), new Rule(Kinds.Outside, 8, 1)
            };
        }

        /// <summary>
        /// Montgomery's (Introduction to Statistical Quality Control, table 5.1) sensitising rules:
        /// Nelson's tests with a run of 8 on one side of the centre line.
        /// </summary>
        public static Rule[] Montgomery()
        {
            Rule[] rules = Nelson();
            rules[1].RunLength = 8;
            return rules;
        }
    }
}
