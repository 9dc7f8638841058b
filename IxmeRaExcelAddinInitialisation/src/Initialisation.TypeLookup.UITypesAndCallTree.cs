/*
 * Fills the shared TypeLookup registry with name-to-type entries for statistics estimators, window
 * UI elements, layouts and panels, worksheet and ribbon state, Excel plot renderers, dataset
 * sources, ribbon controls and resources classes, plus named transformation values. The work is
 * split into small leaf methods numbered BuildTypeDictionaryFast_0_k, each making a handful of
 * registrations. A fixed tree of grouping methods calls the leaves: each _1_n calls up to five
 * consecutive leaves, each _2_m calls up to five consecutive _1_ methods, and each _3_ method
 * calls up to five _2_ methods. BuildTypeDictionaryFast is the root, so one call to it runs leaves
 * 0_0 through 0_126 once each, in ascending order. The methods take no arguments and return
 * nothing; the only shared state they touch is the static TypeLookup. Warning 1591, the
 * missing-XML-documentation warning for visible members, is disabled here and restored after the
 * class.
 */
#pragma warning disable 1591

namespace IxmeRa.ExcelAddin.Initialisation
{
    using System;
    using System.Reflection;
    using IxmeRa.ExcelAddin;
    using IxmeRa.ExcelAddin.Excel;
    using IxmeRa.ExcelAddin.Excel.Ribbon;
    using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
    using IxmeRa.Stdlib;
    using IxmeRa.Core;
    using IxmeRa.Statistics;
	using IxmeRa.Statistics.Diagnostic;
	using static IxmeRa.Statistics.Diagnostic.DelongDelongClarkePearson;
	using IxmeRa.Analyses;

	using static IxmeRa.Statistics.FitModel.LinearFit;
	using static IxmeRa.Statistics.FitModel.FitDifference;
	using static IxmeRa.Statistics.FitModel.LogisticFit;
	using static IxmeRa.Statistics.ProcessControl.ProcessCapabilityIndices;
	using IxmeRa.Statistics.RelatedSamples;
	using static IxmeRa.Statistics.RelatedSamples.BlandAltmanLoAEstimator;
	using IxmeRa.Statistics.Survival;
	using static IxmeRa.Statistics.Survival.ProportionalHazardFit;
	using static IxmeRa.Statistics.Survival.SurvivalFn;


    using IxmeRa.Stdlib.UI;

    using IxmeRa.UI.Windows;
    using IxmeRa.UI.Windows.Elements;
    using IxmeRa.UI.Windows.Layouts;
    using IxmeRa.UI.Windows.Panels;
	using IxmeRa.UI.Windows.Controls;



	using IxmeRa.Services;
	

    public partial class Initialisation : Addin.IInitialisation
    {
        #region fast Type Handling to build class
		/// <summary>
		/// Registers diagnostic, agreement, process-capability and survival estimator types. A
		/// leaf's index fixes its parents by integer division: for 106, 106/5 = 21 gives _1_21,
		/// 106/25 = 4 gives _2_4 and 106/125 = 0 gives _3_0, which is the chain the root follows to
		/// reach this method.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_106()
		{
			TypeLookup.AddType("Diagnostic.PredictiveValueEstimatorLogitWald", typeof(PredictiveValueEstimatorLogitWald));
			// The key writes the enclosing class BlandAltmanLoAEstimator before LoAEstimator, and
			// the type expression is qualified the same way, so key and type both name the nested
			// type.
			TypeLookup.AddType("RelatedSamples.BlandAltmanLoAEstimator.LoAEstimator", typeof(BlandAltmanLoAEstimator.LoAEstimator));
			// The short type name resolves through the using static imports at the top, while the
			// key string spells out the ProcessControl path on its own, so editing the usings
			// leaves the registered name unchanged.
			TypeLookup.AddType("ProcessControl.ProcessCapabilityIndices.CapabilityIndex", typeof(CapabilityIndex));
			TypeLookup.AddType("Survival.SurvivalFn.QuantileEstimator", typeof(QuantileEstimator));
			TypeLookup.AddType("Survival.SurvivalFn.MeanEstimator", typeof(MeanEstimator));
		}

