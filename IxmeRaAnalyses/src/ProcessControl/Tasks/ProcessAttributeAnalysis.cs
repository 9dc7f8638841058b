/*
 * Holds one attribute control chart task, created in the constructor, and the ribbon's actions on
 * it. Each chart action does nothing once the task or its Shewhart chart has been removed, and
 * Validate passes straight through to the task.
 */
using IxmeRa.Analyses.ProcessControl.Tasks.Categorical;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ProcessControl.Tasks
{
    /// <summary>
    /// The tasks on a process attribute (the analysis' dynamic member AnalysisAttribute): its
    /// control chart, and the ribbon's actions on it.
    /// </summary>
    public class ProcessAttributeAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        [PersistMember("Control")]
        private AttributeControlChartTask _control;

        public ProcessAttributeAnalysis()
        {
            Control = new AttributeControlChartTask();
        }

        public AttributeControlChartTask Control
        {
            get { return _control; }
            set { SetOption(ref _control, value); }
        }

        internal void Validate()
        {
            if (Control != null)
                Control.Validate();
        }

        /// <summary>
        /// The phase variable's dropdown in the task pane.
        /// </summary>
        public void AddPhases()
        {
            ((ProcessControlAnalysisController.Analysis)Analysis).Controller.ShowPhase = true;
        }

        public void AddStratification()
        {
            ((ProcessControlAnalysisController.Analysis)Analysis).Controller.ShowStyleBy = true;
        }

        public void ApplyAdvancedRules(ShewhartPlotRulesTypes type)
        {
            if (Control != null && Control.ShewhartPlot != null)
            {
                // Rules are turned on before the type is loaded, so the loaded rules take effect;
                // unlike the variable analysis, a missing chart is never created here.
                Control.ShewhartPlot.ApplyRules = true;
                Control.ShewhartPlot.RulesType = type;
            }
        }

        public void ApplyFormat(ControlPlotLineStyles style)
        {
            if (Control != null && Control.ShewhartPlot != null)
                Control.ShewhartPlot.Style = style;
        }

        public void ApplyLabels()
        {
            // Each call flips the labels on or off.
            if (Control != null && Control.ShewhartPlot != null)
                Control.ShewhartPlot.ShowLabels = !Control.ShewhartPlot.ShowLabels;
        }

        public void RemoveShewhartPlotTask()
        {
            // Leaves the control task in place; its BrokenRules then returns null.
            if (Control != null)
                Control.ShewhartPlot = null;
        }
    }
}
