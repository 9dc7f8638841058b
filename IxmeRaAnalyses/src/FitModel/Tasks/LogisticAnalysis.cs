using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Analyses.FitModel.Tasks.Logistic;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks
{
    /// <summary>
    /// The logistic regression of a categorical Y (the dynamic member AnalysisLogistic): its tasks, each null until its Create* action makes it.
    /// Y has two levels; YEvent is the one whose probability is modelled (the first level until one is chosen).
    /// </summary>
    public class LogisticAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        [PersistMember("FitType")]
        private FitTypes _fitType = FitTypes.Logit;

        [PersistMember("Fit")]
        private FitTask _fit;

        [PersistMember("ModelEffect")]
        private ModelEffectTask _modelEffect;

        [PersistMember("TermEffects")]
        private TermEffectTask _termEffects;

        [PersistMember("OddsRatios")]
        private OddsRatiosTask _oddsRatios;

        [PersistMember("InversePrediction")]
        private InversePredictionTask _inversePrediction;

        // The event level of Y by its name (the dropdown offers the levels of Y).
        [PersistMember("YEvent")]
        private string _yEvent;

        public FitTypes FitType { get { return _fitType; } set { SetOption(ref _fitType, value); } }
        public FitTask Fit { get { return _fit; } set { SetOption(ref _fit, value); } }
        public ModelEffectTask ModelEffect { get { return _modelEffect; } set { SetOption(ref _modelEffect, value); } }
        public TermEffectTask TermEffects { get { return _termEffects; } set { SetOption(ref _termEffects, value); } }
        public OddsRatiosTask OddsRatios { get { return _oddsRatios; } set { SetOption(ref _oddsRatios, value); } }
        public InversePredictionTask InversePrediction { get { return _inversePrediction; } set { SetOption(ref _inversePrediction, value); } }

        /// <summary>
        /// The logistic analysis a task belongs to.
        /// </summary>
        internal static LogisticAnalysis Of(AnalysisPart part)
        {
            while (part != null && !(part is LogisticAnalysis))
                part = part.Owner;
            return (LogisticAnalysis)part;
        }

        internal FitModelAnalysisController Controller
        {
            get { return ((FitModelAnalysisController.Analysis)Analysis)?.Controller; }
        }

        /// <summary>
        /// The levels Y takes in the data.
        /// </summary>
        public IList<object> YCategoryList
        {
            get
            {
                var c = Controller;
                if (c == null || c.Y == null || !ModelData.IsCategorical(c.Y))
                    return new object[0];
                Dimension levels = new Sample(c.Y).Groups;
                return Enumerable.Range(0, levels.Count).Select(i => levels.GetLevel(i)).ToList();
            }
        }

        /// <summary>
        /// The level of Y whose probability is modelled (the event); the first level until one is chosen.
        /// </summary>
        public object YEvent
        {
            get
            {
                IList<object> levels = YCategoryList;
                return levels.FirstOrDefault(l => l.ToString() == _yEvent) ?? levels.FirstOrDefault();
            }
            set { SetOption(ref _yEvent, value?.ToString()); }
        }

        /// <summary>
        /// The report's "Fit {FitTypeName}".
        /// </summary>
        public string FitTypeName
        {
            get { return FitType == FitTypes.Probit ? "Probit" : "Logistic"; }
        }

        /// <summary>
        /// Y, X and the names of the parameters (the levels of the estimates' matrices).
        /// </summary>
        public LogisticModel Model
        {
            get
            {
                var c = Controller;
                return c == null || c.Y == null ? null : new LogisticModel(c.Y, c.X, Data?.Names);
            }
        }

        public class LogisticModel
        {
            internal LogisticModel(Variable y, Variable x, string[] predictorNames)
            {
                Y = y;
                X = x;
                PredictorNames = predictorNames;
            }

            public Variable Y { get; private set; }
            public Variable X { get; private set; }
            public string[] PredictorNames { get; private set; }

            public override string ToString()
            {
                return X == null ? Y.ToString() : Y + " by " + X;
            }
        }

        /// <summary>
        /// The cases and the design of the fit; null without Y or terms.
        /// </summary>
        internal ModelData Data
        {
            get
            {
                return Cached(() =>
                {
                    var c = Controller;
                    if (c == null || c.Y == null || !ModelData.IsCategorical(c.Y) || ModelData.TermVariables(c).Count == 0)
                        return null;
                    return ModelData.Build(c, c.IncludeConstantTerm, c.Y);
                });
            }
        }

        /// <summary>
        /// Each case's response: true where Y is the event level.
        /// </summary>
        internal bool[] Events
        {
            get
            {
                var data = Data;
                if (data == null)
                    return null;
                var c = Controller;
                Dimension levels = new Sample(c.Y).Groups;
                string yEvent = YEvent?.ToString();
                return data.Cases.Select(cursor => levels.GetLevel(levels.IndexOf(c.Y.Values, cursor)).ToString() == yEvent).ToArray();
            }
        }

        /// <summary>
        /// The maximum-likelihood fit with the chosen link; null without Y or terms.
        /// </summary>
        public IxmeRa.Statistics.FitModel.LogisticFit LogisticFit
        {
            get
            {
                return Cached(() =>
                {
                    var data = Data;
                    if (data == null || YCategoryList.Count != 2)
                        return null;
                    try
                    {
                        return new IxmeRa.Statistics.FitModel.LogisticFit(data.Design, Events, data.Names, data.HasConstant,
                            FitType == FitTypes.Probit ? IxmeRa.Statistics.FitModel.LogisticFit.Links.Probit : IxmeRa.Statistics.FitModel.LogisticFit.Links.Logit);
                    }
                    catch (ArgumentException e)
                    {
                        throw new PropertyException(Controller, "Y", e);
                    }
                });
            }
        }

        /// <summary>
        /// The cases in the fit, and how many have each level of Y (the event first).
        /// </summary>
        public int N { get { return Data == null ? 0 : Data.Cases.Count; } }
        public object Label0 { get { return YEvent; } }
        public object Label1 { get { return YCategoryList.FirstOrDefault(l => l.ToString() != YEvent?.ToString()); } }
        public int NEvent0 { get { return Events == null ? 0 : Events.Count(e => e); } }
        public int NEvent1 { get { return Events == null ? 0 : Events.Count(e => !e); } }

        /// <summary>
        /// Y must be categorical with two levels, and there must be terms to fit.
        /// </summary>
        public void Validate()
        {
            FitModelAnalysisController c = Controller;
            if (c.Y == null)
                throw new PropertyException(c, "Y", new Exception("Select the response variable (Y)."));
            if (!ModelData.IsCategorical(c.Y))
                throw new PropertyException(c, "Y", new Exception(string.Format("'{0}' must be categorical (nominal or ordinal) for a logistic fit.", c.Y)));
            int levels = YCategoryList.Count;
            if (levels != 2)
                throw new PropertyException(c, "Y", new Exception(string.Format("'{0}' has {1} levels: the logistic fit needs a binary Y (two levels).", c.Y, levels)));
            if (ModelData.TermVariables(c).Count == 0)
                throw new PropertyException(c, "X", new Exception("Select the predictor variable (X)."));
            if (LogisticFit == null)
                throw new PropertyException(c, "Y", new Exception("There is nothing to fit."));
        }

        private FitTask EnsureFit()
        {
            if (Fit == null)
                Fit = new FitTask();
            return Fit;
        }

        public void CreateFit() { EnsureFit(); }
        public void CreateScatterPlot() { if (EnsureFit().ScatterPlot == null) Fit.ScatterPlot = new FitTask.ScatterPlotTask(); }
        public void CreateParameterEstimatesTable() { EnsureFit(); }
        public void CreateOddsRatioEstimatesTable() { if (OddsRatios == null) OddsRatios = new OddsRatiosTask(); }
        public void CreateModelEffectTest() { if (ModelEffect == null) ModelEffect = new ModelEffectTask(); }
        public void CreateTermEffectTests() { if (TermEffects == null) TermEffects = new TermEffectTask(); }
        public void CreateInversePredict() { if (InversePrediction == null) InversePrediction = new InversePredictionTask(); }

        public void RemoveFit() { Fit = null; }
        public void RemoveModelEffectTask() { ModelEffect = null; }
        public void RemoveTermEffectTask() { TermEffects = null; }
        public void RemoveInversePredictionTask() { InversePrediction = null; }

        /// <summary>
        /// The default report: the fit and the model's test.
        /// </summary>
        public void ResetDefaultTasks()
        {
            Fit = new FitTask();
            ModelEffect = new ModelEffectTask();
            TermEffects = null;
            OddsRatios = null;
            InversePrediction = null;
        }

        /// <summary>
        /// None first: the ribbon shows Odds Ratios for a fit type above None.
        /// </summary>
        public enum FitTypes
        {
            None,
            Logit,
            Probit,
        }
    }
}