		/// <summary>
		/// Registers survival, regression-fit, fit-difference, logistic-fit and ROC-area estimator
		/// types; this is the third leaf that _1_21 calls.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_107()
		{
			TypeLookup.AddType("Survival.ProportionalHazardFit.HazardRatioEstimator", typeof(HazardRatioEstimator));
			TypeLookup.AddType("FitModel.LinearFit.DurbinWatsonTest", typeof(DurbinWatsonTest));
			// MeanDifferenceEstimator and OddsRatioEstimator are written with full namespaces,
			// which binds each to the FitModel class named in its key no matter what other names
			// the several using static imports bring into scope.
			TypeLookup.AddType("FitModel.FitDifference.MeanDifferenceEstimator", typeof(IxmeRa.Statistics.FitModel.FitDifference.MeanDifferenceEstimator));
			TypeLookup.AddType("FitModel.LogisticFit.OddsRatioEstimator", typeof(IxmeRa.Statistics.FitModel.LogisticFit.OddsRatioEstimator));
			TypeLookup.AddType("Diagnostic.DelongDelongClarkePearson.AUCEstimator", typeof(AUCEstimator));
		}

		/// <summary>
		/// Finishes the DeLong contrast types and starts the window UI element types. Element is
		/// keyed by its bare name, while the other UI keys carry a namespace tail such as Panels.
		/// or Layouts.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_108()
		{
			TypeLookup.AddType("Diagnostic.DelongDelongClarkePearson.ComplexContrast", typeof(ComplexContrast));
			TypeLookup.AddType("Diagnostic.DelongDelongClarkePearson.SimpleContrast", typeof(SimpleContrast));
			TypeLookup.AddType("Element", typeof(Element));
			TypeLookup.AddType("Panels.PanelElement", typeof(PanelElement));
			TypeLookup.AddType("Layouts.VerticalLayoutElement", typeof(VerticalLayoutElement));
		}

		/// <summary>
		/// Registers more panel and layout element types and is the last leaf called by _1_21.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_109()
		{
			TypeLookup.AddType("Layouts.LayoutElement", typeof(LayoutElement));
			TypeLookup.AddType("Panels.FixedPanelElement", typeof(FixedPanelElement));
			TypeLookup.AddType("Panels.CollapsiblePanelElement", typeof(CollapsiblePanelElement));
			TypeLookup.AddType("Layouts.ColumnLayoutElement", typeof(ColumnLayoutElement));
			TypeLookup.AddType("Layouts.HorizontalLeftRightAlignLayoutElement", typeof(HorizontalLeftRightAlignLayoutElement));
		}

		/// <summary>
		/// First leaf of _1_22 (110/5 = 22); registers the horizontal layout variants and the first
		/// edit element types.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_110()
		{
			TypeLookup.AddType("Layouts.HorizontalLayoutElement", typeof(HorizontalLayoutElement));
			TypeLookup.AddType("Layouts.HorizontalRightAlignLayoutElement", typeof(HorizontalRightAlignLayoutElement));
			TypeLookup.AddType("Layouts.HorizontalDistributeLayoutElement", typeof(HorizontalDistributeLayoutElement));
			TypeLookup.AddType("Elements.EditElementBase", typeof(EditElementBase));
			TypeLookup.AddType("Elements.EditNumericRangeElement", typeof(EditNumericRangeElement));
		}

		/// <summary>
		/// Registers the break, list, error, message and validation element types, all keyed with
		/// the Elements. prefix.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_111()
		{
			TypeLookup.AddType("Elements.BreakElement", typeof(BreakElement));
			TypeLookup.AddType("Elements.ListElement", typeof(ListElement));
			TypeLookup.AddType("Elements.ErrorElement", typeof(ErrorElement));
			TypeLookup.AddType("Elements.MessageElement", typeof(MessageElement));
			TypeLookup.AddType("Elements.ValidationElement", typeof(ValidationElement));
		}

