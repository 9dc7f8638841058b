/*
 * Builds the last part of the compare-pairs dialog's element tree and caches reflected members of
 * the controller and its analysis task types in static fields. Part161 creates a dropdown, a
 * numeric edit box and a vertical layout, each bound through PropertyExpression objects built on
 * the expression held in _32043. Part162 nests those elements in a larger layout and a collapsible
 * panel, then wraps five collapsible panels in the UIContainer stored in _30000. Part161 has to
 * run before Part162, because Part162 reads the fields that Part161 assigns. The static
 * constructor calls InitialiseStatics, and each InitialiseStatics_0_n method fills five static
 * fields with members looked up by name.
 */
using System;
using IxmeRa.Analyses.Common;
using IxmeRa.Analyses.ComparePairs;
using IxmeRa.Analyses.ComparePairs.Tasks;
using IxmeRa.Analyses.ComparePairs.Tasks.Quantitative;
using IxmeRa.Analyses.ComparePairs.Tasks.Categorical;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.UI.Windows.Elements;

namespace IxmeRa.ExcelAddin.Initialisation {
	
	public partial class Initialisation : Addin.IInitialisation {
		
		private sealed partial class ComparePairsAnalysisControllerUIBuilder {
			
			/// <summary>
			/// Reads _32043, _32066, _32075, _32059 and the ids _30822, _30828 and _30826, but
			/// never assigns them, so earlier steps must have set them first. If one of them is
			/// still null, that null goes into the new element.
			/// </summary>
			internal void Part161(){
					// The dropdown and the numeric edit each get their own PropertyExpression.
					// Both are built on the same _32043 expression, with different members (_32066
					// and _32075).
					_32064 = new PropertyExpression((Expression)_32043, _32066);
					// The property expression goes in as the fifth constructor argument here,
					// after _32059. The numeric edit below takes its property expression as the
					// fourth argument instead.
					_32056 = new DropdownElement(_30822, (Expression)null, (Expression)null, (Expression)_32059, (Expression)_32064);
					_32073 = new PropertyExpression((Expression)_32043, _32075);
					// The fifth argument is null here, while the dropdown gets a value in that
					// position.
					_32070 = new EditNumericElement(_30828, (Expression)null, (Expression)null, (Expression)_32073, (Expression)null);
					// The object initializer sets _ChildElements right after the constructor
					// returns, so the layout holds exactly one child, the numeric edit from the
					// line above. _32043 is passed to the layout as well, the same expression the
					// two property paths are built on.
					_32068 = new VerticalLayoutElement(_30826, (Expression)null, (Expression)null, (Expression)_32043){_ChildElements = new Element[]{_32070}};
			}

			/// <summary>
			/// Must run after Part161. C# array initializers copy the current field references, so
			/// calling this first would put null or old elements into the child arrays.
			/// </summary>
			internal void Part162(){
					// The children are _32049, the dropdown and the single-child layout from
					// Part161, in that order in the array.
					_32047 = new VerticalLayoutElement(_30808, (Expression)null, (Expression)null, (Expression)_32043){_ChildElements = new Element[]{_32049, _32056, _32068}};
					// _32047 comes last among this panel's four children. It is assigned on the
					// line just above, so these two statements can't be swapped.
					_31927 = new CollapsiblePanelElement(_30738, (Expression)null, (Expression)null, (Expression)_31930){_ChildElements = new Element[]{_31934, _32032, _32034, _32047}};
					// The root container receives five panels in a fixed array. _31927, completed
					// just above, is the final entry. _30835 is passed as the container's
					// expression argument.
					_30000 = new UIContainer(_30002, _30832, new CollapsiblePanelElement[]{_31037, _31440, _31587, _31799, _31927}, (Expression)_30835);
			}
			
			/// <summary>
			/// C# runs a static constructor once per type, before any instance is created or any
			/// static member is used. So the reflected-member fields below are filled before any
			/// instance method of this builder runs.
			/// </summary>
			static ComparePairsAnalysisControllerUIBuilder(){
				InitialiseStatics();
			}
			
