/*
 * Registers analysis, task, report and settings types by calling TypeLookup.AddType with a string
 * key and a Type, 120 pairs in all. Each private static method makes exactly five calls and keeps
 * no state of its own, so the methods share nothing but the TypeLookup registry. Most keys are the
 * type's path below the Analyses namespace, as "Common.LevelGoal" for Analyses.Common.LevelGoal.
 * Six entries use a short key instead, and these cannot be rebuilt from the type's name. No key
 * string repeats anywhere in the file.
 */
using static IxmeRa.ExcelAddin.Addin;
using static IxmeRa.Analyses.ReportDefinition;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        private static void BuildTypeDictionaryFast_0_28()
        {
            // CompareGroups.Tasks.Quantitative.NormalityTask
            TypeLookup.AddType("CompareGroups.Tasks.Quantitative.NormalityTask", typeof(Analyses.CompareGroups.Tasks.Quantitative.NormalityTask));

            // CompareGroups.Tasks.Categorical.FrequenciesTask
            TypeLookup.AddType("CompareGroups.Tasks.Categorical.FrequenciesTask", typeof(Analyses.CompareGroups.Tasks.Categorical.FrequenciesTask));

            // CompareGroups.Tasks.Categorical.ProportionsTask
            TypeLookup.AddType("CompareGroups.Tasks.Categorical.ProportionsTask", typeof(Analyses.CompareGroups.Tasks.Categorical.ProportionsTask));

            // Common.CombinedGoal
            #pragma warning disable 618
            TypeLookup.AddType("Common.CombinedGoal", typeof(Analyses.Common.CombinedGoal));
            #pragma warning restore 618

            // Common.GoalSpecification
            TypeLookup.AddType("Common.GoalSpecification", typeof(Analyses.Common.GoalSpecification));
        }
        /// <summary>
        /// Four keys here follow the path pattern. "section" does not: it is lowercase, and Section
        /// is written unqualified, so the compiler finds it through the using static imports at the
        /// top of the file rather than the Analyses prefix. Block and Chart are spelled out in full
        /// even though the ReportDefinition import would resolve them. That keeps their typeof text
        /// in line with their keys.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_29()
        {
            // Common.LevelGoalList
            TypeLookup.AddType("Common.LevelGoalList", typeof(Analyses.Common.LevelGoalList));

            // Common.LevelGoal
            TypeLookup.AddType("Common.LevelGoal", typeof(Analyses.Common.LevelGoal));

            // ReportDefinition.Block
            TypeLookup.AddType("ReportDefinition.Block", typeof(Analyses.ReportDefinition.Block));

            // section
            TypeLookup.AddType("section", typeof(Section));

            // ReportDefinition.Chart
            TypeLookup.AddType("ReportDefinition.Chart", typeof(Analyses.ReportDefinition.Chart));
        }
        /// <summary>
        /// Finishes the ReportDefinition group with Table and Crosstab, then registers the general
        /// Analysis.TaskBase, Analysis.Task and Analysis.SubTask types. Each of these gets its own
        /// key, as the more specific task types in the other methods do. For example,
        /// "Analysis.Task" maps to Analyses.Analysis.Task.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_30()
        {
            // ReportDefinition.Table
            TypeLookup.AddType("ReportDefinition.Table", typeof(Analyses.ReportDefinition.Table));

            // ReportDefinition.Crosstab
            TypeLookup.AddType("ReportDefinition.Crosstab", typeof(Analyses.ReportDefinition.Crosstab));

            // Analysis.TaskBase
            TypeLookup.AddType("Analysis.TaskBase", typeof(Analyses.Analysis.TaskBase));

            // Analysis.Task
            TypeLookup.AddType("Analysis.Task", typeof(Analyses.Analysis.Task));

            // Analysis.SubTask
            TypeLookup.AddType("Analysis.SubTask", typeof(Analyses.Analysis.SubTask));
        }
        /// <summary>
        /// Each analysis area has an Analysis type nested in its controller, and the controller
        /// name is part of the key. So
        /// "SurvivalReliability.SurvivalReliabilityAnalysisController.Analysis" and
        /// "ReferenceInterval.ReferenceIntervalAnalysisController.Analysis" stay distinct. The
        /// SurvivaFunctionPlotTask key copies the identifier letter for letter. Renaming that type
        /// changes the typeof argument but leaves the string literal as it was, so the key has to
        /// be edited by hand.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_31()
        {
            // SurvivalReliability.SurvivalReliabilityAnalysisController.Analysis
            TypeLookup.AddType("SurvivalReliability.SurvivalReliabilityAnalysisController.Analysis", typeof(Analyses.SurvivalReliability.SurvivalReliabilityAnalysisController.Analysis));

            // SurvivalReliability.Tasks.SurvivalFunctionTask.SurvivaFunctionPlotTask
            TypeLookup.AddType("SurvivalReliability.Tasks.SurvivalFunctionTask.SurvivaFunctionPlotTask", typeof(Analyses.SurvivalReliability.Tasks.SurvivalFunctionTask.SurvivaFunctionPlotTask));

            // SurvivalReliability.Tasks.SurvivalFunctionTask.SurvivalFunctionsEqualityHypothesisTestTask
            TypeLookup.AddType("SurvivalReliability.Tasks.SurvivalFunctionTask.SurvivalFunctionsEqualityHypothesisTestTask", typeof(Analyses.SurvivalReliability.Tasks.SurvivalFunctionTask.SurvivalFunctionsEqualityHypothesisTestTask));

            // ReferenceInterval.ReferenceIntervalAnalysisController.Analysis
            TypeLookup.AddType("ReferenceInterval.ReferenceIntervalAnalysisController.Analysis", typeof(Analyses.ReferenceInterval.ReferenceIntervalAnalysisController.Analysis));

            // ReferenceInterval.Tasks.DescriptivesTask.UnivariatePlotTask
            TypeLookup.AddType("ReferenceInterval.Tasks.DescriptivesTask.UnivariatePlotTask", typeof(Analyses.ReferenceInterval.Tasks.DescriptivesTask.UnivariatePlotTask));
        }
        /// <summary>
        /// Two types here share the simple name HypothesisTestTask. Their keys differ only in the
        /// fourth segment: "ReferenceInterval.Tasks.NormalityTask.HypothesisTestTask" against
        /// "ReferenceInterval.Tasks.TransferenceTask.HypothesisTestTask". Shortening either key to
        /// the bare type name would make the two collide.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_32()
        {
            // ReferenceInterval.Tasks.DescriptivesTask.FrequencyDistributionTask
            TypeLookup.AddType("ReferenceInterval.Tasks.DescriptivesTask.FrequencyDistributionTask", typeof(Analyses.ReferenceInterval.Tasks.DescriptivesTask.FrequencyDistributionTask));

            // ReferenceInterval.Tasks.NormalityTask.NormalProbabilityPlotTask
            TypeLookup.AddType("ReferenceInterval.Tasks.NormalityTask.NormalProbabilityPlotTask", typeof(Analyses.ReferenceInterval.Tasks.NormalityTask.NormalProbabilityPlotTask));

            // ReferenceInterval.Tasks.NormalityTask.HypothesisTestTask
            TypeLookup.AddType("ReferenceInterval.Tasks.NormalityTask.HypothesisTestTask", typeof(Analyses.ReferenceInterval.Tasks.NormalityTask.HypothesisTestTask));

            // ReferenceInterval.Tasks.ReferenceIntervalTask.ParameterEstimateTask
            TypeLookup.AddType("ReferenceInterval.Tasks.ReferenceIntervalTask.ParameterEstimateTask", typeof(Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.ParameterEstimateTask));

            // ReferenceInterval.Tasks.TransferenceTask.HypothesisTestTask
            TypeLookup.AddType("ReferenceInterval.Tasks.TransferenceTask.HypothesisTestTask", typeof(Analyses.ReferenceInterval.Tasks.TransferenceTask.HypothesisTestTask));
        }
        /// <summary>
        /// Starts the ProcessControl group with its controller's Analysis type and three
        /// VariableControlChartTask plot types. UnivariatePlotTask is also registered under
        /// ReferenceInterval and Distribution. This one is told apart by its leading
        /// "ProcessControl.Tasks.Quantitative.DistributionTask" segments.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_33()
        {
            // ProcessControl.ProcessControlAnalysisController.Analysis
            TypeLookup.AddType("ProcessControl.ProcessControlAnalysisController.Analysis", typeof(Analyses.ProcessControl.ProcessControlAnalysisController.Analysis));

            // ProcessControl.Tasks.Quantitative.VariableControlChartTask.CUSUMPlotTask
            TypeLookup.AddType("ProcessControl.Tasks.Quantitative.VariableControlChartTask.CUSUMPlotTask", typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.CUSUMPlotTask));

            // ProcessControl.Tasks.Quantitative.VariableControlChartTask.MovingAverageTask
            TypeLookup.AddType("ProcessControl.Tasks.Quantitative.VariableControlChartTask.MovingAverageTask", typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.MovingAverageTask));

            // ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask
            TypeLookup.AddType("ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask", typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask));

            // ProcessControl.Tasks.Quantitative.DistributionTask.UnivariatePlotTask
            TypeLookup.AddType("ProcessControl.Tasks.Quantitative.DistributionTask.UnivariatePlotTask", typeof(Analyses.ProcessControl.Tasks.Quantitative.DistributionTask.UnivariatePlotTask));
        }
        /// <summary>
        /// These NormalityTask types repeat names used under ReferenceInterval, but the namespace
        /// adds a Quantitative segment. The key therefore reads
        /// "ProcessControl.Tasks.Quantitative.NormalityTask.HypothesisTestTask", not
        /// "ProcessControl.Tasks.NormalityTask.HypothesisTestTask". The Categorical chart task and
        /// the Pareto controller's Analysis type follow the same path rule.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_34()
        {
            // ProcessControl.Tasks.Quantitative.DistributionTask.FrequencyDistributionTask
            TypeLookup.AddType("ProcessControl.Tasks.Quantitative.DistributionTask.FrequencyDistributionTask", typeof(Analyses.ProcessControl.Tasks.Quantitative.DistributionTask.FrequencyDistributionTask));

            // ProcessControl.Tasks.Quantitative.NormalityTask.NormalProbabilityPlotTask
            TypeLookup.AddType("ProcessControl.Tasks.Quantitative.NormalityTask.NormalProbabilityPlotTask", typeof(Analyses.ProcessControl.Tasks.Quantitative.NormalityTask.NormalProbabilityPlotTask));

            // ProcessControl.Tasks.Quantitative.NormalityTask.HypothesisTestTask
            TypeLookup.AddType("ProcessControl.Tasks.Quantitative.NormalityTask.HypothesisTestTask", typeof(Analyses.ProcessControl.Tasks.Quantitative.NormalityTask.HypothesisTestTask));

            // ProcessControl.Tasks.Categorical.AttributeControlChartTask.ShewhartPlotTask
            TypeLookup.AddType("ProcessControl.Tasks.Categorical.AttributeControlChartTask.ShewhartPlotTask", typeof(Analyses.ProcessControl.Tasks.Categorical.AttributeControlChartTask.ShewhartPlotTask));

            // Pareto.ParetoAnalysisController.Analysis
            TypeLookup.AddType("Pareto.ParetoAnalysisController.Analysis", typeof(Analyses.Pareto.ParetoAnalysisController.Analysis));
        }
        /// <summary>
        /// "Combined" matches neither the namespace path nor the identifier of
        /// Pareto.Tasks.Categorical.CategoriesTask._CombinedCategories. This line is therefore the
        /// one place that links that key to that type. Its companion CombinedCategoriesList uses
        /// the full-path key. The MSA Level and LevelList types are kept apart from
        /// Common.LevelGoal and Common.LevelGoalList by their first segment.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_35()
        {
            // Combined
            TypeLookup.AddType("Combined", typeof(Analyses.Pareto.Tasks.Categorical.CategoriesTask._CombinedCategories));

            // Pareto.Tasks.Categorical.CategoriesTask.CombinedCategoriesList
            TypeLookup.AddType("Pareto.Tasks.Categorical.CategoriesTask.CombinedCategoriesList", typeof(Analyses.Pareto.Tasks.Categorical.CategoriesTask.CombinedCategoriesList));

            // MSA.MeasurementSystemAnalysisController.LevelList
            TypeLookup.AddType("MSA.MeasurementSystemAnalysisController.LevelList", typeof(Analyses.MSA.MeasurementSystemAnalysisController.LevelList));

            // MSA.MeasurementSystemAnalysisController.Level
            TypeLookup.AddType("MSA.MeasurementSystemAnalysisController.Level", typeof(Analyses.MSA.MeasurementSystemAnalysisController.Level));

            // MSA.MeasurementSystemAnalysisController.Analysis
            TypeLookup.AddType("MSA.MeasurementSystemAnalysisController.Analysis", typeof(Analyses.MSA.MeasurementSystemAnalysisController.Analysis));
        }
        /// <summary>
        /// DifferencePlotTask appears twice in this one method, under BiasTask and under
        /// DescriptivesTask. The keys split at the fourth segment:
        /// "MSA.Tasks.Quantitative.BiasTask.DifferencePlotTask" against
        /// "MSA.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask". HypothesisTestBaseTask
        /// gets a key of its own like any other type.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_36()
        {
            // MSA.Tasks.Quantitative.BiasTask.ParameterEstimateTask
            TypeLookup.AddType("MSA.Tasks.Quantitative.BiasTask.ParameterEstimateTask", typeof(Analyses.MSA.Tasks.Quantitative.BiasTask.ParameterEstimateTask));

            // MSA.Tasks.Quantitative.BiasTask.DifferencePlotTask
            TypeLookup.AddType("MSA.Tasks.Quantitative.BiasTask.DifferencePlotTask", typeof(Analyses.MSA.Tasks.Quantitative.BiasTask.DifferencePlotTask));

            // MSA.Tasks.Quantitative.BiasTask.HypothesisTestBaseTask
            TypeLookup.AddType("MSA.Tasks.Quantitative.BiasTask.HypothesisTestBaseTask", typeof(Analyses.MSA.Tasks.Quantitative.BiasTask.HypothesisTestBaseTask));

            // MSA.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask
            TypeLookup.AddType("MSA.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask", typeof(Analyses.MSA.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask));

            // MSA.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask
            TypeLookup.AddType("MSA.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask", typeof(Analyses.MSA.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask));
        }
        /// <summary>
        /// Continues the MSA.Tasks.Quantitative group from BuildTypeDictionaryFast_0_36. It adds
        /// the last two DescriptivesTask types and three DetectionCapabilityTask types. Keys keep
        /// the identifiers' exact casing, as in "LoBTask" and "LoDTask".
        /// </summary>
        private static void BuildTypeDictionaryFast_0_37()
        {
            // MSA.Tasks.Quantitative.DescriptivesTask.VariabilityPlotTask
            TypeLookup.AddType("MSA.Tasks.Quantitative.DescriptivesTask.VariabilityPlotTask", typeof(Analyses.MSA.Tasks.Quantitative.DescriptivesTask.VariabilityPlotTask));

            // MSA.Tasks.Quantitative.DescriptivesTask.OutliersTask
            TypeLookup.AddType("MSA.Tasks.Quantitative.DescriptivesTask.OutliersTask", typeof(Analyses.MSA.Tasks.Quantitative.DescriptivesTask.OutliersTask));

            // MSA.Tasks.Quantitative.DetectionCapabilityTask.LoBTask
            TypeLookup.AddType("MSA.Tasks.Quantitative.DetectionCapabilityTask.LoBTask", typeof(Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoBTask));

            // MSA.Tasks.Quantitative.DetectionCapabilityTask.LoDTask
            TypeLookup.AddType("MSA.Tasks.Quantitative.DetectionCapabilityTask.LoDTask", typeof(Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoDTask));

            // MSA.Tasks.Quantitative.DetectionCapabilityTask.DecisionPlotTask
            TypeLookup.AddType("MSA.Tasks.Quantitative.DetectionCapabilityTask.DecisionPlotTask", typeof(Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.DecisionPlotTask));
        }
        /// <summary>
        /// Besides two task types, this registers plain data types from ProfileTask. The list type
        /// DecisionLevelList and the single type DecisionLevel each get their own key. The same
        /// pairing appears with LevelList and Level in BuildTypeDictionaryFast_0_35, and with
        /// PredictionValueList and PredictionValue in BuildTypeDictionaryFast_0_44 and
        /// BuildTypeDictionaryFast_0_45.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_38()
        {
            // MSA.Tasks.Quantitative.LinearityTask.HypothesisTestTask
            TypeLookup.AddType("MSA.Tasks.Quantitative.LinearityTask.HypothesisTestTask", typeof(Analyses.MSA.Tasks.Quantitative.LinearityTask.HypothesisTestTask));

            // MSA.Tasks.Quantitative.ProfileTask.PrecisionProfilePlotTask
            TypeLookup.AddType("MSA.Tasks.Quantitative.ProfileTask.PrecisionProfilePlotTask", typeof(Analyses.MSA.Tasks.Quantitative.ProfileTask.PrecisionProfilePlotTask));

            // MSA.Tasks.Quantitative.ProfileTask.FitTask
            TypeLookup.AddType("MSA.Tasks.Quantitative.ProfileTask.FitTask", typeof(Analyses.MSA.Tasks.Quantitative.ProfileTask.FitTask));

            // MSA.Tasks.Quantitative.ProfileTask.DecisionLevelList
            TypeLookup.AddType("MSA.Tasks.Quantitative.ProfileTask.DecisionLevelList", typeof(Analyses.MSA.Tasks.Quantitative.ProfileTask.DecisionLevelList));

            // MSA.Tasks.Quantitative.ProfileTask.DecisionLevel
            TypeLookup.AddType("MSA.Tasks.Quantitative.ProfileTask.DecisionLevel", typeof(Analyses.MSA.Tasks.Quantitative.ProfileTask.DecisionLevel));
        }
        /// <summary>
        /// Ends the MSA group with TruenessTask and PrecisionTask, then opens MethodComparison. Its
        /// ScatterPlotTask key,
        /// "MethodComparison.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask", differs from the
        /// MSA one in BuildTypeDictionaryFast_0_36 only in its first segment. This shows how much
        /// of the path each key needs to stay unique.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_39()
        {
            // MSA.Tasks.Quantitative.TruenessTask.HypothesisTestTask
            TypeLookup.AddType("MSA.Tasks.Quantitative.TruenessTask.HypothesisTestTask", typeof(Analyses.MSA.Tasks.Quantitative.TruenessTask.HypothesisTestTask));

            // MSA.Tasks.Quantitative.PrecisionTask.ParameterEstimateTask
            TypeLookup.AddType("MSA.Tasks.Quantitative.PrecisionTask.ParameterEstimateTask", typeof(Analyses.MSA.Tasks.Quantitative.PrecisionTask.ParameterEstimateTask));

            // MSA.Tasks.Quantitative.PrecisionTask.HypothesisTestTask
            TypeLookup.AddType("MSA.Tasks.Quantitative.PrecisionTask.HypothesisTestTask", typeof(Analyses.MSA.Tasks.Quantitative.PrecisionTask.HypothesisTestTask));

            // MethodComparison.MethodComparisonAnalysisController.Analysis
            TypeLookup.AddType("MethodComparison.MethodComparisonAnalysisController.Analysis", typeof(Analyses.MethodComparison.MethodComparisonAnalysisController.Analysis));

            // MethodComparison.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask
            TypeLookup.AddType("MethodComparison.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask", typeof(Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask));
        }
        /// <summary>
        /// LinearityTask here is a type nested in YonXFitTask, keyed
        /// "MethodComparison.Tasks.Quantitative.YonXFitTask.LinearityTask". In
        /// BuildTypeDictionaryFast_0_38, by contrast, MSA's LinearityTask is only a path segment
        /// above its HypothesisTestTask. YonXFitTask is used in the keys exactly as the identifier
        /// is written.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_40()
        {
            // MethodComparison.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask
            TypeLookup.AddType("MethodComparison.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask", typeof(Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask));

            // MethodComparison.Tasks.Quantitative.DescriptivesTask.RepeatabilityPlotTask
            TypeLookup.AddType("MethodComparison.Tasks.Quantitative.DescriptivesTask.RepeatabilityPlotTask", typeof(Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.RepeatabilityPlotTask));

            // MethodComparison.Tasks.Quantitative.YonXFitTask.HypothesisTestTask
            TypeLookup.AddType("MethodComparison.Tasks.Quantitative.YonXFitTask.HypothesisTestTask", typeof(Analyses.MethodComparison.Tasks.Quantitative.YonXFitTask.HypothesisTestTask));

            // MethodComparison.Tasks.Quantitative.YonXFitTask.ResidualsTask
            TypeLookup.AddType("MethodComparison.Tasks.Quantitative.YonXFitTask.ResidualsTask", typeof(Analyses.MethodComparison.Tasks.Quantitative.YonXFitTask.ResidualsTask));

            // MethodComparison.Tasks.Quantitative.YonXFitTask.LinearityTask
            TypeLookup.AddType("MethodComparison.Tasks.Quantitative.YonXFitTask.LinearityTask", typeof(Analyses.MethodComparison.Tasks.Quantitative.YonXFitTask.LinearityTask));
        }
        /// <summary>
        /// The Qualitative segment in the AgreementTask and FrequenciesTask keys comes from the
        /// namespace itself. Other areas use Categorical, so the keys follow each namespace rather
        /// than one shared word list. FitModel's TermList is registered here, and the FitModel
        /// controller's Analysis type follows in BuildTypeDictionaryFast_0_42.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_41()
        {
            // MethodComparison.Tasks.Quantitative.PredictTask.HypothesisTestTask
            TypeLookup.AddType("MethodComparison.Tasks.Quantitative.PredictTask.HypothesisTestTask", typeof(Analyses.MethodComparison.Tasks.Quantitative.PredictTask.HypothesisTestTask));

            // MethodComparison.Tasks.Qualitative.AgreementTask.HypothesisTestTask
            TypeLookup.AddType("MethodComparison.Tasks.Qualitative.AgreementTask.HypothesisTestTask", typeof(Analyses.MethodComparison.Tasks.Qualitative.AgreementTask.HypothesisTestTask));

            // MethodComparison.Tasks.Qualitative.AgreementTask.ParameterEstimateTask
            TypeLookup.AddType("MethodComparison.Tasks.Qualitative.AgreementTask.ParameterEstimateTask", typeof(Analyses.MethodComparison.Tasks.Qualitative.AgreementTask.ParameterEstimateTask));

            // MethodComparison.Tasks.Qualitative.FrequenciesTask.AgreementPlotTask
            TypeLookup.AddType("MethodComparison.Tasks.Qualitative.FrequenciesTask.AgreementPlotTask", typeof(Analyses.MethodComparison.Tasks.Qualitative.FrequenciesTask.AgreementPlotTask));

            // FitModel.FitModelAnalysisController.TermList
            TypeLookup.AddType("FitModel.FitModelAnalysisController.TermList", typeof(Analyses.FitModel.FitModelAnalysisController.TermList));
        }
        /// <summary>
        /// Three different types share the simple name IndividualTermDetails. This method gives the
        /// bare key "IndividualTermDetails" to the one under ProportionalHazards.HazardRatiosTask.
        /// The Logistic and Linear ones get "IndividualOddsRatioTermDetails" and
        /// "IndividualFitTermDetails" in BuildTypeDictionaryFast_0_43 and
        /// BuildTypeDictionaryFast_0_49. The list type beside it keeps the full-path key.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_42()
        {
            // FitModel.FitModelAnalysisController.Analysis
            TypeLookup.AddType("FitModel.FitModelAnalysisController.Analysis", typeof(Analyses.FitModel.FitModelAnalysisController.Analysis));

            // FitModel.Tasks.ProportionalHazards.HazardRatiosTask.IndividualTermsList
            TypeLookup.AddType("FitModel.Tasks.ProportionalHazards.HazardRatiosTask.IndividualTermsList", typeof(Analyses.FitModel.Tasks.ProportionalHazards.HazardRatiosTask.IndividualTermsList));

            // IndividualTermDetails
            TypeLookup.AddType("IndividualTermDetails", typeof(Analyses.FitModel.Tasks.ProportionalHazards.HazardRatiosTask.IndividualTermDetails));

            // FitModel.Tasks.ProportionalHazards.FitTask.FitEstimatesTask
            TypeLookup.AddType("FitModel.Tasks.ProportionalHazards.FitTask.FitEstimatesTask", typeof(Analyses.FitModel.Tasks.ProportionalHazards.FitTask.FitEstimatesTask));

            // FitModel.Tasks.ProportionalHazards.FitTask.SurvivaFunctionPlotTask
            TypeLookup.AddType("FitModel.Tasks.ProportionalHazards.FitTask.SurvivaFunctionPlotTask", typeof(Analyses.FitModel.Tasks.ProportionalHazards.FitTask.SurvivaFunctionPlotTask));
        }
        /// <summary>
        /// "IndividualOddsRatioTermDetails" maps to Logistic.OddsRatiosTask.IndividualTermDetails.
        /// Its key contains words that are not in the type's own name, so it cannot be derived from
        /// that name. The two ProportionalHazards HypothesisTestTask keys differ only in the
        /// ModelEffectTask or TermEffectTask segment.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_43()
        {
            // FitModel.Tasks.ProportionalHazards.ModelEffectTask.HypothesisTestTask
            TypeLookup.AddType("FitModel.Tasks.ProportionalHazards.ModelEffectTask.HypothesisTestTask", typeof(Analyses.FitModel.Tasks.ProportionalHazards.ModelEffectTask.HypothesisTestTask));

            // FitModel.Tasks.ProportionalHazards.TermEffectTask.HypothesisTestTask
            TypeLookup.AddType("FitModel.Tasks.ProportionalHazards.TermEffectTask.HypothesisTestTask", typeof(Analyses.FitModel.Tasks.ProportionalHazards.TermEffectTask.HypothesisTestTask));

            // FitModel.Tasks.Logistic.OddsRatiosTask.IndividualTermsList
            TypeLookup.AddType("FitModel.Tasks.Logistic.OddsRatiosTask.IndividualTermsList", typeof(Analyses.FitModel.Tasks.Logistic.OddsRatiosTask.IndividualTermsList));

            // IndividualOddsRatioTermDetails
            TypeLookup.AddType("IndividualOddsRatioTermDetails", typeof(Analyses.FitModel.Tasks.Logistic.OddsRatiosTask.IndividualTermDetails));

            // FitModel.Tasks.Logistic.FitTask.ScatterPlotTask
            TypeLookup.AddType("FitModel.Tasks.Logistic.FitTask.ScatterPlotTask", typeof(Analyses.FitModel.Tasks.Logistic.FitTask.ScatterPlotTask));
        }
        /// <summary>
        /// Registers the remaining Logistic types. The PredictionValueList and PredictionValue
        /// names recur under Linear in BuildTypeDictionaryFast_0_45. Their keys differ at the third
        /// segment, as "FitModel.Tasks.Logistic.InversePredictionTask.PredictionValue" against
        /// "FitModel.Tasks.Linear.InversePredictionTask.PredictionValue".
        /// </summary>
        private static void BuildTypeDictionaryFast_0_44()
        {
            // FitModel.Tasks.Logistic.FitTask.FitEstimatesTask
            TypeLookup.AddType("FitModel.Tasks.Logistic.FitTask.FitEstimatesTask", typeof(Analyses.FitModel.Tasks.Logistic.FitTask.FitEstimatesTask));

            // FitModel.Tasks.Logistic.InversePredictionTask.PredictionValueList
            TypeLookup.AddType("FitModel.Tasks.Logistic.InversePredictionTask.PredictionValueList", typeof(Analyses.FitModel.Tasks.Logistic.InversePredictionTask.PredictionValueList));

            // FitModel.Tasks.Logistic.InversePredictionTask.PredictionValue
            TypeLookup.AddType("FitModel.Tasks.Logistic.InversePredictionTask.PredictionValue", typeof(Analyses.FitModel.Tasks.Logistic.InversePredictionTask.PredictionValue));

            // FitModel.Tasks.Logistic.ModelEffectTask.HypothesisTestTask
            TypeLookup.AddType("FitModel.Tasks.Logistic.ModelEffectTask.HypothesisTestTask", typeof(Analyses.FitModel.Tasks.Logistic.ModelEffectTask.HypothesisTestTask));

            // FitModel.Tasks.Logistic.TermEffectTask.HypothesisTestTask
            TypeLookup.AddType("FitModel.Tasks.Logistic.TermEffectTask.HypothesisTestTask", typeof(Analyses.FitModel.Tasks.Logistic.TermEffectTask.HypothesisTestTask));
        }
        /// <summary>
        /// FitEstimatesTask is now registered for three model kinds: ProportionalHazards, Logistic
        /// and Linear. Each key carries its model segment, so
        /// "FitModel.Tasks.Linear.FitTask.FitEstimatesTask" cannot clash with the other two.
        /// ScatterPlotTask is split between Logistic and Linear in the same way.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_45()
        {
            // FitModel.Tasks.Linear.FitTask.FitEstimatesTask
            TypeLookup.AddType("FitModel.Tasks.Linear.FitTask.FitEstimatesTask", typeof(Analyses.FitModel.Tasks.Linear.FitTask.FitEstimatesTask));

            // FitModel.Tasks.Linear.FitTask.ScatterPlotTask
            TypeLookup.AddType("FitModel.Tasks.Linear.FitTask.ScatterPlotTask", typeof(Analyses.FitModel.Tasks.Linear.FitTask.ScatterPlotTask));

            // FitModel.Tasks.Linear.InfluenceTask.InfluencePlotTask
            TypeLookup.AddType("FitModel.Tasks.Linear.InfluenceTask.InfluencePlotTask", typeof(Analyses.FitModel.Tasks.Linear.InfluenceTask.InfluencePlotTask));

            // FitModel.Tasks.Linear.InversePredictionTask.PredictionValueList
            TypeLookup.AddType("FitModel.Tasks.Linear.InversePredictionTask.PredictionValueList", typeof(Analyses.FitModel.Tasks.Linear.InversePredictionTask.PredictionValueList));

            // FitModel.Tasks.Linear.InversePredictionTask.PredictionValue
            TypeLookup.AddType("FitModel.Tasks.Linear.InversePredictionTask.PredictionValue", typeof(Analyses.FitModel.Tasks.Linear.InversePredictionTask.PredictionValue));
        }
        /// <summary>
        /// Predictions and TermValues are both nested in Linear.PredictYTask but are keyed
        /// differently. Predictions uses the full path
        /// "FitModel.Tasks.Linear.PredictYTask.Predictions", while TermValues gets the bare key
        /// "TermValues". A search for PredictYTask keys would therefore miss TermValues.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_46()
        {
            // FitModel.Tasks.Linear.LackOfFitTask.HypothesisTestTask
            TypeLookup.AddType("FitModel.Tasks.Linear.LackOfFitTask.HypothesisTestTask", typeof(Analyses.FitModel.Tasks.Linear.LackOfFitTask.HypothesisTestTask));

            // FitModel.Tasks.Linear.ModelEffectTask.LeveragePlotTask
            TypeLookup.AddType("FitModel.Tasks.Linear.ModelEffectTask.LeveragePlotTask", typeof(Analyses.FitModel.Tasks.Linear.ModelEffectTask.LeveragePlotTask));

            // FitModel.Tasks.Linear.ModelEffectTask.HypothesisTestTask
            TypeLookup.AddType("FitModel.Tasks.Linear.ModelEffectTask.HypothesisTestTask", typeof(Analyses.FitModel.Tasks.Linear.ModelEffectTask.HypothesisTestTask));

            // FitModel.Tasks.Linear.PredictYTask.Predictions
            TypeLookup.AddType("FitModel.Tasks.Linear.PredictYTask.Predictions", typeof(Analyses.FitModel.Tasks.Linear.PredictYTask.Predictions));

            // TermValues
            TypeLookup.AddType("TermValues", typeof(Analyses.FitModel.Tasks.Linear.PredictYTask.TermValues));
        }
        /// <summary>
        /// Registers the Linear ResidualsTask plot types, whose group continues in
        /// BuildTypeDictionaryFast_0_48. HistogramPlotTask and NormalProbabilityPlotTask names
        /// return under Distribution in BuildTypeDictionaryFast_0_51. The
        /// FitModel.Tasks.Linear.ResidualsTask prefix keeps these keys separate.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_47()
        {
            // FitModel.Tasks.Linear.ResidualsTask.ResidualPlotTask
            TypeLookup.AddType("FitModel.Tasks.Linear.ResidualsTask.ResidualPlotTask", typeof(Analyses.FitModel.Tasks.Linear.ResidualsTask.ResidualPlotTask));

            // FitModel.Tasks.Linear.ResidualsTask.SequencePlotTask
            TypeLookup.AddType("FitModel.Tasks.Linear.ResidualsTask.SequencePlotTask", typeof(Analyses.FitModel.Tasks.Linear.ResidualsTask.SequencePlotTask));

            // FitModel.Tasks.Linear.ResidualsTask.LagPlotSubTask
            TypeLookup.AddType("FitModel.Tasks.Linear.ResidualsTask.LagPlotSubTask", typeof(Analyses.FitModel.Tasks.Linear.ResidualsTask.LagPlotSubTask));

            // FitModel.Tasks.Linear.ResidualsTask.HistogramPlotTask
            TypeLookup.AddType("FitModel.Tasks.Linear.ResidualsTask.HistogramPlotTask", typeof(Analyses.FitModel.Tasks.Linear.ResidualsTask.HistogramPlotTask));

            // FitModel.Tasks.Linear.ResidualsTask.NormalProbabilityPlotTask
            TypeLookup.AddType("FitModel.Tasks.Linear.ResidualsTask.NormalProbabilityPlotTask", typeof(Analyses.FitModel.Tasks.Linear.ResidualsTask.NormalProbabilityPlotTask));
        }
        /// <summary>
        /// The two residual hypothesis test types sit directly in ResidualsTask and carry the test
        /// kind in their names. Elsewhere the same idea is written as
        /// NormalityTask.HypothesisTestTask. The TermEffectMeansTask list uses a full-path key,
        /// while its details type gets a short key in the next method.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_48()
        {
            // FitModel.Tasks.Linear.ResidualsTask.NormalityHypothesisTestTask
            TypeLookup.AddType("FitModel.Tasks.Linear.ResidualsTask.NormalityHypothesisTestTask", typeof(Analyses.FitModel.Tasks.Linear.ResidualsTask.NormalityHypothesisTestTask));

            // FitModel.Tasks.Linear.ResidualsTask.AutocorrelationHypothesisTestTask
            TypeLookup.AddType("FitModel.Tasks.Linear.ResidualsTask.AutocorrelationHypothesisTestTask", typeof(Analyses.FitModel.Tasks.Linear.ResidualsTask.AutocorrelationHypothesisTestTask));

            // FitModel.Tasks.Linear.TermEffectTask.LeveragePlotTask
            TypeLookup.AddType("FitModel.Tasks.Linear.TermEffectTask.LeveragePlotTask", typeof(Analyses.FitModel.Tasks.Linear.TermEffectTask.LeveragePlotTask));

            // FitModel.Tasks.Linear.TermEffectTask.HypothesisTestTask
            TypeLookup.AddType("FitModel.Tasks.Linear.TermEffectTask.HypothesisTestTask", typeof(Analyses.FitModel.Tasks.Linear.TermEffectTask.HypothesisTestTask));

            // FitModel.Tasks.Linear.TermEffectMeansTask.IndividualTermsList
            TypeLookup.AddType("FitModel.Tasks.Linear.TermEffectMeansTask.IndividualTermsList", typeof(Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.IndividualTermsList));
        }
        /// <summary>
        /// "IndividualFitTermDetails" is the third short key for a type named
        /// IndividualTermDetails, here Linear.TermEffectMeansTask.IndividualTermDetails. The other
        /// TermEffectMeansTask types follow the path rule. The Distribution controller's Analysis
        /// type starts the group finished in BuildTypeDictionaryFast_0_50 and
        /// BuildTypeDictionaryFast_0_51.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_49()
        {
            // IndividualFitTermDetails
            TypeLookup.AddType("IndividualFitTermDetails", typeof(Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.IndividualTermDetails));

            // FitModel.Tasks.Linear.TermEffectMeansTask.ParameterEstimateTask
            TypeLookup.AddType("FitModel.Tasks.Linear.TermEffectMeansTask.ParameterEstimateTask", typeof(Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.ParameterEstimateTask));

            // FitModel.Tasks.Linear.TermEffectMeansTask.HypothesisTestTask
            TypeLookup.AddType("FitModel.Tasks.Linear.TermEffectMeansTask.HypothesisTestTask", typeof(Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.HypothesisTestTask));

            // FitModel.Tasks.Linear.TermEffectMeansTask.MeanMeanScatterPlotTask
            TypeLookup.AddType("FitModel.Tasks.Linear.TermEffectMeansTask.MeanMeanScatterPlotTask", typeof(Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.MeanMeanScatterPlotTask));

            // Distribution.DistributionAnalysisController.Analysis
            TypeLookup.AddType("Distribution.DistributionAnalysisController.Analysis", typeof(Analyses.Distribution.DistributionAnalysisController.Analysis));
        }
        /// <summary>
        /// In this group FrequencyDistributionTask is only a path segment above
        /// FrequencyDistributionSubTask and HistogramPlotTask. Under ReferenceInterval and
        /// ProcessControl, by contrast, a type named FrequencyDistributionTask is itself
        /// registered. EmpericalCDFTask is copied into its key exactly as the identifier is
        /// spelled.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_50()
        {
            // Distribution.Tasks.Quantitative.DescriptivesTask.UnivariatePlotTask
            TypeLookup.AddType("Distribution.Tasks.Quantitative.DescriptivesTask.UnivariatePlotTask", typeof(Analyses.Distribution.Tasks.Quantitative.DescriptivesTask.UnivariatePlotTask));

            // Distribution.Tasks.Quantitative.DispersionTask.HypothesisTestTask
            TypeLookup.AddType("Distribution.Tasks.Quantitative.DispersionTask.HypothesisTestTask", typeof(Analyses.Distribution.Tasks.Quantitative.DispersionTask.HypothesisTestTask));

            // Distribution.Tasks.Quantitative.DispersionTask.ParameterEstimateTask
            TypeLookup.AddType("Distribution.Tasks.Quantitative.DispersionTask.ParameterEstimateTask", typeof(Analyses.Distribution.Tasks.Quantitative.DispersionTask.ParameterEstimateTask));

            // Distribution.Tasks.Quantitative.EmpericalCDFTask.CDFPlotTask
            TypeLookup.AddType("Distribution.Tasks.Quantitative.EmpericalCDFTask.CDFPlotTask", typeof(Analyses.Distribution.Tasks.Quantitative.EmpericalCDFTask.CDFPlotTask));

            // Distribution.Tasks.Quantitative.FrequencyDistributionTask.FrequencyDistributionSubTask
            TypeLookup.AddType("Distribution.Tasks.Quantitative.FrequencyDistributionTask.FrequencyDistributionSubTask", typeof(Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.FrequencyDistributionSubTask));
        }
        /// <summary>
        /// Registers the Distribution LocationTask and NormalityTask types, the last five of the
        /// 120 pairs in this file.
        /// "Distribution.Tasks.Quantitative.NormalityTask.HypothesisTestTask" is one of three keys
        /// here ending in NormalityTask.HypothesisTestTask, and each is kept apart by its leading
        /// area segment.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_51()
        {
            // Distribution.Tasks.Quantitative.FrequencyDistributionTask.HistogramPlotTask
            TypeLookup.AddType("Distribution.Tasks.Quantitative.FrequencyDistributionTask.HistogramPlotTask", typeof(Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.HistogramPlotTask));

            // Distribution.Tasks.Quantitative.LocationTask.HypothesisTestTask
            TypeLookup.AddType("Distribution.Tasks.Quantitative.LocationTask.HypothesisTestTask", typeof(Analyses.Distribution.Tasks.Quantitative.LocationTask.HypothesisTestTask));

            // Distribution.Tasks.Quantitative.LocationTask.ParameterEstimateTask
            TypeLookup.AddType("Distribution.Tasks.Quantitative.LocationTask.ParameterEstimateTask", typeof(Analyses.Distribution.Tasks.Quantitative.LocationTask.ParameterEstimateTask));

            // Distribution.Tasks.Quantitative.NormalityTask.NormalProbabilityPlotTask
            TypeLookup.AddType("Distribution.Tasks.Quantitative.NormalityTask.NormalProbabilityPlotTask", typeof(Analyses.Distribution.Tasks.Quantitative.NormalityTask.NormalProbabilityPlotTask));

            // Distribution.Tasks.Quantitative.NormalityTask.HypothesisTestTask
            TypeLookup.AddType("Distribution.Tasks.Quantitative.NormalityTask.HypothesisTestTask", typeof(Analyses.Distribution.Tasks.Quantitative.NormalityTask.HypothesisTestTask));
        }
    }
}
