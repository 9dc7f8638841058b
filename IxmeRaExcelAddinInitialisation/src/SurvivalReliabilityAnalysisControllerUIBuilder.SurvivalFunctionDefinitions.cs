/*
 * Builds the static UI definitions for the survival function options: an estimator dropdown, a
 * confidence-interval row with its transform choice, the mean, quartile and survival-table
 * options, the equality-of-functions hypothesis test group, and the plot-type items. Each Part
 * method creates tooltip, item, control and layout definitions and stores them in fields of the
 * builder. Later Parts put those fields into Items and Controls arrays, so the Parts must run in
 * ascending order. A tooltip is created before the control that reads it, sometimes one Part
 * earlier. Each ValueBinding string names the property that a control reads and writes.
 */
using System;
using System.Runtime.InteropServices;
using IxmeRa.Analyses;
using IxmeRa.Analyses.SurvivalReliability;
using IxmeRa.Analyses.SurvivalReliability.Tasks;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Services;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : IInitialisation
	{
		
		#region SURVIVAL
		private sealed partial class SurvivalReliabilityAnalysisControllerUIBuilder {
			/// <summary>
			/// Each Part method builds definitions that later parts take from fields. Calling them
			/// out of order leaves nulls in Items or Controls arrays. _120046 and _120050 must
			/// already be set before this runs.
			/// </summary>
			internal void Part4()
			{
				// This tip is assigned first because the numeric field built below reads _120056
				// as its SuperTip. If it were assigned later, that SuperTip would stay null.
				_120056 = new FormattedStringDefinition {
                    StringOnly = "Optional. Confidence interval for the survival function."
                };
				// _1200440 is only an alias for this, so storing through it sets the builder's own
				// _120044 field. Every later `var _xxx0 = this` works the same way.
				var _1200440 = this;
				var _1200441 = new DropdownDefinition();
				((ElementDefinition) _1200441).VariableId = 120044;
				_1200441.ItemSize = DropdownDefinition.ItemSizes.Small;
				// Only the single item _120046 is offered here, so the dropdown has one choice.
				_1200441.Items = (new [] {_120046});
				((ControlDefinition) _1200441).Label = "Estimator";
				((ControlDefinition) _1200441).SuperTip = _120050;
				((ControlDefinition) _1200441).ValueBinding = "Estimator";
				// Storing the dropdown in _120044 is what lets later Parts find it. It becomes the
				// first control of the outer layout _120042 and the definition behind the runtime
				// estimator dropdown.
				_1200440._120044 = _1200441;
				var _1200540 = this;
				var _1200541 = new EditNumericDefinition();
				((ElementDefinition) _1200541).VariableId = 120054;
				_1200541.NumberType = EditNumericDefinition.NumberTypes.Dec2;
				((ControlDefinition) _1200541).Label = "Confidence interval";
				((ControlDefinition) _1200541).SuperTip = _120056;
				((ControlDefinition) _1200541).Width = 50;
				((ControlDefinition) _1200541).ValueBinding = "ConfidenceLevel";
				// _120054 becomes the first control of the row _120052 that Part5 builds.
				_1200540._120054 = _1200541;
				// This tip must exist before the S(t) item below copies its reference into
				// SuperTip.
				_120062 = new FormattedStringDefinition {
                    StringOnly = "Use large-sample normal approximation around the survival function S(t) and its variance. Not recommended as the bounds may be outside [0, 1]. "
                };
				// _120060 is built here but used only in Part5's Items array. That makes Part4 a
				// precondition of Part5.
				_120060 = new DropdownDefinition.Item {
                    Label = "S(t)",
                    SuperTip = _120062,
                    _enumValue = SurvivalFunctionTask.ComputationTransformMethods.None
                };
			}

			/// <summary>
			/// Finishes the confidence-interval row. It adds the LogLog item, the transform
			/// dropdown that lists it with Part4's None item, and the horizontal layout holding
			/// Part4's numeric field and this dropdown.
			/// </summary>
			internal void Part5()
			{
				_120066 = new FormattedStringDefinition {
                    StringOnly = "Use a normal approximation around the log of the negative logarithm of the survival probability and its variance. Recommended as the interval is guaranteed to be bounded [0, 1]."
                };
				// Choosing this item writes ComputationTransformMethods.LogLog to
				// ComputationTransformMethod. Choosing Part4's item writes None.
				_120064 = new DropdownDefinition.Item {
                    Label = "log [-log S(t)]",
                    SuperTip = _120066,
                    _enumValue = SurvivalFunctionTask.ComputationTransformMethods.LogLog
                };
				_120068 = new FormattedStringDefinition {
                    StringOnly = "Method to use to compute the confidence interval around the S(t) parameter."
                };
				var _1200580 = this;
				// No Label is set on this dropdown. It shares its row with the labelled confidence
				// field.
				var _1200581 = new DropdownDefinition();
				((ElementDefinition) _1200581).VariableId = 120058;
				_1200581.ItemSize = DropdownDefinition.ItemSizes.Small;
				// Item order sets dropdown order: S(t) first, then log [-log S(t)].
				_1200581.Items = (new [] {_120060, _120064});
				((ControlDefinition) _1200581).SuperTip = _120068;
				((ControlDefinition) _1200581).ValueBinding = "ComputationTransformMethod";
				_1200580._120058 = _1200581;
				var _1200520 = this;
				// The row pairs _120054 from Part4 with _120058 from just above. If either is
				// unset when this array is built, the array holds a null entry.
				var _1200521 = new HorizontalLayoutDefinition();
				((ElementDefinition) _1200521).VariableId = 120052;
				((LayoutDefinition) _1200521).Controls = (new ElementDefinition[] {_120054, _120058});
				// LeftMargin 135 matches the margin given to the significance-level group and to
				// the plot options group.
				_1200521.Gap = 2;
				((LayoutDefinition) _1200521).LeftMargin = 135;
				((LayoutDefinition) _1200521).ShowErrorsAfter = true;
				((LayoutDefinition) _1200521).AnchorToBottom = false;
				// _120052 is the second entry of the outer layout _120042 assembled in Part20.
				_1200520._120052 = _1200521;
			}

			/// <summary>
			/// Builds the spacer after the confidence row, the Mean checkbox, and the end-time
			/// field for the restricted mean. Part7 puts the checkbox and the field in one row.
			/// </summary>
			internal void Part6()
			{
				var _1200700 = this;
				var _1200701 = new SeparatorDefinition();
				((ElementDefinition) _1200701).VariableId = 120070;
				_1200701.Size = SeparatorDefinition.Sizes.ExtraSmall;
				_1200701.Rule = false;
				// _120070 is the third entry of _120042, placed after the confidence row.
				_1200700._120070 = _1200701;
				_120078 = new FormattedStringDefinition {
                    StringOnly = "Compute the mean survival time, the area under the survival curve."
                };
				var _1200760 = this;
				// The checkbox binds to ShowMean. The runtime element built from the end-time
				// field is enabled through the same bound property, so the end time can be edited
				// only while Mean is ticked.
				var _1200761 = new CheckBoxDefinition();
				((ControlDefinition) _1200761).Label = "Mean";
				((ControlDefinition) _1200761).SuperTip = _120078;
				((ControlDefinition) _1200761).ValueBinding = "ShowMean";
				((ElementDefinition) _1200761).VariableId = 120076;
				_1200760._120076 = _1200761;
				// The three end-time cases in this tip (unspecified, 0, a specific value) must
				// stay in line with how RestrictedMeanEndTime is read. Changing the text alone
				// does not change the behaviour.
				_120082 = new FormattedStringDefinition {
                    StringOnly = "Restrict the mean function ingegral to the specified end time. " + "\r\n" + "\r\n" + "\r\n" + "\r\n" + "If the end time is unspecified the mean is to the maximum time in" + " each function." + "\r\n" + "\r\n" + "if the end time 0 is specified then the mean is to the maximum time of" + " the combined function for all functions." + "\r\n" + "\r\n" + "Alternatively, a specific end time can be specified."
                };
				var _1200800 = this;
				var _1200801 = new EditNumericDefinition();
				((ElementDefinition) _1200801).VariableId = 120080;
				// Dec2 is used here as for the other numeric fields. Only the significance level
				// uses DecSci.
				_1200801.NumberType = EditNumericDefinition.NumberTypes.Dec2;
				((ControlDefinition) _1200801).Label = " integrated [0, t]";
				((ControlDefinition) _1200801).SuperTip = _120082;
				((ControlDefinition) _1200801).Width = 50;
				((ControlDefinition) _1200801).ValueBinding = "RestrictedMeanEndTime";
				// _120080 sits to the right of _120076 in the row _120074 that Part7 builds.
				_1200800._120080 = _1200801;
			}

			/// <summary>
			/// Assembles the Mean row, then adds the Quartiles checkbox, a spacer, and the tip for
			/// the survival-table checkbox. The checkbox itself is built in Part8.
			/// </summary>
			internal void Part7()
			{
				var _1200740 = this;
				// Both controls come from Part6, so Part6 must have run or this Controls array
				// holds nulls.
				var _1200741 = new HorizontalLayoutDefinition();
				((ElementDefinition) _1200741).VariableId = 120074;
				((LayoutDefinition) _1200741).Controls = (new ElementDefinition[] {_120076, _120080});
				// The negative gap is kept as given. The layout code defines what it means.
				_1200741.Gap = -1;
				((LayoutDefinition) _1200741).LeftMargin = 1;
				((LayoutDefinition) _1200741).ShowErrorsAfter = true;
				((LayoutDefinition) _1200741).AnchorToBottom = false;
				_1200740._120074 = _1200741;
				_120086 = new FormattedStringDefinition {
                    StringOnly = "Compute the survival time quartiles (25th, 50th, and 75th quantiles of the" + " survival function)"
                };
				var _1200840 = this;
				var _1200841 = new CheckBoxDefinition();
				((ControlDefinition) _1200841).Label = "Quartiles";
				((ControlDefinition) _1200841).SuperTip = _120086;
				((ControlDefinition) _1200841).ValueBinding = "ShowQuantiles";
				((ElementDefinition) _1200841).VariableId = 120084;
				// _120084 is the second entry of the results group _120072 built in Part9.
				_1200840._120084 = _1200841;
				// The separator _120088 is placed between the quartiles checkbox and the table row
				// in _120072.
				var _1200880 = this;
				var _1200881 = new SeparatorDefinition();
				((ElementDefinition) _1200881).VariableId = 120088;
				_1200881.Size = SeparatorDefinition.Sizes.ExtraSmall;
				_1200881.Rule = false;
				_1200880._120088 = _1200881;
				// _120094 is created one Part ahead of the checkbox in Part8 that reads it as its
				// SuperTip.
				_120094 = new FormattedStringDefinition {
                    StringOnly = "Show the survival function survival probability."
                };
			}

			/// <summary>
			/// Builds the survival-table checkbox and the two table-type items with their tips. The
			/// dropdown that lists the items is built in Part9.
			/// </summary>
			internal void Part8()
			{
				var _1200920 = this;
				var _1200921 = new CheckBoxDefinition();
				((ControlDefinition) _1200921).Label = "Survival function table";
				((ControlDefinition) _1200921).SuperTip = _120094;
				((ControlDefinition) _1200921).ValueBinding = "ShowSurvivalFnTable";
				((ElementDefinition) _1200921).VariableId = 120092;
				_1200920._120092 = _1200921;
				_120100 = new FormattedStringDefinition {
                    StringOnly = "Show only times at which the event of interest occured."
                };
				// Choosing this item writes SurvivalFnTables.Abbreviated to the SurvivalFnTable
				// binding. The Full item below writes SurvivalFnTables.Full.
				_120098 = new DropdownDefinition.Item {
                    Label = "Abbreviated",
                    SuperTip = _120100,
                    _enumValue = SurvivalFunctionTask.SurvivalFnTables.Abbreviated
                };
				_120104 = new FormattedStringDefinition {
                    StringOnly = "Show all times at which the event of interest or a censoring occured."
                };
				_120102 = new DropdownDefinition.Item {
                    Label = "Full",
                    SuperTip = _120104,
                    _enumValue = SurvivalFunctionTask.SurvivalFnTables.Full
                };
			}

			/// <summary>
			/// Closes the results section. It builds the table-type dropdown, the row pairing it
			/// with the checkbox, the vertical group of all result options, and the separator after
			/// that group.
			/// </summary>
			internal void Part9()
			{
				_120106 = new FormattedStringDefinition {
                    StringOnly = "Type of survival function table."
                };
				var _1200980 = this;
				var _1200981 = new DropdownDefinition();
				((ElementDefinition) _1200981).VariableId = 120096;
				_1200981.ItemSize = DropdownDefinition.ItemSizes.Small;
				// Abbreviated is listed before Full, so it is the first entry.
				_1200981.Items = (new [] {_120098, _120102});
				((ControlDefinition) _1200981).SuperTip = _120106;
				((ControlDefinition) _1200981).Width = 100;
				((ControlDefinition) _1200981).ValueBinding = "SurvivalFnTable";
				_1200980._120096 = _1200981;
				var _1200900 = this;
				// The row holds the table checkbox from Part8 and the dropdown just built. That is
				// why Part8 must come first.
				var _1200901 = new HorizontalLayoutDefinition();
				((ElementDefinition) _1200901).VariableId = 120090;
				((LayoutDefinition) _1200901).Controls = (new ElementDefinition[] {_120092, _120096});
				_1200901.Gap = 1;
				((LayoutDefinition) _1200901).LeftMargin = 1;
				((LayoutDefinition) _1200901).ShowErrorsAfter = true;
				((LayoutDefinition) _1200901).AnchorToBottom = false;
				_1200900._120090 = _1200901;
				var _1200720 = this;
				// Group order from top to bottom is the Mean row, Quartiles, a spacer, then the
				// table row. All four fields must be set by Parts 6 to 9 before this array is
				// built.
				var _1200721 = new VerticalLayoutDefinition();
				((LayoutDefinition) _1200721).Controls = (new ElementDefinition[] {_120074, _120084, _120088, _120090});
				((ElementDefinition) _1200721).VariableId = 120072;
				((LayoutDefinition) _1200721).LeftMargin = 1;
				((LayoutDefinition) _1200721).ShowErrorsAfter = false;
				((LayoutDefinition) _1200721).AnchorToBottom = false;
				// _120072 is the fourth entry of _120042, after the separator _120070.
				_1200720._120072 = _1200721;
				var _1201080 = this;
				// Separator _120108 divides the results group from the hypothesis test group in
				// _120042.
				var _1201081 = new SeparatorDefinition();
				((ElementDefinition) _1201081).VariableId = 120108;
				_1201081.Size = SeparatorDefinition.Sizes.ExtraSmall;
				_1201081.Rule = false;
				_1201080._120108 = _1201081;
			}

			/// <summary>
			/// Builds the equality-test checkbox, the log-rank item, and the tips for log-rank and
			/// Wilcoxon. The remaining test items follow in Part11.
			/// </summary>
			internal void Part10()
			{
				_120114 = new FormattedStringDefinition {
                    StringOnly = "Test if two or more population survival functions are different."
                };
				var _1201120 = this;
				var _1201121 = new CheckBoxDefinition();
				((ControlDefinition) _1201121).Label = "Equality of functions hypothesis test";
				((ControlDefinition) _1201121).SuperTip = _120114;
				((ControlDefinition) _1201121).ValueBinding = "SurvivalFunctionsEqualityHypothesisTest";
				((ElementDefinition) _1201121).VariableId = 120112;
				// _120112 becomes the first control of the group _120110 in Part14, placed above
				// its dependent options.
				_1201120._120112 = _1201121;
				// The log-rank item is created here and its Wilcoxon tip just after. The Wilcoxon
				// item itself is built in Part11, so Part10 must run first.
				_120122 = new FormattedStringDefinition {
                    StringOnly = "Test if the survival functions are equal (uses equal weights)." + "\r\n" + "\r\n" + "The most popular test."
                };
				// Each test item pairs a label with a TestIds value. Choosing the item writes that
				// value to the TestId binding of the Test dropdown.
				_120120 = new DropdownDefinition.Item {
                    Label = "Log-rank",
                    SuperTip = _120122,
                    _enumValue = SurvivalFunctionTask.TestIds.Logrank
                };
				_120126 = new FormattedStringDefinition {
                    StringOnly = "Test if the survival functions are equal with more weight on differences between the survival functions at smaller values of time (higher weights on early death). " + "\r\n" + "\r\n" + "This test is appropriate when hazard functions vary in ways other than proportionally and" + " when censoring patterns are similar across groups."
                };
			}

			/// <summary>
			/// Completes the Wilcoxon, Tarone-Ware and Fleming-Harrington items. Part12 lists all
			/// four test items in one dropdown.
			/// </summary>
			internal void Part11()
			{
				// This item reads _120126, which Part10 assigned. If Part10 has not run, this
				// SuperTip is null.
				_120124 = new DropdownDefinition.Item {
                    Label = "Wilcoxon",
                    SuperTip = _120126,
                    _enumValue = SurvivalFunctionTask.TestIds.Wilcoxon
                };
				_120130 = new FormattedStringDefinition {
                    StringOnly = "Test if the survival functions are equal using weights equal to the sqrt(number at risk) rather than the number at risk used in Wilcoxon." + "\r\n" + "\r\n" + "Like the Wilcoxon test, it gives larger weights (although not as large) to earlier failure" + " times. Although less susceptible to the censoring pattern in the data than Wilcoxon’s test," + " this could remain a problem if large differences in these patterns exist between groups."
                };
				_120128 = new DropdownDefinition.Item {
                    Label = "Tarone-Ware",
                    SuperTip = _120130,
                    _enumValue = SurvivalFunctionTask.TestIds.TaroneWare
                };
				// The tip names p and q, matching the labels of the two numeric fields bound to
				// "p" and "q" in Part12 and Part13.
				_120134 = new FormattedStringDefinition {
                    StringOnly = "Test if the survival functions are equal using weights kmp multiplied by (1-km)q. " + "\r\n" + "\r\n" + "When p > q, the test weights earlier failures more than later ones. When p < q, the" + " opposite is true, and more weight is given to later failures than to earlier ones. The" + " Fleming–Harrington test reduces to the log-rank test when p = 0 and q = 0."
                };
				_120132 = new DropdownDefinition.Item {
                    Label = "Fleming-Harrington",
                    SuperTip = _120134,
                    _enumValue = SurvivalFunctionTask.TestIds.FlemingHarrington
                };
			}

			/// <summary>
			/// Builds the Test dropdown, the p field, and the tip for the q field that Part13
			/// creates.
			/// </summary>
			internal void Part12()
			{
				_120136 = new FormattedStringDefinition {
                    StringOnly = "Hypothesis test to test for a difference in survival functions."
                };
				var _1201180 = this;
				var _1201181 = new DropdownDefinition();
				((ElementDefinition) _1201181).VariableId = 120118;
				_1201181.ItemSize = DropdownDefinition.ItemSizes.Small;
				// All four items come from Part10 and Part11. The array order is the dropdown
				// order, with log-rank first.
				_1201181.Items = (new [] {_120120, _120124, _120128, _120132});
				((ControlDefinition) _1201181).Label = "Test";
				((ControlDefinition) _1201181).SuperTip = _120136;
				((ControlDefinition) _1201181).ValueBinding = "TestId";
				_1201180._120118 = _1201181;
				_120142 = new FormattedStringDefinition {
                    StringOnly = "p parameter of Fleming-Harrington test"
                };
				// The p field binds to "p". Part13 places it with the q field in the row _120138.
				var _1201400 = this;
				var _1201401 = new EditNumericDefinition();
				((ElementDefinition) _1201401).VariableId = 120140;
				_1201401.NumberType = EditNumericDefinition.NumberTypes.Dec2;
				((ControlDefinition) _1201401).Label = "p (rho)";
				((ControlDefinition) _1201401).SuperTip = _120142;
				((ControlDefinition) _1201401).Width = 50;
				((ControlDefinition) _1201401).ValueBinding = "p";
				_1201400._120140 = _1201401;
				_120146 = new FormattedStringDefinition {
                    StringOnly = "q parameter of Fleming-Harrington test"
                };
			}

			/// <summary>
			/// Builds the q field, the p/q row, the Hypotheses dropdown, and the tip for the
			/// significance field used in Part14.
			/// </summary>
			internal void Part13()
			{
				var _1201440 = this;
				var _1201441 = new EditNumericDefinition();
				((ElementDefinition) _1201441).VariableId = 120144;
				_1201441.NumberType = EditNumericDefinition.NumberTypes.Dec2;
				((ControlDefinition) _1201441).Label = "q (lambda)";
				((ControlDefinition) _1201441).SuperTip = _120146;
				((ControlDefinition) _1201441).Width = 50;
				((ControlDefinition) _1201441).ValueBinding = "q";
				_1201440._120144 = _1201441;
				var _1201380 = this;
				// The row holds p first, then q. Both fields must already be assigned.
				var _1201381 = new HorizontalLayoutDefinition();
				((ElementDefinition) _1201381).VariableId = 120138;
				((LayoutDefinition) _1201381).Controls = (new [] {_120140, _120144});
				_1201381.Gap = 10;
				((LayoutDefinition) _1201381).LeftMargin = -1;
				((LayoutDefinition) _1201381).ShowErrorsAfter = true;
				((LayoutDefinition) _1201381).AnchorToBottom = false;
				_1201380._120138 = _1201381;
				_120150 = new FormattedStringDefinition {
                    StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."
                };
				var _1201480 = this;
				var _1201481 = new DropdownDefinition();
				((ElementDefinition) _1201481).VariableId = 120148;
				// No Items array is set on this dropdown. Its labels and tips are named by these
				// strings instead.
				_1201481.ItemLabel = "H0H1Symbolic";
				_1201481.ItemSupertip = "H0H1Statements";
				_1201481.ItemSize = DropdownDefinition.ItemSizes.Small;
				((ControlDefinition) _1201481).Label = "Hypotheses";
				((ControlDefinition) _1201481).SuperTip = _120150;
				((ControlDefinition) _1201481).ValueBinding = "Hypotheses";
				_1201480._120148 = _1201481;
				// The significance tip is created here so that the field built at the start of
				// Part14 can read it.
				_120156 = new FormattedStringDefinition {
                    StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact" + " it is true. Typical significance levels are 5% for statistically significant," + " and 1% for highly statistically significant. "
                };
			}

			/// <summary>
			/// Builds the significance field and three nested vertical layouts: the significance
			/// group, the test options group, and the outer group headed by the checkbox. It ends
			/// with the separator that closes the section.
			/// </summary>
			internal void Part14()
			{
				var _1201540 = this;
				var _1201541 = new EditNumericDefinition();
				((ElementDefinition) _1201541).VariableId = 120154;
				// DecSci allows scientific notation for very small levels such as 1e-4, unlike the
				// Dec2 fields.
				_1201541.NumberType = EditNumericDefinition.NumberTypes.DecSci;
				((ControlDefinition) _1201541).Label = "Significance level";
				((ControlDefinition) _1201541).SuperTip = _120156;
				((ControlDefinition) _1201541).Width = 50;
				((ControlDefinition) _1201541).ValueBinding = "SignificanceLevel";
				_1201540._120154 = _1201541;
				var _1201520 = this;
				// This group holds only the significance field, with the same 135 left margin as
				// the other indented option groups.
				var _1201521 = new VerticalLayoutDefinition();
				((LayoutDefinition) _1201521).Controls = (new [] {_120154});
				((ElementDefinition) _1201521).VariableId = 120152;
				((LayoutDefinition) _1201521).LeftMargin = 135;
				((LayoutDefinition) _1201521).ShowErrorsAfter = false;
				((LayoutDefinition) _1201521).AnchorToBottom = false;
				_1201520._120152 = _1201521;
				// The options group set next binds to SurvivalFunctionsEqualityHypothesisTest, the
				// same name as the checkbox _120112. It lists the Test dropdown, the p/q row,
				// Hypotheses and the significance group in that order.
				var _1201160 = this;
				// The local is reused for a new layout object. The previous one is already stored
				// in _120152, so reassigning the local leaves that field unchanged. Fields must be
				// read from the fields, never from this local, after this point.
				_1201521 = new VerticalLayoutDefinition();
				((LayoutDefinition) _1201521).Controls = (new ElementDefinition[] {_120118, _120138, _120148, _120152});
				((ControlDefinition) _1201521).ValueBinding = "SurvivalFunctionsEqualityHypothesisTest";
				((ElementDefinition) _1201521).VariableId = 120116;
				((LayoutDefinition) _1201521).LeftMargin = 135;
				((LayoutDefinition) _1201521).ShowErrorsAfter = false;
				((LayoutDefinition) _1201521).AnchorToBottom = false;
				_1201160._120116 = _1201521;
				// _1201100 aliases this. The store after the next group fills _120110, the sixth
				// entry of _120042.
				var _1201100 = this;
				// The local is reused again. The previous layout already lives in _120116. This
				// outer group holds the checkbox first and then its dependent options.
				_1201521 = new VerticalLayoutDefinition();
				((LayoutDefinition) _1201521).Controls = (new ElementDefinition[] {_120112, _120116});
				((ElementDefinition) _1201521).VariableId = 120110;
				((LayoutDefinition) _1201521).LeftMargin = 0;
				((LayoutDefinition) _1201521).ShowErrorsAfter = false;
				((LayoutDefinition) _1201521).AnchorToBottom = false;
				_1201100._120110 = _1201521;
				var _1201580 = this;
				var _1201581 = new SeparatorDefinition();
				((ElementDefinition) _1201581).VariableId = 120158;
				// A large separator with a rule marks the end of the hypothesis test section. The
				// earlier separators are extra small and have no rule.
				_1201581.Size = SeparatorDefinition.Sizes.Large;
				_1201581.Rule = true;
				// _120158 follows _120110 in _120042 and precedes the plot layout _120160.
				_1201580._120158 = _1201581;
			}

			/// <summary>
			/// Prepares the Survival and Failure plot-type items and the tip for their dropdown.
			/// Part16 builds the Plot dropdown that lists these items.
			/// </summary>
			internal void Part15()
			{
				_120166 = new FormattedStringDefinition {
                    StringOnly = "Plot the survival probability S(t)."
                };
				// These items use the Types enum nested in SurvivaFunctionPlotTask. The name is
				// kept exactly as spelled so that it resolves.
				_120164 = new DropdownDefinition.Item {
                    Label = "Survival probability",
                    SuperTip = _120166,
                    _enumValue = SurvivalFunctionTask.SurvivaFunctionPlotTask.Types.Survival
                };
				// Failure is the complement of survival. For example, S(t) = 0.8 plots as F(t) =
				// 0.2.
				_120170 = new FormattedStringDefinition {
                    StringOnly = "Plot the failure probability F(t) = 1-S(t)."
                };
				// The Failure item is listed after the Survival item in the Plot dropdown of
				// Part16, and choosing it writes Types.Failure to the Type binding.
				_120168 = new DropdownDefinition.Item {
                    Label = "Failure probability",
                    SuperTip = _120170,
                    _enumValue = SurvivalFunctionTask.SurvivaFunctionPlotTask.Types.Failure
                };
				// _120172 is only assigned here. Any dropdown that uses it must be built after
				// this method.
				_120172 = new FormattedStringDefinition {
                    StringOnly = "Type of survival function plot."
                };
			}
		}
		#endregion
	}
}
