/*
 * Holds the optional tasks on one process variable, each persisted and each null until a ribbon
 * action creates it, and turns the ribbon's actions into creating, changing or removing them. A
 * new analysis starts with a control task that holds a Shewhart chart. Control-chart actions go
 * through EnsureControl, so a removed control task is made again, while format and label actions
 * only touch a chart that already exists. ShortTermParameters supplies each phase's short-term
 * parameters, taken from the control task when there is one.
 */
using System.Collections.Generic;
using IxmeRa.Analyses.ProcessControl.Tasks.Quantitative;
using IxmeRa.Core;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ProcessControl.Tasks
{
    /// <summary>
    /// The tasks on a process variable (the analysis' dynamic member AnalysisVariable): control
    /// charts, distribution, normality, transformation and capability, and the ribbon's actions.
    /// </summary>
    public class ProcessVariableAnalysis : IxmeRa.Analyses.Analysis.TaskBase, IxmeRa.Analyses.Common.ISamples
    {
        /// <summary>
        /// The ribbon's capability gallery: the indices for two-sided limits, one of each, or all.
        /// </summary>
        public enum CapabilityGalleryIds
        {
            TwoSided,
            OneOfEach,
            All,
            /// <summary>
            /// An alias of TwoSided, not a fourth gallery.
            /// </summary>
            Default = TwoSided,
        }

        [PersistMember("Control")]
        private VariableControlChartTask _control;

        [PersistMember("Distribution")]
        private DistributionTask _distribution;

        [PersistMember("Normality")]
        private NormalityTask _normality;

        [PersistMember("Transform")]
        private TransformTask _transform;

        [PersistMember("Capability")]
        private CapabilityTask _capability;

        /// <summary>
        /// Not persisted; created on first need while there is no control task, and kept
        /// afterwards, since nothing clears it.
        /// </summary>
        private VariableControlChartTask _defaultControl;

        public ProcessVariableAnalysis()
        {
            // Only the constructor adds a Shewhart chart; EnsureControl makes a control task
            // without one.
            Control = new VariableControlChartTask { ShewhartPlot = new VariableControlChartTask.ShewhartTask() };
        }

        public VariableControlChartTask Control { get { return _control; } set { SetOption(ref _control, value); } }
        public DistributionTask Distribution { get { return _distribution; } set { SetOption(ref _distribution, value); } }
        public NormalityTask Normality { get { return _normality; } set { SetOption(ref _normality, value); } }
        public TransformTask Transform { get { return _transform; } set { SetOption(ref _transform, value); } }
        public CapabilityTask Capability { get { return _capability; } set { SetOption(ref _capability, value); } }

        ProcessControlAnalysisController Controller
        {
            get { return ((ProcessControlAnalysisController.Analysis)Analysis).Controller; }
        }

        public IList<Sample> Samples { get { return ((ProcessControlAnalysisController.Analysis)Analysis).Data.Samples; } }
        /// <summary>
        /// No sample labels and no style grouping are offered through ISamples.
        /// </summary>
        public IList<string> SampleLabels { get { return null; } }
        public Sample StyleBy { get { return null; } }

        /// <summary>
        /// The short-term process parameters of each phase: the control task's, or (without one)
        /// those of the default chart (I-MR, or Xbar-R for subgroups).
        /// </summary>
        internal List<ProcessParameters> ShortTermParameters
        {
            get
            {
                if (Control != null)
                    return Control.PhaseParameterValues;
                // Built lazily, so an analysis without a control task still has short-term
                // parameters for each phase; the same instance serves later calls.
                if (_defaultControl == null)
                    _defaultControl = Adopt(new VariableControlChartTask());
                return _defaultControl.PhaseParameterValues;
            }
        }

        internal void Validate()
        {
            if (Control != null)
                Control.Validate();
            if (Capability != null)
                Capability.Validate();
        }

        VariableControlChartTask EnsureControl()
        {
            if (Control == null)
                Control = new VariableControlChartTask();
            return Control;
        }

        public void CreateShewhartPlot(VariableControlChartTask.ShewhartTask.Types type)
        {
            VariableControlChartTask control = EnsureControl();
            // An existing chart is kept and only its Type changes, so its rules and display
            // settings carry over.
            if (control.ShewhartPlot == null)
                control.ShewhartPlot = new VariableControlChartTask.ShewhartTask();
            control.ShewhartPlot.Type = type;
        }

        public void CreateMovingAveragePlot(VariableControlChartTask.MovingAverageTask.Types type)
        {
            VariableControlChartTask control = EnsureControl();
            // As with the Shewhart chart, an existing moving average chart keeps its settings and
            // only its Type changes.
            if (control.MAPlot == null)
                control.MAPlot = new VariableControlChartTask.MovingAverageTask();
            control.MAPlot.Type = type;
        }

        public void CreateCUSUMPlot()
        {
            VariableControlChartTask control = EnsureControl();
            // There is no type to set, so a repeat call leaves an existing CUSUM chart as it is.
            if (control.CUSUMPlot == null)
                control.CUSUMPlot = new VariableControlChartTask.CUSUMPlotTask();
        }

        public void PlotDistribution()
        {
            if (Distribution == null)
                Distribution = new DistributionTask();
            if (Distribution.FrequencyDistribution == null)
                Distribution.FrequencyDistribution = new DistributionTask.FrequencyDistributionTask();
        }

        public void CreateHistogram()
        {
            // The histogram is the frequency distribution chart.
            PlotDistribution();
        }

        public void CreateUnivariatePlot()
        {
            if (Distribution == null)
                Distribution = new DistributionTask();
            // The default gallery is applied only to a new plot, so a repeat call keeps the plot's
            // current gallery.
            if (Distribution.UnivariatePlot == null)
            {
                Distribution.UnivariatePlot = new DistributionTask.UnivariatePlotTask();
                Distribution.UnivariatePlot.ApplyGallery(IxmeRa.Analyses.Common.UnivariatePlotTask<DistributionTask>.GalleryIds.Default);
            }
        }

        public void TestNormality()
        {
            if (Normality == null)
                Normality = new NormalityTask();
        }

        public void CreateTransform(IxmeRa.Analyses.Common.TransformTask<ProcessVariableAnalysis>.Transforms transform)
        {
            if (Transform == null)
                Transform = new TransformTask();
            // Replaces the transform of an existing task rather than adding a second task.
            Transform.Transform = transform;
        }

        public void CreateCapability(CapabilityGalleryIds galleryId)
        {
            if (Capability == null)
                Capability = new CapabilityTask();
            // Gallery choices only switch features on: All turns on nonconforming units and Z
            // benchmark, while TwoSided or OneOfEach leave them as they were. For example,
            // TwoSided after All keeps both shown.
            Capability.ShowCapabilityIndices = true;
            Capability.ShowNonconformingUnits = galleryId == CapabilityGalleryIds.All || Capability.ShowNonconformingUnits;
            Capability.ShowZBenchmark = galleryId == CapabilityGalleryIds.All || Capability.ShowZBenchmark;
        }

        public void ShowCpPpIndices()
        {
            CreateCapability(CapabilityGalleryIds.TwoSided);
            // Toggles the sigma estimator between short and long term; any value other than
            // ShortTerm becomes ShortTerm.
            Capability.SigmaEstimator = Capability.SigmaEstimator == CapabilityTask.SigmaEstimators.ShortTerm ? CapabilityTask.SigmaEstimators.LongTerm : CapabilityTask.SigmaEstimators.ShortTerm;
        }

        public void ShowZBenchmark()
        {
            CreateCapability(CapabilityGalleryIds.TwoSided);
            // CreateCapability with TwoSided leaves this flag unchanged, so the toggle acts on the
            // current value.
            Capability.ShowZBenchmark = !Capability.ShowZBenchmark;
        }

        public void ShowNonconformingUnits()
        {
            CreateCapability(CapabilityGalleryIds.TwoSided);
            // Toggled for the same reason as the Z benchmark.
            Capability.ShowNonconformingUnits = !Capability.ShowNonconformingUnits;
        }

        public void AddPhases()
        {
            Controller.ShowPhase = true;
        }

        public void AddStratification()
        {
            Controller.ShowStyleBy = true;
        }

        public void ApplyAdvancedRules(ShewhartPlotRulesTypes type)
        {
            // Unlike the attribute analysis, a missing control task or Shewhart chart is created
            // here, so the rules have a chart to act on.
            VariableControlChartTask control = EnsureControl();
            if (control.ShewhartPlot == null)
                control.ShewhartPlot = new VariableControlChartTask.ShewhartTask();
            // ApplyRules is set before RulesType so that the loaded rules take effect.
            control.ShewhartPlot.ApplyRules = true;
            control.ShewhartPlot.RulesType = type;
        }

        public void ApplyFormat(ControlPlotLineStyles style)
        {
            // Does nothing without a Shewhart chart; moving average and CUSUM charts are not
            // restyled here.
            if (Control != null && Control.ShewhartPlot != null)
                Control.ShewhartPlot.Style = style;
        }

        public void ApplyLabels()
        {
            if (Control != null && Control.ShewhartPlot != null)
                Control.ShewhartPlot.ShowLabels = !Control.ShewhartPlot.ShowLabels;
        }

        public void RemoveCapabilityTask() { Capability = null; }
        /// <summary>
        /// Removes every control chart at once; ShortTermParameters then falls back to its default
        /// task.
        /// </summary>
        public void RemoveControlTask() { Control = null; }
        public void RemoveDistributionTask() { Distribution = null; }
        public void RemoveNormalityTask() { Normality = null; }
        public void RemoveTransform() { Transform = null; }

        public void RemoveShewhartPlotTask()
        {
            // Removes one chart and keeps the control task with its other charts.
            if (Control != null)
                Control.ShewhartPlot = null;
        }

        public void RemoveMAPlotTask()
        {
            if (Control != null)
                Control.MAPlot = null;
        }

        public void RemoveCUSUMPlotTask()
        {
            if (Control != null)
                Control.CUSUMPlot = null;
        }
    }
}
