using System.Collections.Generic;
using System.Linq;
using IxmeRa.Analyses.FitModel.Tasks;
using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel
{
    /// <summary>
    /// Fit model: Y by X (Regression personality, one X: the simple fits), Y by terms (ComplexGLM:
    /// the model specification editor), Y by a categorical X (ANOVA). A quantitative Y is fitted by
    /// least squares (AnalysisLinear), a categorical Y by logistic regression (AnalysisLogistic),
    /// a time to event by proportional hazards (AnalysisProportionalHazards).
    /// </summary>
    [Persist(Name = "FitModel")]
    public class FitModelAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        [PersistMember("Personality")]
        private Personalities _personality = Personalities.Regression;

        [PersistMember("IncludeConstantTerm")]
        private bool _includeConstantTerm = true;

        public FitModelAnalysisController(Dataset dataset) : base(dataset)
        {
            AddAnalysis(new Analysis());
        }

        protected FitModelAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Fit Model"; } }
        public override string ModelName { get { return "Y by X"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Standard; } }

        public Personalities Personality
        {
            get { return _personality; }
            set
            {
                if (SetOption(ref _personality, value))
                {
                    base.OnPropertyChanged("IsAdvancedModel");
                    base.OnPropertyChanged("IsSimpleModel");
                }
            }
        }

        /// <summary>
        /// The model has an intercept (the constant term); without it the fit goes through the origin.
        /// </summary>
        public bool IncludeConstantTerm
        {
            get { return _includeConstantTerm; }
            set { SetOption(ref _includeConstantTerm, value); }
        }

        /// <summary>
        /// The model is given by its terms (the Model Specification editor), not by Y and one X.
        /// </summary>
        public bool IsAdvancedModel
        {
            get { return Personality == Personalities.ComplexGLM; }
        }

        /// <summary>
        /// Y by one quantitative X: the simple fits (line, polynomials, log, exp, power) and the
        /// fit line on the scatter plot apply.
        /// </summary>
        public bool IsSimpleModel
        {
            get { return Personality == Personalities.Regression && !IsXCategorical; }
        }

        /// <summary>
        /// X is nominal or ordinal (a factor): no scatter plot or fitted line.
        /// </summary>
        public bool IsXCategorical
        {
            get { return X != null && !X.IsCompatible(AllowedMeasurementScales.Quantitative); }
        }

        /// <summary>
        /// The model named in the report's titles ("Fit: Response by Dose"); null without Y.
        /// </summary>
        public YByXModel Model
        {
            get { return Y == null ? null : new YByXModel(Y, X) { _terms = IsAdvancedModel ? string.Join(", ", ModelTerms.Select(t => t.ToString())) : null }; }
        }

        public class YByXModel
        {
            internal YByXModel(Variable y, Variable x)
            {
                Y = y;
                X = x;
            }

            public Variable Y { get; private set; }
            public Variable X { get; private set; }

            internal string _terms;

            public override string ToString()
            {
                if (_terms != null)
                    return _terms.Length == 0 ? Y.ToString() : Y + " by " + _terms;
                return X == null ? Y.ToString() : Y + " by " + X;
            }
        }

        [PersistMember("Weight")]
        private Variable _weight;

        [PersistMember("Terms")]
        private List<Term> _terms = new List<Term>();

        private List<Term> _selectedTerms = new List<Term>();
        private Variables _selectedAvailableVariables = new Variables();
        private List<Term> _selectedFactorCovariateTerms = new List<Term>();

        /// <summary>
        /// The observations' weights in the least-squares fit (none: every observation weighs 1).
        /// </summary>
        public Variable Weight
        {
            get { return _weight; }
            set { SetOption(ref _weight, value); }
        }

        /// <summary>
        /// The model's terms: the terms list of the Model Specification editor for a model given by
        /// its terms; otherwise the one term X.
        /// </summary>
        public List<Term> Terms
        {
            get { return IsAdvancedModel ? _terms : X == null ? new List<Term>() : new List<Term> { new SimpleTerm(X) }; }
        }

        /// <summary>
        /// The terms the linear model is fitted on (those of Terms whose variables all exist).
        /// </summary>
        internal List<Term> ModelTerms
        {
            get { return Terms.FindAll(t => t.TermVariables.All(v => v != null)); }
        }

        public List<Term> SelectedTerms
        {
            get { return _selectedTerms; }
            set { _selectedTerms = value ?? new List<Term>(); OnPropertyChanged("HasSelectedTerms"); OnPropertyChanged("HasAtLeastTwoSelectedTerms"); }
        }

        public Variables SelectedAvailableVariables
        {
            get { return _selectedAvailableVariables; }
            set { _selectedAvailableVariables = value ?? new Variables(); OnPropertyChanged("HasSelectedAvailableVariables"); OnPropertyChanged("HasAtLeastTwoSelectedAvailableVariables"); }
        }

        public List<Term> SelectedFactorCovariateTerms
        {
            get { return _selectedFactorCovariateTerms; }
            set { _selectedFactorCovariateTerms = value ?? new List<Term>(); }
        }

        /// <summary>
        /// The main effects among the terms that are factors (categorical) and covariates
        /// (quantitative).
        /// </summary>
        public List<Term> Factors
        {
            get { return Terms.FindAll(t => !t.IsInteraction && t.TermVariables[0] != null && t.IsCategorical); }
        }

        public List<Term> Covariates
        {
            get { return Terms.FindAll(t => !t.IsInteraction && t.TermVariables[0] != null && !t.IsCategorical); }
        }

        public bool HasSelectedTerms { get { return SelectedTerms.Count > 0; } }
        public bool HasAtLeastTwoSelectedTerms { get { return SelectedTerms.Count > 1; } }
        public bool HasSelectedAvailableVariables { get { return SelectedAvailableVariables.Count > 0; } }
        public bool HasAtLeastTwoSelectedAvailableVariables { get { return SelectedAvailableVariables.Count > 1; } }
        public bool HasFactors { get { return Factors.Count > 0; } }
        public bool HasInteractionTerms { get { return Terms.Exists(t => t.IsInteraction); } }

        /// <summary>
        /// The terms list is shown for editing for a model given by its terms, until the pane opens
        /// a task's panel (which sets it false); StartEditTerms shows it again.
        /// </summary>
        public bool IsEditingTerms
        {
            get { return IsAdvancedModel && _isEditingTerms; }
            set { if (_isEditingTerms != value) { _isEditingTerms = value; OnPropertyChanged("IsEditingTerms"); } }
        }

        private bool _isEditingTerms = true;

        /// <summary>
        /// Adds terms not in the model yet (at the end), then tells the pane and the analysis.
        /// </summary>
        private void AddTerms(IEnumerable<Term> terms)
        {
            bool added = false;
            foreach (var term in terms)
                if (!_terms.Contains(term))
                {
                    _terms.Add(term);
                    added = true;
                }
            if (added)
                TermsChanged();
        }

        private void TermsChanged()
        {
            Modified = true;
            foreach (var analysis in _Analyses)
                analysis.OnOptionChanged();
            OnPropertyChanged("Terms");
            OnPropertyChanged("Factors");
            OnPropertyChanged("Covariates");
            OnPropertyChanged("HasFactors");
            OnPropertyChanged("HasInteractionTerms");
        }

        private IEnumerable<Variable> Selected(AllowedMeasurementScales scales)
        {
            return SelectedAvailableVariables.Where(v => v.IsCompatible(scales));
        }

        /// <summary>
        /// Add: the selected variables as main effects (factors or covariates by their scale).
        /// </summary>
        public void AddTerm() { AddTerms(Selected(AllowedMeasurementScales.Any).Select(v => (Term)new SimpleTerm(v))); }

        /// <summary>
        /// Add Predictor: the selected variables as main effects.
        /// </summary>
        public void AddXTerm() { AddTerm(); }

        /// <summary>
        /// Add Factor / Add Covariate: the selected categorical / quantitative variables.
        /// </summary>
        public void AddFactorTerm() { AddTerms(Selected(AllowedMeasurementScales.Categorical).Select(v => (Term)new SimpleTerm(v))); }
        public void AddCovariateTerm() { AddTerms(Selected(AllowedMeasurementScales.Quantitative).Select(v => (Term)new SimpleTerm(v))); }

        /// <summary>
        /// Cross: the interaction of the selected terms (at least two).
        /// </summary>
        public void AddCrossedTerms()
        {
            if (SelectedTerms.Count > 1)
                AddTerms(new[] { new CrossedTerms(_terms.Where(t => SelectedTerms.Contains(t))) });
        }

        /// <summary>
        /// Polynomial to order k: each selected quantitative variable X with X^2 ... X^k.
        /// </summary>
        private void AddPolynomialTerm(int order)
        {
            AddTerms(Selected(AllowedMeasurementScales.Quantitative).SelectMany(v =>
                new[] { (Term)new SimpleTerm(v) }.Concat(Enumerable.Range(2, order - 1).Select(k => (Term)new PolynomialTerms(v, k)))));
        }

        public void Add2ndOrderPolynomialTerm() { AddPolynomialTerm(2); }
        public void Add3rdOrderPolynomialTerm() { AddPolynomialTerm(3); }
        public void Add4thOrderPolynomialTerm() { AddPolynomialTerm(4); }
        public void Add5thOrderPolynomialTerm() { AddPolynomialTerm(5); }
        public void Add6thOrderPolynomialTerm() { AddPolynomialTerm(6); }

        /// <summary>
        /// Factorial to order k: the selected variables' main effects and their crossings of up to
        /// k variables (full: of all of them), by order.
        /// </summary>
        private void AddFactorialTerms(int order)
        {
            var variables = SelectedAvailableVariables.ToList();
            var subsets = new List<List<Variable>>();
            for (int mask = 1; mask < 1 << variables.Count; mask++)
            {
                var subset = variables.Where((v, i) => (mask & (1 << i)) != 0).ToList();
                if (subset.Count <= order)
                    subsets.Add(subset);
            }
            AddTerms(subsets.OrderBy(s => s.Count).Select(s => s.Count == 1 ? (Term)new SimpleTerm(s[0]) : new CrossedTerms(s.Select(v => (Term)new SimpleTerm(v)))));
        }

        public void AddFullFactorialTerms() { AddFactorialTerms(int.MaxValue); }
        public void Add2ndOrderFactorialTerms() { AddFactorialTerms(2); }
        public void Add3rdOrderFactorialTerms() { AddFactorialTerms(3); }
        public void Add4thOrderFactorialTerms() { AddFactorialTerms(4); }
        public void Add5thOrderFactorialTerms() { AddFactorialTerms(5); }
        public void Add6thOrderFactorialTerms() { AddFactorialTerms(6); }

        public void RemoveSelectedTerms()
        {
            if (_terms.RemoveAll(t => SelectedTerms.Contains(t)) > 0)
            {
                SelectedTerms = new List<Term>();
                TermsChanged();
            }
        }

        /// <summary>
        /// Sort: main effects first, then the interactions by their number of variables (a stable
        /// sort: the order within each keeps).
        /// </summary>
        public void SortTerms()
        {
            var sorted = _terms.OrderBy(t => t.TermVariables.Count).ToList();
            if (!sorted.SequenceEqual(_terms))
            {
                _terms = sorted;
                TermsChanged();
            }
        }

        /// <summary>
        /// The pane's model buttons: Y by X (the simple fits) for XY and simple regression; Y by a
        /// factor for one-way ANOVA; the terms list (started from X) for multiple regression,
        /// ANCOVA and the advanced model.
        /// </summary>
        public void ShowXYModel() { Personality = Personalities.Regression; }
        public void ShowSimpleRegressionModel() { Personality = Personalities.Regression; }
        public void ShowANOVAModel() { Personality = Personalities.ANOVA; }
        public void ShowMultipleRegressionModel() { StartEditTerms(); }
        public void ShowANCOVAModel() { StartEditTerms(); }
        public void ShowAdvancedModel() { StartEditTerms(); }

        /// <summary>
        /// Y may be transformed for a least-squares fit; X only for Y by one quantitative X.
        /// </summary>
        public bool AllowYTransform { get { return FitAnalysis.AnalysisLinear != null; } }
        public bool AllowXTransform { get { return IsSimpleModel; } }

        /// <summary>
        /// The scatter plots' Scaled / Transformed items apply to the log, exponential and power
        /// fits (the pane's item bindings find these when their own task has no such member).
        /// </summary>
        public bool IsSimpleFitScaledXY { get { return IsSimpleModel && FitAnalysis.AnalysisLinear?.Fit?.ScatterPlot?.IsSimpleFitScaledXY == true; } }
        public bool IsSimpleFitTransformedXY { get { return IsSimpleModel && FitAnalysis.AnalysisLinear?.Fit?.ScatterPlot?.IsSimpleFitTransformedXY == true; } }

        public Analysis FitAnalysis
        {
            get { return (Analysis)_Analyses[0]; }
        }

        /// <summary>
        /// The ribbon's Model Specification button: the terms are edited in the task pane's terms
        /// list, shown for a model given by its terms; the model starts from Y by X (X is added to
        /// the terms when not among them).
        /// </summary>
        public void StartEditTerms()
        {
            if (X != null && !_terms.Contains(new SimpleTerm(X)))
                _terms.Add(new SimpleTerm(X));
            Personality = Personalities.ComplexGLM;
            IsEditingTerms = true;
            TermsChanged();
        }

        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            if (property == "Y" || property == "X")
                base.OnPropertyChanged("Model");
            if (property == "Personality")
                base.OnPropertyChanged("IsEditingTerms");
            if (property == "X")
            {
                base.OnPropertyChanged("Terms");
                base.OnPropertyChanged("IsXCategorical");
                base.OnPropertyChanged("IsSimpleModel");
            }
        }

        private static FitModelAnalysisController Linear(Dataset dataset, Personalities personality, System.Action<LinearAnalysis> create)
        {
            var controller = new FitModelAnalysisController(dataset);
            controller.Personality = personality;
            create(controller.FitAnalysis.AnalysisLinear);
            return controller;
        }

        public static FitModelAnalysisController CreateScatterPlot(Dataset dataset)
        {
            return Linear(dataset, Personalities.Regression, a => a.CreateScatterPlot(Tasks.Linear.FitTask.GalleryIds.None));
        }

        public static FitModelAnalysisController CreateFitSimple(Dataset dataset)
        {
            return Linear(dataset, Personalities.Regression, a => a.ResetDefaultTasks());
        }

        public static FitModelAnalysisController CreateFitSpecial(Dataset dataset)
        {
            return Linear(dataset, Personalities.Regression, a => a.CreateFit());
        }

        public static FitModelAnalysisController CreateFitLine(Dataset dataset) { return Simple(dataset, LinearAnalysis.SimpleFitTypes.Line); }
        public static FitModelAnalysisController CreateFitPolynomial2(Dataset dataset) { return Simple(dataset, LinearAnalysis.SimpleFitTypes.Poly2); }
        public static FitModelAnalysisController CreateFitPolynomial3(Dataset dataset) { return Simple(dataset, LinearAnalysis.SimpleFitTypes.Poly3); }
        public static FitModelAnalysisController CreateFitPolynomial4(Dataset dataset) { return Simple(dataset, LinearAnalysis.SimpleFitTypes.Poly4); }
        public static FitModelAnalysisController CreateFitPolynomial5(Dataset dataset) { return Simple(dataset, LinearAnalysis.SimpleFitTypes.Poly5); }
        public static FitModelAnalysisController CreateFitPolynomial6(Dataset dataset) { return Simple(dataset, LinearAnalysis.SimpleFitTypes.Poly6); }
        public static FitModelAnalysisController CreateFitLogarithmic(Dataset dataset) { return Simple(dataset, LinearAnalysis.SimpleFitTypes.Logarit); }
        public static FitModelAnalysisController CreateFitExponential(Dataset dataset) { return Simple(dataset, LinearAnalysis.SimpleFitTypes.Exponent); }
        public static FitModelAnalysisController CreateFitPower(Dataset dataset) { return Simple(dataset, LinearAnalysis.SimpleFitTypes.Power); }

        private static FitModelAnalysisController Simple(Dataset dataset, LinearAnalysis.SimpleFitTypes type)
        {
            return Linear(dataset, Personalities.Regression, a => { a.ResetDefaultTasks(); a.CreateSimpleFit(type); });
        }

        public static FitModelAnalysisController CreateFitAdvanced(Dataset dataset)
        {
            return Linear(dataset, Personalities.ComplexGLM, a => a.ResetDefaultTasks());
        }

        public static FitModelAnalysisController CreateGLMModel(Dataset dataset)
        {
            return Linear(dataset, Personalities.ComplexGLM, a => a.ResetDefaultTasks());
        }

        public static FitModelAnalysisController CreateANCOVAModel(Dataset dataset)
        {
            return Linear(dataset, Personalities.ComplexGLM, a => a.ResetDefaultTasks());
        }

        public static FitModelAnalysisController CreateANOVAModel(Dataset dataset)
        {
            return Linear(dataset, Personalities.ANOVA, a => a.ResetDefaultTasks());
        }

        public static FitModelAnalysisController CreateFitLogit(Dataset dataset)
        {
            return Logistic(dataset, LogisticAnalysis.FitTypes.Logit);
        }

        public static FitModelAnalysisController CreateFitProbit(Dataset dataset)
        {
            return Logistic(dataset, LogisticAnalysis.FitTypes.Probit);
        }

        private static FitModelAnalysisController Logistic(Dataset dataset, LogisticAnalysis.FitTypes type)
        {
            var controller = new FitModelAnalysisController(dataset);
            Analysis analysis = controller.FitAnalysis;
            analysis.AnalysisLinear = null;
            analysis.AnalysisLogistic = new LogisticAnalysis();
            analysis.AnalysisLogistic.FitType = type;
            analysis.AnalysisLogistic.ResetDefaultTasks();
            return controller;
        }

        public static FitModelAnalysisController CreateFitProportionalHazards(Dataset dataset)
        {
            var controller = new FitModelAnalysisController(dataset);
            Analysis analysis = controller.FitAnalysis;
            analysis.AnalysisLinear = null;
            analysis.AnalysisProportionalHazards = new ProportionalHazardsAnalysis();
            analysis.AnalysisProportionalHazards.ResetDefaultTasks();
            return controller;
        }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.FitModel.FitModelAnalysisController>
        {
            [PersistMember("AnalysisLinear")]
            private LinearAnalysis _analysisLinear;

            [PersistMember("AnalysisLogistic")]
            private LogisticAnalysis _analysisLogistic;

            [PersistMember("AnalysisProportionalHazards")]
            private ProportionalHazardsAnalysis _analysisProportionalHazards;

            public Analysis()
            {
                AnalysisLinear = new LinearAnalysis();
            }

            public AllowedMeasurementScales YMeasurementScale
            {
                get { return AnalysisLinear != null || AnalysisProportionalHazards != null ? AllowedMeasurementScales.Quantitative : AnalysisLogistic != null ? AllowedMeasurementScales.Categorical : AllowedMeasurementScales.Any; }
            }

            public AllowedMeasurementScales XMeasurementScale
            {
                get { return Controller != null && Controller.Personality == Personalities.ANOVA ? AllowedMeasurementScales.Categorical : AllowedMeasurementScales.Any; }
            }

            public LinearAnalysis AnalysisLinear
            {
                get { return _analysisLinear; }
                set { SetOption(ref _analysisLinear, value); }
            }

            public LogisticAnalysis AnalysisLogistic
            {
                get { return _analysisLogistic; }
                set { SetOption(ref _analysisLogistic, value); }
            }

            public ProportionalHazardsAnalysis AnalysisProportionalHazards
            {
                get { return _analysisProportionalHazards; }
                set { SetOption(ref _analysisProportionalHazards, value); }
            }

            public override void Validate()
            {
                if (AnalysisLinear != null)
                    AnalysisLinear.Validate();
                if (AnalysisLogistic != null)
                    AnalysisLogistic.Validate();
                if (AnalysisProportionalHazards != null)
                    AnalysisProportionalHazards.Validate();
            }
        }

        public enum Personalities
        {
            ComplexGLM,
            Regression,
            ANOVA,
            SelectCDC,
            PCR,
        }

        public class TermList
        {
        }
    }
}
