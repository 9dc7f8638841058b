/*
 * Assembles the last part of a compare-groups UI element tree and fills static fields with
 * reflected members of the controller and its task types. Part212, Part213 and Part214 each assign
 * fields that the next one reads, so they must run in that order. First come the property-path
 * expressions, then the dropdowns and check box bound to them, then two vertical layouts, a
 * collapsible panel holding them, and finally the UIContainer that gathers eight panels.
 * Separately, the static constructor runs InitialiseStatics once, before the type is first used,
 * and each InitialiseStatics_0_N method stores five members looked up by their string names.
 */
#pragma warning disable 1591

namespace IxmeRa.ExcelAddin.Initialisation
{
	#region Using Directives

	using System;

	using IxmeRa.Stdlib;
	using IxmeRa.UI.Windows;
	using IxmeRa.UI.Windows.Panels;
	using IxmeRa.UI.Windows.Elements;
	using IxmeRa.UI.Windows.Layouts;
	using IxmeRa.UI.Windows.XML.Elements;
	using static IxmeRa.ExcelAddin.Addin;
	using IxmeRa.Core;
	using IxmeRa.Core.Statistics.Inference;
	using IxmeRa.Statistics;
	using IxmeRa.Analyses.Common;
	using IxmeRa.Analyses.CompareGroups;
	using IxmeRa.Analyses.CompareGroups.Tasks;
	using IxmeRa.Analyses.CompareGroups.Tasks.Quantitative;
	using IxmeRa.Analyses.CompareGroups.Tasks.Categorical;
	
	#endregion

	public partial class Initialisation : IInitialisation
	{
		private sealed partial class CompareGroupsAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Builds the shared base path for this section's bindings and the condition that
			/// compares one of its values with Spineplot; Part213 and Part214 read both fields.
			/// </summary>
			internal void Part212()
			{
				// _22694 is a property path starting from _22468, which the enclosing collapsible
				// panel also uses, so every element below resolves against the same source.
				_22694 = new PropertyExpression(_22468, _22696);
				// Goes one step further down from _22694; the first dropdown binds to this path
				// and the Spineplot comparison reads it.
				_22701 = new PropertyExpression(_22694, _22703);
				// Only the fourth argument, the bound path, is set here; the other expression
				// slots are left null.
				_22698 = new DropdownElement(_21102, (Expression)null, (Expression)null, _22701, (Expression)null);
				// Wraps the Spineplot enum member as a constant operand; the first argument is
				// null because a fixed value has no source object.
				_22713 = new ValueExpression((Expression)null, ProportionsTask.MosaicPlotTask.Types.Spineplot);
				// Evaluates against _22694 and is true only when the value at _22701 equals
				// Spineplot. For example, picking Spineplot in the dropdown above makes it true,
				// and any other type makes it false.
				_22710 = new BinaryOperatorExpression(_22694, Expression.Operators.Equal, _22701, _22713);
			}
			/// <summary>
			/// Reads _22694 and _22710 from Part212, so calling it first would pass null references
			/// to these constructors.
			/// </summary>
			internal void Part213()
			{
				_22716 = new PropertyExpression(_22694, _22718);
				// Unlike the other dropdowns, this one receives the Spineplot comparison as its
				// second argument, so its state follows the type chosen in _22698.
				_22707 = new DropdownElement(_21116, _22710, (Expression)null, _22716, (Expression)null);
				// Like _22716 and _22730, this is a sibling path one step below _22694 rather than
				// below _22701.
				_22723 = new PropertyExpression(_22694, _22725);
				_22720 = new DropdownElement(_21124, (Expression)null, (Expression)null, _22723, (Expression)null);
				// Only its path is built here; the check box that binds to it is created at the
				// start of Part214.
				_22730 = new PropertyExpression(_22694, _22732);
			}

