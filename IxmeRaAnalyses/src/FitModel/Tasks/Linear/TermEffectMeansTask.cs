using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.FitModel;
using IxmeRa.Statistics.IndependentSamples;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    /// <summary>
    /// The effect means of the model's categorical terms: each level's (cell's) least-squares
    /// mean, L'b with L the design row at that level, every other factor's effect codes averaged
    /// over its levels (0 with sum-to-zero codes) and every covariate at its mean, SE =
    /// √(MSE L'(X'X)⁻¹L) (Searle, Speed and Milliken, "Population marginal means in the linear
    /// model", The American Statistician 34, 1980); their plots (main effects, two-factor
    /// interactions) and multiple comparisons (TermMeans.Comparisons). The three-factor
    /// interaction plots and the mean-mean scatter plot are not drawn (null).
    /// </summary>
    public class TermEffectMeansTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("IndividualTerms")]
        private IndividualTermsList _individualTerms;

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        [PersistMember("ParameterEstimate")]
        private ParameterEstimateTask _parameterEstimate;

        [PersistMember("MeanMeanScatterPlot")]
        private MeanMeanScatterPlotTask _meanMeanScatterPlot;

        [PersistMember("ShowMainEffects")]
        private bool _showMainEffects = true;

        [PersistMember("ShowInteractionEffects")]
        private bool _showInteractionEffects;

        [PersistMember("ShowEffectMeans")]
        private bool _showEffectMeans = true;

        [PersistMember("ShowEffectMeansPlot")]
        private bool _showEffectMeansPlot;

        private IndividualTermDetails _activeTerm;

        public TermEffectMeansTask()
        {
            IndividualTerms = new IndividualTermsList();
            HypothesisTest = new HypothesisTestTask();
            ParameterEstimate = new ParameterEstimateTask();
        }

        public IndividualTermsList IndividualTerms { get { return _individualTerms; } set { SetOption(ref _individualTerms, value); } }
        public HypothesisTestTask HypothesisTest { get { return _hypothesisTest; } set { SetOption(ref _hypothesisTest, value); } }
        public ParameterEstimateTask ParameterEstimate { get { return _parameterEstimate; } set { SetOption(ref _parameterEstimate, value); } }
        public MeanMeanScatterPlotTask MeanMeanScatterPlot { get { return _meanMeanScatterPlot; } set { SetOption(ref _meanMeanScatterPlot, value); } }
        public bool ShowMainEffects { get { return _showMainEffects; } set { SetOption(ref _showMainEffects, value); } }
        public bool ShowInteractionEffects { get { return _showInteractionEffects; } set { SetOption(ref _showInteractionEffects, value); } }
        public bool ShowEffectMeans { get { return _showEffectMeans; } set { SetOption(ref _showEffectMeans, value); } }
        public bool ShowEffectMeansPlot { get { return _showEffectMeansPlot; } set { SetOption(ref _showEffectMeansPlot, value); } }

        /// <summary>
        /// The term selected in the pane's terms grid (its comparison options are shown).
        /// </summary>
        public IndividualTermDetails ActiveTerm
        {
            get { return _activeTerm; }
            set { _activeTerm = value; OnPropertyChanged("ActiveTerm"); }
        }

        /// <summary>
        /// The LS means of each factor of the model (its main effect) against its levels; null
        /// without ShowMainEffects or factors.
        /// </summary>
        public List<object> MainEffectPlots
        {
            get
            {
                var linear = LinearAnalysis.Of(this);
                if (!ShowMainEffects || linear?.Model == null)
                    return null;
                var plots = linear.Controller.ModelTerms.Where(t => !t.IsInteraction && t.IsCategorical).Select(t => (object)MeansPlot(linear, t)).ToList();
                return plots.Count == 0 ? null : plots;
            }
        }

        /// <summary>
        /// For each two-factor interaction term of the model, the LS means of its cells: one row
        /// with the first factor's levels on X and a line per level of the second, and the other
        /// way round; null without ShowInteractionEffects or such terms.
        /// </summary>
        public List<List<IxmeRa.Statistics.Plots.LinePlot>> Interaction2WayMatrix
        {
            get
            {
                var linear = LinearAnalysis.Of(this);
                if (!ShowInteractionEffects || linear?.Model == null)
                    return null;
                var rows = new List<List<IxmeRa.Statistics.Plots.LinePlot>>();
                foreach (var term in linear.Controller.ModelTerms.Where(t => t.IsCategorical && t.TermVariables.Distinct().Count() == 2))
                {
                    var f = term.TermVariables.Distinct().ToList();
                    var means = linear.LSMeans(term).Select(m => m.Item2).ToList();
                    int ka = linear.Levels[f[0]].Count, kb = linear.Levels[f[1]].Count;
                    rows.Add(new List<IxmeRa.Statistics.Plots.LinePlot>
                    {
                        InteractionPlot(linear, f[0], f[1], (a, b) => means[a * kb + b], ka, kb),
                        InteractionPlot(linear, f[1], f[0], (b, a) => means[a * kb + b], kb, ka),
                    });
                }
                return rows.Count == 0 ? null : rows;
            }
        }

        public object Interaction3WayPlot { get { return null; } }

        internal static IxmeRa.Statistics.Plots.LinePlot MeansPlot(LinearAnalysis linear, Term term)
        {
            var means = linear.LSMeans(term);
            var plot = new IxmeRa.Statistics.Plots.LinePlot(means.Select(m => m.Item1), term.ToString(), linear.Controller.Y + " LS mean");
            plot.AddLine(linear.Controller.Y.ToString(), means.Select(m => m.Item2));
            return plot;
        }

        private static IxmeRa.Statistics.Plots.LinePlot InteractionPlot(LinearAnalysis linear, Variable x, Variable by, System.Func<int, int, double> mean, int kx, int kby)
        {
            var plot = new IxmeRa.Statistics.Plots.LinePlot(linear.Levels[x], x.ToString(), linear.Controller.Y + " LS mean") { LegendQuantity = by.ToString() };
            for (int b = 0; b < kby; b++)
                plot.AddLine(linear.Levels[by][b], Enumerable.Range(0, kx).Select(a => mean(a, b)));
            return plot;
        }

        /// <summary>
        /// The shown categorical terms with their LS means; null when effect means are hidden.
        /// </summary>
        public List<TermMeans> TermDetails
        {
            get
            {
                var linear = LinearAnalysis.Of(this);
                var model = linear?.Model;
                if (model == null || !ShowEffectMeans)
                    return null;
                return IndividualTerms.Terms.Where(d => d.Show && d.Term.IsCategorical).Select(d => new TermMeans(linear, d, this)).ToList();
            }
        }

        /// <summary>
        /// A term's section: its name and its levels' LS means.
        /// </summary>
        public class TermMeans
        {
            internal TermMeans(LinearAnalysis linear, IndividualTermDetails details, TermEffectMeansTask task)
            {
                Details = details;
                Term = new TermName(details.Term);
                var means = linear.LSMeans(details.Term);
                LSMeans = means.Select(m => new LSMean(m.Item1, m.Item2, m.Item3)).ToList();
                if (task.ShowEffectMeansPlot)
                    Plot = MeansPlot(linear, details.Term);
                if (details.ShowMultipleComparisons && means.Count > 1)
                    Comparisons = Compare(linear.LinearFit, means, details, task);
            }

            public IndividualTermDetails Details { get; private set; }
            public TermName Term { get; private set; }
            public List<LSMean> LSMeans { get; private set; }
            /// <summary>
            /// The term's LS means against its levels (with ShowEffectMeansPlot).
            /// </summary>
            public IxmeRa.Statistics.Plots.LinePlot Plot { get; private set; }

            /// <summary>
            /// The LS means' comparisons: all pairs by Tukey-Kramer (the studentized range with
            /// each difference's own SE, √(MSE (Lᵢ − Lⱼ)'(X'X)⁻¹(Lᵢ − Lⱼ)), on the error DF:
            /// Kramer 1956, Hayter 1984), individually by Student's t (the LSD methods and the
            /// Individual type), against the control group by Dunnett, or by Scheffé's method
            /// (simultaneous over all contrasts, shown for the pairs), or with the best by Hsu's
            /// constrained MCB (Hsu 1996, 4.1; the one-sided Dunnett value with each mean as control).
            /// </summary>
            public MultipleComparisons Comparisons { get; private set; }

            private static MultipleComparisons Compare(LinearFit fit, List<System.Tuple<string, double, double, double[]>> means, IndividualTermDetails details, TermEffectMeansTask task)
            {
                var names = means.Select(m => m.Item1).ToList();
                var values = means.Select(m => m.Item2).ToArray();
                System.Func<int, int, double> se = (i, j) =>
                {
                    double v;
                    fit.Predict(means[i].Item4.Select((l, a) => l - means[j].Item4[a]).ToArray(), out v);
                    return System.Math.Sqrt(fit.MSe * v);
                };
                ConfidenceLevel level = task.ParameterEstimate != null && task.ParameterEstimate.ConfidenceLevel.IsSpecified ? task.ParameterEstimate.ConfidenceLevel : (ConfidenceLevel)0.95;
                MultipleComparisons result;
                if (details.Type == IndividualTermDetails.Types.INDIVIDUAL || details.Method == Methods.TUKEY_KRAMERLSD)
                    result = new StudentTIndividualComparisons(names, values, se, fit.DFE, level);
                else if (details.Type == IndividualTermDetails.Types.ALL_PAIRS && details.Method == Methods.TUKEY_KRAMERHSD)
                    result = new TukeyKramerMCA(names, values, se, fit.DFE, level);
                else if (details.Method == Methods.SCHEFFE && (details.Type == IndividualTermDetails.Types.ALL_PAIRS || details.Type == IndividualTermDetails.Types.CONTRASTS_ONLY))
                    result = new ScheffeACC(names, values, se, fit.DFE, level);
                else if (details.Type == IndividualTermDetails.Types.AGAINST_CONTROL && details.Method == Methods.DUNNETT)
                {
                    // λᵢ = √(Var(control mean) / Var(meanᵢ − control mean)): exact when the LS means
                    // are uncorrelated (one-way ANOVA, orthogonal designs), as Dunnett (1955).
                    int control = System.Math.Max(0, names.IndexOf(details.ControlGroup));
                    var lambda = Enumerable.Range(0, names.Count).Where(i => i != control).Select(i => means[control].Item3 / se(i, control)).ToArray();
                    result = new DunnettMCC(names, values, se, fit.DFE, control, lambda, level);
                }
                else if (details.Type == IndividualTermDetails.Types.WITH_BEST)
                {
                    // Hsu's MCB: for mean i as the control, λⱼ = SE(meanᵢ) / SE(meanⱼ − meanᵢ), as Dunnett's.
                    var lambda = Enumerable.Range(0, names.Count).Select(i => Enumerable.Range(0, names.Count).Where(j => j != i).Select(j => means[i].Item3 / se(j, i)).ToArray()).ToArray();
                    result = new HsuMCB(names, values, se, fit.DFE, details.Best == IndividualTermDetails.BestFn.LARGEST, lambda, level);
                }
                else
                    return null;
                // Each row carries its significance at the task's level (the report's selector).
                for (int k = 0; k < result.Contrasts.Count; k++)
                    result.Contrasts[k] = new Contrast(result.Contrasts[k], task.HypothesisTest);
                return result;
            }
        }

        /// <summary>
        /// A comparison with its significance at the task's level.
        /// </summary>
        public class Contrast : MultipleComparisons.Contrast
        {
            internal Contrast(MultipleComparisons.Contrast contrast, HypothesisTestTask test) : base(contrast.Name, contrast.Parameter, contrast.Test)
            {
                if (test != null)
                    HypothesisTest = new Significance(contrast.Test.p.IsSignificant(test.SignificanceLevel), test);
            }

            public Significance HypothesisTest { get; private set; }
        }

        public class Significance
        {
            internal Significance(bool significant, HypothesisTestTask test)
            {
                IsSignificantContrast = significant;
                SignificanceLevel = test.SignificanceLevel;
                Hypotheses = test.Hypotheses;
            }

            public bool IsSignificantContrast { get; private set; }
            public Probability SignificanceLevel { get; private set; }
            public Hypotheses Hypotheses { get; private set; }
        }

        /// <summary>
        /// The report's "{Term.Quantity.Name}": the term's name.
        /// </summary>
        public class TermName
        {
            internal TermName(Term term)
            {
                Quantity = new Quantity { Name = term.ToString() };
            }

            public Quantity Quantity { get; private set; }
        }

        public class LSMean
        {
            internal LSMean(string name, double mean, double se)
            {
                Name = name;
                Mean = mean;
                MeanSE = se;
            }

            public string Name { get; private set; }
            public double Mean { get; private set; }
            public double MeanSE { get; private set; }
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
        {
            static readonly Hypotheses[] Equal =
            {
                new Hypotheses(H1.TwoTailedNotEqual, "μᵢ − μⱼ = 0", "μᵢ − μⱼ ≠ 0", "The means of the pair are equal", "The means of the pair differ")
            };

            public override IList<Hypotheses> HypothesesList
            {
                get { return Equal; }
            }
        }

        /// <summary>
        /// A term's row in the pane's terms grid: shown or not, and its comparisons' options.
        /// </summary>
        [Persist(Name = "IndividualFitTermDetails")]
        public class IndividualTermDetails : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("Term")]
            private Term _term;

            [PersistMember("Show")]
            private bool _show = true;

            [PersistMember("ShowMultipleComparisons")]
            private bool _showMultipleComparisons;

            [PersistMember("Type")]
            private Types _type = Types.ALL_PAIRS;

            [PersistMember("ControlGroup")]
            private string _controlGroup;

            [PersistMember("Best")]
            private BestFn _best;

            [PersistMember("Ordered")]
            private bool _ordered;

            [PersistMember("Method")]
            private Methods _method = Methods.TUKEY_KRAMERHSD;

            public IndividualTermDetails()
            {
            }

            internal IndividualTermDetails(Term term)
            {
                _term = term;
                _show = !term.IsInteraction;
            }

            public Term Term { get { return _term; } }
            public string Name { get { return _term == null ? "" : _term.ToString(); } }
            public bool IsMainEffect { get { return _term != null && !_term.IsInteraction; } }
            public bool Show { get { return _show; } set { SetOption(ref _show, value); } }
            public bool ShowMultipleComparisons { get { return _showMultipleComparisons; } set { SetOption(ref _showMultipleComparisons, value); } }
            public Types Type { get { return _type; } set { SetOption(ref _type, value); } }
            public string ControlGroup { get { return _controlGroup; } set { SetOption(ref _controlGroup, value); } }
            public BestFn Best { get { return _best; } set { SetOption(ref _best, value); } }
            public bool Ordered { get { return _ordered; } set { SetOption(ref _ordered, value); } }
            public Methods Method { get { return _method; } set { SetOption(ref _method, value); } }

            /// <summary>
            /// The term's levels (the control group's choices).
            /// </summary>
            public List<string> Dimension
            {
                get
                {
                    var linear = LinearAnalysis.Of(this);
                    return linear?.Model == null || _term == null || !_term.IsCategorical ? new List<string>() : linear.LSMeans(_term).Select(m => m.Item1).ToList();
                }
            }

            public enum BestFn
            {
                LARGEST,
                SMALLEST,
                Largest = LARGEST,
                Smallest = SMALLEST,
            }

            public enum Types
            {
                INDIVIDUAL,
                ALL_PAIRS,
                WITH_BEST,
                AGAINST_CONTROL,
                CONTRASTS_ONLY,
                Tsd2des,
                Esd2des,
                Individual = INDIVIDUAL,
                AllPairs = ALL_PAIRS,
                WithBest = WITH_BEST,
                AgainstControl = AGAINST_CONTROL,
                All = CONTRASTS_ONLY,
            }
        }

        /// <summary>
        /// The rows of the pane's terms grid: one per term of the model, kept in step with the
        /// model's terms (a term's options stay while it is in the model).
        /// </summary>
        public class IndividualTermsList : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("Terms")]
            private List<IndividualTermDetails> _terms = new List<IndividualTermDetails>();

            public List<IndividualTermDetails> Terms
            {
                get
                {
                    var c = LinearAnalysis.Of(this)?.Controller;
                    if (c == null)
                        return _terms;
                    var modelTerms = c.ModelTerms;
                    var rows = modelTerms.Select(t => _terms.FirstOrDefault(d => t.Equals(d.Term)) ?? Adopt(new IndividualTermDetails(t))).ToList();
                    if (!rows.SequenceEqual(_terms))
                        _terms = rows;
                    return _terms;
                }
            }
        }

        public class MeanMeanScatterPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("ShowIdentity")]
            private bool _showIdentity = true;

            [PersistMember("Type")]
            private Types _type;

            public bool ShowIdentity { get { return _showIdentity; } set { SetOption(ref _showIdentity, value); } }
            public Types Type { get { return _type; } set { SetOption(ref _type, value); } }

            public enum Types
            {
                MeanDiffScatterPlot,
                MeanDiffScatterPlot_45,
            }
        }

        public enum Methods
        {
            TUKEY_KRAMERLSD,
            TUKEY_KRAMERHSD,
            HSU_MCB,
            DUNNETT,
            SCHEFFE,
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase
        {
        }
    }
}