		/// <summary>
		/// Registers variable-selection, button and checkbox element types.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_112()
		{
			TypeLookup.AddType("Elements.VariablesListElement", typeof(VariablesListElement));
			TypeLookup.AddType("Elements.VariableDropdownElement", typeof(VariableDropdownElement));
			// VariableMenuItem is nested in VariableDropdownElement, and its key follows the same
			// Outer.Inner pattern after the Elements. prefix.
			TypeLookup.AddType("Elements.VariableDropdownElement.VariableMenuItem", typeof(VariableDropdownElement.VariableMenuItem));
			TypeLookup.AddType("Elements.ButtonElement", typeof(ButtonElement));
			TypeLookup.AddType("Elements.CheckBoxElement", typeof(CheckBoxElement));
		}

		/// <summary>
		/// Registers the dropdown, edit, numeric edit, spin edit and grid element types.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_113()
		{
			TypeLookup.AddType("Elements.DropdownElement", typeof(DropdownElement));
			TypeLookup.AddType("Elements.EditElement", typeof(EditElement));
			TypeLookup.AddType("Elements.EditNumericElement", typeof(EditNumericElement));
			TypeLookup.AddType("Elements.EditNumericSpinElement", typeof(EditNumericSpinElement));
			TypeLookup.AddType("Elements.GridElement", typeof(GridElement));
		}

		/// <summary>
		/// Ends _1_22 with the last Elements entries and three selector controls keyed under a
		/// Controls. prefix.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_114()
		{
			TypeLookup.AddType("Elements.RadioButtonElement", typeof(RadioButtonElement));
			TypeLookup.AddType("Elements.SeparatorElement", typeof(SeparatorElement));
			TypeLookup.AddType("Controls.ColorSelectorPopupControl", typeof(ColorSelectorPopupControl));
			TypeLookup.AddType("Controls.SymbolSelectorPopupControl", typeof(SymbolSelectorPopupControl));
			TypeLookup.AddType("Controls.StyleSelectorControl", typeof(StyleSelectorControl));
		}

		/// <summary>
		/// First leaf of _1_23. These keys are bare names with no prefix: Member stands for the
		/// nested Addin.RibbonState.Member, and the string does not mention its enclosing class.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_115()
		{
			TypeLookup.AddType("WorksheetState", typeof(Addin.WorksheetState));
			TypeLookup.AddType("RibbonState", typeof(Addin.RibbonState));
			TypeLookup.AddType("Member", typeof(Addin.RibbonState.Member));
			TypeLookup.AddType("Worksheet", typeof(Worksheet));
			TypeLookup.AddType("Range", typeof(Range));
		}

		/// <summary>
		/// Registers plot renderer types, each keyed with an Excel. prefix in front of the type's
		/// own name.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_116()
		{
			TypeLookup.AddType("Excel.ExcelPlotRenderer", typeof(ExcelPlotRenderer));
			TypeLookup.AddType("Excel.ExcelLegendPlotRenderer", typeof(ExcelLegendPlotRenderer));
			TypeLookup.AddType("Excel.MergeLegendPlotRenderer", typeof(MergeLegendPlotRenderer));
			TypeLookup.AddType("Excel.BarPlotRenderer", typeof(BarPlotRenderer));
			TypeLookup.AddType("Excel.SurvivalPlotRenderer", typeof(SurvivalPlotRenderer));
		}

		/// <summary>
		/// Registers more plot renderer types under the same Excel. naming pattern.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_117()
		{
			TypeLookup.AddType("Excel.CDFPlotRenderer", typeof(CDFPlotRenderer));
			TypeLookup.AddType("Excel.FrequencyPlotRenderer", typeof(FrequencyPlotRenderer));
			TypeLookup.AddType("Excel.HistogramRenderer", typeof(HistogramRenderer));
			TypeLookup.AddType("Excel.LinePlotRenderer", typeof(LinePlotRenderer));
			TypeLookup.AddType("Excel.AgreementPlotRenderer", typeof(AgreementPlotRenderer));
		}

