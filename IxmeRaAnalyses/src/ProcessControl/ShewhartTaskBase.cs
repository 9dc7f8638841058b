/*
 * Holds the options that every Shewhart-style chart task shares and turns them into rule results.
 * The limit width comes from K or Alpha through LimitMultiplier. The run rules come from RulesType
 * through LoadRules into the persisted _rules list, and Rules wraps that list for the task pane's
 * grid, listening to each rule so that an edit calls OptionChanged. A subclass builds Charts and
 * calls Apply on them, so every chart is tested against the same Rules with ResetAfterSignal.
 * BrokenRules, ProcessControlStatistics, RulesDescription and PlotOf then read those charts back
 * through Cached.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ProcessControl
{
    /// <summary>
    /// What the Shewhart (and moving average) chart tasks share: the control limits, K-sigma
    /// (centre ± K·σ of the statistic) or probability limits (centre ± z₁₋α/₂·σ, the normal
    /// approximation, for every chart), the run rules and how the points are drawn.
    /// </summary>
    public abstract class ShewhartTaskBase : IxmeRa.Analyses.Analysis.SubTask
    {
        [PersistMember("ControlLimitSpecification")]
        private ShewhartPlotControlLimitSpecifications _controlLimitSpecification;

        /// <summary>
        /// 3 gives the usual three-sigma limits; it is read only when ControlLimitSpecification is
        /// Sigma.
        /// </summary>
        [PersistMember("K")]
        private double _k = 3;

        /// <summary>
        /// 0.0027 is the two-sided tail area of three-sigma normal limits, so switching to
        /// probability limits with the default keeps LimitMultiplier at about 3.
        /// </summary>
        [PersistMember("Alpha")]
        private double _alpha = 0.0027;

        [PersistMember("ShowStandardizedPlot")]
        private bool _showStandardizedPlot;

        [PersistMember("Style")]
        private ControlPlotLineStyles _style = ControlPlotLineStyles.PointsAndLines;

        [PersistMember("Label")]
        private ControlPlotPointLabels _label;

        [PersistMember("ShowLabels")]
        private bool _showLabels;

        [PersistMember("VaryColorSymbol")]
        private bool _varyColorSymbol;

        [PersistMember("ShowZones")]
        private bool _showZones;

        [PersistMember("ApplyRules")]
        private bool _applyRules = true;

        [PersistMember("RulesType")]
        private ShewhartPlotRulesTypes _rulesType = ShewhartPlotRulesTypes.None;

        /// <summary>
        /// Starts as the single three-sigma point test, the same list LoadRules builds for the
        /// default RulesType None, so a new task's rules match its RulesType.
        /// </summary>
        [PersistMember("Rules")]
        private List<Rule> _rules = new List<Rule> { new Rule(Rule.Kinds.Beyond, 1, 3) };

        /// <summary>
        /// Not persisted: the grid's list, built on demand from _rules; null means the next read of
        /// Rules must rebuild it.
        /// </summary>
        private RulesList _rulesList;

        [PersistMember("ResetAfterSignal")]
        private bool _resetAfterSignal;

        public ShewhartPlotControlLimitSpecifications ControlLimitSpecification
        {
            get { return _controlLimitSpecification; }
            set { SetOption(ref _controlLimitSpecification, value); }
        }

        public double K
        {
            get { return _k; }
            set { SetOption(ref _k, value); }
        }

        public double Alpha
        {
            get { return _alpha; }
            set { SetOption(ref _alpha, value); }
        }

        public bool ShowStandardizedPlot
        {
            get { return _showStandardizedPlot; }
            set { SetOption(ref _showStandardizedPlot, value); }
        }

        public ControlPlotLineStyles Style
        {
            get { return _style; }
            set { SetOption(ref _style, value); }
        }

        public ControlPlotPointLabels Label
        {
            get { return _label; }
            set { SetOption(ref _label, value); }
        }

        public bool ShowLabels
        {
            get { return _showLabels; }
            set { SetOption(ref _showLabels, value); }
        }

        public bool VaryColorSymbol
        {
            get { return _varyColorSymbol; }
            set { SetOption(ref _varyColorSymbol, value); }
        }

        public bool ShowZones
        {
            get { return _showZones; }
            set { SetOption(ref _showZones, value); }
        }

        public bool ApplyRules
        {
            get { return _applyRules; }
            set { SetOption(ref _applyRules, value); }
        }

        /// <summary>
        /// The rules loaded: the standard test (a point beyond the limits), Western Electric, Nelson,
        /// Montgomery, Westgard or custom rules.
        /// </summary>
        public ShewhartPlotRulesTypes RulesType
        {
            get { return _rulesType; }
            set
            {
                // LoadRules runs only when SetOption reports a change, so choosing the type
                // already in force keeps the current rules, custom edits included.
                if (SetOption(ref _rulesType, value))
                    LoadRules(value);
            }
        }

        public RulesList Rules
        {
            get
            {
                if (_rulesList == null)
                {
                    // The list is copied, so adding or removing rows in the grid leaves _rules
                    // unchanged; the Rule objects are shared, so an edited field reaches the
                    // persisted rules.
                    _rulesList = new RulesList(_rules);
                    foreach (Rule rule in _rules)
                    {
                        // Removing before adding keeps at most one handler on each rule when the
                        // list is rebuilt over rules that are already subscribed.
                        rule.PropertyChanged -= RuleChanged;
                        rule.PropertyChanged += RuleChanged;
                    }
                }
                return _rulesList;
            }
            set
            {
                // Cleared before the assignment so the next read wraps and subscribes to the new
                // rules; the value is copied, and null is stored as an empty list.
                _rulesList = null;
                SetOption(ref _rules, value == null ? new List<Rule>() : new List<Rule>(value));
            }
        }

        void RuleChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Reached when a rule's Enabled, RunLength or Sigma changes through Rule.Set, which
            // fires only when the value actually differs.
            OptionChanged();
        }

        public bool ResetAfterSignal
        {
            get { return _resetAfterSignal; }
            set { SetOption(ref _resetAfterSignal, value); }
        }

        public void LoadWECORules() { RulesType = ShewhartPlotRulesTypes.WesternElectric; }
        public void LoadNelsonRules() { RulesType = ShewhartPlotRulesTypes.Nelson; }
        public void LoadMontgomeryRules() { RulesType = ShewhartPlotRulesTypes.Montgomery; }
        public void LoadCustomRules() { RulesType = ShewhartPlotRulesTypes.Custom; }

        void LoadRules(ShewhartPlotRulesTypes type)
        {
            Rule[] rules;
            switch (type)
            {
                case ShewhartPlotRulesTypes.WesternElectric: rules = Rule.WesternElectric(); break;
                case ShewhartPlotRulesTypes.Nelson: rules = Rule.Nelson(); break;
                case ShewhartPlotRulesTypes.Montgomery: rules = Rule.Montgomery(); break;
                case ShewhartPlotRulesTypes.Westgard: rules = Westgard(); break;
                case ShewhartPlotRulesTypes.Custom:
                    // Every test offered, editable; those in force stay in force with their settings.
                    rules = Rule.Nelson();
                    foreach (Rule rule in rules)
                    {
                        // Matches by Kind, so rules of a kind outside Nelson's eight, such as
                        // Westgard's RunBeyond, are dropped. For example, coming from Western
                        // Electric, tests 1, 2, 5 and 6 stay enabled with its settings (a run of 8
                        // on one side), and tests 3, 4, 7 and 8 come in disabled with Nelson's
                        // defaults.
                        Rule current = _rules.FirstOrDefault(r => r.Kind == rule.Kind);
                        rule.Enabled = current != null && current.Enabled;
                        if (current != null)
                        {
                            rule.RunLength = current.RunLength;
                            rule.Sigma = current.Sigma;
                        }
                        rule.Custom = true;
                    }
                    break;
                // None, ShowOnlyOutOfControl and any other value: the three-sigma point test
                // alone.
                default: rules = new[] { new Rule(Rule.Kinds.Beyond, 1, 3) }; break;
            }
            // Goes through the Rules setter, so the new list is persisted through SetOption and
            // the grid's copy is rebuilt on the next read.
            Rules = new RulesList(rules);
        }

        /// <summary>
        /// Westgard's rejection rules for Levey-Jennings charts (Westgard et al. 1981, Clin. Chem.
        /// 27(3)): 1-3s, 2-2s, 4-1s and 10-x (R-4s compares two controls in a run and is left out).
        /// </summary>
        static Rule[] Westgard()
        {
            // SameSide 10 is 10-x, RunBeyond 2 at 2 sigma is 2-2s and RunBeyond 4 at 1 sigma is
            // 4-1s.
            return new[] { new Rule(Rule.Kinds.Beyond, 1, 3), new Rule(Rule.Kinds.SameSide, 10, 0), new Rule(Rule.Kinds.RunBeyond, 2, 2), new Rule(Rule.Kinds.RunBeyond, 4, 1) };
        }

        /// <summary>
        /// The multiple of the statistic's sigma from the centre to the limits.
        /// </summary>
        public double LimitMultiplier
        {
            // Probability limits split Alpha over two tails: Alpha 0.0027 gives
            // InverseCCDF(0.00135) ≈ 3, and Alpha 0.05 gives ≈ 1.96.
            get { return ControlLimitSpecification == ShewhartPlotControlLimitSpecifications.Probability ? NormalDistribution.Standard.InverseCCDF(Alpha / 2) : K; }
        }

        /// <summary>
        /// The charts of the task, in the order drawn.
        /// </summary>
        internal abstract IList<ControlChartData> Charts { get; }

        internal abstract string XTitle { get; }

        internal void Apply(IList<ControlChartData> charts)
        {
            // With ApplyRules off, no chart gets an ApplyRules call; otherwise each chart is given
            // the same Rules list and reset setting.
            if (ApplyRules)
                foreach (ControlChartData chart in charts)
                    chart.ApplyRules(Rules, ResetAfterSignal);
        }

        public List<BrokenRule> BrokenRules
        {
            // Each chart's entries in turn, in the order of Charts.
            get { return Cached(() => Charts.SelectMany(c => c.BrokenRules).ToList()); }
        }

        /// <summary>
        /// The rows of the process control statistics table.
        /// </summary>
        public virtual System.Collections.IList ProcessControlStatistics
        {
            get { return Cached(() => Charts.SelectMany(c => c.Statistics).ToList()); }
        }

        public string RulesDescription
        {
            get
            {
                // Null both when rules are off and when nothing signalled, so a caller can skip
                // the text in either case.
                if (!ApplyRules || BrokenRules.Count == 0)
                    return null;
                // Lists each broken rule once, by reference, in rule-number order. For example,
                // Western Electric with tests 1 and 2 broken reads "Out-of-control signals: 1: 1
                // point more than 3 sigma from the centre line; 2: 8 points in a row on the same
                // side of the centre line." Westgard's two RunBeyond rules both carry label 9.
                return "Out-of-control signals: " + string.Join("; ", BrokenRules.Select(b => b.Rule).Distinct().OrderBy(r => r.Index).Select(r => r.Label + ": " + r.Description)) + ".";
            }
        }

        internal LinePlot PlotOf(int chart)
        {
            // Cached under a key for each chart index; an index past the last chart gives null,
            // for example chart 1 of a task with one chart.
            return Cached(() => chart < Charts.Count ? Charts[chart].Plot(XTitle, ShowStandardizedPlot) : null, "Plot" + chart);
        }
    }
}
