/*
 * Builds, one field at a time, the definition objects for part of the reference interval analysis
 * form: dropdown items with their tooltip strings, dropdowns, numeric edit boxes, buttons,
 * separators and nested layouts. Each PartNN method assigns fields of the enclosing builder, and
 * later methods place fields set by earlier ones into Items and Controls arrays, so the methods
 * must run in ascending order. An array initializer reads each field's value when the array is
 * built, so a field assigned afterwards will not show up in that array. Part54 closes the
 * "Reference Limits" collapsible panel, and Part55 builds the reference level box and the
 * existing-limits row.
 */
using System.Drawing;
using IxmeRa.Analyses.ReferenceInterval.Tasks;
using IxmeRa.Stdlib;
using IxmeRa.Analyses;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
   public partial class Initialisation : Addin.IInitialisation {
		private sealed partial class ReferenceIntervalAnalysisControllerUIBuilder { 
			/// <summary>
			/// Builds the "Transformed" and "Transformed, Reflected" Distribution items, then the
			/// tooltip text that Part46 attaches to the "Untransformed, Reflected" item.
			/// </summary>
			internal void Part45() { 
// Each tooltip is assigned before the item that uses it, because the item's SuperTip reads the
// field when the item is constructed.
_110468 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "Transformed distribution and then back-transform to the original scale."
};
_110466 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
Label = "Transformed", 
SuperTip = _110468, 
_enumValue = IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.ParameterEstimateTask.Distributions.Transformed
};
_110472 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "Lower limit on the transformed distribution and back-transform to the original scale; upper limit on a distribution with the upper half reflected around the median to force symmetry on the distribution."
};
// VisibleBinding ties this item to the Estimator value. This one requires only BiweightQuantile,
// while the untransformed reflected item in Part46 also requires Type==Interval.
_110470 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
Label = "Transformed, Reflected", 
SuperTip = _110472, 
VisibleBinding = "Estimator==BiweightQuantile", 
_enumValue = IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.ParameterEstimateTask.Distributions.TransformedReflected
};
_110476 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "Lower limit on the untransformed distribution using an ordinary quantile; upper limit on a distribution with the upper half reflected around the median to force symmetry on the distribution."
};
			} 
			internal void Part46() { 
// Uses _110476, which Part45 assigned, so Part45 must run first.
_110474 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
Label = "Untransformed, Reflected", 
SuperTip = _110476, 
VisibleBinding = "Estimator==BiweightQuantile and Type==Interval", 
_enumValue = IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.ParameterEstimateTask.Distributions.UntransformedReflected
};
_110478 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "Distribution to compute the reference limits on."
};
// The dropdown shows the four items in this order. _110462 is assigned before this method runs.
// The selected item's _enumValue, a Distributions member, is what goes to the "Distribution"
// binding.
_110460 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() {
VariableId = 110460, 
ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal, 
Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {_110462, _110466, _110470, _110474}, 
Label = "Distribution", 
SuperTip = _110478, 
ValueBinding = "Distribution"
};
// The text is stored exactly as written, including its leading spaces and CRLF pairs.
_110484 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "                  Harrell-Davis non-parametric quantile estimator.\r\n\r\n                  Note that the Harrell-Davis quantile estimator is the limit of a bootstrap average of the (N+1)p quantile as the number of bootstrap samples becomes infinitely large.\r\n\r\n                "
};
_110482 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
Label = "Harrell-Davis quantile", 
SuperTip = _110484, 
_enumValue = IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.Estimators.HarrellDavisQuantile
};
			} 
			internal void Part47() { 
_110488 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "Bootstrapped non-parametric quantile estimator."
};
_110486 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
Label = "Bootstrap quantile", 
SuperTip = _110488, 
_enumValue = IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.Estimators.BootstrapQuantile
};
_110490 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "Estimator to estimate the lower reference limit."
};
// Lower-limit estimator, bound to "Estimator2" rather than to the "Estimator" value that the
// VisibleBinding conditions above test. It lists the Harrell-Davis item from Part46 and the
// bootstrap item built just above.
_110480 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() {
VariableId = 110480, 
ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal, 
Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {_110482, _110486}, 
Label = "Estimator (lower limit)", 
SuperTip = _110490, 
ValueBinding = "Estimator2"
};
_110496 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "                  Linear interpolation of the approximate medians for the order statistics.\r\n\r\n                  Has many excellent properties and is approximately median-unbiased regardless of the distribution.\r\n\r\n                "
};
			} 
			internal void Part48() { 
// Builds the three quantile computation items. Each label is the formula for the
// QuantileComputationMethods member that the item stores.
_110494 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
Label = "(N+1/3)p+1/3", 
SuperTip = _110496, 
_enumValue = IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.ParameterEstimateTask.QuantileComputationMethods.NPlusThirdPPlusThird
};
_110500 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "                  Linear interpolation of the expectations for the order statistics for the uniform distribution on [0, 1].\r\n\r\n                  Has many excellent properties and is the method recommended by the IFCC/CLSI.\r\n\r\n                "
};
_110498 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
Label = "(N+1)p", 
SuperTip = _110500, 
_enumValue = IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.ParameterEstimateTask.QuantileComputationMethods.NPlusOneP
};
_110504 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "                  Piecewise linear function where the knots are the values midway through the steps of the empirical distribution.\r\n\r\n                  Has many excellent properties and performs well in many studies producing the lowest RMSE, but lacks justification on the basis of an estimation argument.\r\n\r\n                "
};
_110502 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
Label = "Np+1/2", 
SuperTip = _110504, 
_enumValue = IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.ParameterEstimateTask.QuantileComputationMethods.NpPlusHalf
};
			} 
			internal void Part49() { 
_110506 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "Quantile estimator"
};
// Method dropdown listing the three items from Part48 in the same order as they were built.
_110492 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() {
VariableId = 110492, 
ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal, 
Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {_110494, _110498, _110502}, 
Label = "Method", 
SuperTip = _110506, 
ValueBinding = "QuantileComputationMethod"
};
// Stacks _110448 (assigned earlier), the Distribution, lower-limit Estimator and Method dropdowns
// at LeftMargin 130, the same indent used by the confidence group (_110510) and the bootstrap
// group (_110532).
_110446 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {
Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {_110448, _110460, _110480, _110492}, 
VariableId = 110446, 
LeftMargin = 130, 
ShowErrorsAfter = false, 
AnchorToBottom = false
};
// Normal-size separator with Rule false, placed between the estimation group and the confidence
// group in Part54.
_110508 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() {
VariableId = 110508, 
Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Normal, 
Rule = false
};
_110516 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "Optional. Compute a confidence interval for the parameter."
};
			} 
			internal void Part50() { 
// Confidence level as a real number. Unlike Replications in Part53, AllowNegative is not set here.
_110514 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() {
VariableId = 110514, 
NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Real, 
Label = "Confidence interval", 
SuperTip = _110516, 
Width = 50, 
ValueBinding = "ConfidenceLevel"
};
_110520 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "Confidence bounds to compute."
};
// Unlike the other dropdowns in this file, no Items array and no Label are assigned. ItemLabel is
// set to "Symbolic" instead.
_110518 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() {
VariableId = 110518, 
ItemLabel = "Symbolic", 
ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal, 
SuperTip = _110520, 
ValueBinding = "ConfidenceBounds"
};
// Places the confidence level box and the bounds dropdown side by side, 2 apart, with
// ShowErrorsAfter true, as in the replications/seed row.
_110512 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition() {
VariableId = 110512, 
Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {_110514, _110518}, 
Gap = 2, 
LeftMargin = -1, 
ShowErrorsAfter = true, 
AnchorToBottom = false
};
_110526 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "Quantiles of the distribution of estimates computed by repeatedly resampling the original sample a large number of times and computing the estimate for each sample."
};
			} 
			internal void Part51() { 
_110524 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
Label = "Bootstrap (quantile)", 
SuperTip = _110526, 
_enumValue = IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.ParameterEstimateTask.CIComputationMethods.BootstrapQuantile
};
_110528 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "Interval estimator"
};
// Interval estimator dropdown with a single item, bootstrap quantile, bound to
// "CIComputationMethod".
_110522 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() {
VariableId = 110522, 
ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal, 
Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {_110524}, 
Label = "Method", 
SuperTip = _110528, 
ValueBinding = "CIComputationMethod"
};
// Confidence group: the level/bounds row above the interval method dropdown.
_110510 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {
Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {_110512, _110522}, 
VariableId = 110510, 
LeftMargin = 130, 
ShowErrorsAfter = false, 
AnchorToBottom = false
};
// The only Bold separator here. Part54 places it between the confidence group and the bootstrap
// group.
_110530 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() {
VariableId = 110530, 
Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Bold, 
Rule = false
};
			} 
			internal void Part52() { 
// Two buttons with the same label and no SuperTip. The left-right align layout below holds them in
// this order.
_110536 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition() {
VariableId = 110536, 
Label = "Bootstrap..."
};
_110538 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition() {
VariableId = 110538, 
Label = "Bootstrap..."
};
_110534 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLeftRightAlignLayoutDefinition() {
VariableId = 110534, 
Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {_110536, _110538}, 
LeftMargin = -1, 
ShowErrorsAfter = false, 
AnchorToBottom = false
};
_110540 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() {
VariableId = 110540, 
Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Normal, 
Rule = false
};
_110546 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "Number of random samples to draw for bootstrap procedures."
};
			} 
			internal void Part53() { 
// Replications is a Real field with AllowNegative false, so negative counts are turned away at
// entry.
_110544 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() {
VariableId = 110544, 
NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Real, 
AllowNegative = false, 
Label = "Replications", 
SuperTip = _110546, 
Width = 50, 
ValueBinding = "BootstrapReplications"
};
_110550 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "Seed for random samples to draw for bootstrap procedures."
};
// Seed box is 70 wide against 50 for the other numeric boxes, and does not set AllowNegative.
_110548 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() {
VariableId = 110548, 
NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Real, 
Label = "Seed", 
SuperTip = _110550, 
Width = 70, 
ValueBinding = "Seed"
};
// Replications and Seed share one row with a gap of 10, wider than the gap of 2 in the confidence
// row.
_110542 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition() {
VariableId = 110542, 
Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {_110544, _110548}, 
Gap = 10, 
LeftMargin = -1, 
ShowErrorsAfter = true, 
AnchorToBottom = false
};
// Bootstrap group: the button row, a normal separator, then the replications/seed row.
_110532 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {
Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {_110534, _110540, _110542}, 
VariableId = 110532, 
LeftMargin = 130, 
ShowErrorsAfter = false, 
AnchorToBottom = false
};
			} 
			internal void Part54() { 
// Parameter estimate layout with six children in display order: _110422 (assigned earlier), the
// estimation group, a separator, the confidence group, the bold separator and the bootstrap group.
// ValueBinding "ParameterEstimate" is set on this layout itself.
_110420 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {
Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {_110422, _110446, _110508, _110510, _110530, _110532}, 
ValueBinding = "ParameterEstimate", 
VariableId = 110420, 
LeftMargin = 0, 
ShowErrorsAfter = false, 
AnchorToBottom = false
};
// Combines _110396, _110408 and _110418 (all assigned earlier) with the parameter estimate layout
// just built.
_110394 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {
Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {_110396, _110408, _110418, _110420}, 
VariableId = 110394, 
LeftMargin = -1, 
ShowErrorsAfter = false, 
AnchorToBottom = false
};
// The collapsible panel holds only the combined layout. Its binding is "ReferenceInterval".
_110392 = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition() {
Caption = "Reference Limits", 
Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {_110394}, 
ValueBinding = "ReferenceInterval", 
VariableId = 110392, 
LeftMargin = -1, 
ShowErrorsAfter = false, 
AnchorToBottom = false
};
_110560 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "Proportion of the reference distribution expected to be inside the reference interval."
};
// Reference level is bound to "ReferenceLevel". It is a Real box with no AllowNegative setting.
_110558 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() {
VariableId = 110558, 
NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Real, 
Label = "Reference level", 
SuperTip = _110560, 
Width = 50, 
ValueBinding = "ReferenceLevel"
};
			} 
			internal void Part55() { 
_110566 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "Optional. Lower reference limit of an existing measurement procedure."
};
// The lower box carries the "Reference interval" label and the upper box carries "to", so the row
// reads as one range.
_110564 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() {
VariableId = 110564, 
NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Real, 
Label = "Reference interval", 
SuperTip = _110566, 
Width = 50, 
ValueBinding = "LowerLimit"
};
_110570 = new IxmeRa.Stdlib.FormattedStringDefinition() {
StringOnly = "Optional. Upper reference limit for an existing measurement procedure."
};
_110568 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() {
VariableId = 110568, 
NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Real, 
Label = "to", 
SuperTip = _110570, 
Width = 50, 
ValueBinding = "UpperLimit"
};
// Lower and upper limit boxes with a gap of 2 at LeftMargin 120, while the option groups above use
// 130.
_110562 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition() {
VariableId = 110562, 
Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {_110564, _110568}, 
Gap = 2, 
LeftMargin = 120, 
ShowErrorsAfter = true, 
AnchorToBottom = false
};
			} 
		} 
	} 
}