		/// <summary>
		/// Finishes the renderer types and registers ExcelDatasetSource under its bare name.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_118()
		{
			TypeLookup.AddType("Excel.MosaicPlotRenderer", typeof(MosaicPlotRenderer));
			TypeLookup.AddType("Excel.NormalProbabilityPlotRenderer", typeof(NormalProbabilityPlotRenderer));
			TypeLookup.AddType("Excel.UnivariatePlotRenderer", typeof(UnivariatePlotRenderer));
			TypeLookup.AddType("Excel.XYPlotRenderer", typeof(XYPlotRenderer));
			TypeLookup.AddType("ExcelDatasetSource", typeof(ExcelDatasetSource));
		}

		/// <summary>
		/// Keys need not match type names. ExcelFilter and ExcelFilterCondition map to types nested
		/// in ExcelDatasetSource, and Report and StudyWorksheet map to ExcelAnalysisWorksheet and
		/// ExcelStudyWorksheet. Renaming one of these types therefore leaves its key unchanged,
		/// while editing a key string changes the name the entry is registered under.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_119()
		{
			TypeLookup.AddType("ExcelFilter", typeof(ExcelDatasetSource.ExcelFilter));
			TypeLookup.AddType("ExcelFilterCondition", typeof(ExcelDatasetSource.ExcelFilter.Condition));
			TypeLookup.AddType("Report", typeof(ExcelAnalysisWorksheet));
			TypeLookup.AddType("StudyWorksheet", typeof(ExcelStudyWorksheet));
			TypeLookup.AddType("ExcelVariableSource", typeof(ExcelVariableSource));
		}

		/// <summary>
		/// First leaf of _1_24 (120/5 = 24); starts the ribbon control types, keyed with the full
		/// Excel.Ribbon.Controls. path.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_120()
		{
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonBoxControl", typeof(RibbonBoxControl));
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonControl", typeof(RibbonControl));
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonButtonControl", typeof(RibbonButtonControl));
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonEditBoxControl", typeof(RibbonEditBoxControl));
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonGalleryControl", typeof(RibbonGalleryControl));
		}

		/// <summary>
		/// Registers further ribbon control types for gallery items, groups, button groups, labels
		/// and menus.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_121()
		{
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonGalleryItemControl", typeof(RibbonGalleryItemControl));
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonGroupControl", typeof(RibbonGroupControl));
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonButtonGroupControl", typeof(RibbonButtonGroupControl));
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonLabelControl", typeof(RibbonLabelControl));
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonMenuControl", typeof(RibbonMenuControl));
		}

		/// <summary>
		/// Registers ribbon placeholder, separator, split, press and state button control types.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_122()
		{
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonPlaceHolderControl", typeof(RibbonPlaceHolderControl));
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonSeparatorControl", typeof(RibbonSeparatorControl));
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonSplitButtonControl", typeof(RibbonSplitButtonControl));
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonPressButtonControl", typeof(RibbonPressButtonControl));
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonStateButtonControl", typeof(RibbonStateButtonControl));
		}

		/// <summary>
		/// Ends the ribbon control types and begins the resources registrations.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_123()
		{
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonToggleButtonControl", typeof(RibbonToggleButtonControl));
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonCheckboxControl", typeof(RibbonCheckboxControl));
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonTabControl", typeof(RibbonTabControl));
			TypeLookup.AddType("Excel.Ribbon.Controls.RibbonTaskControl", typeof(RibbonTaskControl));
			// Unlike the entries above, the resources class is passed with a third argument, the
			// assembly that defines it. The key Properties.Resources is the same in each resources
			// call, so the type and the assembly are the only arguments that differ between those
			// calls.
			TypeLookup.AddType("Properties.Resources", typeof(IxmeRa.Analyses.Properties.Resources), typeof(IxmeRa.Analyses.Properties.Resources).Assembly);
		}

