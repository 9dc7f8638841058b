using IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks
{
    /// <summary>
    /// The proportional hazards fit of a time to event (the dynamic member AnalysisProportionalHazards): its tasks, each null until its Create* action makes it. The fit itself is not computed yet.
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

        public FitTask Fit { get { return _fit; } set { SetOption(ref _fit, value); } }
        public ModelEffectTask ModelEffect { get { return _modelEffect; } set { SetOption(ref _modelEffect, value); } }
        public TermEffectTask TermEffects { get { return _termEffects; } set { SetOption(ref _termEffects, value); } }
        public HazardRatiosTask HazardRatios { get { return _hazardRatios; } set { SetOption(ref _hazardRatios, value); } }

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
        /// The default report: the fit and the model's test.
        /// </summary>
        public void ResetDefaultTasks()
        {
            Fit = new FitTask();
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
