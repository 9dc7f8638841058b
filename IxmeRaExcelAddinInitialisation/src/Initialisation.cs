/*
 * Registers analysis-related types with TypeLookup under string keys, so that each type can be
 * reached by a name. The Initialisation constructor calls BuildTypeDictionaryFast. The static
 * methods BuildTypeDictionaryFast_0_0 through _0_27 hold the registrations in batches. _0_0 first
 * calls TypeLookup.CreateDictionaries and then adds four entries, and each of the other
 * twenty-seven adds five, for 139 entries in all. The batches share TypeLookup's state rather than
 * fields of this class, and _0_0 is the only one that creates the dictionaries, so it has to run
 * before any other batch.
 */
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Analyses;
using IxmeRa.Stdlib;
#region Type Lookup

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        #region Methods

        /// <summary>
        /// Construction does nothing but build the type table, and it sets no instance state.
        /// </summary>
        public Initialisation()
        {
            // The entries are written into TypeLookup, which is reached statically, so they are
            // not held by this instance.
            BuildTypeDictionaryFast();
        }

        /// <summary>
        /// Opens the sequence with the core types, which are registered under plain names that
        /// match their unqualified type names, with one exception below.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_0()
        {
            // Kept ahead of every AddType call so the dictionaries exist before anything is added.
            // No other batch in this file calls it.
            TypeLookup.CreateDictionaries();
            TypeLookup.AddType("ComparisonDirection", typeof(ComparisonDirection));
            TypeLookup.AddType("CodingSelector", typeof(CodingSelector));
            TypeLookup.AddType("Study", typeof(Study));
            // The key carries an underscore that the type name lacks, so from this file only
            // "_Report", not "Report", maps to Report.
            TypeLookup.AddType("_Report", typeof(Report));
        }

        /// <summary>
        /// Mixes more unqualified core types, resolved through the using directives or the
        /// enclosing namespaces, with the first analysis controller.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_1()
        {
            TypeLookup.AddType("MergeLegendPlot", typeof(MergeLegendPlot));
            TypeLookup.AddType("AnalysisController", typeof(AnalysisController));
            TypeLookup.AddType("Analysis", typeof(Analysis));
            TypeLookup.AddType("CodingOrVariable", typeof(CodingOrVariable));
            // Controllers are keyed by their analysis namespace segment alone.
            // typeof(IxmeRa.Analyses.SurvivalReliability.SurvivalReliabilityAnalysisController) is
            // stored as "SurvivalReliability", not under its class name.
            TypeLookup.AddType("SurvivalReliability", typeof(IxmeRa.Analyses.SurvivalReliability.SurvivalReliabilityAnalysisController));
        }

        /// <summary>
        /// Task keys follow a fixed rule: drop the leading "IxmeRa.Analyses." from the full type
        /// name. For the first entry,
        /// IxmeRa.Analyses.SurvivalReliability.Tasks.SurvivalReliabilityAnalysis becomes
        /// "SurvivalReliability.Tasks.SurvivalReliabilityAnalysis". The ReferenceInterval
        /// controller takes the short controller key instead.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_2()
        {
            TypeLookup.AddType("SurvivalReliability.Tasks.SurvivalReliabilityAnalysis", typeof(IxmeRa.Analyses.SurvivalReliability.Tasks.SurvivalReliabilityAnalysis));
            TypeLookup.AddType("SurvivalReliability.Tasks.FitTask", typeof(IxmeRa.Analyses.SurvivalReliability.Tasks.FitTask));
            TypeLookup.AddType("SurvivalReliability.Tasks.SurvivalFunctionTask", typeof(IxmeRa.Analyses.SurvivalReliability.Tasks.SurvivalFunctionTask));
            TypeLookup.AddType("ReferenceInterval", typeof(IxmeRa.Analyses.ReferenceInterval.ReferenceIntervalAnalysisController));
            TypeLookup.AddType("ReferenceInterval.Tasks.ReferenceIntervalAnalysis", typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis));
        }

        /// <summary>
        /// Several analyses define tasks with the same class name, such as NormalityTask and
        /// TransformTask here and again under ProcessControl. The namespace part of each key is
        /// what keeps these entries apart, so trimming keys to class names would give two
        /// registrations the same key.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_3()
        {
            TypeLookup.AddType("ReferenceInterval.Tasks.DescriptivesTask", typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.DescriptivesTask));
            TypeLookup.AddType("ReferenceInterval.Tasks.NormalityTask", typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.NormalityTask));
            TypeLookup.AddType("ReferenceInterval.Tasks.ReferenceIntervalTask", typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask));
            TypeLookup.AddType("ReferenceInterval.Tasks.TransferenceTask", typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.TransferenceTask));
            TypeLookup.AddType("ReferenceInterval.Tasks.TransformTask", typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.TransformTask));
        }

        /// <summary>
        /// Keys copy type names exactly, leading underscores included. _ProcessParameters and
        /// _ProcessParameterList keep their underscores, which is the reverse of Report in the
        /// first batch.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_4()
        {
            TypeLookup.AddType("ProcessControl", typeof(IxmeRa.Analyses.ProcessControl.ProcessControlAnalysisController));
            TypeLookup.AddType("ProcessControl.ProcessAnalysis", typeof(IxmeRa.Analyses.ProcessControl.ProcessAnalysis));
            TypeLookup.AddType("ProcessControl._ProcessParameters", typeof(IxmeRa.Analyses.ProcessControl._ProcessParameters));
            TypeLookup.AddType("ProcessControl._ProcessParameterList", typeof(IxmeRa.Analyses.ProcessControl._ProcessParameterList));
            TypeLookup.AddType("ProcessControl.RulesList", typeof(IxmeRa.Analyses.ProcessControl.RulesList));
        }

        /// <summary>
        /// Apart from the first entry, this batch follows the prefix rule, including the extra
        /// Quantitative level in the namespace.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_5()
        {
            // Breaks the prefix rule. IxmeRa.Analyses.ProcessControl.Rule is stored as
            // "ShewhartPlotRule", so the string "ProcessControl.Rule" is not a key for it here.
            TypeLookup.AddType("ShewhartPlotRule", typeof(IxmeRa.Analyses.ProcessControl.Rule));
            TypeLookup.AddType("ProcessControl.Tasks.ProcessAttributeAnalysis", typeof(IxmeRa.Analyses.ProcessControl.Tasks.ProcessAttributeAnalysis));
            TypeLookup.AddType("ProcessControl.Tasks.ProcessVariableAnalysis", typeof(IxmeRa.Analyses.ProcessControl.Tasks.ProcessVariableAnalysis));
            TypeLookup.AddType("ProcessControl.Tasks.Quantitative.CapabilityTask", typeof(IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.CapabilityTask));
            TypeLookup.AddType("ProcessControl.Tasks.Quantitative.VariableControlChartTask", typeof(IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask));
        }

        /// <summary>
        /// Batches are cut every five entries regardless of which analysis an entry belongs to.
        /// This one ends the ProcessControl tasks and then starts Pareto with its controller.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_6()
        {
            TypeLookup.AddType("ProcessControl.Tasks.Quantitative.DistributionTask", typeof(IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.DistributionTask));
            TypeLookup.AddType("ProcessControl.Tasks.Quantitative.NormalityTask", typeof(IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.NormalityTask));
            TypeLookup.AddType("ProcessControl.Tasks.Quantitative.TransformTask", typeof(IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.TransformTask));
            TypeLookup.AddType("ProcessControl.Tasks.Categorical.AttributeControlChartTask", typeof(IxmeRa.Analyses.ProcessControl.Tasks.Categorical.AttributeControlChartTask));
            TypeLookup.AddType("Pareto", typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController));
        }

        /// <summary>
        /// The MSA controller follows the controller rule: its key is the namespace segment "MSA",
        /// not the class name shown in typeof.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_7()
        {
            TypeLookup.AddType("Pareto.Tasks.CategoricalAnalysis", typeof(IxmeRa.Analyses.Pareto.Tasks.CategoricalAnalysis));
            TypeLookup.AddType("Pareto.Tasks.Categorical.CategoriesTask", typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask));
            TypeLookup.AddType("Pareto.Tasks.Categorical.ParetoPlotTask", typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.ParetoPlotTask));
            TypeLookup.AddType("MSA", typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController));
            TypeLookup.AddType("MSA.Tasks.QuantitativeAnalysis", typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis));
        }

        /// <summary>
        /// "MSA.Tasks.Quantitative.DescriptivesTask" differs from
        /// "ReferenceInterval.Tasks.DescriptivesTask" only in its leading segments. This is why
        /// every task key keeps the full namespace path.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_8()
        {
            TypeLookup.AddType("MSA.Tasks.Quantitative.BiasTask", typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.BiasTask));
            TypeLookup.AddType("MSA.Tasks.Quantitative.DescriptivesTask", typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask));
            TypeLookup.AddType("MSA.Tasks.Quantitative.DetectionCapabilityTask", typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask));
            TypeLookup.AddType("MSA.Tasks.Quantitative.FitTask", typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.FitTask));
            TypeLookup.AddType("MSA.Tasks.Quantitative.LinearityTask", typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.LinearityTask));
        }

        /// <summary>
        /// Plot types are keyed the same way as tasks, with their Plots segment kept. For example,
        /// IxmeRa.Analyses.MSA.Plots.DifferencePlot becomes "MSA.Plots.DifferencePlot".
        /// </summary>
        private static void BuildTypeDictionaryFast_0_9()
        {
            TypeLookup.AddType("MSA.Tasks.Quantitative.ProfileTask", typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask));
            TypeLookup.AddType("MSA.Tasks.Quantitative.TruenessTask", typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.TruenessTask));
            TypeLookup.AddType("MSA.Tasks.Quantitative.PrecisionTask", typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask));
            TypeLookup.AddType("MSA.Plots.DifferencePlot", typeof(IxmeRa.Analyses.MSA.Plots.DifferencePlot));
            TypeLookup.AddType("MSA.Plots.PrecisionProfilePlot", typeof(IxmeRa.Analyses.MSA.Plots.PrecisionProfilePlot));
        }

        /// <summary>
        /// MethodComparison starts here with its controller under the short key, followed by its
        /// Qualitative and Quantitative analysis types before their tasks.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_10()
        {
            TypeLookup.AddType("MSA.Plots.VariabilityPlot", typeof(IxmeRa.Analyses.MSA.Plots.VariabilityPlot));
            TypeLookup.AddType("MethodComparison", typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController));
            TypeLookup.AddType("MethodComparison.Tasks.QualitativeAnalysis", typeof(IxmeRa.Analyses.MethodComparison.Tasks.QualitativeAnalysis));
            TypeLookup.AddType("MethodComparison.Tasks.QuantitativeAnalysis", typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis));
            TypeLookup.AddType("MethodComparison.Tasks.Quantitative.DescriptivesTask", typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask));
        }

        /// <summary>
        /// The keys are literal strings, not derived from the types. Renaming a class such as
        /// DonZFitTask or YonXFitTask leaves its key unchanged unless the string here is edited
        /// too.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_11()
        {
            TypeLookup.AddType("MethodComparison.Tasks.Quantitative.DonZFitTask", typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DonZFitTask));
            TypeLookup.AddType("MethodComparison.Tasks.Quantitative.YonXFitTask", typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.YonXFitTask));
            TypeLookup.AddType("MethodComparison.Tasks.Quantitative.PredictTask", typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.PredictTask));
            TypeLookup.AddType("MethodComparison.Tasks.Qualitative.AgreementTask", typeof(IxmeRa.Analyses.MethodComparison.Tasks.Qualitative.AgreementTask));
            TypeLookup.AddType("MethodComparison.Tasks.Qualitative.FrequenciesTask", typeof(IxmeRa.Analyses.MethodComparison.Tasks.Qualitative.FrequenciesTask));
        }

        /// <summary>
        /// Term types are keyed by looser rules than tasks, so a lookup must use each key exactly
        /// as written here.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_12()
        {
            TypeLookup.AddType("FitModel", typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController));
            TypeLookup.AddType("FitModel.Term", typeof(IxmeRa.Analyses.FitModel.Term));
            // SimpleTerm, CrossedTerm and PolynomialTerm drop the "FitModel." segment that
            // "FitModel.Term" keeps.
            TypeLookup.AddType("SimpleTerm", typeof(IxmeRa.Analyses.FitModel.SimpleTerm));
            // The key is singular while the registered class is plural. The same holds for
            // PolynomialTerm on the next line.
            TypeLookup.AddType("CrossedTerm", typeof(IxmeRa.Analyses.FitModel.CrossedTerms));
            TypeLookup.AddType("PolynomialTerm", typeof(IxmeRa.Analyses.FitModel.PolynomialTerms));
        }

        /// <summary>
        /// The three FitModel analysis kinds are registered before their tasks. FitTask appears
        /// here under ProportionalHazards and again under Logistic and Linear, each as a separate
        /// type with its own key.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_13()
        {
            TypeLookup.AddType("FitModel.Tasks.LinearAnalysis", typeof(IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis));
            TypeLookup.AddType("FitModel.Tasks.ProportionalHazardsAnalysis", typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis));
            TypeLookup.AddType("FitModel.Tasks.LogisticAnalysis", typeof(IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis));
            TypeLookup.AddType("FitModel.Tasks.ProportionalHazards.HazardRatiosTask", typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.HazardRatiosTask));
            TypeLookup.AddType("FitModel.Tasks.ProportionalHazards.FitTask", typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.FitTask));
        }

        /// <summary>
        /// ModelEffectTask and TermEffectTask recur in the ProportionalHazards, Logistic and Linear
        /// namespaces. Each is a distinct type, told apart only by the middle key segment.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_14()
        {
            TypeLookup.AddType("FitModel.Tasks.ProportionalHazards.ModelEffectTask", typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.ModelEffectTask));
            TypeLookup.AddType("FitModel.Tasks.ProportionalHazards.TermEffectTask", typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.TermEffectTask));
            TypeLookup.AddType("FitModel.Tasks.Logistic.OddsRatiosTask", typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.OddsRatiosTask));
            TypeLookup.AddType("FitModel.Tasks.Logistic.FitTask", typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.FitTask));
            TypeLookup.AddType("FitModel.Tasks.Logistic.InversePredictionTask", typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.InversePredictionTask));
        }

        /// <summary>
        /// InversePredictionTask is registered once under Logistic in the previous batch and once
        /// under Linear here. The two keys and types are separate.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_15()
        {
            TypeLookup.AddType("FitModel.Tasks.Logistic.ModelEffectTask", typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.ModelEffectTask));
            TypeLookup.AddType("FitModel.Tasks.Logistic.TermEffectTask", typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.TermEffectTask));
            TypeLookup.AddType("FitModel.Tasks.Linear.FitTask", typeof(IxmeRa.Analyses.FitModel.Tasks.Linear.FitTask));
            TypeLookup.AddType("FitModel.Tasks.Linear.InfluenceTask", typeof(IxmeRa.Analyses.FitModel.Tasks.Linear.InfluenceTask));
            TypeLookup.AddType("FitModel.Tasks.Linear.InversePredictionTask", typeof(IxmeRa.Analyses.FitModel.Tasks.Linear.InversePredictionTask));
        }

        /// <summary>
        /// The remaining Linear tasks, all under the "FitModel.Tasks.Linear" prefix produced by the
        /// usual rule.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_16()
        {
            TypeLookup.AddType("FitModel.Tasks.Linear.LackOfFitTask", typeof(IxmeRa.Analyses.FitModel.Tasks.Linear.LackOfFitTask));
            TypeLookup.AddType("FitModel.Tasks.Linear.ModelEffectTask", typeof(IxmeRa.Analyses.FitModel.Tasks.Linear.ModelEffectTask));
            TypeLookup.AddType("FitModel.Tasks.Linear.PredictYTask", typeof(IxmeRa.Analyses.FitModel.Tasks.Linear.PredictYTask));
            TypeLookup.AddType("FitModel.Tasks.Linear.ResidualsTask", typeof(IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask));
            TypeLookup.AddType("FitModel.Tasks.Linear.TermEffectTask", typeof(IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectTask));
        }

        /// <summary>
        /// The last Linear task, then the Distribution controller under the short key
        /// "Distribution", followed by its Categorical and Quantitative analysis types.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_17()
        {
            TypeLookup.AddType("FitModel.Tasks.Linear.TermEffectMeansTask", typeof(IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectMeansTask));
            TypeLookup.AddType("Distribution", typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
            TypeLookup.AddType("Distribution.Tasks.CategoricalAnalysis", typeof(IxmeRa.Analyses.Distribution.Tasks.CategoricalAnalysis));
            TypeLookup.AddType("Distribution.Tasks.QuantitativeAnalysis", typeof(IxmeRa.Analyses.Distribution.Tasks.QuantitativeAnalysis));
            TypeLookup.AddType("Distribution.Tasks.Quantitative.DescriptivesTask", typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask));
        }

        /// <summary>
        /// EmpericalCDFTask is spelled the same way in the key and in the type. A lookup has to use
        /// that spelling to reach the type.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_18()
        {
            TypeLookup.AddType("Distribution.Tasks.Quantitative.DispersionTask", typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DispersionTask));
            TypeLookup.AddType("Distribution.Tasks.Quantitative.EmpericalCDFTask", typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.EmpericalCDFTask));
            TypeLookup.AddType("Distribution.Tasks.Quantitative.FrequencyDistributionTask", typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask));
            TypeLookup.AddType("Distribution.Tasks.Quantitative.LocationTask", typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask));
            TypeLookup.AddType("Distribution.Tasks.Quantitative.NormalityTask", typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask));
        }

        /// <summary>
        /// DiagnosticPerformance task types sit in a ROC namespace directly below the analysis, not
        /// under Tasks, and their keys follow that namespace.
        /// IxmeRa.Analyses.DiagnosticPerformance.ROC.DecisionTask becomes
        /// "DiagnosticPerformance.ROC.DecisionTask".
        /// </summary>
        private static void BuildTypeDictionaryFast_0_19()
        {
            TypeLookup.AddType("Distribution.Tasks.Categorical.FrequenciesTask", typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask));
            TypeLookup.AddType("Distribution.Tasks.Categorical.ProportionsTask", typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask));
            TypeLookup.AddType("DiagnosticPerformance", typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController));
            TypeLookup.AddType("DiagnosticPerformance.ROC.DecisionTask", typeof(IxmeRa.Analyses.DiagnosticPerformance.ROC.DecisionTask));
            TypeLookup.AddType("DiagnosticPerformance.ROC.DescriptivesTask", typeof(IxmeRa.Analyses.DiagnosticPerformance.ROC.DescriptivesTask));
        }

        /// <summary>
        /// Within one analysis, Qualitative.DescriptivesTask sits outside Tasks while
        /// Tasks.Qualitative.ComparisonsTask sits inside it. Each key copies its own type's
        /// namespace, so the two keys do not share a prefix.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_20()
        {
            TypeLookup.AddType("DiagnosticPerformance.ROC.AUCTask", typeof(IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask));
            TypeLookup.AddType("DiagnosticPerformance.Qualitative.DescriptivesTask", typeof(IxmeRa.Analyses.DiagnosticPerformance.Qualitative.DescriptivesTask));
            TypeLookup.AddType("DiagnosticPerformance.Tasks.QualitativeAnalysis", typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis));
            TypeLookup.AddType("DiagnosticPerformance.Tasks.RocAnalysis", typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis));
            TypeLookup.AddType("DiagnosticPerformance.Tasks.Qualitative.ComparisonsTask", typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative.ComparisonsTask));
        }

        /// <summary>
        /// DiagnosticPerformance plots, then the Correlation controller and the first Correlation
        /// task, all keyed by the usual rules.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_21()
        {
            TypeLookup.AddType("DiagnosticPerformance.Plots.DecisionPlot", typeof(IxmeRa.Analyses.DiagnosticPerformance.Plots.DecisionPlot));
            TypeLookup.AddType("DiagnosticPerformance.Plots.ROCPlot", typeof(IxmeRa.Analyses.DiagnosticPerformance.Plots.ROCPlot));
            TypeLookup.AddType("Correlation", typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController));
            TypeLookup.AddType("Correlation.Tasks.QuantitativeAnalysis", typeof(IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis));
            TypeLookup.AddType("Correlation.Tasks.Quantitative.CommonFactorsTask", typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask));
        }

        /// <summary>
        /// Correlation's remaining tasks follow the prefix rule, and the batch ends with the first
        /// Conversion controller.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_22()
        {
            TypeLookup.AddType("Correlation.Tasks.Quantitative.CorrelationTask", typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask));
            TypeLookup.AddType("Correlation.Tasks.Quantitative.DescriptivesTask", typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask));
            TypeLookup.AddType("Correlation.Tasks.Quantitative.ItemReliabilityTask", typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.ItemReliabilityTask));
            TypeLookup.AddType("Correlation.Tasks.Quantitative.PrincipalComponentsTask", typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask));
            // The controller lives in IxmeRa.Analyses.Conversion.Precision, yet its key is
            // "Precision", dropping the Conversion segment as well as the class name.
            TypeLookup.AddType("Precision", typeof(IxmeRa.Analyses.Conversion.Precision.PrecisionAnalysisController));
        }

        /// <summary>
        /// Unlike their controller, Precision tasks keep the Conversion segment, so the first key
        /// is "Conversion.Precision.Tasks.QuantitativeTasks". The batch ends with the Linearity
        /// controller, keyed "Linearity" in the same way as Precision.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_23()
        {
            TypeLookup.AddType("Conversion.Precision.Tasks.QuantitativeTasks", typeof(IxmeRa.Analyses.Conversion.Precision.Tasks.QuantitativeTasks));
            TypeLookup.AddType("Conversion.Precision.Tasks.Quantitative.DescriptivesTask", typeof(IxmeRa.Analyses.Conversion.Precision.Tasks.Quantitative.DescriptivesTask));
            TypeLookup.AddType("Conversion.Precision.Tasks.Quantitative.ProfileTask", typeof(IxmeRa.Analyses.Conversion.Precision.Tasks.Quantitative.ProfileTask));
            TypeLookup.AddType("Conversion.Precision.Tasks.Quantitative.VarianceComponentsTask", typeof(IxmeRa.Analyses.Conversion.Precision.Tasks.Quantitative.VarianceComponentsTask));
            TypeLookup.AddType("Linearity", typeof(IxmeRa.Analyses.Conversion.Linearity.LinearityAnalysisController));
        }

        /// <summary>
        /// Linearity tasks repeat the Precision pattern, including the QuantitativeTasks class in
        /// the place where other analyses register a QuantitativeAnalysis type.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_24()
        {
            TypeLookup.AddType("Conversion.Linearity.Tasks.QuantitativeTasks", typeof(IxmeRa.Analyses.Conversion.Linearity.Tasks.QuantitativeTasks));
            TypeLookup.AddType("Conversion.Linearity.Tasks.Quantitative.DescriptivesTask", typeof(IxmeRa.Analyses.Conversion.Linearity.Tasks.Quantitative.DescriptivesTask));
            TypeLookup.AddType("Conversion.Linearity.Tasks.Quantitative.FitTask", typeof(IxmeRa.Analyses.Conversion.Linearity.Tasks.Quantitative.FitTask));
            TypeLookup.AddType("Conversion.Linearity.Tasks.Quantitative.NonlinearityTask", typeof(IxmeRa.Analyses.Conversion.Linearity.Tasks.Quantitative.NonlinearityTask));
            TypeLookup.AddType("ComparePairs", typeof(IxmeRa.Analyses.ComparePairs.ComparePairsAnalysisController));
        }

        /// <summary>
        /// ComparePairs has both a Categorical and a Quantitative analysis type. Its quantitative
        /// tasks follow here, and its categorical tasks come in the next batch.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_25()
        {
            TypeLookup.AddType("ComparePairs.Tasks.CategoricalAnalysis", typeof(IxmeRa.Analyses.ComparePairs.Tasks.CategoricalAnalysis));
            TypeLookup.AddType("ComparePairs.Tasks.QuantitativeAnalysis", typeof(IxmeRa.Analyses.ComparePairs.Tasks.QuantitativeAnalysis));
            TypeLookup.AddType("ComparePairs.Tasks.Quantitative.DescriptivesTask", typeof(IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask));
            TypeLookup.AddType("ComparePairs.Tasks.Quantitative.DifferencesTask", typeof(IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DifferencesTask));
            TypeLookup.AddType("ComparePairs.Tasks.Quantitative.LocationTask", typeof(IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask));
        }

        /// <summary>
        /// Closes ComparePairs and opens CompareGroups with its controller and both of its analysis
        /// types.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_26()
        {
            TypeLookup.AddType("ComparePairs.Tasks.Categorical.FrequenciesTask", typeof(IxmeRa.Analyses.ComparePairs.Tasks.Categorical.FrequenciesTask));
            TypeLookup.AddType("ComparePairs.Tasks.Categorical.ProportionsTask", typeof(IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask));
            TypeLookup.AddType("CompareGroups", typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
            TypeLookup.AddType("CompareGroups.Tasks.CategoricalAnalysis", typeof(IxmeRa.Analyses.CompareGroups.Tasks.CategoricalAnalysis));
            TypeLookup.AddType("CompareGroups.Tasks.QuantitativeAnalysis", typeof(IxmeRa.Analyses.CompareGroups.Tasks.QuantitativeAnalysis));
        }

        /// <summary>
        /// The last batch ends on a plain AddType call, with no step that checks or closes the
        /// dictionaries. A new type can be added as one more AddType line, but a new batch method
        /// runs only if something calls it.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_27()
        {
            TypeLookup.AddType("CompareGroups.Tasks.Quantitative.DescriptivesTask", typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask));
            TypeLookup.AddType("CompareGroups.Tasks.Quantitative.DispersionTask", typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask));
            TypeLookup.AddType("CompareGroups.Tasks.Quantitative.EmpericalCDFTask", typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.EmpericalCDFTask));
            TypeLookup.AddType("CompareGroups.Tasks.Quantitative.LocationTask", typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask));
            TypeLookup.AddType("CompareGroups.Tasks.Quantitative.MultipleComparisonTask", typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask));
        }
        #endregion
    }
}
#endregion
