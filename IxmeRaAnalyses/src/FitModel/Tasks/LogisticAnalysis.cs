using IxmeRa.Analyses.FitModel.Tasks.Logistic;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks
{
    /// <summary>
    /// The logistic regression of a categorical Y (the dynamic member AnalysisLogistic): its tasks, each null until its Create* action makes it. The fit itself is not computed yet.
    /// </summary>
    public class LogisticAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        [PersistMember("FitType")]
        private FitTypes _fitType;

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

        public FitTypes FitType { get { return _fitType; } set { SetOption(ref _fitType, value); } }
        public FitTask Fit { get { return _fit; } set { SetOption(ref _fit, value); } }
        public ModelEffectTask ModelEffect { get { return _modelEffect; } set { SetOption(ref _modelEffect, value); } }
        public TermEffectTask TermEffects { get { return _termEffects; } set { SetOption(ref _termEffects, value); } }
        public OddsRatiosTask OddsRatios { get { return _oddsRatios; } set { SetOption(ref _oddsRatios, value); } }
        public InversePredictionTask InversePrediction { get { return _inversePrediction; } set { SetOption(ref _inversePrediction, value); } }

        private FitTask EnsureFit()
        {
            if (Fit == null)
                Fit = new FitTask();
            return Fit;
        }

        public void CreateFit() { EnsureFit(); }
        public void CreateScatterPlot() { EnsureFit(); }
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

        public enum FitTypes
        {
            Logit,
            Probit,
            None,
        }
    }
}