			/// <summary>
			/// Each InitialiseStatics_0_n method makes five lookups by member name. The compiler
			/// does not check these strings, so renaming a member on the looked-up type means
			/// updating the matching string here as well.
			/// </summary>
			private static void InitialiseStatics_0_0(){
				_30850 = Reflection.GetProperty(typeof(ComparePairsAnalysisController), "ModelName");
				// Method lookups pass a null cast to Type[] as the third argument. The cast gives
				// the null a definite type for overload resolution.
				_30861 = Reflection.GetMethod(typeof(ComparePairsAnalysisController), "SelectYs", (Type[])null);
				_30872 = Reflection.GetMethod(typeof(ComparePairsAnalysisController), "SelectYSubjectGroup", (Type[])null);
				_30887 = Reflection.GetProperty(typeof(ComparePairsAnalysisController), "ShowFrequencyApplies");
				_30892 = Reflection.GetProperty(typeof(ComparePairsAnalysisController), "ShowFrequency");
			}
			
			private static void InitialiseStatics_0_1(){
				_30902 = Reflection.GetProperty(typeof(ComparePairsAnalysisController), "ModelType");
				_30912 = Reflection.GetProperty(typeof(ComparePairsAnalysisController), "Y");
				// This lookup targets the nested ComparePairsAnalysisController.Analysis type, not
				// the controller itself like the lookups around it.
				_30920 = Reflection.GetProperty(typeof(ComparePairsAnalysisController.Analysis), "YMeasurementScale");
				_30925 = Reflection.GetProperty(typeof(ComparePairsAnalysisController), "Variables");
				_30932 = Reflection.GetProperty(typeof(ComparePairsAnalysisController), "Factor");
			}
			
			private static void InitialiseStatics_0_2(){
				// This is a field lookup, not a property lookup, on AllowedMeasurementScales. The
				// same applies to _30985 below.
				_30940 = Reflection.GetField(typeof(AllowedMeasurementScales), "Categorical");
				_30947 = Reflection.GetProperty(typeof(ComparePairsAnalysisController), "Block");
				_30970 = Reflection.GetProperty(typeof(ComparePairsAnalysisController), "Ys");
				_30977 = Reflection.GetProperty(typeof(ComparePairsAnalysisController), "Frequency");
				_30985 = Reflection.GetField(typeof(AllowedMeasurementScales), "Absolute");
			}
			
			private static void InitialiseStatics_0_3(){
				// Y0 and Y1 are looked up as two separate properties of the controller, in
				// addition to Y and Ys.
				_31000 = Reflection.GetProperty(typeof(ComparePairsAnalysisController), "Y0");
				_31007 = Reflection.GetProperty(typeof(ComparePairsAnalysisController), "Y1");
				_31024 = Reflection.GetProperty(typeof(ComparePairsAnalysisController), "ShowStyleBy");
				_31029 = Reflection.GetProperty(typeof(ComparePairsAnalysisController), "StyleBy");
				// From here the lookups move from the controller to QuantitativeAnalysis and its
				// DescriptivesTask.
				_31045 = Reflection.GetProperty(typeof(QuantitativeAnalysis), "Descriptives");
			}
			
			private static void InitialiseStatics_0_4(){
				_31056 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMoments");
				_31068 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMedianQuartiles");
				// CustomizeOptions is a method lookup on DescriptivesTask. FrequenciesTask's
				// method of the same name is cached separately in _31825.
				_31073 = Reflection.GetMethod(typeof(DescriptivesTask), "CustomizeOptions", (Type[])null);
				_31083 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowAdvancedOptions");
				_31090 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMean");
			}
			
			private static void InitialiseStatics_0_5(){
				_31097 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMeanSE");
				_31106 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMeanCI");
				_31113 = Reflection.GetProperty(typeof(DescriptivesTask), "MeanConfidenceLevel");
				_31122 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowVariance");
				_31129 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowSD");
			}
			
