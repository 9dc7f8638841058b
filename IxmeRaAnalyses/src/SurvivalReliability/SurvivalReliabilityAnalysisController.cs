using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Analyses.SurvivalReliability.Tasks;
using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Statistics.Survival;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.SurvivalReliability
{
    /// <summary>
    /// Survival / reliability analysis of times to event (Y), some censored (the Censor variable's
    /// CensorState marks them; without Censor every time is an event), in the groups of a factor
    /// (X) or all together. Y and X are the base controller's roles.
    /// </summary>
    [Persist(Name = "SurvivalReliability")]
    public class SurvivalReliabilityAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        [PersistMember("Censor")]
        private Variable _censor;

        // The censored state by its name (the dropdown offers the levels of Censor).
        [PersistMember("CensorState")]
        private string _censorState;

        public SurvivalReliabilityAnalysisController(Dataset dataset) : base(dataset)
        {
            AddAnalysis(new Analysis());
        }

        protected SurvivalReliabilityAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Survival / Reliability"; } }
        public override string ModelName { get { return "Y (time to event)"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Medical; } }

        public Variable Censor
        {
            get { return _censor; }
            set { SetOption(ref _censor, value); }
        }

        /// <summary>
        /// The level of Censor that marks a censored time; the first level until one is chosen.
        /// </summary>
        public object CensorState
        {
            get
            {
                IList<object> states = AvailableCensorStates;
                return states.FirstOrDefault(s => s.ToString() == _censorState) ?? states.FirstOrDefault();
            }
            set { SetOption(ref _censorState, value?.ToString()); }
        }

        /// <summary>
        /// The levels Censor takes in the data.
        /// </summary>
        public IList<object> AvailableCensorStates
        {
            get
            {
                if (Censor == null)
                    return new object[0];
                Dimension levels = new Sample(Censor).Groups;
                return Enumerable.Range(0, levels.Count).Select(i => levels.GetLevel(i)).ToList();
            }
        }

        public Analysis _analysis
        {
            get { return (Analysis)_Analyses[0]; }
        }

        /// <summary>
        /// The times, the censor and the factor; null without Y.
        /// </summary>
        public SurvivalModel Model
        {
            get { return Y == null ? null : new SurvivalModel(Y, Censor, X); }
        }

        public void SelectY()
        {
        }

        /// <summary>
        /// The ribbon's Kaplan-Meier button on a dataset: a new analysis with its survival function.
        /// </summary>
        public static SurvivalReliabilityAnalysisController CreateKaplanMeierSurvival(Dataset dataset)
        {
            return new SurvivalReliabilityAnalysisController(dataset);
        }

        /// <summary>
        /// The ribbon's Compare button: the survival functions and the log-rank test of their equality.
        /// </summary>
        public static SurvivalReliabilityAnalysisController CreateCompareSurvivalFunctions(Dataset dataset)
        {
            var controller = new SurvivalReliabilityAnalysisController(dataset);
            controller._analysis.SurvivalReliabilityAnalysis.CompareSurvivalFunctions(SurvivalFunctionTask.TestIds.Logrank);
            return controller;
        }

        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            if (property == "Y" || property == "X" || property == "Censor")
                base.OnPropertyChanged("Model");
            if (property == "Censor")
            {
                base.OnPropertyChanged("AvailableCensorStates");
                base.OnPropertyChanged("CensorState");
            }
        }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.SurvivalReliability.SurvivalReliabilityAnalysisController>
        {
            [PersistMember("SurvivalReliabilityAnalysis")]
            private SurvivalReliabilityAnalysis _survivalReliabilityAnalysis;

            public Analysis()
            {
                SurvivalReliabilityAnalysis = new SurvivalReliabilityAnalysis();
            }

            public AllowedMeasurementScales AllowedYMeasurementScale
            {
                get { return AllowedMeasurementScales.Quantitative; }
            }

            public SurvivalReliabilityAnalysis SurvivalReliabilityAnalysis
            {
                get { return _survivalReliabilityAnalysis; }
                set { SetOption(ref _survivalReliabilityAnalysis, value); }
            }

            /// <summary>
            /// The message of what stops the analysis is shown under the option it names.
            /// </summary>
            public override void Validate()
            {
                SurvivalReliabilityAnalysisController controller = Controller;
                if (controller.Y == null)
                    throw new PropertyException(controller, "Y", new Exception("Select the time to event variable (Y)."));
                if (!controller.Y.IsCompatible(AllowedMeasurementScales.Quantitative))
                    throw new PropertyException(controller, "Y", new Exception(string.Format("'{0}' must be quantitative (times to event): change its scale or choose another variable.", controller.Y)));
                foreach (var role in new[] { Tuple.Create(controller.Censor, "Censor"), Tuple.Create(controller.X, "X") })
                    if (role.Item1 != null && !role.Item1.IsCompatible(AllowedMeasurementScales.Categorical))
                        throw new PropertyException(controller, role.Item2, new Exception(string.Format("'{0}' must be categorical (nominal or ordinal): change its scale or choose another variable.", role.Item1)));
                SurvivalFunctionTask task = SurvivalReliabilityAnalysis == null ? null : SurvivalReliabilityAnalysis.SurvivalFunction;
                if (task == null)
                    return;
                var groups = task.Groups;
                if (task.SurvivalFunctionsEqualityHypothesisTest != null && groups.Count < 2)
                    throw new PropertyException(controller, "X", new Exception("Select a factor (X) with two or more groups to compare their survival functions."));
                double negative = groups.SelectMany(g => g.Item2.Points).Select(p => p.T).Where(t => t < 0).DefaultIfEmpty(0).Min();
                if (negative < 0)
                    throw new PropertyException(controller, "Y", new Exception(string.Format("'{0}' has a negative time ({1}): times to event are 0 or more.", controller.Y, negative)));
                if (groups.Sum(g => g.Item2.N) == 0)
                    throw new PropertyException(controller, "Y", new Exception(string.Format("'{0}' has no times to analyse (every case has a missing value).", controller.Y)));
            }
        }
    }
}
