/*
 * Builds the definition objects for the ROC part of a diagnostic performance dialog: the end of
 * the "ROC Curve" panel, the whole "Comparisons" panel and the first decision-plot controls. Each
 * result is stored in a numbered field of the partial builder. Each Part method first creates
 * tooltip strings and dropdown items, then the controls that use them, then the layouts and panels
 * that hold those controls. Every Controls or Items array takes the field values as they are when
 * the array is built. So the Part methods must run in ascending order: Part36 reads _100364 from
 * Part35, Part37 reads _100376 from Part36, and Part43 reads fields set by Part36 through Part42.
 */
using IxmeRa.UI.Windows.XML.Elements;
using System;
using IxmeRa.Stdlib;
using static IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask;
using static IxmeRa.Analyses.DiagnosticPerformance.ROC.DecisionTask;

namespace IxmeRa.ExcelAddin.Initialisation {
	public partial class Initialisation : Addin.IInitialisation {

		private sealed partial class DiagnosticPerformanceAnalysisControllerUIBuilder {
			/// <summary>
			/// Finishes the "ROC Curve" panel, then starts on the contrast dropdown items used by
			/// Part36.
			/// </summary>
			internal void Part35(){
				
				
// Groups three controls under the "HypothesisTest" binding. Those fields must already be assigned
// before this method runs, or the array will hold nulls.
_100338 = new VerticalLayoutDefinition {Controls = new ElementDefinition[]{_100340,_100346,_100350}, ValueBinding = "HypothesisTest", VariableId = 100338, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};

_100266 = new CollapsiblePanelDefinition {Caption = "ROC Curve", Controls = new ElementDefinition[]{_100268,_100298,_100300,_100332,_100334,_100338}, ValueBinding = "AUC", VariableId = 100266, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};

_100366 = new FormattedStringDefinition {StringOnly = "All pairs of curves."};

// The _enumValue is the ComparisonTask.Contrasts member stored when this item is chosen. The
// SuperTip reuses the string built just above.
_100364 = new DropdownDefinition.Item {Label = "All pairs", SuperTip = _100366, _enumValue = ComparisonTask.Contrasts.AllPairs};

_100370 = new FormattedStringDefinition {StringOnly = "All curves against a standard."};

}
internal void Part36(){
_100368 = new DropdownDefinition.Item {Label = "Against standard", SuperTip = _100370, _enumValue = ComparisonTask.Contrasts.AgainstStandard};

_100372 = new FormattedStringDefinition {StringOnly = "Curve comparisons."};

// The "Contrast" dropdown offers two options, AllPairs and AgainstStandard, bound to "Contrast".
_100362 = new DropdownDefinition {VariableId = 100362, ItemSize = DropdownDefinition.ItemSizes.ExactFit, Items = new DropdownDefinition.Item[]{_100364,_100368}, Label = "Contrast", SuperTip = _100372, ValueBinding = "Contrast"};

_100378 = new FormattedStringDefinition {StringOnly = "Curve to compare all others against."};

// No Items array is set here, unlike the contrast dropdown. The choices for "ControlGroup" are not
// listed in this code.
_100376 = new DropdownDefinition {VariableId = 100376, ItemSize = DropdownDefinition.ItemSizes.ExactFit, Label = "Standard", SuperTip = _100378, ValueBinding = "ControlGroup"};

}
internal void Part37(){
// Wraps the Standard dropdown from Part36. The nested layouts here all use LeftMargin 135, while
// outer groups use -1.
_100374 = new VerticalLayoutDefinition {Controls = new ElementDefinition[]{_100376}, VariableId = 100374, LeftMargin = 135, ShowErrorsAfter = false, AnchorToBottom = false};

_100382 = new SeparatorDefinition {VariableId = 100382, Size = SeparatorDefinition.Sizes.Normal, Rule = false};

_100388 = new FormattedStringDefinition {StringOnly = "Optional. Compute a confidence interval for the parameter."};

// The confidence level is entered as a Percentage, in a box 50 wide, and bound to
// "ConfidenceLevel".
_100386 = new EditNumericDefinition {VariableId = 100386, NumberType = EditNumericDefinition.NumberTypes.Percentage, Label = "Confidence interval", SuperTip = _100388, Width = 50, ValueBinding = "ConfidenceLevel"};

_100392 = new FormattedStringDefinition {StringOnly = "Confidence bounds to compute."};

}
internal void Part38(){
// It has no Label and no Items. Only ItemLabel "Symbolic" and the "ConfidenceBounds" binding are
// given.
_100390 = new DropdownDefinition {VariableId = 100390, ItemLabel = "Symbolic", ItemSize = DropdownDefinition.ItemSizes.ExactFit, SuperTip = _100392, ValueBinding = "ConfidenceBounds"};

// Puts the confidence level and bounds side by side with a gap of 2. This is the only layout in
// these methods with ShowErrorsAfter set to true.
_100384 = new HorizontalLayoutDefinition {VariableId = 100384, Controls = new ElementDefinition[]{_100386,_100390}, Gap = 2, LeftMargin = 135, ShowErrorsAfter = true, AnchorToBottom = false};

_100400 = new FormattedStringDefinition {StringOnly = "Asymptotic confidence interval using the DeLong, DeLong, Clarke-Pearson variance estimator."};

_100398 = new DropdownDefinition.Item {Label = "Delong et al.", SuperTip = _100400, _enumValue = ComparisonTask.ComparisonEstimators.DeLong};

_100402 = new FormattedStringDefinition {StringOnly = "Interval estimator for the difference between areas under the ROC curves."};

}
internal void Part39(){
_100396 = new DropdownDefinition {VariableId = 100396, ItemSize = DropdownDefinition.ItemSizes.ExactFit, Items = new DropdownDefinition.Item[]{_100398}, Label = "Method", SuperTip = _100402, ValueBinding = "Estimator"};

_100394 = new VerticalLayoutDefinition {Controls = new ElementDefinition[]{_100396}, VariableId = 100394, LeftMargin = 135, ShowErrorsAfter = false, AnchorToBottom = false};

// Groups the separator, the confidence row from Part38 and the method layout under the
// "ParameterEstimate" binding.
_100380 = new VerticalLayoutDefinition {Controls = new ElementDefinition[]{_100382,_100384,_100394}, ValueBinding = "ParameterEstimate", VariableId = 100380, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};

_100404 = new SeparatorDefinition {VariableId = 100404, Size = SeparatorDefinition.Sizes.Large, Rule = true};

_100408 = new FormattedStringDefinition {StringOnly = "Test a hypothesis about the areas under the ROC curves."};

}
internal void Part40(){
_100406 = new CheckBoxDefinition {Label = "Hypothesis test", SuperTip = _100408, ValueBinding = "HypothesisTest", VariableId = 100406};

_100414 = new DropdownDefinition.Item {Label = "Z", _enumValue = ComparisonTask.TestIds.TestZ};

_100416 = new FormattedStringDefinition {StringOnly = "Hypothesis test to test if the difference between areas under the ROC curves. "};

// Only the Z test is listed, so TestId can take just ComparisonTask.TestIds.TestZ from this
// dropdown.
_100412 = new DropdownDefinition {VariableId = 100412, ItemSize = DropdownDefinition.ItemSizes.ExactFit, Items = new DropdownDefinition.Item[]{_100414}, Label = "Test", SuperTip = _100416, ValueBinding = "TestId"};

_100420 = new FormattedStringDefinition {StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."};

}
internal void Part41(){
// It has no Items array. ItemLabel and ItemSupertip name "H0H1Symbolic" and "H0H1Statements" for
// the dropdown's entries.
_100418 = new DropdownDefinition {VariableId = 100418, ItemLabel = "H0H1Symbolic", ItemSupertip = "H0H1Statements", ItemSize = DropdownDefinition.ItemSizes.ExactFit, Label = "Hypotheses", SuperTip = _100420, ValueBinding = "Hypotheses"};

_100426 = new FormattedStringDefinition {StringOnly = "Minimum important difference that is not considered worse. "};

_100424 = new EditNumericDefinition {VariableId = 100424, NumberType = EditNumericDefinition.NumberTypes.Percentage, Label = "Smallest difference", SuperTip = _100426, ValueBinding = "EpsilonValue"};

_100430 = new FormattedStringDefinition {StringOnly = "Minimum important difference between two areas under the curves."};

_100428 = new EditNumericDefinition {VariableId = 100428, NumberType = EditNumericDefinition.NumberTypes.Percentage, Label = "Equivalent difference", SuperTip = _100430, ValueBinding = "EpsilonValue"};

}
internal void Part42(){
_100434 = new FormattedStringDefinition {StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. "};

// Uses the Probability number type, unlike the Percentage editors above, and is 50 wide like the
// confidence level box.
_100432 = new EditNumericDefinition {VariableId = 100432, NumberType = EditNumericDefinition.NumberTypes.Probability, Label = "Significance level", SuperTip = _100434, Width = 50, ValueBinding = "SignificanceLevel"};

_100422 = new VerticalLayoutDefinition {Controls = new ElementDefinition[]{_100424,_100428,_100432}, VariableId = 100422, LeftMargin = 135, ShowErrorsAfter = false, AnchorToBottom = false};

// Gathers the test dropdown, the hypotheses dropdown and the numeric editors from Parts 40 to 42
// under "HypothesisTest".
_100410 = new VerticalLayoutDefinition {Controls = new ElementDefinition[]{_100412,_100418,_100422}, ValueBinding = "HypothesisTest", VariableId = 100410, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};

_100436 = new SeparatorDefinition {VariableId = 100436, Size = SeparatorDefinition.Sizes.Large, Rule = true};

}
internal void Part43(){
_100442 = new FormattedStringDefinition {StringOnly = "Show the variance / covariance matrix of the ROC curves."};

_100440 = new CheckBoxDefinition {Label = "Covariance matrix", SuperTip = _100442, ValueBinding = "ShowCovarianceMatrix", VariableId = 100440};

// LeftMargin is 0 here, unlike the -1 and 135 used by the other layouts.
_100438 = new VerticalLayoutDefinition {Controls = new ElementDefinition[]{_100440}, VariableId = 100438, LeftMargin = 0, ShowErrorsAfter = false, AnchorToBottom = false};

// Assembles the "Comparisons" panel from eight fields set across Part36 to Part43. Its binding is
// the dotted name "AUC.Comparison".
_100360 = new CollapsiblePanelDefinition {Caption = "Comparisons", Controls = new ElementDefinition[]{_100362,_100374,_100380,_100404,_100406,_100410,_100436,_100438}, ValueBinding = "AUC.Comparison", VariableId = 100360, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};

_100452 = new FormattedStringDefinition {StringOnly = "Sensitivity and Specificity against the decision thresholds."};

}
internal void Part44(){
_100450 = new DropdownDefinition.Item {Label = "Sensitivity and Specificity", SuperTip = _100452, _enumValue = DecisionPlotTask.Types.SensitivitySpecificity};

_100456 = new FormattedStringDefinition {StringOnly = "Likelihood ratios against the decision thresholds."};

_100454 = new DropdownDefinition.Item {Label = "Likelihood ratio", SuperTip = _100456, _enumValue = DecisionPlotTask.Types.LikelihoodRatio};

_100460 = new FormattedStringDefinition {StringOnly = "Predictive values against the decision thresholds."};

_100458 = new DropdownDefinition.Item {Label = "Predictive value", SuperTip = _100460, _enumValue = DecisionPlotTask.Types.PredictiveValue};

}
internal void Part45(){
_100464 = new FormattedStringDefinition {StringOnly = "Cost function against the decision thresholds."};

_100462 = new DropdownDefinition.Item {Label = "Cost", SuperTip = _100464, _enumValue = DecisionPlotTask.Types.Cost};

_100466 = new FormattedStringDefinition {StringOnly = "Type of decision plot."};

// The "Plot" dropdown lists four types in this order: sensitivity and specificity, likelihood
// ratio, predictive value, cost. It is bound to "Type".
_100448 = new DropdownDefinition {VariableId = 100448, ItemSize = DropdownDefinition.ItemSizes.ExactFit, Items = new DropdownDefinition.Item[]{_100450,_100454,_100458,_100462}, Label = "Plot", SuperTip = _100466, ValueBinding = "Type"};

// A Normal-size separator with Rule false, unlike the Large ruled separators used between the
// comparison groups.
_100468 = new SeparatorDefinition {VariableId = 100468, Size = SeparatorDefinition.Sizes.Normal, Rule = false};

}
}
}
}
