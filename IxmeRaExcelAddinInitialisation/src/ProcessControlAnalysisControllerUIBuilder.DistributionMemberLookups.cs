/*
 * Resolves reflection handles for the properties, fields and methods of the distribution,
 * normality and attribute control chart task types, and stores each handle in a static field of
 * the nested builder. InitialiseStatics is the entry point and walks a three-level tree of calls.
 * It calls two level-2 methods, which call seven level-1 groups, and each group calls up to five
 * numbered leaf methods in ascending order. Each leaf shown here assigns a distinct field, so no
 * two of them overwrite each other. The empty constructor does not run InitialiseStatics, so
 * building an instance does not fill these fields.
 */
using System;
using IxmeRa.Analyses.Common;
using IxmeRa.Analyses.ProcessControl.Tasks;
using IxmeRa.Analyses.ProcessControl.Tasks.Categorical;
using IxmeRa.Analyses.ProcessControl.Tasks.Quantitative;
using static IxmeRa.Core.Statistics.Frequencies;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class ProcessControlAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Starts the DistributionTask chain: the task's UnivariatePlot property, then
			/// UnivariatePlotTask's DotPlot, then the dot-plot sub-task's Layout and
			/// LabelObservations. A caller can follow the handles one level at a time, from task to
			/// plot to sub-task member.
			/// </summary>
			private static void InitialiseStatics_0_20()
			{
				_62475 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DistributionTask), "ShowMedianQuartiles");
				_62484 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DistributionTask), "UnivariatePlot");
				_62491 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DistributionTask.UnivariatePlotTask), "DotPlot");
				// The lookup targets the constructed type
				// UnivariatePlotTask<DistributionTask>.DotPlotSubTask, so the handle belongs to
				// that instantiation rather than to the open generic definition.
				_62500 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(UnivariatePlotTask<DistributionTask>.DotPlotSubTask), "Layout");
				_62507 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(UnivariatePlotTask<DistributionTask>.DotPlotSubTask), "LabelObservations");
			}

			/// <summary>
			/// Finishes the mean-plot sub-task's Type, SDs and Style, then resolves only the
			/// BoxPlot property. The box-plot sub-task's own members are looked up in the next
			/// leaf, so this chain runs across two leaves.
			/// </summary>
			private static void InitialiseStatics_0_21()
			{
				_62516 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DistributionTask.UnivariatePlotTask), "MeanPlot");
				_62525 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(UnivariatePlotTask<DistributionTask>.MeanPlotSubTask), "Type");
				_62538 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(UnivariatePlotTask<DistributionTask>.MeanPlotSubTask), "SDs");
				_62547 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(UnivariatePlotTask<DistributionTask>.MeanPlotSubTask), "Style");
				_62556 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DistributionTask.UnivariatePlotTask), "BoxPlot");
			}

			private static void InitialiseStatics_0_22()
			{
				// Like the dot-plot and mean-plot lookups, these target the sub-task nested in
				// UnivariatePlotTask closed over DistributionTask.
				_62565 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(UnivariatePlotTask<DistributionTask>.BoxPlotPlotSubTask), "Type");
				_62592 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(UnivariatePlotTask<DistributionTask>.BoxPlotPlotSubTask), "LabelPossibleOutliers");
				// Begins a second chain from DistributionTask: FrequencyDistribution, then
				// Histogram, then the histogram task's Type.
				_62603 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DistributionTask), "FrequencyDistribution");
				_62612 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DistributionTask.FrequencyDistributionTask), "Histogram");
				_62619 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DistributionTask.FrequencyDistributionTask.HistogramPlotTask), "Type");
			}

			private static void InitialiseStatics_0_23()
			{
				_62626 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DistributionTask.FrequencyDistributionTask.HistogramPlotTask), "LabelFrequencies");
				_62633 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DistributionTask.FrequencyDistributionTask.HistogramPlotTask), "FitDistribution");
				// AutoDetermineBins and Classes resolve on the frequency-distribution task itself,
				// not on the histogram task.
				_62642 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DistributionTask.FrequencyDistributionTask), "AutoDetermineBins");
				_62654 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DistributionTask.FrequencyDistributionTask), "Classes");
				// Start is looked up with GetField, so the lookup depends on Start being a field
				// of BinSpec. If it became a property, this call would have to switch to
				// GetProperty.
				_62661 = IxmeRa.Stdlib.Reflection.GetField(typeof(BinSpec), "Start");
			}

			private static void InitialiseStatics_0_24()
			{
				// Count and Width are resolved as BinSpec fields, the same as Start.
				_62670 = IxmeRa.Stdlib.Reflection.GetField(typeof(BinSpec), "Count");
				_62686 = IxmeRa.Stdlib.Reflection.GetField(typeof(BinSpec), "Width");
				// End is resolved as a property, unlike the three other BinSpec members.
				_62693 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(BinSpec), "End");
				// The cast fixes the argument's static type as Type[], which picks the overload
				// that takes a parameter-type array. A bare null could be ambiguous if more than
				// one overload accepts a reference type.
				_62702 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(DistributionTask.FrequencyDistributionTask), "DetermineBestBins", (Type[])null);
				// Together with the next leaf's Quantity.HasValidScaleSuggestions and the
				// UseScaleForBins method, this handle lets a caller go from a Variable to its
				// Quantity.
				_62712 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Core.Variable), "Quantity");
			}

			private static void InitialiseStatics_0_25()
			{
				_62714 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Core.Quantity), "HasValidScaleSuggestions");
				_62719 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(DistributionTask.FrequencyDistributionTask), "UseScaleForBins", (Type[])null);
				// Starts the normality chain on ProcessVariableAnalysis. It runs from Normality to
				// NormalPlot to the probability-plot task's Type, and continues in the next leaf.
				_62726 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProcessVariableAnalysis), "Normality");
				_62735 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(NormalityTask), "NormalPlot");
				_62744 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(NormalityTask.NormalProbabilityPlotTask), "Type");
			}

			private static void InitialiseStatics_0_26()
			{
				_62753 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(NormalityTask.NormalProbabilityPlotTask), "LabelObservations");
				_62762 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(NormalityTask.NormalProbabilityPlotTask), "FitDistribution");
				_62771 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(NormalityTask.NormalProbabilityPlotTask), "ConfidenceLevel");
				// HypothesisTest opens the hypothesis-test branch of NormalityTask, and TestId is
				// its first member.
				_62780 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(NormalityTask), "HypothesisTest");
				_62789 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(NormalityTask.HypothesisTestTask), "TestId");
			}

			private static void InitialiseStatics_0_27()
			{
				// Both Hypotheses and HypothesesList are resolved as separate properties of the
				// same task, and neither replaces the other.
				_62796 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(NormalityTask.HypothesisTestTask), "Hypotheses");
				_62801 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(NormalityTask.HypothesisTestTask), "HypothesesList");
				_62810 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(NormalityTask.HypothesisTestTask), "SignificanceLevel");
				// Switches to attribute analysis: ProcessAttributeAnalysis.Control, then
				// AttributeControlChartTask.ShewhartPlot.
				_62820 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProcessAttributeAnalysis), "Control");
				_62822 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask), "ShewhartPlot");
			}

			/// <summary>
			/// Resolves the Shewhart plot's display and limit settings. The plot-task members
			/// continue through the next two leaves.
			/// </summary>
			private static void InitialiseStatics_0_28()
			{
				_62831 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask.ShewhartPlotTask), "Type");
				_62844 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask.ShewhartPlotTask), "ControlLimitSpecification");
				_62857 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask.ShewhartPlotTask), "K");
				_62870 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask.ShewhartPlotTask), "Alpha");
				_62877 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask.ShewhartPlotTask), "ShowStandardizedPlot");
			}

			private static void InitialiseStatics_0_29()
			{
				_62888 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask.ShewhartPlotTask), "Style");
				_62895 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask.ShewhartPlotTask), "Label");
				_62902 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask.ShewhartPlotTask), "ShowLabels");
				_62913 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask.ShewhartPlotTask), "VaryColorSymbol");
				_62920 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask.ShewhartPlotTask), "ShowZones");
			}

			/// <summary>
			/// The four rule loaders are resolved as methods with the same null-array overload used
			/// for DetermineBestBins. ApplyRules is the only property handle in this leaf.
			/// </summary>
			private static void InitialiseStatics_0_30()
			{
				_62935 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask.ShewhartPlotTask), "ApplyRules");
				_62950 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(AttributeControlChartTask.ShewhartPlotTask), "LoadWECORules", (Type[])null);
				_62961 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(AttributeControlChartTask.ShewhartPlotTask), "LoadNelsonRules", (Type[])null);
				_62972 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(AttributeControlChartTask.ShewhartPlotTask), "LoadMontgomeryRules", (Type[])null);
				_62983 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(AttributeControlChartTask.ShewhartPlotTask), "LoadCustomRules", (Type[])null);
			}

			/// <summary>
			/// Resolves the last Shewhart plot properties, then moves up to two display flags on
			/// AttributeControlChartTask itself.
			/// </summary>
			private static void InitialiseStatics_0_31()
			{
				_62997 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask.ShewhartPlotTask), "RulesType");
				_63005 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask.ShewhartPlotTask), "Rules");
				_63040 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask.ShewhartPlotTask), "ResetAfterSignal");
				_63051 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask), "ShowProcessParameters");
				_63058 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask), "ShowProcessControlStatistics");
			}

			/// <summary>
			/// The final leaf makes four lookups instead of five, all on
			/// AttributeControlChartTask's process-parameter properties.
			/// </summary>
			private static void InitialiseStatics_0_32()
			{
				_63067 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask), "KnownProcessParameters");
				_63079 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask), "ProcessParameterType");
				_63116 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask), "ProcessParameter1");
				_63149 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(AttributeControlChartTask), "ProcessParameterList");
			}

			/// <summary>
			/// Each level-1 group runs five consecutive leaves in ascending order. If a call
			/// throws, the rest of the chain is skipped, and the fields those calls would set keep
			/// their previous values.
			/// </summary>
			private static void InitialiseStatics_1_0()
			{
				InitialiseStatics_0_0();
				InitialiseStatics_0_1();
				InitialiseStatics_0_2();
				InitialiseStatics_0_3();
				InitialiseStatics_0_4();
			}

			private static void InitialiseStatics_1_1()
			{
				InitialiseStatics_0_5();
				InitialiseStatics_0_6();
				InitialiseStatics_0_7();
				InitialiseStatics_0_8();
				InitialiseStatics_0_9();
			}

			private static void InitialiseStatics_1_2()
			{
				InitialiseStatics_0_10();
				InitialiseStatics_0_11();
				InitialiseStatics_0_12();
				InitialiseStatics_0_13();
				InitialiseStatics_0_14();
			}

			private static void InitialiseStatics_1_3()
			{
				InitialiseStatics_0_15();
				InitialiseStatics_0_16();
				InitialiseStatics_0_17();
				InitialiseStatics_0_18();
				InitialiseStatics_0_19();
			}

			/// <summary>
			/// This group covers the leaves in this file from 0_20 to 0_24. Tracing the path,
			/// InitialiseStatics calls 2_0, which calls 1_4, which calls 0_20, and that leaf
			/// assigns _62475.
			/// </summary>
			private static void InitialiseStatics_1_4()
			{
				InitialiseStatics_0_20();
				InitialiseStatics_0_21();
				InitialiseStatics_0_22();
				InitialiseStatics_0_23();
				InitialiseStatics_0_24();
			}

			private static void InitialiseStatics_1_5()
			{
				InitialiseStatics_0_25();
				InitialiseStatics_0_26();
				InitialiseStatics_0_27();
				InitialiseStatics_0_28();
				InitialiseStatics_0_29();
			}

			/// <summary>
			/// Only three leaves remain after 0_29, so this last group calls 0_30 to 0_32.
			/// </summary>
			private static void InitialiseStatics_1_6()
			{
				InitialiseStatics_0_30();
				InitialiseStatics_0_31();
				InitialiseStatics_0_32();
			}

			/// <summary>
			/// Runs the first five level-1 groups, which cover leaves 0_0 to 0_24.
			/// </summary>
			private static void InitialiseStatics_2_0()
			{
				InitialiseStatics_1_0();
				InitialiseStatics_1_1();
				InitialiseStatics_1_2();
				InitialiseStatics_1_3();
				InitialiseStatics_1_4();
			}

			/// <summary>
			/// Runs the last two level-1 groups, which cover leaves 0_25 to 0_32.
			/// </summary>
			private static void InitialiseStatics_2_1()
			{
				InitialiseStatics_1_5();
				InitialiseStatics_1_6();
			}

			/// <summary>
			/// Root of the tree. Calling it runs all 33 leaves, 0_0 to 0_32, in ascending order.
			/// </summary>
			private static void InitialiseStatics()
			{
				InitialiseStatics_2_0();
				InitialiseStatics_2_1();
			}

			/// <summary>
			/// Left empty: constructing an instance does not call InitialiseStatics.
			/// </summary>
			public ProcessControlAnalysisControllerUIBuilder()
			{
			}
		}
	}
}
