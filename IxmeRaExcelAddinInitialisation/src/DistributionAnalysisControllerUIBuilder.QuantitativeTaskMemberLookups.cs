/*
 * Looks up, by member name, reflection handles for the distribution-analysis UI builder and stores
 * each one in a static field. The targets are properties, fields and methods on the quantitative
 * and categorical task types, on their nested plot, estimate and hypothesis-test subtasks, and on
 * BinSpec, Variable, Quantity and ConfidenceLevel. The work is split into leaf methods,
 * InitialiseStatics_0_n, which the InitialiseStatics_1_n methods call five at a time;
 * InitialiseStatics_2_0 and InitialiseStatics_2_1 group those, and InitialiseStatics is the root.
 * One call to the root runs every leaf from InitialiseStatics_0_0 to InitialiseStatics_0_34 in
 * ascending order, each exactly once. The leaves here only assign fields and read none of them,
 * and every member name is a string literal that the compiler does not check against the type it
 * names.
 */
using System;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Analyses.Distribution.Tasks;
using static IxmeRa.Core.Statistics.Frequencies;
using IxmeRa.Analyses.Distribution;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation
    {
        private sealed partial class DistributionAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Covers the box-plot subtask's confidence level and outlier labelling,
            /// QuantitativeAnalysis.Location, LocationTask.HypothesisTest and the descriptive
            /// plot's identity-line switch. InitialiseStatics_1_2 calls this second, right after
            /// InitialiseStatics_0_10.
            /// </summary>
            static void InitialiseStatics_0_11() {
// The lookup targets the constructed type UnivariatePlotTask<DescriptivesTask>.BoxPlotPlotSubTask,
// so the type argument is part of what is looked up; a different type argument would give handles
// on a different constructed type.
_121585 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.BoxPlotPlotSubTask), "ConfidenceLevel");
_121622 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.BoxPlotPlotSubTask), "LabelPossibleOutliers");
_121635 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.QuantitativeAnalysis), "Location");
_121646 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask), "HypothesisTest");
// ShowIdentityLine, and ShowReferenceBand in InitialiseStatics_0_12, are looked up on
// DescriptivesTask.UnivariatePlotTask, written without a type argument, and not on the generic
// IxmeRa.Analyses.Common form that the box-plot lookups use; keep the two type paths apart when
// editing.
_121654 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask.UnivariatePlotTask), "ShowIdentityLine");
            }
            /// <summary>
            /// Resolves HypothesesIndex on the location test, ShowReferenceBand on the descriptive
            /// plot, the FrequencyDistribution member of QuantitativeAnalysis,
            /// FrequencyDistributionTask.Histogram and the histogram's Type. This is the third leaf
            /// under InitialiseStatics_1_2.
            /// </summary>
            static void InitialiseStatics_0_12() {
_121667 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.HypothesisTestTask), "HypothesesIndex");
_121675 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask.UnivariatePlotTask), "ShowReferenceBand");
// From here through InitialiseStatics_0_17 the lookups move down one type at a time:
// QuantitativeAnalysis, then FrequencyDistributionTask, then its nested HistogramPlotTask and
// FrequencyDistributionSubTask.
_121682 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.QuantitativeAnalysis), "FrequencyDistribution");
_121689 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask), "Histogram");
// Several plot task types each have a member named Type: HistogramPlotTask, CDFPlotTask,
// NormalProbabilityPlotTask and FrequencyPlotTask. Each gets its own field because each lookup
// names a different declaring type.
_121696 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.HistogramPlotTask), "Type");
            }
            /// <summary>
            /// Finishes the histogram options (Style, LabelFrequencies, FitDistribution). It then
            /// starts on FrequencyDistributionTask.Frequencies and the ShowFrequencyTable switch of
            /// FrequencyDistributionSubTask. This is the fourth leaf under InitialiseStatics_1_2.
            /// </summary>
            static void InitialiseStatics_0_13() {
_121705 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.HistogramPlotTask), "Style");
_121718 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.HistogramPlotTask), "LabelFrequencies");
_121735 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.HistogramPlotTask), "FitDistribution");
_121742 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask), "Frequencies");
_121753 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.FrequencyDistributionSubTask), "ShowFrequencyTable");
            }
            /// <summary>
            /// Mixes lookup kinds on FrequencyDistributionSubTask: CustomizeOptions is a method and
            /// goes through GetMethod, while the display switches and the format go through
            /// GetProperty. This is the last leaf under InitialiseStatics_1_2.
            /// </summary>
            static void InitialiseStatics_0_14() {
// The cast gives the null argument the static type Type[], which fixes the GetMethod overload the
// call binds to. What a null parameter-type list means is decided by that overload.
_121762 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.FrequencyDistributionSubTask), "CustomizeOptions", (Type[])null);
_121772 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.FrequencyDistributionSubTask), "ShowAdvancedOptions");
_121779 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.FrequencyDistributionSubTask), "ShowFrequency");
_121786 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.FrequencyDistributionSubTask), "ShowCumulativeFrequency");
_121795 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.FrequencyDistributionSubTask), "RelativeFrequencyFormat");
            }
            /// <summary>
            /// Resolves the relative, cumulative-relative and density display switches of
            /// FrequencyDistributionSubTask, its SaveAsDefaults method and its Classes property.
            /// This is the first leaf under InitialiseStatics_1_3.
            /// </summary>
            static void InitialiseStatics_0_15() {
_121802 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.FrequencyDistributionSubTask), "ShowRelativeFrequency");
_121809 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.FrequencyDistributionSubTask), "ShowCumulativeRelativeFrequency");
_121818 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.FrequencyDistributionSubTask), "ShowFrequencyDensity");
_121831 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.FrequencyDistributionSubTask), "SaveAsDefaults", (Type[])null);
_121842 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.FrequencyDistributionSubTask), "Classes");
            }
            /// <summary>
            /// Resolves the four members of Frequencies.BinSpec and the DetermineBestBins method of
            /// FrequencyDistributionSubTask. This is the second leaf under InitialiseStatics_1_3.
            /// </summary>
            static void InitialiseStatics_0_16() {
// BinSpec's members are not all of one kind: Start, Width and Count are looked up as fields and
// End as a property. If BinSpec changes a field into a property or back, the matching GetField or
// GetProperty call here must change with it.
_121851 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.Core.Statistics.Frequencies.BinSpec), "Start");
_121858 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Core.Statistics.Frequencies.BinSpec), "End");
_121867 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.Core.Statistics.Frequencies.BinSpec), "Width");
_121874 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.Core.Statistics.Frequencies.BinSpec), "Count");
_121892 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.FrequencyDistributionSubTask), "DetermineBestBins", (Type[])null);
            }
            /// <summary>
            /// Resolves Variable.Quantity, Quantity.HasValidScaleSuggestions and the
            /// UseScaleForBins method of FrequencyDistributionSubTask. It then moves to
            /// QuantitativeAnalysis.EmpericalCDF and EmpericalCDFTask.CDFPlot.
            /// </summary>
            static void InitialiseStatics_0_17() {
// Variable and Quantity are in IxmeRa.Core, outside the analysis task namespaces, so renames there
// also affect these two lookups.
_121902 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Core.Variable), "Quantity");
_121904 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Core.Quantity), "HasValidScaleSuggestions");
_121909 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask.FrequencyDistributionSubTask), "UseScaleForBins", (Type[])null);
_121916 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.QuantitativeAnalysis), "EmpericalCDF");
_121923 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.EmpericalCDFTask), "CDFPlot");
            }
            /// <summary>
            /// Resolves the CDF plot's Type and ConfidenceLevel. It then starts on
            /// QuantitativeAnalysis.Normality, NormalityTask.NormalPlot and the normal plot's Type.
            /// This is the fourth leaf under InitialiseStatics_1_3.
            /// </summary>
            static void InitialiseStatics_0_18() {
_121930 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.EmpericalCDFTask.CDFPlotTask), "Type");
_121939 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.EmpericalCDFTask.CDFPlotTask), "ConfidenceLevel");
_121946 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.QuantitativeAnalysis), "Normality");
_121953 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask), "NormalPlot");
_121960 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask.NormalProbabilityPlotTask), "Type");
            }
            /// <summary>
            /// Finishes the normal probability plot (LabelObservations, FitDistribution,
            /// ConfidenceLevel) and starts NormalityTask's hypothesis test with TestId.
            /// InitialiseStatics_1_3 calls this last.
            /// </summary>
            static void InitialiseStatics_0_19() {
_121969 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask.NormalProbabilityPlotTask), "LabelObservations");
_121978 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask.NormalProbabilityPlotTask), "FitDistribution");
_121987 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask.NormalProbabilityPlotTask), "ConfidenceLevel");
// LocationTask, NormalityTask, DispersionTask and ProportionsTask each have a HypothesisTest
// property. The declaring type in each lookup is the only thing that keeps these handles apart.
_121996 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask), "HypothesisTest");
_122003 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask.HypothesisTestTask), "TestId");
            }
            /// <summary>
            /// Completes the normality test with Hypotheses, HypothesesList and SignificanceLevel.
            /// It then opens LocationTask.ParameterEstimate and its Estimator. This is the first
            /// leaf under InitialiseStatics_1_4.
            /// </summary>
            static void InitialiseStatics_0_20() {
_122010 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask.HypothesisTestTask), "Hypotheses");
_122015 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask.HypothesisTestTask), "HypothesesList");
_122024 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask.HypothesisTestTask), "SignificanceLevel");
_122033 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask), "ParameterEstimate");
_122040 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.ParameterEstimateTask), "Estimator");
            }
            /// <summary>
            /// Resolves the location estimate's ConfidenceLevel, ConfidenceBounds,
            /// ConfidenceBoundsList and ComputationMethod, plus ConfidenceLevel.IsSpecified.
            /// </summary>
            static void InitialiseStatics_0_21() {
_122051 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.ParameterEstimateTask), "ConfidenceLevel");
// This is the one lookup here whose declaring type is ConfidenceLevel from
// IxmeRa.Core.Statistics.Inference and not a task type.
_122058 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Core.Statistics.Inference.ConfidenceLevel), "IsSpecified");
_122063 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.ParameterEstimateTask), "ConfidenceBounds");
_122068 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.ParameterEstimateTask), "ConfidenceBoundsList");
_122091 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.ParameterEstimateTask), "ComputationMethod");
            }
            /// <summary>
            /// Resolves TestId, Hypotheses, HypothesesList, HypothesizedValue and IsEquivalenceTest
            /// on LocationTask.HypothesisTestTask. This is the third leaf under
            /// InitialiseStatics_1_4.
            /// </summary>
            static void InitialiseStatics_0_22() {
_122110 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.HypothesisTestTask), "TestId");
_122117 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.HypothesisTestTask), "Hypotheses");
_122122 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.HypothesisTestTask), "HypothesesList");
_122131 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.HypothesisTestTask), "HypothesizedValue");
// Among the lookups here, IsEquivalenceTest and the two equivalence bounds resolved in the next
// leaf are found only on LocationTask.HypothesisTestTask.
_122138 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.HypothesisTestTask), "IsEquivalenceTest");
            }
            /// <summary>
            /// Resolves the lower and upper equivalence bounds and SignificanceLevel of the
            /// location test, then IsPopulationSDKnown and PopulationSD.
            /// </summary>
            static void InitialiseStatics_0_23() {
_122145 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.HypothesisTestTask), "LowerEquivalenceBound");
_122152 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.HypothesisTestTask), "UpperEquivalenceBound");
_122159 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.HypothesisTestTask), "SignificanceLevel");
// IsPopulationSDKnown and PopulationSD are looked up on LocationTask itself, not on its estimate
// or test subtasks.
_122168 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask), "IsPopulationSDKnown");
_122177 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask), "PopulationSD");
            }
            /// <summary>
            /// Resolves QuantitativeAnalysis.Dispersion and its parameter-estimate Estimator,
            /// ConfidenceLevel and ConfidenceBounds. It is the last leaf under
            /// InitialiseStatics_1_4, so InitialiseStatics_2_0 ends here.
            /// </summary>
            static void InitialiseStatics_0_24() {
_122184 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.QuantitativeAnalysis), "Dispersion");
_122191 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DispersionTask), "ParameterEstimate");
_122198 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DispersionTask.ParameterEstimateTask), "Estimator");
_122209 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DispersionTask.ParameterEstimateTask), "ConfidenceLevel");
_122219 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DispersionTask.ParameterEstimateTask), "ConfidenceBounds");
            }
            /// <summary>
            /// Is the first leaf reached through InitialiseStatics_2_1. It finishes the dispersion
            /// estimate with ConfidenceBoundsList and starts DispersionTask's hypothesis test.
            /// </summary>
            static void InitialiseStatics_0_25() {
_122224 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DispersionTask.ParameterEstimateTask), "ConfidenceBoundsList");
_122243 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DispersionTask), "HypothesisTest");
_122252 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DispersionTask.HypothesisTestTask), "TestId");
_122259 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DispersionTask.HypothesisTestTask), "Hypotheses");
_122264 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DispersionTask.HypothesisTestTask), "HypothesesList");
            }
            /// <summary>
            /// Ends the dispersion test with HypothesizedValue and SignificanceLevel. It then
            /// switches to categorical analysis with CategoricalAnalysis.Frequencies, its table
            /// switch and its CustomizeOptions method.
            /// </summary>
            static void InitialiseStatics_0_26() {
_122273 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DispersionTask.HypothesisTestTask), "HypothesizedValue");
_122280 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DispersionTask.HypothesisTestTask), "SignificanceLevel");
// This Frequencies is resolved on CategoricalAnalysis and is a separate handle from
// FrequencyDistributionTask.Frequencies, which is resolved in InitialiseStatics_0_13.
_122290 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.CategoricalAnalysis), "Frequencies");
_122299 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask), "ShowFrequencyTable");
_122308 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask), "CustomizeOptions", (Type[])null);
            }
            /// <summary>
            /// Resolves the display switches and RelativeFrequencyFormat on the categorical
            /// FrequenciesTask. These use the same names as the FrequencyDistributionSubTask
            /// lookups but a different declaring type.
            /// </summary>
            static void InitialiseStatics_0_27() {
_122318 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask), "ShowAdvancedOptions");
_122325 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask), "ShowFrequency");
_122332 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask), "ShowCumulativeFrequency");
_122341 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask), "RelativeFrequencyFormat");
_122348 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask), "ShowRelativeFrequency");
            }
            /// <summary>
            /// Resolves ShowCumulativeRelativeFrequency, the SaveAsDefaults method, SortBy, the
            /// CreateDefaultFrequencyPlot method and the FrequencyPlot property of FrequenciesTask.
            /// </summary>
            static void InitialiseStatics_0_28() {
_122355 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask), "ShowCumulativeRelativeFrequency");
_122368 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask), "SaveAsDefaults", (Type[])null);
_122379 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask), "SortBy");
_122388 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask), "CreateDefaultFrequencyPlot", (Type[])null);
_122393 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask), "FrequencyPlot");
            }
            /// <summary>
            /// Resolves Type, Style, VaryFrequencyPlotColor, LabelFrequencies and
            /// ShowCumulativeFrequency on FrequenciesTask.FrequencyPlotTask. This is the last leaf
            /// under InitialiseStatics_1_5.
            /// </summary>
            static void InitialiseStatics_0_29() {
_122402 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask), "Type");
_122409 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask), "Style");
_122416 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask), "VaryFrequencyPlotColor");
_122423 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask), "LabelFrequencies");
_122432 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask), "ShowCumulativeFrequency");
            }
            /// <summary>
            /// Resolves the whole-to-part plot's factory method and property on FrequenciesTask. It
            /// then opens CategoricalAnalysis.Proportions and its estimate's Estimator.
            /// </summary>
            static void InitialiseStatics_0_30() {
_122441 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask), "CreateDefaultWholeToPartFrequencyPlot", (Type[])null);
_122446 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask), "WholeToPartFrequencyPlot");
_122484 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.CategoricalAnalysis), "Proportions");
_122491 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask), "ParameterEstimate");
_122500 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.ParameterEstimateTask), "Estimator");
            }
            /// <summary>
            /// Resolves YEvent, YCategoryList, ConfidenceLevel, ConfidenceBounds and
            /// ConfidenceBoundsList on ProportionsTask.ParameterEstimateTask.
            /// </summary>
            static void InitialiseStatics_0_31() {
_122507 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.ParameterEstimateTask), "YEvent");
_122512 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.ParameterEstimateTask), "YCategoryList");
_122523 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.ParameterEstimateTask), "ConfidenceLevel");
_122533 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.ParameterEstimateTask), "ConfidenceBounds");
_122538 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.ParameterEstimateTask), "ConfidenceBoundsList");
            }
            /// <summary>
            /// Resolves the proportions estimate's ComputationMethod and starts ProportionsTask's
            /// hypothesis test with TestId, Hypotheses and HypothesesList.
            /// </summary>
            static void InitialiseStatics_0_32() {
_122547 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.ParameterEstimateTask), "ComputationMethod");
_122562 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask), "HypothesisTest");
_122571 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.HypothesisTestTask), "TestId");
_122578 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.HypothesisTestTask), "Hypotheses");
_122583 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.HypothesisTestTask), "HypothesesList");
            }
            /// <summary>
            /// Resolves IsKCategoryTest, HypothesizedCondition, HypothesizedValues,
            /// SignificanceLevel and Is2CategoryTest on ProportionsTask.HypothesisTestTask.
            /// </summary>
            static void InitialiseStatics_0_33() {
_122590 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.HypothesisTestTask), "IsKCategoryTest");
_122597 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.HypothesisTestTask), "HypothesizedCondition");
_122608 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.HypothesisTestTask), "HypothesizedValues");
_122629 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.HypothesisTestTask), "SignificanceLevel");
// Both the plural HypothesizedValues and the singular HypothesizedValue (next leaf) are looked up
// on this type, and each is held in its own field.
_122636 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.HypothesisTestTask), "Is2CategoryTest");
            }
            /// <summary>
            /// Holds a single lookup, unlike the five-lookup leaves before it. It is the fifth leaf
            /// under InitialiseStatics_1_6 and the last leaf the root reaches, so this field is the
            /// final one set.
            /// </summary>
            static void InitialiseStatics_0_34() {
_122643 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.HypothesisTestTask), "HypothesizedValue");
            }
            /// <summary>
            /// Each InitialiseStatics_1_n calls five consecutive leaves, InitialiseStatics_0_(5n)
            /// to InitialiseStatics_0_(5n+4). For example, n = 0 gives leaves 0 to 4 and n = 6
            /// gives leaves 30 to 34.
            /// </summary>
            static void InitialiseStatics_1_0() { InitialiseStatics_0_0(); InitialiseStatics_0_1(); InitialiseStatics_0_2(); InitialiseStatics_0_3(); InitialiseStatics_0_4(); }
            static void InitialiseStatics_1_1() { InitialiseStatics_0_5(); InitialiseStatics_0_6(); InitialiseStatics_0_7(); InitialiseStatics_0_8(); InitialiseStatics_0_9(); }
            /// <summary>
            /// This group covers leaves 10 to 14, so InitialiseStatics_0_11 to
            /// InitialiseStatics_0_14 run right after InitialiseStatics_0_10.
            /// </summary>
            static void InitialiseStatics_1_2() { InitialiseStatics_0_10(); InitialiseStatics_0_11(); InitialiseStatics_0_12(); InitialiseStatics_0_13(); InitialiseStatics_0_14(); }
            static void InitialiseStatics_1_3() { InitialiseStatics_0_15(); InitialiseStatics_0_16(); InitialiseStatics_0_17(); InitialiseStatics_0_18(); InitialiseStatics_0_19(); }
            static void InitialiseStatics_1_4() { InitialiseStatics_0_20(); InitialiseStatics_0_21(); InitialiseStatics_0_22(); InitialiseStatics_0_23(); InitialiseStatics_0_24(); }
            static void InitialiseStatics_1_5() { InitialiseStatics_0_25(); InitialiseStatics_0_26(); InitialiseStatics_0_27(); InitialiseStatics_0_28(); InitialiseStatics_0_29(); }
            static void InitialiseStatics_1_6() { InitialiseStatics_0_30(); InitialiseStatics_0_31(); InitialiseStatics_0_32(); InitialiseStatics_0_33(); InitialiseStatics_0_34(); }
            /// <summary>
            /// Runs the first five second-level groups, which is leaves 0 to 24, 25 leaves in all.
            /// </summary>
            static void InitialiseStatics_2_0() { InitialiseStatics_1_0(); InitialiseStatics_1_1(); InitialiseStatics_1_2(); InitialiseStatics_1_3(); InitialiseStatics_1_4(); }
            /// <summary>
            /// Holds the remaining two second-level groups, leaves 25 to 34. With the 25 leaves in
            /// InitialiseStatics_2_0 that makes 35 leaves under the root.
            /// </summary>
            static void InitialiseStatics_2_1() { InitialiseStatics_1_5(); InitialiseStatics_1_6(); }
            /// <summary>
            /// Runs InitialiseStatics_2_0 and then InitialiseStatics_2_1, so every leaf runs once,
            /// in ascending order. A new leaf is only reached if one of the group methods calls it.
            /// </summary>
            static void InitialiseStatics() { InitialiseStatics_2_0(); InitialiseStatics_2_1(); }

        }
    }
}