		/// <summary>
		/// Registers the remaining five resources classes, one for each of the Stdlib.UI, Services,
		/// Statistics, UI.Windows and ExcelAddin assemblies. Counting the Analyses call that runs
		/// just before, the key Properties.Resources is passed six times, in this order.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_124()
		{
			// This resources class sits directly in IxmeRa.Stdlib.UI rather than in a Properties
			// namespace, yet it is registered under the same Properties.Resources key as the
			// others.
			TypeLookup.AddType("Properties.Resources", typeof(IxmeRa.Stdlib.UI.Resources), typeof(IxmeRa.Stdlib.UI.Resources).Assembly);
			TypeLookup.AddType("Properties.Resources", typeof(IxmeRa.Services.Properties.Resources), typeof(IxmeRa.Services.Properties.Resources).Assembly);
			TypeLookup.AddType("Properties.Resources", typeof(IxmeRa.Statistics.Properties.Resources), typeof(IxmeRa.Statistics.Properties.Resources).Assembly);
			TypeLookup.AddType("Properties.Resources", typeof(IxmeRa.UI.Windows.Properties.Resources), typeof(IxmeRa.UI.Windows.Properties.Resources).Assembly);
			TypeLookup.AddType("Properties.Resources", typeof(IxmeRa.ExcelAddin.Properties.Resources), typeof(IxmeRa.ExcelAddin.Properties.Resources).Assembly);
		}

		/// <summary>
		/// Registers values rather than types: each FunctionTransformation member is passed under a
		/// name ending in Transform. This leaf is reached through _1_25, _2_5 and _3_1 (125/5 = 25,
		/// 125/25 = 5, 125/125 = 1), so it runs after every leaf from 0_0 to 0_124.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_125()
		{
			TypeLookup.AddGlobalPersistentValue("LnTransform", FunctionTransformation.Ln);
			TypeLookup.AddGlobalPersistentValue("Log10Transform", FunctionTransformation.Log10);
			TypeLookup.AddGlobalPersistentValue("SqrtTransform", FunctionTransformation.Sqrt);
			TypeLookup.AddGlobalPersistentValue("CubertTransform", FunctionTransformation.Cubert);
			TypeLookup.AddGlobalPersistentValue("ReciprocalTransform", FunctionTransformation.Reciprocal);
		}

		/// <summary>
		/// Final leaf, with two value registrations. _1_25 calls only this leaf and 0_125 because
		/// 127 leaves make 25 full groups of five with two left over.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_126()
		{
			TypeLookup.AddGlobalPersistentValue("IdentityTransform", FunctionTransformation.Identity);
			TypeLookup.AddGlobalPersistentValue("ExponentialTransform", FunctionTransformation.Exponential);
		}
        #endregion
        #region fast build Type Handling
		/// <summary>
		/// First level-one group. Each _1_n calls leaves 5n through 5n+4 in order; for n = 0 that
		/// is 0_0 to 0_4.
		/// </summary>
		private static void BuildTypeDictionaryFast_1_0()
		{
			BuildTypeDictionaryFast_0_0();
			BuildTypeDictionaryFast_0_1();
			BuildTypeDictionaryFast_0_2();
			BuildTypeDictionaryFast_0_3();
			BuildTypeDictionaryFast_0_4();
		}

		/// <summary>
		/// Calls leaves 5 to 9 in order, following the 5n to 5n+4 rule for n = 1.
		/// </summary>
		private static void BuildTypeDictionaryFast_1_1()
		{
			BuildTypeDictionaryFast_0_5();
			BuildTypeDictionaryFast_0_6();
			BuildTypeDictionaryFast_0_7();
			BuildTypeDictionaryFast_0_8();
			BuildTypeDictionaryFast_0_9();
		}

		private static void BuildTypeDictionaryFast_1_2()
		{
			BuildTypeDictionaryFast_0_10();
			BuildTypeDictionaryFast_0_11();
			BuildTypeDictionaryFast_0_12();
			BuildTypeDictionaryFast_0_13();
			BuildTypeDictionaryFast_0_14();
		}

