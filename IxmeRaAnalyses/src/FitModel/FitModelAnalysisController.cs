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
            get { return Y == null ? null : new YByXModel(Y, X); }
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

            public override string ToString()
            {
                return X == null ? Y.ToString() : Y + " by " + X;
            }
        }

        [PersistMember("Weight")]
        private Variable _weight;

        private Variables _selectedTerms = new Variables();
        private Variables _selectedAvailableVariables = new Variables();
        private Variables _selectedFactorCovariateTerms = new Variables();

        /// <summary>
        /// The observations' weights in the least-squares fit (none: every observation weighs 1).
        /// </summary>
        public Variable Weight
        {
            get { return _weight; }
            set { SetOption(ref _weight, value); }
        }

        /// <summary>
        /// The model's terms: one term per X (the terms list of the Model Specification editor).
        /// </summary>
        public System.Collections.Generic.List<Variable> Terms
        {
            get { return X == null ? new System.Collections.Generic.List<Variable>() : new System.Collections.Generic.List<Variable> { X }; }
        }

        public Variables SelectedTerms
        {
            get { return _selectedTerms; }
            set { _selectedTerms = value ?? new Variables(); OnPropertyChanged("HasSelectedTerms"); OnPropertyChanged("HasAtLeastTwoSelectedTerms"); }
        }

        public Variables SelectedAvailableVariables
        {
            get { return _selectedAvailableVariables; }
            set { _selectedAvailableVariables = value ?? new Variables(); OnPropertyChanged("HasSelectedAvailableVariables"); OnPropertyChanged("HasAtLeastTwoSelectedAvailableVariables"); }
        }

        public Variables SelectedFactorCovariateTerms
        {
            get { return _selectedFactorCovariateTerms; }
            set { _selectedFactorCovariateTerms = value ?? new Variables(); }
        }

        /// <summary>
        /// The categorical (factor) and quantitative (covariate) variables among the terms.
        /// </summary>
        public System.Collections.Generic.List<Variable> Factors
        {
            get { return Terms.FindAll(t => !t.IsCompatible(AllowedMeasurementScales.Quantitative)); }
        }

        public System.Collections.Generic.List<Variable> Covariates
        {
            get { return Terms.FindAll(t => t.IsCompatible(AllowedMeasurementScales.Quantitative)); }
        }

        public bool HasSelectedTerms { get { return SelectedTerms.Count > 0; } }
        public bool HasAtLeastTwoSelectedTerms { get { return SelectedTerms.Count > 1; } }
        public bool HasSelectedAvailableVariables { get { return SelectedAvailableVariables.Count > 0; } }
        public bool HasAtLeastTwoSelectedAvailableVariables { get { return SelectedAvailableVariables.Count > 1; } }
        public bool HasFactors { get { return Factors.Count > 0; } }

        /// <summary>
        /// The terms are one term per X: no crossed (interaction) terms yet.
        /// </summary>
        public bool HasInteractionTerms { get { return false; } }

        /// <summary>
        /// The terms list is shown for editing for a model given by its terms.
        /// </summary>
        public bool IsEditingTerms { get { return IsAdvancedModel; } }

        /// <summary>
        /// Y may be transformed for a least-squares fit; X only for Y by one quantitative X.
        /// </summary>
        public bool AllowYTransform { get { return FitAnalysis.AnalysisLinear != null; } }
        public bool AllowXTransform { get { return IsSimpleModel; } }

        public Analysis FitAnalysis
        {
            get { return (Analysis)_Analyses[0]; }
        }

        /// <summary>
        /// The ribbon's Model Specification button: the terms are edited in the task pane's terms
        /// list, shown for a model given by its terms.
        /// </summary>
        public void StartEditTerms()
        {
            Personality = Personalities.ComplexGLM;
        }

        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            if (property == "Y" || property == "X")
                base.OnPropertyChanged("Model");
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
                get { return AnalysisLinear != null ? AllowedMeasurementScales.Quantitative : AnalysisLogistic != null ? AllowedMeasurementScales.Categorical : AllowedMeasurementScales.Any; }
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
