using System;
using System.Collections.Generic;
using System.Linq;
using ModelData = IxmeRa.Analyses.FitModel.Tasks.Logistic.ModelData;
using IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks
{
    /// <summary>
    /// The proportional hazards fit of a time to event (the dynamic member AnalysisProportionalHazards): its tasks, each null until its Create* action makes it.
    /// Y is the time; a time is censored where the Censor variable has the CensorEvent level (without Censor every time is an event).
    /// </summary>
    public class ProportionalHazardsAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        [PersistMember("Fit")]
        private FitTask _fit;

        [PersistMember("ModelEffect")]
        private ModelEffectTask _modelEffect;

        [PersistMember("TermEffects")]
        private TermEffectTask _termEffects;

        [PersistMember("HazardRatios")]
        private HazardRatiosTask _hazardRatios;

        [PersistMember("FitType")]
        private FitTypes _fitType;

        [PersistMember("Censor")]
        private Variable _censor;

        // The censored level by its name (the dropdown offers the levels of Censor).
        [PersistMember("CensorEvent")]
        private string _censorEvent;

        public FitTask Fit { get { return _fit; } set { SetOption(ref _fit, value); } }
        public ModelEffectTask ModelEffect { get { return _modelEffect; } set { SetOption(ref _modelEffect, value); } }
        public TermEffectTask TermEffects { get { return _termEffects; } set { SetOption(ref _termEffects, value); } }
        public HazardRatiosTask HazardRatios { get { return _hazardRatios; } set { SetOption(ref _hazardRatios, value); } }

        public FitTypes FitType { get { return _fitType; } set { SetOption(ref _fitType, value); } }

        public Variable Censor
        {
            get { return _censor; }
            set
            {
                if (SetOption(ref _censor, value))
                {
                    OnPropertyChanged("CensorCategoryList");
                    OnPropertyChanged("CensorEvent");
                }
            }
        }

        /// <summary>
        /// The level of Censor that marks a censored time; the first level until one is chosen.
        /// </summary>
        public object CensorEvent
        {
            get
            {
                IList<object> levels = CensorCategoryList;
                return levels.FirstOrDefault(l => l.ToString() == _censorEvent) ?? levels.FirstOrDefault();
            }
            set { SetOption(ref _censorEvent, value?.ToString()); }
        }

        /// <summary>
        /// The levels Censor takes in the data.
        /// </summary>
        public IList<object> CensorCategoryList
        {
            get
            {
                if (Censor == null)
                    return new object[0];
                Dimension levels = new Sample(Censor).Groups;
                return Enumerable.Range(0, levels.Count).Select(i => levels.GetLevel(i)).ToList();
            }
        }

        /// <summary>
        /// The proportional hazards analysis a task belongs to.
        /// </summary>
        internal static ProportionalHazardsAnalysis Of(AnalysisPart part)
        {
            while (part != null && !(part is ProportionalHazardsAnalysis))
                part = part.Owner;
            return (ProportionalHazardsAnalysis)part;
        }

        internal FitModelAnalysisController Controller
        {
            get { return ((FitModelAnalysisController.Analysis)Analysis)?.Controller; }
        }

        /// <summary>
        /// The time, X, the censor's censored level and the names of the parameters.
        /// </summary>
        public HazardsModel Model
        {
            get
            {
                var c = Controller;
                return c == null || c.Y == null ? null : new HazardsModel(c.Y, c.X, CensorEvent, Data?.Names);
            }
        }

        public class HazardsModel
        {
            internal HazardsModel(Variable y, Variable x, object censorEvent, string[] predictorNames)
            {
                Y = y;
                X = x;
                CensorEvent = censorEvent;
                PredictorNames = predictorNames;
            }

            public Variable Y { get; private set; }
            public Variable X { get; private set; }
            public object CensorEvent { get; private set; }
            public string[] PredictorNames { get; private set; }

            public override string ToString()
            {
                return X == null ? Y.ToString() : Y + " by " + X;
            }
        }

        /// <summary>
        /// The cases (time, censor and terms present) and the design (no constant term); null
        /// without a quantitative Y or terms.
        /// </summary>
        internal ModelData Data
        {
            get
            {
                return Cached(() =>
                {
                    var c = Controller;
                    if (c == null || c.Y == null || ModelData.IsCategorical(c.Y) || ModelData.TermVariables(c).Count == 0)
                        return null;
                    return ModelData.Build(c, false, c.Y, Censor);
                });
            }
        }

        /// <summary>
        /// Each case's time is an event (not censored).
        /// </summary>
        internal bool[] Events
        {
            get
            {
                var data = Data;
                if (data == null)
                    return null;
                if (Censor == null)
                    return data.Cases.Select(cursor => true).ToArray();
                Dimension levels = new Sample(Censor).Groups;
                string censored = CensorEvent?.ToString();
                return data.Cases.Select(cursor => levels.GetLevel(levels.IndexOf(Censor.Values, cursor)).ToString() != censored).ToArray();
            }
        }

        /// <summary>
        /// Cox's fit by partial likelihood (Breslow's ties); null without Y or terms.
        /// </summary>
        public IxmeRa.Statistics.Survival.ProportionalHazardFit ProportionalHazardFit
        {
            get
            {
                return Cached(() =>
                {
                    var data = Data;
                    if (data == null)
                        return null;
                    var times = (IValues<double>)Controller.Y.Values;
                    try
                    {
                        return new IxmeRa.Statistics.Survival.ProportionalHazardFit(data.Design, data.Cases.Select(cursor => times[cursor]).ToArray(), Events, data.Names);
                    }
                    catch (ArgumentException e)
                    {
                        throw new PropertyException(Controller, "Y", e);
                    }
                });
            }
        }

        /// <summary>
        /// The cases in the fit: all, with an event, censored.
        /// </summary>
        public int N { get { return Data == null ? 0 : Data.Cases.Count; } }
        public int NEvent { get { return Events == null ? 0 : Events.Count(e => e); } }
        public int NCensored { get { return Events == null ? 0 : Events.Count(e => !e); } }

        /// <summary>
        /// Y must be a quantitative time (none negative), with terms to fit and at least one event.
        /// </summary>
        public void Validate()
        {
            FitModelAnalysisController c = Controller;
            if (c.Y == null)
                throw new PropertyException(c, "Y", new Exception("Select the time to event (Y)."));
            if (ModelData.IsCategorical(c.Y))
                throw new PropertyException(c, "Y", new Exception(string.Format("'{0}' must be quantitative (a time to event) for a proportional hazards fit.", c.Y)));
            if (ModelData.TermVariables(c).Count == 0)
                throw new PropertyException(c, "X", new Exception("Select the predictor variable (X)."));
            var times = (IValues<double>)c.Y.Values;
            if (Data != null && Data.Cases.Any(cursor => times[cursor] < 0))
                throw new PropertyException(c, "Y", new Exception(string.Format("'{0}' has negative times: times to event cannot be negative.", c.Y)));
            if (ProportionalHazardFit == null)
                throw new PropertyException(c, "Y", new Exception("There is nothing to fit."));
        }

        public void CreateFit() { if (Fit == null) Fit = new FitTask(); }
        public void CreateParameterEstimatesTable() { CreateFit(); }
        public void CreateHazardRatioEstimatesTable() { if (HazardRatios == null) HazardRatios = new HazardRatiosTask(); }
        public void CreateModelEffectTest() { if (ModelEffect == null) ModelEffect = new ModelEffectTask(); }
        public void CreateTermEffectTests() { if (TermEffects == null) TermEffects = new TermEffectTask(); }

        public void RemoveFit() { Fit = null; }
        public void RemoveModelEffectTask() { ModelEffect = null; }
        public void RemoveTermEffectTask() { TermEffects = null; }
        public void RemoveHazardRatiosTask() { HazardRatios = null; }

        /// <summary>
        /// The default report: the fit (with the survival function at the covariates' means) and the model's test.
        /// </summary>
        public void ResetDefaultTasks()
        {
            Fit = new FitTask();
            Fit.SurvivalFunctionPlot = new FitTask.SurvivaFunctionPlotTask();
            ModelEffect = new ModelEffectTask();
            TermEffects = null;
            HazardRatios = null;
        }

        public enum FitTypes
        {
            ProportionalHazards,
        }
    }
}