		private static void BuildTypeDictionaryFast_1_3()
		{
			BuildTypeDictionaryFast_0_15();
			BuildTypeDictionaryFast_0_16();
			BuildTypeDictionaryFast_0_17();
			BuildTypeDictionaryFast_0_18();
			BuildTypeDictionaryFast_0_19();
		}

		private static void BuildTypeDictionaryFast_1_4()
		{
			BuildTypeDictionaryFast_0_20();
			BuildTypeDictionaryFast_0_21();
			BuildTypeDictionaryFast_0_22();
			BuildTypeDictionaryFast_0_23();
			BuildTypeDictionaryFast_0_24();
		}

		private static void BuildTypeDictionaryFast_1_5()
		{
			BuildTypeDictionaryFast_0_25();
			BuildTypeDictionaryFast_0_26();
			BuildTypeDictionaryFast_0_27();
			BuildTypeDictionaryFast_0_28();
			BuildTypeDictionaryFast_0_29();
		}

		private static void BuildTypeDictionaryFast_1_6()
		{
			BuildTypeDictionaryFast_0_30();
			BuildTypeDictionaryFast_0_31();
			BuildTypeDictionaryFast_0_32();
			BuildTypeDictionaryFast_0_33();
			BuildTypeDictionaryFast_0_34();
		}

		private static void BuildTypeDictionaryFast_1_7()
		{
			BuildTypeDictionaryFast_0_35();
			BuildTypeDictionaryFast_0_36();
			BuildTypeDictionaryFast_0_37();
			BuildTypeDictionaryFast_0_38();
			BuildTypeDictionaryFast_0_39();
		}

		private static void BuildTypeDictionaryFast_1_8()
		{
			BuildTypeDictionaryFast_0_40();
			BuildTypeDictionaryFast_0_41();
			BuildTypeDictionaryFast_0_42();
			BuildTypeDictionaryFast_0_43();
			BuildTypeDictionaryFast_0_44();
		}

		private static void BuildTypeDictionaryFast_1_9()
		{
			BuildTypeDictionaryFast_0_45();
			BuildTypeDictionaryFast_0_46();
			BuildTypeDictionaryFast_0_47();
			BuildTypeDictionaryFast_0_48();
			BuildTypeDictionaryFast_0_49();
		}

		/// <summary>
		/// Calls leaves 50 to 54; this is the first group called by _2_2 (10/5 = 2).
		/// </summary>
		private static void BuildTypeDictionaryFast_1_10()
		{
			BuildTypeDictionaryFast_0_50();
			BuildTypeDictionaryFast_0_51();
			BuildTypeDictionaryFast_0_52();
			BuildTypeDictionaryFast_0_53();
			BuildTypeDictionaryFast_0_54();
		}

		private static void BuildTypeDictionaryFast_1_11()
		{
			BuildTypeDictionaryFast_0_55();
			BuildTypeDictionaryFast_0_56();
			BuildTypeDictionaryFast_0_57();
			BuildTypeDictionaryFast_0_58();
			BuildTypeDictionaryFast_0_59();
		}

		private static void BuildTypeDictionaryFast_1_12()
		{
			BuildTypeDictionaryFast_0_60();
			BuildTypeDictionaryFast_0_61();
			BuildTypeDictionaryFast_0_62();
			BuildTypeDictionaryFast_0_63();
			BuildTypeDictionaryFast_0_64();
		}

		private static void BuildTypeDictionaryFast_1_13()
		{
			BuildTypeDictionaryFast_0_65();
			BuildTypeDictionaryFast_0_66();
			BuildTypeDictionaryFast_0_67();
			BuildTypeDictionaryFast_0_68();
			BuildTypeDictionaryFast_0_69();
		}

		private static void BuildTypeDictionaryFast_1_14()
		{
			BuildTypeDictionaryFast_0_70();
			BuildTypeDictionaryFast_0_71();
			BuildTypeDictionaryFast_0_72();
			BuildTypeDictionaryFast_0_73();
			BuildTypeDictionaryFast_0_74();
		}

