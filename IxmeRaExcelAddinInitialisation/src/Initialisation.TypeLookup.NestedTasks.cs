/*
 * Registers 115 fixed pairs of a string key and a System.Type with
 * IxmeRa.Stdlib.TypeLookup.AddType. The pairs are spread over twenty-three private static methods,
 * numbered 0_52 through 0_74, and each method makes five calls. The earlier methods cover analysis
 * types: analysis controller Analysis classes, plot, test and estimate tasks, and types nested
 * inside them. The later methods cover IxmeRa.Core types such as datasets, variables,
 * transformations and types under Statistics.Inference. The methods keep no state and return
 * nothing, so their only effect is what AddType records. None of them calls another, so their
 * order is set by whatever code in this class invokes them.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {

        /// <summary>
        /// Each key is the type's full name with the leading "IxmeRa.Analyses." dropped; for
        /// example, the key on the next line is the full name of the type registered with it, minus
        /// that prefix. Saved analyses and settings are restored by these keys, so a key must stay
        /// as it is once data has been saved under it. This holds even if the type is later moved
        /// or renamed; only the typeof side should follow such a move.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_52()
        {
            // The key is the typeof path with "IxmeRa.Analyses." cut off. For example,
            // "IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask"
            // becomes the string passed here. Every remaining segment stays, down to the class
            // name, and no other part of the path is shortened.
            IxmeRa.Stdlib.TypeLookup.AddType("Distribution.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask",typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask));
            // Short class names repeat across these registrations. HypothesisTestTask is
            // registered under Distribution, DiagnosticPerformance, Correlation, Conversion,
            // ComparePairs, CompareGroups, MethodComparison and FitModel paths. Only the leading
            // segments tell these keys apart, so cutting a key down to the bare class name would
            // make them clash.
            IxmeRa.Stdlib.TypeLookup.AddType("Distribution.Tasks.Categorical.ProportionsTask.HypothesisTestTask",typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.HypothesisTestTask));
            IxmeRa.Stdlib.TypeLookup.AddType("Distribution.Tasks.Categorical.ProportionsTask.ParameterEstimateTask",typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.ParameterEstimateTask));
            // An analysis controller's Analysis type gets an entry of its own, with a key ending
            // in "AnalysisController.Analysis". The same pattern appears for Correlation,
            // ComparePairs and CompareGroups. The task types of the same analysis are registered
            // one by one beside it, each under its own key.
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.DiagnosticPerformanceAnalysisController.Analysis",typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController.Analysis));
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.ROC.DecisionTask.DecisionPlotTask",typeof(IxmeRa.Analyses.DiagnosticPerformance.ROC.DecisionTask.DecisionPlotTask));
        }

        /// <summary>
        /// The split into methods follows a count of five calls per method, not the analyses. This
        /// method carries on the DiagnosticPerformance.ROC entries started at the end of the
        /// previous one, and some later methods mix entries from several analyses in one body. A
        /// method's number therefore says nothing about which analysis it covers.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_53()
        {
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.ROC.DecisionTask.PredictTask",typeof(IxmeRa.Analyses.DiagnosticPerformance.ROC.DecisionTask.PredictTask));
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.ROC.DecisionTask.OptimalDecisionThresholdTask",typeof(IxmeRa.Analyses.DiagnosticPerformance.ROC.DecisionTask.OptimalDecisionThresholdTask));
            // Keys follow the typeof path segment by segment. The ROC entries carry "ROC" between
            // "DiagnosticPerformance" and the task name. Other DiagnosticPerformance keys, such as
            // "DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria", have "Tasks" in
            // that place instead.
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.ROC.DescriptivesTask.UnivariatePlotTask",typeof(IxmeRa.Analyses.DiagnosticPerformance.ROC.DescriptivesTask.UnivariatePlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.ROC.DescriptivesTask.FrequencyDistributionTask",typeof(IxmeRa.Analyses.DiagnosticPerformance.ROC.DescriptivesTask.FrequencyDistributionTask));
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.ROC.AUCTask.ROCPlotTask",typeof(IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask.ROCPlotTask));
        }

        /// <summary>
        /// Holds the last three ROC entries, then the first two entries from the qualitative part
        /// of DiagnosticPerformance.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_54()
        {
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.ROC.AUCTask.ParameterEstimateTask",typeof(IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask.ParameterEstimateTask));
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.ROC.AUCTask.HypothesisTestTask",typeof(IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask.HypothesisTestTask));
            // This registers "DiagnosticPerformance.ROC.AUCTask.ComparisonTask" as a type in its
            // own right. A later method registers two types whose typeof paths run through it.
            // Their keys add one more segment to this one: ".ParameterEstimateTask" and
            // ".HypothesisTestTask".
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.ROC.AUCTask.ComparisonTask",typeof(IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask.ComparisonTask));
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.Qualitative.DescriptivesTask.MosaicPlotTask",typeof(IxmeRa.Analyses.DiagnosticPerformance.Qualitative.DescriptivesTask.MosaicPlotTask));
            // CutOffCriteria sits under "Tasks.QualitativeAnalysis", while the comparison tasks in
            // the next method sit under "Tasks.Qualitative". The two segments differ, and each key
            // copies its own typeof path exactly rather than a shared form.
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria",typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria));
        }



        private static void BuildTypeDictionaryFast_0_55()
        {
            // Not every entry is a task or a plot. List and level types such as
            // PriorProbabilityLevelList and PriorProbabilityLevel get their keys by the same
            // prefix-dropping rule as the tasks.
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.Tasks.QualitativeAnalysis.PriorProbabilityLevelList",typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.PriorProbabilityLevelList));
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.Tasks.QualitativeAnalysis.PriorProbabilityLevel",typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.PriorProbabilityLevel));
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.Tasks.Qualitative.ComparisonsTask.HypothesisTestTask",typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative.ComparisonsTask.HypothesisTestTask));
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.Tasks.Qualitative.ComparisonsTask.ParameterEstimateTask",typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative.ComparisonsTask.ParameterEstimateTask));
            // The Correlation entries begin here with its controller. They run through the next
            // two methods and come back later for types nested inside PrincipalComponentsTask
            // plots.
            IxmeRa.Stdlib.TypeLookup.AddType("Correlation.CorrelationAnalysisController.Analysis",typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController.Analysis));
        }

        private static void BuildTypeDictionaryFast_0_56()
        {
            IxmeRa.Stdlib.TypeLookup.AddType("Correlation.Tasks.Quantitative.CommonFactorsTask.HypothesisTestTask",typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask.HypothesisTestTask));
            // Two HypothesisTestTask entries under Correlation differ only in the task segment
            // before the class name: CommonFactorsTask on the line above and CorrelationTask here.
            IxmeRa.Stdlib.TypeLookup.AddType("Correlation.Tasks.Quantitative.CorrelationTask.HypothesisTestTask",typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask.HypothesisTestTask));
            IxmeRa.Stdlib.TypeLookup.AddType("Correlation.Tasks.Quantitative.CorrelationTask.ParameterEstimateTask",typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask.ParameterEstimateTask));
            IxmeRa.Stdlib.TypeLookup.AddType("Correlation.Tasks.Quantitative.DescriptivesTask.ScatterPlotWithHistogramsTask",typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.ScatterPlotWithHistogramsTask));
            IxmeRa.Stdlib.TypeLookup.AddType("Correlation.Tasks.Quantitative.PrincipalComponentsTask.QualityPlotTask",typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.QualityPlotTask));
        }

        /// <summary>
        /// All five keys here share the prefix
        /// "Correlation.Tasks.Quantitative.PrincipalComponentsTask." and differ only in their last
        /// segment.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_57()
        {
            IxmeRa.Stdlib.TypeLookup.AddType("Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask",typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("Correlation.Tasks.Quantitative.PrincipalComponentsTask.ScreePlotTask",typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.ScreePlotTask));
            // The key copies the class name letter for letter as it is declared, because the
            // string and the typeof argument name the same type.
            IxmeRa.Stdlib.TypeLookup.AddType("Correlation.Tasks.Quantitative.PrincipalComponentsTask.RecondstructedPlotTask",typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.RecondstructedPlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("Correlation.Tasks.Quantitative.PrincipalComponentsTask.ScorePlotTask",typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.ScorePlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("Correlation.Tasks.Quantitative.PrincipalComponentsTask.MovingLagCrossCorrelationPlotTask",typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.MovingLagCrossCorrelationPlotTask));
        }

        private static void BuildTypeDictionaryFast_0_58()
        {
            // For Conversion, the prefix drop removes only "IxmeRa.Analyses.", so the sub-analysis
            // segment stays in the key. This key starts "Conversion.Precision.Tasks", and the
            // Linearity keys start "Conversion.Linearity.Tasks".
            IxmeRa.Stdlib.TypeLookup.AddType("Conversion.Precision.Tasks.Quantitative.DescriptivesTask.PrecisionPlotTask",typeof(IxmeRa.Analyses.Conversion.Precision.Tasks.Quantitative.DescriptivesTask.PrecisionPlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("Conversion.Precision.Tasks.Quantitative.ProfileTask.PrecisionProfilePlotTask",typeof(IxmeRa.Analyses.Conversion.Precision.Tasks.Quantitative.ProfileTask.PrecisionProfilePlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("Conversion.Precision.Tasks.Quantitative.VarianceComponentsTask.ParameterEstimateTask",typeof(IxmeRa.Analyses.Conversion.Precision.Tasks.Quantitative.VarianceComponentsTask.ParameterEstimateTask));
            IxmeRa.Stdlib.TypeLookup.AddType("Conversion.Precision.Tasks.Quantitative.VarianceComponentsTask.HypothesisTestTask",typeof(IxmeRa.Analyses.Conversion.Precision.Tasks.Quantitative.VarianceComponentsTask.HypothesisTestTask));
            IxmeRa.Stdlib.TypeLookup.AddType("Conversion.Linearity.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask",typeof(IxmeRa.Analyses.Conversion.Linearity.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask));
        }

        /// <summary>
        /// Finishes Conversion.Linearity, then begins ComparePairs, whose entries continue through
        /// the next two methods.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_59()
        {
            IxmeRa.Stdlib.TypeLookup.AddType("Conversion.Linearity.Tasks.Quantitative.NonlinearityTask.DifferencePlotTask",typeof(IxmeRa.Analyses.Conversion.Linearity.Tasks.Quantitative.NonlinearityTask.DifferencePlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("Conversion.Linearity.Tasks.Quantitative.NonlinearityTask.ParameterEstimateTask",typeof(IxmeRa.Analyses.Conversion.Linearity.Tasks.Quantitative.NonlinearityTask.ParameterEstimateTask));
            IxmeRa.Stdlib.TypeLookup.AddType("Conversion.Linearity.Tasks.Quantitative.NonlinearityTask.HypothesisTestTask",typeof(IxmeRa.Analyses.Conversion.Linearity.Tasks.Quantitative.NonlinearityTask.HypothesisTestTask));
            IxmeRa.Stdlib.TypeLookup.AddType("ComparePairs.ComparePairsAnalysisController.Analysis",typeof(IxmeRa.Analyses.ComparePairs.ComparePairsAnalysisController.Analysis));
            IxmeRa.Stdlib.TypeLookup.AddType("ComparePairs.Tasks.Quantitative.DescriptivesTask.UnivariatePlotTask",typeof(IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask.UnivariatePlotTask));
        }

        private static void BuildTypeDictionaryFast_0_60()
        {
            IxmeRa.Stdlib.TypeLookup.AddType("ComparePairs.Tasks.Quantitative.DifferencesTask.DifferencePlotTask",typeof(IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DifferencesTask.DifferencePlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("ComparePairs.Tasks.Quantitative.DifferencesTask.HistogramPlotTask",typeof(IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DifferencesTask.HistogramPlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("ComparePairs.Tasks.Quantitative.DifferencesTask.NormalProbabilityPlotTask",typeof(IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DifferencesTask.NormalProbabilityPlotTask));
            // NormalHypothesisTestTask is a class name of its own. Its key is separate from the
            // plain HypothesisTestTask registered next under LocationTask.
            IxmeRa.Stdlib.TypeLookup.AddType("ComparePairs.Tasks.Quantitative.DifferencesTask.NormalHypothesisTestTask",typeof(IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DifferencesTask.NormalHypothesisTestTask));
            IxmeRa.Stdlib.TypeLookup.AddType("ComparePairs.Tasks.Quantitative.LocationTask.HypothesisTestTask",typeof(IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.HypothesisTestTask));
        }

        private static void BuildTypeDictionaryFast_0_61()
        {
            IxmeRa.Stdlib.TypeLookup.AddType("ComparePairs.Tasks.Quantitative.LocationTask.ParameterEstimateTask",typeof(IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.ParameterEstimateTask));
            IxmeRa.Stdlib.TypeLookup.AddType("ComparePairs.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask",typeof(IxmeRa.Analyses.ComparePairs.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask));
            // The same tail "Tasks.Categorical.ProportionsTask.HypothesisTestTask" appears under
            // three analyses. "Distribution.", "ComparePairs." and "CompareGroups." in front of it
            // give three different keys for three different types.
            IxmeRa.Stdlib.TypeLookup.AddType("ComparePairs.Tasks.Categorical.ProportionsTask.HypothesisTestTask",typeof(IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.HypothesisTestTask));
            IxmeRa.Stdlib.TypeLookup.AddType("ComparePairs.Tasks.Categorical.ProportionsTask.ParameterEstimateTask",typeof(IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.ParameterEstimateTask));
            IxmeRa.Stdlib.TypeLookup.AddType("ComparePairs.Tasks.Categorical.ProportionsTask.MosaicPlotTask",typeof(IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.MosaicPlotTask));
        }

        /// <summary>
        /// Starts CompareGroups, the longest run of one analysis among these methods. It continues
        /// through the next three methods and into the first two calls of the one after.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_62()
        {
            IxmeRa.Stdlib.TypeLookup.AddType("CompareGroups.CompareGroupsAnalysisController.Analysis",typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController.Analysis));
            IxmeRa.Stdlib.TypeLookup.AddType("CompareGroups.Tasks.Quantitative.DescriptivesTask.UnivariatePlotTask",typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask.UnivariatePlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("CompareGroups.Tasks.Quantitative.DispersionTask.HypothesisTestTask",typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.HypothesisTestTask));
            IxmeRa.Stdlib.TypeLookup.AddType("CompareGroups.Tasks.Quantitative.DispersionTask.ParameterEstimateTask",typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.ParameterEstimateTask));
            IxmeRa.Stdlib.TypeLookup.AddType("CompareGroups.Tasks.Quantitative.EmpericalCDFTask.CDFPlotTask",typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.EmpericalCDFTask.CDFPlotTask));
        }



        /// <summary>
        /// MultipleComparisonTask turns up in two places.
        /// "CompareGroups.Tasks.Quantitative.LocationTask.MultipleComparisonTask" is a type
        /// registered on its own. The two keys after it have MultipleComparisonTask as a segment
        /// directly under Quantitative. They are separate keys for separate types.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_63()
        {
            IxmeRa.Stdlib.TypeLookup.AddType("CompareGroups.Tasks.Quantitative.LocationTask.HypothesisTestTask",typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.HypothesisTestTask));
            IxmeRa.Stdlib.TypeLookup.AddType("CompareGroups.Tasks.Quantitative.LocationTask.ParameterEstimateTask",typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.ParameterEstimateTask));
            IxmeRa.Stdlib.TypeLookup.AddType("CompareGroups.Tasks.Quantitative.LocationTask.MultipleComparisonTask",typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.MultipleComparisonTask));
            IxmeRa.Stdlib.TypeLookup.AddType("CompareGroups.Tasks.Quantitative.MultipleComparisonTask.ParameterEstimateTask",typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.ParameterEstimateTask));
            IxmeRa.Stdlib.TypeLookup.AddType("CompareGroups.Tasks.Quantitative.MultipleComparisonTask.HypothesisTestTask",typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.HypothesisTestTask));
        }

        private static void BuildTypeDictionaryFast_0_64()
        {
            IxmeRa.Stdlib.TypeLookup.AddType("CompareGroups.Tasks.Quantitative.MultipleComparisonTask.MeanMeanScatterPlotTask",typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.MeanMeanScatterPlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("CompareGroups.Tasks.Quantitative.NormalityTask.NormalProbabilityPlotTask",typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.NormalityTask.NormalProbabilityPlotTask));
            // NormalityTask.HypothesisTestTask here and LocationTask.HypothesisTestTask in the
            // previous method differ only in the task segment. Both sit in the same CompareGroups
            // Quantitative path.
            IxmeRa.Stdlib.TypeLookup.AddType("CompareGroups.Tasks.Quantitative.NormalityTask.HypothesisTestTask",typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.NormalityTask.HypothesisTestTask));
            IxmeRa.Stdlib.TypeLookup.AddType("CompareGroups.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask",typeof(IxmeRa.Analyses.CompareGroups.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("CompareGroups.Tasks.Categorical.ProportionsTask.HypothesisTestTask",typeof(IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.HypothesisTestTask));
        }

        /// <summary>
        /// Mixes four analyses in one body: the last two CompareGroups entries, then single entries
        /// for ReferenceInterval, ProcessControl and MSA.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_65()
        {
            IxmeRa.Stdlib.TypeLookup.AddType("CompareGroups.Tasks.Categorical.ProportionsTask.ParameterEstimateTask",typeof(IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.ParameterEstimateTask));
            IxmeRa.Stdlib.TypeLookup.AddType("CompareGroups.Tasks.Categorical.ProportionsTask.MosaicPlotTask",typeof(IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.MosaicPlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("ReferenceInterval.Tasks.DescriptivesTask.FrequencyDistributionTask.HistogramPlotTask",typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.DescriptivesTask.FrequencyDistributionTask.HistogramPlotTask));
            // HistogramPlotTask under a FrequencyDistributionTask segment occurs for
            // ReferenceInterval, ProcessControl and DiagnosticPerformance.ROC. Each key keeps its
            // full path, and the paths differ even in depth; the ProcessControl one has the extra
            // "Quantitative.DistributionTask" segments.
            IxmeRa.Stdlib.TypeLookup.AddType("ProcessControl.Tasks.Quantitative.DistributionTask.FrequencyDistributionTask.HistogramPlotTask",typeof(IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.DistributionTask.FrequencyDistributionTask.HistogramPlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("MSA.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask.ScatterPlot",typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask.ScatterPlot));
        }

        /// <summary>
        /// MethodComparison entries: descriptive plots first, then the residual plots under
        /// YonXFitTask, which continue with its linearity entries in the next method.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_66()
        {
            IxmeRa.Stdlib.TypeLookup.AddType("MethodComparison.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask.HistogramPlotTask",typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask.HistogramPlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("MethodComparison.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask.MountainPlotTask",typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask.MountainPlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("MethodComparison.Tasks.Quantitative.DescriptivesTask.RepeatabilityPlotTask.RepeabilityPlot",typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.RepeatabilityPlotTask.RepeabilityPlot));
            // ResidualsTask.HistogramPlotTask and
            // DescriptivesTask.DifferencePlotTask.HistogramPlotTask are both in MethodComparison.
            // They are still different keys because the segments before the class name differ.
            IxmeRa.Stdlib.TypeLookup.AddType("MethodComparison.Tasks.Quantitative.YonXFitTask.ResidualsTask.ResidualPlotTask",typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.YonXFitTask.ResidualsTask.ResidualPlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("MethodComparison.Tasks.Quantitative.YonXFitTask.ResidualsTask.HistogramPlotTask",typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.YonXFitTask.ResidualsTask.HistogramPlotTask));
        }

        private static void BuildTypeDictionaryFast_0_67()
        {
            IxmeRa.Stdlib.TypeLookup.AddType("MethodComparison.Tasks.Quantitative.YonXFitTask.LinearityTask.CusumPlotTask",typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.YonXFitTask.LinearityTask.CusumPlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("MethodComparison.Tasks.Quantitative.YonXFitTask.LinearityTask.HypothesisTestTask",typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.YonXFitTask.LinearityTask.HypothesisTestTask));
            // The three FitModel keys differ in one segment only, the model kind:
            // ProportionalHazards, Logistic or Linear. The rest of each path,
            // "Tasks.*.FitTask.FitEstimatesTask.HypothesisTestTask", is identical.
            IxmeRa.Stdlib.TypeLookup.AddType("FitModel.Tasks.ProportionalHazards.FitTask.FitEstimatesTask.HypothesisTestTask",typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.FitTask.FitEstimatesTask.HypothesisTestTask));
            IxmeRa.Stdlib.TypeLookup.AddType("FitModel.Tasks.Logistic.FitTask.FitEstimatesTask.HypothesisTestTask",typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.FitTask.FitEstimatesTask.HypothesisTestTask));
            IxmeRa.Stdlib.TypeLookup.AddType("FitModel.Tasks.Linear.FitTask.FitEstimatesTask.HypothesisTestTask",typeof(IxmeRa.Analyses.FitModel.Tasks.Linear.FitTask.FitEstimatesTask.HypothesisTestTask));
        }

        /// <summary>
        /// Each typeof path here passes through a type that an earlier method registers:
        /// ProportionsTask.HypothesisTestTask, ROC.DescriptivesTask.FrequencyDistributionTask and
        /// ROC.AUCTask.ComparisonTask. In C#, only a nested type can follow a type name in such a
        /// path, so all five entries here register nested types.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_68()
        {
            // A nested type's key joins the names with dots, as the C# source does. Type.FullName
            // puts "+" before a nested type's name, so these keys are not copies of FullName. The
            // leading underscore in "_HypothesizedValue" stays in the key as declared.
            IxmeRa.Stdlib.TypeLookup.AddType("Distribution.Tasks.Categorical.ProportionsTask.HypothesisTestTask._HypothesizedValue",typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.HypothesisTestTask._HypothesizedValue));
            IxmeRa.Stdlib.TypeLookup.AddType("Distribution.Tasks.Categorical.ProportionsTask.HypothesisTestTask.HypothesizedValuesList",typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.HypothesisTestTask.HypothesizedValuesList));
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.ROC.DescriptivesTask.FrequencyDistributionTask.HistogramPlotTask",typeof(IxmeRa.Analyses.DiagnosticPerformance.ROC.DescriptivesTask.FrequencyDistributionTask.HistogramPlotTask));
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.ROC.AUCTask.ComparisonTask.ParameterEstimateTask",typeof(IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask.ComparisonTask.ParameterEstimateTask));
            IxmeRa.Stdlib.TypeLookup.AddType("DiagnosticPerformance.ROC.AUCTask.ComparisonTask.HypothesisTestTask",typeof(IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask.ComparisonTask.HypothesisTestTask));
        }

        /// <summary>
        /// Every entry is nested in QualityPlotTask or BiPlotTask, both registered earlier under
        /// keys that these keys extend by one dotted segment.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_69()
        {
            IxmeRa.Stdlib.TypeLookup.AddType("Correlation.Tasks.Quantitative.PrincipalComponentsTask.QualityPlotTask.QualityPlot",typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.QualityPlotTask.QualityPlot));
            IxmeRa.Stdlib.TypeLookup.AddType("Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.NewObservationsList",typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.NewObservationsList));
            IxmeRa.Stdlib.TypeLookup.AddType("Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.NewObservationValues",typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.NewObservationValues));
            IxmeRa.Stdlib.TypeLookup.AddType("Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.CalibratedAxesList",typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.CalibratedAxesList));
            IxmeRa.Stdlib.TypeLookup.AddType("Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.CalibratedAxis",typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.CalibratedAxis));
        }

        private static void BuildTypeDictionaryFast_0_70()
        {
            // ScreePlot is nested in ScreePlotTask, which is registered earlier. This is the last
            // key built by dropping "IxmeRa.Analyses.".
            IxmeRa.Stdlib.TypeLookup.AddType("Correlation.Tasks.Quantitative.PrincipalComponentsTask.ScreePlotTask.ScreePlot",typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.ScreePlotTask.ScreePlot));
            // From here the keys are the type names with "IxmeRa.Core." dropped. That leaves
            // bare names such as "Coding", and these share one key space with the analysis entries
            // above. A new key must not repeat any existing key in either group.
            IxmeRa.Stdlib.TypeLookup.AddType("Coding",typeof(IxmeRa.Core.Coding));
            IxmeRa.Stdlib.TypeLookup.AddType("CodingStyle",typeof(IxmeRa.Core.CodingStyle));
            IxmeRa.Stdlib.TypeLookup.AddType("Codings",typeof(IxmeRa.Core.Codings));
            IxmeRa.Stdlib.TypeLookup.AddType("Comment",typeof(IxmeRa.Core.Comment));
        }



        /// <summary>
        /// Each type here sits directly in IxmeRa.Core, so dropping that prefix leaves only the
        /// class name. For example, IxmeRa.Core.Dataset gets the key "Dataset".
        /// </summary>
        private static void BuildTypeDictionaryFast_0_71()
        {
            IxmeRa.Stdlib.TypeLookup.AddType("Filter",typeof(IxmeRa.Core.Filter));
            IxmeRa.Stdlib.TypeLookup.AddType("Quantity",typeof(IxmeRa.Core.Quantity));
            IxmeRa.Stdlib.TypeLookup.AddType("Dataset",typeof(IxmeRa.Core.Dataset));
            // TemporaryDataset and CSVDataset get keys separate from "Dataset". A lookup by one of
            // these strings yields only the one type registered under it.
            IxmeRa.Stdlib.TypeLookup.AddType("TemporaryDataset",typeof(IxmeRa.Core.TemporaryDataset));
            IxmeRa.Stdlib.TypeLookup.AddType("CSVDataset",typeof(IxmeRa.Core.CSVDataset));
        }

        /// <summary>
        /// Continues the bare-name IxmeRa.Core keys with the measurement-scale, variable and
        /// transformation types.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_72()
        {
            IxmeRa.Stdlib.TypeLookup.AddType("AllowedMeasurementScales",typeof(IxmeRa.Core.AllowedMeasurementScales));
            IxmeRa.Stdlib.TypeLookup.AddType("Variable",typeof(IxmeRa.Core.Variable));
            IxmeRa.Stdlib.TypeLookup.AddType("TransformedVariable",typeof(IxmeRa.Core.TransformedVariable));
            IxmeRa.Stdlib.TypeLookup.AddType("Transformation",typeof(IxmeRa.Core.Transformation));
            IxmeRa.Stdlib.TypeLookup.AddType("FunctionTransformation",typeof(IxmeRa.Core.FunctionTransformation));
        }
        /// <summary>
        /// Five transformation types, each under its own bare class-name key, following
        /// "Transformation" and "FunctionTransformation" in the previous method.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_73()
        {
            IxmeRa.Stdlib.TypeLookup.AddType("BoxCoxTransformation",typeof(IxmeRa.Core.BoxCoxTransformation));
            IxmeRa.Stdlib.TypeLookup.AddType("ExponentialTransformation",typeof(IxmeRa.Core.ExponentialTransformation));
            IxmeRa.Stdlib.TypeLookup.AddType("ModulusTransformation",typeof(IxmeRa.Core.ModulusTransformation));
            IxmeRa.Stdlib.TypeLookup.AddType("TwoStageTransformation",typeof(IxmeRa.Core.TwoStageTransformation));
            IxmeRa.Stdlib.TypeLookup.AddType("LinearTransformation",typeof(IxmeRa.Core.LinearTransformation));
        }

        /// <summary>
        /// Mixes the last bare-name Core keys with the first keys that keep a Core sub-namespace.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_74()
        {
            IxmeRa.Stdlib.TypeLookup.AddType("Variables",typeof(IxmeRa.Core.Variables));
            IxmeRa.Stdlib.TypeLookup.AddType("Cases",typeof(IxmeRa.Core.Cases));
            // Core types below a sub-namespace keep that sub-namespace in the key. Only the
            // "IxmeRa.Core." part is dropped, giving "Statistics.Inference.ConfidenceLevel"
            // rather than the bare "ConfidenceLevel".
            IxmeRa.Stdlib.TypeLookup.AddType("Statistics.Inference.ConfidenceLevel",typeof(IxmeRa.Core.Statistics.Inference.ConfidenceLevel));
            // TOSHypothesisTest and TOSTTest follow the same rule as ConfidenceLevel:
            // "Statistics.Inference." stays in front of the class name.
            IxmeRa.Stdlib.TypeLookup.AddType("Statistics.Inference.TOSHypothesisTest",typeof(IxmeRa.Core.Statistics.Inference.TOSHypothesisTest));
            IxmeRa.Stdlib.TypeLookup.AddType("Statistics.Inference.TOSTTest",typeof(IxmeRa.Core.Statistics.Inference.TOSTTest));
        }
    }
}