			/// <summary>
			/// Needs _22707, _22720 and _22730 from Part213, and the six panel children plus the
			/// seven other panels assigned elsewhere, before it can wire up the containers.
			/// </summary>
			internal void Part214()
			{
				// The check box passes a null MethodExpression and takes its binding as the last
				// argument, unlike the dropdowns, which take it as the fourth.
				_22727 = new CheckBoxElement(_21136, (Expression)null, (Expression)null, (MethodExpression)null, _22730);
				// Groups the three option controls under layout _21114; the array order is the
				// order the children are held in.
				_22705 = new VerticalLayoutElement((LayoutDefinition)_21114, (Expression)null, (Expression)null, _22694)
				{
					_ChildElements = new Element[] { _22707, _22720, _22727 }
				};
				// Puts the type dropdown ahead of the option group, so the selector comes before
				// the settings that depend on it.
				_22691 = new VerticalLayoutElement((LayoutDefinition)_21100, (Expression)null, (Expression)null, _22694)
				{
					_ChildElements = new Element[] { _22698, _22705 }
				};
				// The panel resolves against _22468, one level above _22694, and holds six
				// children; only the last of them, _22691, is built in this method.
				_22554 = new CollapsiblePanelElement((LayoutDefinition)_20996, (Expression)null, (Expression)null, _22468)
				{
					_ChildElements = new Element[] { _22556, _22649, _22651, _22659, _22689, _22691 }
				};
				// Gathers eight collapsible panels, with the panel just built placed last, so this
				// line must come after _22554 is assigned.
				_20000 = new UIContainer(_20002, _21140, new CollapsiblePanelElement[] { _21256, _21663, _21693, _21778, _22056, _22240, _22363, _22554 }, _21143);
			}
			/// <summary>
			/// C# runs this once per application domain, before the first static member access or
			/// instance creation, so the lookups are shared by every builder instance.
			/// </summary>
			static CompareGroupsAnalysisControllerUIBuilder()
			{
				InitialiseStatics();
			}
			/// <summary>
			/// Members are found by string name, so the compiler does not check them. Renaming a
			/// property on CompareGroupsAnalysisController or a task type needs the matching string
			/// here changed as well.
			/// </summary>
			private static void InitialiseStatics_0_0()
			{
				_21158 = Reflection.GetProperty(typeof(CompareGroupsAnalysisController), "ModelName");
				_21179 = Reflection.GetProperty(typeof(CompareGroupsAnalysisController), "ShowFrequencyApplies");
				_21184 = Reflection.GetProperty(typeof(CompareGroupsAnalysisController), "ShowFrequency");
				_21191 = Reflection.GetProperty(typeof(CompareGroupsAnalysisController), "Y");
				// This lookup targets the nested Analysis type, not the controller itself, so the
				// string must match a member declared on that nested type.
				_21199 = Reflection.GetProperty(typeof(CompareGroupsAnalysisController.Analysis), "YMeasurementScale");
			}
			private static void InitialiseStatics_0_1()
			{
				_21204 = Reflection.GetProperty(typeof(CompareGroupsAnalysisController), "Variables");
				_21211 = Reflection.GetProperty(typeof(CompareGroupsAnalysisController), "X");
				// Categorical and Absolute are fetched as fields rather than properties, so the
				// lookup kind has to match how the member is declared.
				_21219 = Reflection.GetField(typeof(AllowedMeasurementScales), "Categorical");
				_21226 = Reflection.GetProperty(typeof(CompareGroupsAnalysisController), "Frequency");
				_21234 = Reflection.GetField(typeof(AllowedMeasurementScales), "Absolute");
			}
			private static void InitialiseStatics_0_2()
			{
				_21243 = Reflection.GetProperty(typeof(CompareGroupsAnalysisController), "ShowStyleBy");
				_21248 = Reflection.GetProperty(typeof(CompareGroupsAnalysisController), "StyleBy");
				_21264 = Reflection.GetProperty(typeof(QuantitativeAnalysis), "Descriptives");
				_21275 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMoments");
				_21287 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMedianQuartiles");
			}
			private static void InitialiseStatics_0_3()
			{
				// Casting null to Type[] selects the overload that takes parameter types; the same
				// form is used again for SaveAsDefaults.
				_21292 = Reflection.GetMethod(typeof(DescriptivesTask), "CustomizeOptions", (Type[])null);
				_21302 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowAdvancedOptions");
				_21309 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMean");
				_21318 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMeanCI");
				_21325 = Reflection.GetProperty(typeof(DescriptivesTask), "MeanConfidenceLevel");
			}
			private static void InitialiseStatics_0_4()
			{
				_21336 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMeanSE");
				_21343 = Reflection.GetProperty(typeof(DescriptivesTask), "SEBasedOn");
				_21352 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowVariance");
				_21359 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowSD");
				_21366 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowCV");
			}
			private static void InitialiseStatics_0_5()
			{
				_21375 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowSkewness");
				_21382 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowKurtosis");
				_21398 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMedian");
				_21407 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMedianCI");
				_21414 = Reflection.GetProperty(typeof(DescriptivesTask), "MedianConfidenceLevel");
			}
			private static void InitialiseStatics_0_6()
			{
				_21423 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMinimum");
				_21430 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMaximum");
				_21437 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowRange");
				_21446 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowQ1");
				_21453 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowQ3");
			}
			private static void InitialiseStatics_0_7()
			{
				_21460 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowIQR");
				_21471 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowQuantiles");
				_21481 = Reflection.GetProperty(typeof(DescriptivesTask), "Quantiles");
				_21494 = Reflection.GetMethod(typeof(DescriptivesTask), "SaveAsDefaults", (Type[])null);
				_21503 = Reflection.GetProperty(typeof(DescriptivesTask), "UnivariatePlot");
			}
			private static void InitialiseStatics_0_8()
			{
				_21510 = Reflection.GetProperty(typeof(DescriptivesTask.UnivariatePlotTask), "DotPlot");
				// The sub-task types are nested in the generic UnivariatePlotTask closed over
				// DescriptivesTask, while the DotPlot, MeanPlot and BoxPlot properties are read
				// from DescriptivesTask.UnivariatePlotTask.
				_21519 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.DotPlotSubTask), "Layout");
				_21528 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.DotPlotSubTask), "LabelObservations");
				_21537 = Reflection.GetProperty(typeof(DescriptivesTask.UnivariatePlotTask), "MeanPlot");
				_21546 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.MeanPlotSubTask), "Type");
			}
			private static void InitialiseStatics_0_9()
			{
				_21555 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.MeanPlotSubTask), "ConfidenceLevel");
				_21570 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.MeanPlotSubTask), "SDs");
				_21579 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.MeanPlotSubTask), "Style");
				_21588 = Reflection.GetProperty(typeof(DescriptivesTask.UnivariatePlotTask), "BoxPlot");
				_21597 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.BoxPlotPlotSubTask), "Type");
			}
			private static void InitialiseStatics_0_10()
			{
				_21606 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.BoxPlotPlotSubTask), "ConfidenceLevel");
				_21643 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.BoxPlotPlotSubTask), "LabelPossibleOutliers");
				_21654 = Reflection.GetProperty(typeof(DescriptivesTask.UnivariatePlotTask), "ConnectMeans");
				_21661 = Reflection.GetProperty(typeof(DescriptivesTask.UnivariatePlotTask), "ConnectMedians");
				_21668 = Reflection.GetProperty(typeof(QuantitativeAnalysis), "EmpericalCDF");
			}
			private static void InitialiseStatics_0_11()
			{
				_21675 = Reflection.GetProperty(typeof(EmpericalCDFTask), "CDFPlot");
				_21682 = Reflection.GetProperty(typeof(EmpericalCDFTask.CDFPlotTask), "Type");
				_21691 = Reflection.GetProperty(typeof(EmpericalCDFTask.CDFPlotTask), "ConfidenceLevel");
				_21698 = Reflection.GetProperty(typeof(QuantitativeAnalysis), "Normality");
				_21705 = Reflection.GetProperty(typeof(NormalityTask), "NormalPlot");
			}
			private static void InitialiseStatics_0_12()
			{
				_21712 = Reflection.GetProperty(typeof(NormalityTask.NormalProbabilityPlotTask), "Type");
				_21721 = Reflection.GetProperty(typeof(NormalityTask.NormalProbabilityPlotTask), "LabelObservations");
				_21730 = Reflection.GetProperty(typeof(NormalityTask.NormalProbabilityPlotTask), "FitDistribution");
				_21739 = Reflection.GetProperty(typeof(NormalityTask.NormalProbabilityPlotTask), "ConfidenceLevel");
				_21748 = Reflection.GetProperty(typeof(NormalityTask), "HypothesisTest");
			}
			private static void InitialiseStatics_0_13()
			{
				_21755 = Reflection.GetProperty(typeof(NormalityTask.HypothesisTestTask), "TestId");
				_21762 = Reflection.GetProperty(typeof(NormalityTask.HypothesisTestTask), "Hypotheses");
				_21767 = Reflection.GetProperty(typeof(NormalityTask.HypothesisTestTask), "HypothesesList");
				_21776 = Reflection.GetProperty(typeof(NormalityTask.HypothesisTestTask), "SignificanceLevel");
				_21783 = Reflection.GetProperty(typeof(QuantitativeAnalysis), "Location");
			}
			private static void InitialiseStatics_0_14()
			{
				_21790 = Reflection.GetProperty(typeof(LocationTask), "ParameterEstimate");
				_21797 = Reflection.GetProperty(typeof(LocationTask.ParameterEstimateTask), "Estimator");
				_21812 = Reflection.GetProperty(typeof(LocationTask.ParameterEstimateTask), "ComputationMethod");
				_21819 = Reflection.GetProperty(typeof(LocationTask.ParameterEstimateTask), "Comparison");
				_21824 = Reflection.GetProperty(typeof(LocationTask.ParameterEstimateTask), "ComparisonList");
			}
			private static void InitialiseStatics_0_15()
			{
				_21835 = Reflection.GetProperty(typeof(LocationTask.ParameterEstimateTask), "ConfidenceLevel");
				// Unlike its neighbours, this lookup is on the ConfidenceLevel type itself, one
				// level below the task's ConfidenceLevel property.
				_21842 = Reflection.GetProperty(typeof(ConfidenceLevel), "IsSpecified");
				_21847 = Reflection.GetProperty(typeof(LocationTask.ParameterEstimateTask), "ConfidenceBounds");
				_21852 = Reflection.GetProperty(typeof(LocationTask.ParameterEstimateTask), "ConfidenceBoundsList");
				_21900 = Reflection.GetProperty(typeof(LocationTask), "HypothesisTest");
			}
			private static void InitialiseStatics_0_16()
			{
				_21909 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "TestId");
				_21916 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "Hypotheses");
				_21921 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "HypothesesList");
				_21933 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "Is2SampleTest");
				_21941 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "IsEquivalenceTest");
			}
			private static void InitialiseStatics_0_17()
			{
				_21946 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "HypothesizedValue");
				_21955 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "LowerEquivalenceBound");
				_21962 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "UpperEquivalenceBound");
				_21969 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "SignificanceLevel");
				_21978 = Reflection.GetProperty(typeof(LocationTask), "ArePopulationSDsKnown");
			}
			private static void InitialiseStatics_0_18()
			{
				_21987 = Reflection.GetProperty(typeof(LocationTask), "PopulationSD1");
				_21994 = Reflection.GetProperty(typeof(LocationTask), "PopulationSD2");
				_22014 = Reflection.GetProperty(typeof(LocationTask), "MeanMeanScatterPlot");
				_22027 = Reflection.GetProperty(typeof(MultipleComparisonTask.MeanMeanScatterPlotTask), "ShowIdentity");
				// HypothesesIndex belongs to LocationTask.HypothesisTestTask even though it sits
				// between the scatter-plot lookups.
				_22046 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "HypothesesIndex");
			}
			private static void InitialiseStatics_0_19()
			{
				_22054 = Reflection.GetProperty(typeof(MultipleComparisonTask.MeanMeanScatterPlotTask), "ShowReferenceBand");
				_22061 = Reflection.GetProperty(typeof(QuantitativeAnalysis), "MultipleComparisons");
				_22072 = Reflection.GetProperty(typeof(MultipleComparisonTask), "Type");
				_22085 = Reflection.GetProperty(typeof(MultipleComparisonTask), "ControlGroup");
				// Model comes from the controller and XDimension from YbyXModel in the next group,
				// which gives the two steps needed to reach the X dimension from the controller.
				_22093 = Reflection.GetProperty(typeof(CompareGroupsAnalysisController), "Model");
			}
			private static void InitialiseStatics_0_20()
			{
				// XDimension is a field of YbyXModel, so it uses GetField, like the
				// AllowedMeasurementScales entries.
				_22095 = Reflection.GetField(typeof(YbyXModel), "XDimension");
				_22108 = Reflection.GetProperty(typeof(MultipleComparisonTask), "Best");
				_22117 = Reflection.GetProperty(typeof(MultipleComparisonTask), "Ordered");
				_22126 = Reflection.GetProperty(typeof(MultipleComparisonTask), "Method");
				_22135 = Reflection.GetProperty(typeof(MultipleComparisonTask), "ParameterEstimate");
			}
			private static void InitialiseStatics_0_21()
			{
				_22142 = Reflection.GetProperty(typeof(MultipleComparisonTask.ParameterEstimateTask), "ConfidenceLevel");
				_22152 = Reflection.GetProperty(typeof(MultipleComparisonTask.ParameterEstimateTask), "ConfidenceBounds");
				_22157 = Reflection.GetProperty(typeof(MultipleComparisonTask.ParameterEstimateTask), "ConfidenceBoundsList");
				_22166 = Reflection.GetProperty(typeof(MultipleComparisonTask), "HypothesisTest");
				_22175 = Reflection.GetProperty(typeof(MultipleComparisonTask.HypothesisTestTask), "Hypotheses");
			}
			private static void InitialiseStatics_0_22()
			{
				_22180 = Reflection.GetProperty(typeof(MultipleComparisonTask.HypothesisTestTask), "HypothesesList");
				_22189 = Reflection.GetProperty(typeof(MultipleComparisonTask.HypothesisTestTask), "SignificanceLevel");
				_22222 = Reflection.GetProperty(typeof(MultipleComparisonTask), "MeanMeanScatterPlot");
				_22231 = Reflection.GetProperty(typeof(MultipleComparisonTask.MeanMeanScatterPlotTask), "Type");
				// The Dispersion lookup on QuantitativeAnalysis ends this group of five, like the
				// earlier Descriptives, Normality and Location lookups that open their own task
				// sections.
				_22245 = Reflection.GetProperty(typeof(QuantitativeAnalysis), "Dispersion");
			}
		}
	}
}
#pragma warning restore 1591