		private static void BuildTypeDictionaryFast_1_15()
		{
			BuildTypeDictionaryFast_0_75();
			BuildTypeDictionaryFast_0_76();
			BuildTypeDictionaryFast_0_77();
			BuildTypeDictionaryFast_0_78();
			BuildTypeDictionaryFast_0_79();
		}

		private static void BuildTypeDictionaryFast_1_16()
		{
			BuildTypeDictionaryFast_0_80();
			BuildTypeDictionaryFast_0_81();
			BuildTypeDictionaryFast_0_82();
			BuildTypeDictionaryFast_0_83();
			BuildTypeDictionaryFast_0_84();
		}

		private static void BuildTypeDictionaryFast_1_17()
		{
			BuildTypeDictionaryFast_0_85();
			BuildTypeDictionaryFast_0_86();
			BuildTypeDictionaryFast_0_87();
			BuildTypeDictionaryFast_0_88();
			BuildTypeDictionaryFast_0_89();
		}

		private static void BuildTypeDictionaryFast_1_18()
		{
			BuildTypeDictionaryFast_0_90();
			BuildTypeDictionaryFast_0_91();
			BuildTypeDictionaryFast_0_92();
			BuildTypeDictionaryFast_0_93();
			BuildTypeDictionaryFast_0_94();
		}

		private static void BuildTypeDictionaryFast_1_19()
		{
			BuildTypeDictionaryFast_0_95();
			BuildTypeDictionaryFast_0_96();
			BuildTypeDictionaryFast_0_97();
			BuildTypeDictionaryFast_0_98();
			BuildTypeDictionaryFast_0_99();
		}

		private static void BuildTypeDictionaryFast_1_20()
		{
			BuildTypeDictionaryFast_0_100();
			BuildTypeDictionaryFast_0_101();
			BuildTypeDictionaryFast_0_102();
			BuildTypeDictionaryFast_0_103();
			BuildTypeDictionaryFast_0_104();
		}

		/// <summary>
		/// Calls leaf 0_105 and then the first four leaves shown above, so the estimator, UI
		/// element, panel and layout entries run in that order.
		/// </summary>
		private static void BuildTypeDictionaryFast_1_21()
		{
			BuildTypeDictionaryFast_0_105();
			BuildTypeDictionaryFast_0_106();
			BuildTypeDictionaryFast_0_107();
			BuildTypeDictionaryFast_0_108();
			BuildTypeDictionaryFast_0_109();
		}

		/// <summary>
		/// Calls the leaves holding the remaining layout variants, the Elements types and the
		/// selector controls.
		/// </summary>
		private static void BuildTypeDictionaryFast_1_22()
		{
			BuildTypeDictionaryFast_0_110();
			BuildTypeDictionaryFast_0_111();
			BuildTypeDictionaryFast_0_112();
			BuildTypeDictionaryFast_0_113();
			BuildTypeDictionaryFast_0_114();
		}

		/// <summary>
		/// Calls the leaves for worksheet and ribbon state, the renderers and the dataset, filter
		/// and worksheet sources.
		/// </summary>
		private static void BuildTypeDictionaryFast_1_23()
		{
			BuildTypeDictionaryFast_0_115();
			BuildTypeDictionaryFast_0_116();
			BuildTypeDictionaryFast_0_117();
			BuildTypeDictionaryFast_0_118();
			BuildTypeDictionaryFast_0_119();
		}

		/// <summary>
		/// Calls the three ribbon-control leaves and then both resources leaves, so the Analyses
		/// resources entry is passed before the other five.
		/// </summary>
		private static void BuildTypeDictionaryFast_1_24()
		{
			BuildTypeDictionaryFast_0_120();
			BuildTypeDictionaryFast_0_121();
			BuildTypeDictionaryFast_0_122();
			BuildTypeDictionaryFast_0_123();
			BuildTypeDictionaryFast_0_124();
		}

		/// <summary>
		/// The only level-one group with fewer than five leaves, since 127 = 25 × 5 + 2.
		/// </summary>
		private static void BuildTypeDictionaryFast_1_25()
		{
			BuildTypeDictionaryFast_0_125();
			BuildTypeDictionaryFast_0_126();
		}