			private static void InitialiseStatics_0_6(){
				_31136 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowCV");
				_31145 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowSkewness");
				_31152 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowKurtosis");
				_31168 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMedian");
				_31177 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMedianCI");
			}
			
			private static void InitialiseStatics_0_7(){
				// The median confidence level has its own property, separate from
				// MeanConfidenceLevel cached in _31113.
				_31184 = Reflection.GetProperty(typeof(DescriptivesTask), "MedianConfidenceLevel");
				_31193 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMinimum");
				_31200 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMaximum");
				_31207 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowRange");
				_31216 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowQ1");
			}
			
			private static void InitialiseStatics_0_8(){
				_31223 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowQ3");
				_31230 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowIQR");
				_31241 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowQuantiles");
				_31251 = Reflection.GetProperty(typeof(DescriptivesTask), "Quantiles");
				// SaveAsDefaults on DescriptivesTask is cached here, and the FrequenciesTask
				// version goes in _31875. The two are kept apart because each lookup is tied to
				// its declaring type.
				_31264 = Reflection.GetMethod(typeof(DescriptivesTask), "SaveAsDefaults", (Type[])null);
			}
			
			private static void InitialiseStatics_0_9(){
				_31273 = Reflection.GetProperty(typeof(DescriptivesTask), "UnivariatePlot");
				_31280 = Reflection.GetProperty(typeof(DescriptivesTask.UnivariatePlotTask), "DotPlot");
				// These lookups go through the closed generic type
				// UnivariatePlotTask<DescriptivesTask>. A different type argument would make a
				// different nested type, so these PropertyInfo values only fit sub-tasks closed
				// over DescriptivesTask.
				_31289 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.DotPlotSubTask), "Layout");
				_31298 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.DotPlotSubTask), "LabelObservations");
				_31305 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.DotPlotSubTask), "ConnectObservations");
			}
			
			private static void InitialiseStatics_0_10(){
				_31314 = Reflection.GetProperty(typeof(DescriptivesTask.UnivariatePlotTask), "MeanPlot");
				// MeanPlotSubTask and BoxPlotPlotSubTask both have Type and ConfidenceLevel
				// properties. Each one is looked up on its own sub-task type, giving four separate
				// fields.
				_31323 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.MeanPlotSubTask), "Type");
				_31332 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.MeanPlotSubTask), "ConfidenceLevel");
				_31347 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.MeanPlotSubTask), "SDs");
				_31356 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.MeanPlotSubTask), "Style");
			}
			
			private static void InitialiseStatics_0_11(){
				_31365 = Reflection.GetProperty(typeof(DescriptivesTask.UnivariatePlotTask), "BoxPlot");
				_31374 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.BoxPlotPlotSubTask), "Type");
				_31383 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.BoxPlotPlotSubTask), "ConfidenceLevel");
				_31420 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.BoxPlotPlotSubTask), "LabelPossibleOutliers");
				// ConnectMeans and ConnectMedians belong to DescriptivesTask.UnivariatePlotTask,
				// not to one of the generic sub-tasks.
				_31431 = Reflection.GetProperty(typeof(DescriptivesTask.UnivariatePlotTask), "ConnectMeans");
			}
			
			private static void InitialiseStatics_0_12(){
				_31438 = Reflection.GetProperty(typeof(DescriptivesTask.UnivariatePlotTask), "ConnectMedians");
				// Switches to the differences and location parts of QuantitativeAnalysis.
				_31445 = Reflection.GetProperty(typeof(QuantitativeAnalysis), "Differences");
				_31452 = Reflection.GetProperty(typeof(DifferencesTask), "DifferencePlot");
				_31459 = Reflection.GetProperty(typeof(DifferencesTask.DifferencePlotTask), "Type");
				_31468 = Reflection.GetProperty(typeof(QuantitativeAnalysis), "Comparison");
			}
			
			private static void InitialiseStatics_0_13(){
				_31473 = Reflection.GetProperty(typeof(QuantitativeAnalysis), "ComparisonList");
				_31484 = Reflection.GetProperty(typeof(DifferencesTask.DifferencePlotTask), "ShowIdentity");
				_31500 = Reflection.GetProperty(typeof(QuantitativeAnalysis), "Location");
				_31511 = Reflection.GetProperty(typeof(LocationTask), "HypothesisTest");
				// HypothesesIndex is read from LocationTask.HypothesisTestTask, which also has the
				// Hypotheses and HypothesesList properties cached later.
				_31522 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "HypothesesIndex");
			}
			
			private static void InitialiseStatics_0_14(){
				_31530 = Reflection.GetProperty(typeof(DifferencesTask.DifferencePlotTask), "ShowReferenceBand");
				_31541 = Reflection.GetProperty(typeof(DifferencesTask), "Histogram");
				_31548 = Reflection.GetProperty(typeof(DifferencesTask), "NormalPlot");
				_31557 = Reflection.GetProperty(typeof(DifferencesTask), "NormalityHypothesisTest");
				// TestId, Hypotheses, HypothesesList and SignificanceLevel appear on both the
				// normality test task and LocationTask.HypothesisTestTask. Each pairing is cached
				// in its own field.
				_31564 = Reflection.GetProperty(typeof(DifferencesTask.NormalHypothesisTestTask), "TestId");
			}
			
			private static void InitialiseStatics_0_15(){
				_31571 = Reflection.GetProperty(typeof(DifferencesTask.NormalHypothesisTestTask), "Hypotheses");
				_31576 = Reflection.GetProperty(typeof(DifferencesTask.NormalHypothesisTestTask), "HypothesesList");
				_31585 = Reflection.GetProperty(typeof(DifferencesTask.NormalHypothesisTestTask), "SignificanceLevel");
				_31594 = Reflection.GetProperty(typeof(LocationTask), "ParameterEstimate");
				_31601 = Reflection.GetProperty(typeof(LocationTask.ParameterEstimateTask), "Estimator");
			}
			
			private static void InitialiseStatics_0_16(){
				_31616 = Reflection.GetProperty(typeof(LocationTask.ParameterEstimateTask), "ComputationMethod");
				_31629 = Reflection.GetProperty(typeof(LocationTask.ParameterEstimateTask), "ConfidenceLevel");
				// IsSpecified is read from the ConfidenceLevel type itself, not from a task.
				_31636 = Reflection.GetProperty(typeof(ConfidenceLevel), "IsSpecified");
				_31641 = Reflection.GetProperty(typeof(LocationTask.ParameterEstimateTask), "ConfidenceBounds");
				_31646 = Reflection.GetProperty(typeof(LocationTask.ParameterEstimateTask), "ConfidenceBoundsList");
			}
			
			private static void InitialiseStatics_0_17(){
				_31693 = Reflection.GetProperty(typeof(LocationTask.ParameterEstimateTask), "ShowEstimateOnDifferencePlot");
				_31712 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "TestId");
				_31719 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "Hypotheses");
				_31724 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "HypothesesList");
				// Is2SampleTest and IsEquivalenceTest are separate boolean-looking properties on
				// the same hypothesis test task.
				_31736 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "Is2SampleTest");
			}
			
			private static void InitialiseStatics_0_18(){
				_31744 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "IsEquivalenceTest");
				_31749 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "HypothesizedValue");
				_31758 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "LowerEquivalenceBound");
				_31765 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "UpperEquivalenceBound");
				_31772 = Reflection.GetProperty(typeof(LocationTask.HypothesisTestTask), "SignificanceLevel");
			}
			
			private static void InitialiseStatics_0_19(){
				// ArePopulationSDsKnown is looked up alongside the two population SD properties.
				// PopulationSD1 and PopulationSD2 are separate lookups.
				_31781 = Reflection.GetProperty(typeof(LocationTask), "ArePopulationSDsKnown");
				_31790 = Reflection.GetProperty(typeof(LocationTask), "PopulationSD1");
				_31797 = Reflection.GetProperty(typeof(LocationTask), "PopulationSD2");
				// From here the lookups target CategoricalAnalysis and FrequenciesTask.
				_31807 = Reflection.GetProperty(typeof(CategoricalAnalysis), "Frequencies");
				_31816 = Reflection.GetProperty(typeof(FrequenciesTask), "ShowContingencyTable");
			}
			
			private static void InitialiseStatics_0_20(){
				_31825 = Reflection.GetMethod(typeof(FrequenciesTask), "CustomizeOptions", (Type[])null);
				_31837 = Reflection.GetProperty(typeof(FrequenciesTask), "ShowAdvancedOptions");
				_31844 = Reflection.GetProperty(typeof(FrequenciesTask), "ShowFrequency");
				_31853 = Reflection.GetProperty(typeof(FrequenciesTask), "RelativeFrequencyFormat");
				_31862 = Reflection.GetProperty(typeof(FrequenciesTask), "ShowRelativeFrequency");
			}
			
			private static void InitialiseStatics_0_21(){
				_31875 = Reflection.GetMethod(typeof(FrequenciesTask), "SaveAsDefaults", (Type[])null);
				// FrequencyPlot is cached here, and the next four lookups read members of its
				// nested FrequencyPlotTask type.
				_31884 = Reflection.GetProperty(typeof(FrequenciesTask), "FrequencyPlot");
				_31893 = Reflection.GetProperty(typeof(FrequenciesTask.FrequencyPlotTask), "Type");
				_31900 = Reflection.GetProperty(typeof(FrequenciesTask.FrequencyPlotTask), "Distribution");
				_31911 = Reflection.GetProperty(typeof(FrequenciesTask.FrequencyPlotTask), "Style");
			}
			
			private static void InitialiseStatics_0_22(){
				_31918 = Reflection.GetProperty(typeof(FrequenciesTask.FrequencyPlotTask), "By");
				_31925 = Reflection.GetProperty(typeof(FrequenciesTask.FrequencyPlotTask), "LabelFrequencies");
				// The Proportions lookups start here and continue through
				// ProportionsTask.ParameterEstimateTask.
				_31932 = Reflection.GetProperty(typeof(CategoricalAnalysis), "Proportions");
				_31939 = Reflection.GetProperty(typeof(ProportionsTask), "ParameterEstimate");
				// Is2x2 is declared on CategoricalAnalysis, so it is looked up there even though
				// it sits among the proportions lookups.
				_31946 = Reflection.GetProperty(typeof(CategoricalAnalysis), "Is2x2");
			}
			
			private static void InitialiseStatics_0_23(){
				_31951 = Reflection.GetProperty(typeof(ProportionsTask.ParameterEstimateTask), "Estimator");
				// Comparison and ComparisonList also exist on QuantitativeAnalysis (_31468,
				// _31473). These are separate lookups on the proportions estimate task.
				_31966 = Reflection.GetProperty(typeof(ProportionsTask.ParameterEstimateTask), "Comparison");
				_31971 = Reflection.GetProperty(typeof(ProportionsTask.ParameterEstimateTask), "ComparisonList");
				_31978 = Reflection.GetProperty(typeof(ProportionsTask.ParameterEstimateTask), "YEvent");
				_31983 = Reflection.GetProperty(typeof(ProportionsTask.ParameterEstimateTask), "YCategoryList");
			}
			
			private static void InitialiseStatics_0_24(){
				_32006 = Reflection.GetProperty(typeof(ProportionsTask.ParameterEstimateTask), "ConfidenceLevel");
				_32016 = Reflection.GetProperty(typeof(ProportionsTask.ParameterEstimateTask), "ConfidenceBounds");
				_32021 = Reflection.GetProperty(typeof(ProportionsTask.ParameterEstimateTask), "ConfidenceBoundsList");
				_32030 = Reflection.GetProperty(typeof(ProportionsTask.ParameterEstimateTask), "ComputationMethod");
				// The hypothesis test on ProportionsTask is a different member from LocationTask's
				// HypothesisTest, cached in _31511.
				_32045 = Reflection.GetProperty(typeof(ProportionsTask), "HypothesisTest");
			}
		}
	}
}
