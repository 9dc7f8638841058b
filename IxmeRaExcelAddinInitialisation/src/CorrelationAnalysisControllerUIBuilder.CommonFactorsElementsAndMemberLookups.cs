using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;

namespace IxmeRa.ExcelAddin.Initialisation
{
	using AnalysesCorrelationTasksQuantitativeCommonFactorsTask                           = IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask;

	public partial class Initialisation                                                   : IxmeRa.ExcelAddin.Addin.IInitialisation
	{
		private sealed partial class CorrelationAnalysisControllerUIBuilder {
			/// <summary>
			/// The static constructor runs once, before this type is first used, and fills every
			/// member lookup through InitialiseStatics. The member names are plain strings, so
			/// renaming a property or method on the controller or on a task type is not caught by
			/// the compiler.
			/// </summary>
			static CorrelationAnalysisControllerUIBuilder() {
				InitialiseStatics();
			}
			private static void InitialiseStatics_0_0() {
				// typeof checks the type names when this compiles, but the member name strings are
				// not checked. Moving or renaming a type is a compile error, while misspelling a
				// member name is not.
				_40768 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "ModelName"                              );
				// SelectSingleXY and SelectMultipleXY are looked up with GetMethod, not
				// GetProperty. Each lookup call has to match the kind of member it names.
				_40779 = IxmeRa.Stdlib.Reflection.GetMethod  (typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "SelectSingleXY"                    , null);
				_40790 = IxmeRa.Stdlib.Reflection.GetMethod  (typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "SelectMultipleXY"                  , null);
				_40797 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "IsSimpleXY"                              );
				_40804 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "Y"                                      );
			}
			private static void InitialiseStatics_0_1() {
				// Quantitative, and Categorical in InitialiseStatics_0_2, are fields of
				// AllowedMeasurementScales, so they use GetField rather than GetProperty.
				_40812 = IxmeRa.Stdlib.Reflection.GetField   (typeof(IxmeRa.Core.AllowedMeasurementScales                     ), "Quantitative"                             );
				_40817 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "Variables"                              );
				_40824 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "X"                                      );
				_40837 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "IsMatrix"                               );
				_40844 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "Ys"                                     );
			}
			private static void InitialiseStatics_0_2() {
				_40857 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "ExcludeMethod"                         );
				_40870 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "ShowStyleBy"                           );
				_40875 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "StyleBy"                               );
				_40883 = IxmeRa.Stdlib.Reflection.GetField   (typeof(IxmeRa.Core.AllowedMeasurementScales                     ), "Categorical"                              );
				_40893 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis   ), "Descriptives"                             );
			}
			private static void InitialiseStatics_0_3() {
				_40902 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask), "ShowUnivariateDescriptives"      );
				_40920 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask), "ShowCovariance"                );
				_40927 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask), "ShowProductMomentCorrelation"    );
				_40934 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask), "ShowRankCorrelation"           );
				_40946 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask), "ShowHeatmap"                   );
			}
			private static void InitialiseStatics_0_4() {
				_40955 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask                                 ), "ScatterPlot"                        );
				_40968 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.ScatterPlotWithHistogramsTask), "MatrixForm"                       );
				_40975 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.ScatterPlotWithHistogramsTask), "VaryColorSymbol"                  );
				_40982 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.ScatterPlotWithHistogramsTask), "LabelObservations"                 );
				_40991 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.ScatterPlotWithHistogramsTask), "ShowMean"                            );
			}
			private static void InitialiseStatics_0_5() {
				_41000 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.ScatterPlotWithHistogramsTask), "DensityConfidenceLevel"             );
				_41009 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.ScatterPlotWithHistogramsTask), "ShowHistograms"                     );
				_41018 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.ScatterPlotWithHistogramsTask), "HistogramLayout"                    );
				_41025 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis                                         ), "Correlation"                        );
				_41032 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask                                  ), "ParameterEstimate"                  );
			}
			private static void InitialiseStatics_0_6() {
				_41039 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask          .ParameterEstimateTask     ), "Estimator"                          );
				_41050 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask          .ParameterEstimateTask     ), "ConfidenceLevel"                    );
				_41057 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Core.Statistics.Inference.ConfidenceLevel                                               ), "IsSpecified"                        );
				_41062 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask          .ParameterEstimateTask     ), "ConfidenceBounds"                   );
				_41067 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask          .ParameterEstimateTask     ), "ConfidenceBoundsList"               );
			}
			private static void InitialiseStatics_0_7() {
				_41086 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask                                  ), "HypothesisTest"                     );
				_41095 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask          .HypothesisTestTask        ), "Hypotheses"                         );
				_41100 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask          .HypothesisTestTask        ), "HypothesesList"                     );
				_41115 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask          .HypothesisTestTask        ), "TestId"                             );
				_41123 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask          .HypothesisTestTask        ), "HypothesizedValue"                  );
			}
			private static void InitialiseStatics_0_8() {
				_41130 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask          .HypothesisTestTask        ), "SignificanceLevel"                  );
				_41137 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis                                         ), "ItemReliability"                    );
				_41148 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.ItemReliabilityTask                             ), "Standardized"                       );
				_41157 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.ItemReliabilityTask                             ), "ShowCronbachAlpha"                  );
				_41166 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.ItemReliabilityTask                             ), "EffectEachVariable"                 );
			}
			private static void InitialiseStatics_0_9() {
				_41173 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis                                          ), "PrincipalComponents"                );
				_41184 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask                           ), "Type"                               );
				_41199 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask                           ), "WindowSize"                         );
				_41218 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask                           ), "Lag"                                );
				_41233 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask                           ), "MovingLagCrossCorrelationPlot"      );
			}
			private static void InitialiseStatics_0_10() {
				// "Type" is also looked up on PrincipalComponentsTask in InitialiseStatics_0_9.
				// That is the same name on a different type, so _41246 and _41184 cannot stand in
				// for each other.
				_41246 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.MovingLagCrossCorrelationPlotTask)  , "Type"                               );
				_41258 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask                           ), "CenterData"                         );
				_41265 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask                           ), "ScaleData"                          );
				_41274 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask                           ), "ShowVariances"                      );
				_41281 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask                           ), "ShowCoefficients"                   );
			}
			/// <summary>
			/// Layouts are built from the inside out. Each child array copies the current field
			/// values, so a child assigned after its parent would stay null inside that parent.
			/// </summary>
			internal void Part144() {
				// __wrappedTarget is this, so a field set through it and a field set directly are
				// on the same instance.
				CorrelationAnalysisControllerUIBuilder __wrappedTarget = this;
				// Columns appear in array order. All five column fields must already be set,
				// because the array stores the values they hold at this moment.
				_41818 = new GridElement       (_40628, null, null, _41821, null, null, null, null, null, null) { Columns = new[] { _41825, _41827, _41829, _41831, _41833 } };
				__wrappedTarget._41814 = new VerticalLayoutElement(_40624, _41731, null, _41413) { _ChildElements = new Element[] { _41816, _41818 } };
				__wrappedTarget._41807 = new VerticalLayoutElement(_40618, _41810, null, _41413) { _ChildElements = new Element[] { _41812, _41814 } };
				__wrappedTarget._41784 = new VerticalLayoutElement(_40606, _41720, null, _41413) { _ChildElements = new Element[] { _41786, _41807 } };
				__wrappedTarget._41782 = new VerticalLayoutElement(_40604, _41557, null, _41413) { _ChildElements = new Element[] { _41784 } };
			}
			internal void Part145() {
				CorrelationAnalysisControllerUIBuilder __wrappedTarget = this;
				__wrappedTarget._41780 = new VerticalLayoutElement     (_40602, null, null, _41413) { _ChildElements = new Element[] { _41782 } };
				// The panel reads its six children now. _41780 from the line above must come
				// first, and the other five must already be set before Part145 runs.
				__wrappedTarget._41410 = new CollapsiblePanelElement   (_40368, null, null, _41413) { _ChildElements = new Element[] { _41417, _41638, _41657, _41659, _41768, _41780 } };
				// _41844 is the fourth argument of every layout and panel built from here to
				// Part155, and the base of each property expression below. It must exist before
				// any of them.
				_41844 = new PropertyExpression(_40891, _41846);
				_41857 = new PropertyExpression(_41844, _41859);
				_41862 = new ValueExpression(null, 1);
			}
			internal void Part146() {
				_41865 = new ValueExpression(null, 100);
				_41868 = new ValueExpression(null, 1);
				_41854 = new EditNumericSpinElement(_40648, null, null, _41857, _41862, _41865, _41868);
				_41873 = new PropertyExpression(_41844, _41875);
				_41870 = new DropdownElement(_40652, null, null, _41873, null);
			}
			internal void Part147() {
				_41877 = new SeparatorElement(_40658, null);
				CorrelationAnalysisControllerUIBuilder __wrappedTarget = this;
				__wrappedTarget._41852 = new VerticalLayoutElement(_40646, null, null, _41844) { _ChildElements = new Element[] { _41854, _41870, _41877 } };
				// _41884 is reused as the left side of the rotation type comparisons in Part148
				// and Part153, so this must run before both of them.
				_41884 = new PropertyExpression(_41844, _41886);
				_41881 = new DropdownElement(_40662, null, null, _41884, null);
				__wrappedTarget._41879 = new VerticalLayoutElement(_40660, null, null, _41844) { _ChildElements = new Element[] { _41881 } };
			}
			internal void Part148() {
				_41894 = new ValueExpression(null, AnalysesCorrelationTasksQuantitativeCommonFactorsTask.RotationTypes.None);
				// This is true when the rotation type is anything other than None. _41888 takes it
				// as its second argument, and _41888 is the layout that holds the rotation method
				// dropdown and its parameter editors.
				_41891 = new BinaryOperatorExpression(_41844, Stdlib.Expression.Operators.NotEqual, _41884, _41894);
				_41899 = new PropertyExpression(_41844, _41901);
				_41896 = new DropdownElement(_40678, null, null, _41899, null);
				_41909 = new ValueExpression(null, AnalysesCorrelationTasksQuantitativeCommonFactorsTask.RotationMethods.CrawfordFerguson);
			}
			internal void Part149() {
				_41906 = new BinaryOperatorExpression(_41844, Stdlib.Expression.Operators.Equal, _41899, _41909);
				_41912 = new PropertyExpression(_41844, _41914);
				// The four EditNumericElements from here to Part151 all bind the same property,
				// _41912. Each has its own Equal test against one rotation method. Since _41899
				// holds one value at a time, at most one of the four tests is true.
				_41903 = new EditNumericElement(_40708, _41906, null, _41912, null);
				_41922 = new ValueExpression(null, AnalysesCorrelationTasksQuantitativeCommonFactorsTask.RotationMethods.Oblimin);
				_41919 = new BinaryOperatorExpression(_41844, Stdlib.Expression.Operators.Equal, _41899, _41922);
			}
			internal void Part150() {
				_41916 = new EditNumericElement(_40712, _41919, null, _41912, null);
				_41930 = new ValueExpression(null, AnalysesCorrelationTasksQuantitativeCommonFactorsTask.RotationMethods.Geomin);
				_41927 = new BinaryOperatorExpression(_41844, Stdlib.Expression.Operators.Equal, _41899, _41930);
				_41924 = new EditNumericElement(_40716, _41927, null, _41912, null);
				_41938 = new ValueExpression(null, AnalysesCorrelationTasksQuantitativeCommonFactorsTask.RotationMethods.Promax);
			}
			internal void Part151() {
				_41935 = new BinaryOperatorExpression(_41844, Stdlib.Expression.Operators.Equal, _41899, _41938);
				_41932 = new EditNumericElement(_40720, _41935, null, _41912, null);
				_41943 = new PropertyExpression(_41844, _41945);
				_41940 = new CheckBoxElement(_40724, null, null, null, _41943);
				CorrelationAnalysisControllerUIBuilder __wrappedTarget = this;
				// _41888 reads its six children now, so every element built in Part148 to Part151
				// must already exist.
				__wrappedTarget._41888 = new VerticalLayoutElement(_40676, _41891, null, _41844) { _ChildElements = new Element[] { _41896, _41903, _41916, _41924, _41932, _41940 } };
			}
			internal void Part152() {
				_41947 = new SeparatorElement(_40728, null);
				_41952 = new PropertyExpression(_41844, _41954);
				_41949 = new CheckBoxElement(_40730, null, null, null, _41952);
				_41959 = new PropertyExpression(_41844, _41961);
				_41956 = new CheckBoxElement(_40734, null, null, null, _41959);
			}
			internal void Part153() {
				_41969 = new ValueExpression(null, AnalysesCorrelationTasksQuantitativeCommonFactorsTask.RotationTypes.Orthogonal);
				// This tests NotEqual to Orthogonal, not NotEqual to None as _41891 does. So it is
				// true for every rotation type except Orthogonal, and that includes None.
				_41966 = new BinaryOperatorExpression(_41844, Stdlib.Expression.Operators.NotEqual, _41884, _41969);
				_41972 = new PropertyExpression(_41844, _41974);
				_41963 = new CheckBoxElement(_40738, _41966, null, null, _41972);
				_41976 = new SeparatorElement(_40742, null);
			}
			internal void Part154() {
				// OnlyIfAny combines the two checkbox properties _41952 and _41959. The result
				// goes to _41978 as its third argument, not the second slot that the rotation
				// conditions use.
				_41981 = new BinaryOperatorExpression(_41844, Stdlib.Expression.Operators.OnlyIfAny, _41952, _41959);
				_41984 = new PropertyExpression(_41844, _41986);
				_41978 = new CheckBoxElement(_40744, null, _41981, null, _41984);
				CorrelationAnalysisControllerUIBuilder __wrappedTarget = this;
				// Children are shown in array order: the two dropdown groups, the rotation
				// options, then the checkboxes split by separators. All nine must be built before
				// this line.
				__wrappedTarget._41850 = new VerticalLayoutElement(_40644, null, null, _41844) { _ChildElements = new Element[] { _41852, _41879, _41888, _41947, _41949, _41956, _41963, _41976, _41978 } };
				__wrappedTarget._41848 = new VerticalLayoutElement(_40642, null, null, _41844) { _ChildElements = new Element[] { _41850 } };
			}
			internal void Part155() {
				_41988 = new SeparatorElement(_40748, null);
				CorrelationAnalysisControllerUIBuilder __wrappedTarget = this;
				__wrappedTarget._41841 = new CollapsiblePanelElement   (_40640, null, null, _41844) { _ChildElements = new Element[] { _41848, _41988 } };
				// The container reads all six panel fields now. _41410 and _41841 come from
				// Part145 and Part155, so this must stay the last step.
				_40000 = new UIContainer(_40002, _40750, new [] { _40885, _41020, _41132, _41168, _41410, _41841 }, _40753);
			}
		}
	}
}