		/// <summary>
		/// Each _2_m calls _1_5m through _1_5m+4, which covers leaves 25m to 25m+24; for m = 0 that
		/// is leaves 0_0 to 0_24.
		/// </summary>
		private static void BuildTypeDictionaryFast_2_0()
		{
			BuildTypeDictionaryFast_1_0();
			BuildTypeDictionaryFast_1_1();
			BuildTypeDictionaryFast_1_2();
			BuildTypeDictionaryFast_1_3();
			BuildTypeDictionaryFast_1_4();
		}

		/// <summary>
		/// Covers _1_5 to _1_9, which is leaves 25 to 49.
		/// </summary>
		private static void BuildTypeDictionaryFast_2_1()
		{
			BuildTypeDictionaryFast_1_5();
			BuildTypeDictionaryFast_1_6();
			BuildTypeDictionaryFast_1_7();
			BuildTypeDictionaryFast_1_8();
			BuildTypeDictionaryFast_1_9();
		}

		/// <summary>
		/// Covers _1_10 to _1_14, which is leaves 50 to 74.
		/// </summary>
		private static void BuildTypeDictionaryFast_2_2()
		{
			BuildTypeDictionaryFast_1_10();
			BuildTypeDictionaryFast_1_11();
			BuildTypeDictionaryFast_1_12();
			BuildTypeDictionaryFast_1_13();
			BuildTypeDictionaryFast_1_14();
		}

		/// <summary>
		/// Covers _1_15 to _1_19, which is leaves 75 to 99.
		/// </summary>
		private static void BuildTypeDictionaryFast_2_3()
		{
			BuildTypeDictionaryFast_1_15();
			BuildTypeDictionaryFast_1_16();
			BuildTypeDictionaryFast_1_17();
			BuildTypeDictionaryFast_1_18();
			BuildTypeDictionaryFast_1_19();
		}

		/// <summary>
		/// Covers _1_20 to _1_24, which is leaves 100 to 124 and includes every type and resources
		/// registration shown above.
		/// </summary>
		private static void BuildTypeDictionaryFast_2_4()
		{
			BuildTypeDictionaryFast_1_20();
			BuildTypeDictionaryFast_1_21();
			BuildTypeDictionaryFast_1_22();
			BuildTypeDictionaryFast_1_23();
			BuildTypeDictionaryFast_1_24();
		}

		/// <summary>
		/// Holds only _1_25, because the 26 level-one groups leave one over after five full groups
		/// of five.
		/// </summary>
		private static void BuildTypeDictionaryFast_2_5()
		{
			BuildTypeDictionaryFast_1_25();
		}

		/// <summary>
		/// Covers _2_0 through _2_4, which is leaves 0_0 to 0_124: every type registration reached
		/// from the root.
		/// </summary>
		private static void BuildTypeDictionaryFast_3_0()
		{
			BuildTypeDictionaryFast_2_0();
			BuildTypeDictionaryFast_2_1();
			BuildTypeDictionaryFast_2_2();
			BuildTypeDictionaryFast_2_3();
			BuildTypeDictionaryFast_2_4();
		}

		/// <summary>
		/// Holds only _2_5, so its whole effect is the two value-registration leaves 0_125 and
		/// 0_126.
		/// </summary>
		private static void BuildTypeDictionaryFast_3_1()
		{
			BuildTypeDictionaryFast_2_5();
		}

		/// <summary>
		/// Entry point for the whole registration. Running _3_0 before _3_1 makes leaves execute
		/// once each in ascending index order, so all AddType calls finish before any
		/// AddGlobalPersistentValue call. A leaf added to this scheme runs only if it is wired into
		/// a _1_ group on the chain up to this method.
		/// </summary>
		private static void BuildTypeDictionaryFast()
		{
			BuildTypeDictionaryFast_3_0();
			BuildTypeDictionaryFast_3_1();
		}
        #endregion
    }
}
#pragma warning restore 1591
