/*
 * Builds the settings layout for the Fit Y on X section of the method-comparison analysis: a test
 * of the fitted intercept and slope, residual plot options, and linearity checks. Each PartNN
 * method creates element definitions and stores them in fields, and later parts put those fields
 * into the Controls arrays of containers. An array element takes a field's value at the moment the
 * line runs, so the parts must be called in ascending order or a container will hold null
 * children. Part64 joins all the sections into one collapsible panel bound to YonXFit.
 */
using System;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;
using YonXFitTask = IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.YonXFitTask;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation
	{
		#region MethodComparisonAnalysisController
		private sealed partial class MethodComparisonAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Each tooltip string is assigned before the control that reads it, because the
			/// initializer copies the field's current value into SuperTip.
			/// </summary>
			internal void Part54()
			{
				this._80556 = new SeparatorDefinition { VariableId = 80556, Size = SeparatorDefinition.Sizes.Medium, Rule = false };
				this._80560 = new FormattedStringDefinition { StringOnly = "Test the hypotheses that the intercept=0 and the slope=1." };
				this._80558 = new CheckBoxDefinition { Label = "Test parameters", SuperTip = this._80560, ValueBinding = "HypothesisTest", VariableId = 80558 };
				// Student's t is the only test offered; the enum value is carried by _enumValue
				// rather than by the label text.
				this._80566 = new DropdownDefinition.Item { Label = "Student's t", _enumValue = YonXFitTask.TestIds.StudentT };
				this._80568 = new FormattedStringDefinition { StringOnly = "Hypothesis test." };
			}
			internal void Part55()
			{
				// Reads _80566 and _80568, which Part54 assigns, so Part54 must run before this
				// part.
				this._80564 = new DropdownDefinition { VariableId = 80564, ItemSize = DropdownDefinition.ItemSizes.Normal, Items = new[] { this._80566 }, Label = "Test", SuperTip = this._80568, ValueBinding = "TestId" };
				this._80572 = new FormattedStringDefinition { StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis." };
				// No Items array is set here, unlike the test dropdown; instead, ItemLabel and
				// ItemSupertip give the names H0H1Symbolic and H0H1Statements for item labels and
				// tooltips.
				this._80570 = new DropdownDefinition { VariableId = 80570, ItemLabel = "H0H1Symbolic", ItemSupertip = "H0H1Statements", ItemSize = DropdownDefinition.ItemSizes.Normal, Label = "Hypotheses", SuperTip = this._80572, ValueBinding = "Hypotheses" };
				this._80578 = new FormattedStringDefinition { StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. " };
				// A float entry 50 wide; its tooltip marks the significance level as optional.
				this._80576 = new EditNumericDefinition { VariableId = 80576, NumberType = EditNumericDefinition.NumberTypes.Float, Label = "Significance level", SuperTip = this._80578, Width = 50, ValueBinding = "SignificanceLevel" };
			}
			internal void Part56()
			{
				// The significance field gets its own layout with LeftMargin -1, the same
				// arrangement Part63 uses for the linearity test.
				this._80574 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { this._80576 }, VariableId = 80574, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
				// Uses the same ValueBinding as checkbox _80558 and groups the test, hypotheses
				// and significance level under it, indented to margin 140.
				this._80562 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { this._80564, this._80570, this._80574 }, ValueBinding = "HypothesisTest", VariableId = 80562, LeftMargin = 140, ShowErrorsAfter = false, AnchorToBottom = false };
				// _80528, _80520 and _80522 are not assigned in these parts, so they must already
				// be set when Part56 runs; whatever they hold at that moment goes into the arrays.
				this._80526 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { this._80528, this._80556, this._80558, this._80562 }, VariableId = 80526, LeftMargin = 10, ShowErrorsAfter = false, AnchorToBottom = false };
				this._80518 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { this._80520, this._80522, this._80526 }, VariableId = 80518, LeftMargin = 10, ShowErrorsAfter = false, AnchorToBottom = false };
				// This large separator comes between _80518 and the residuals group in the Part64
				// layout.
				this._80580 = new SeparatorDefinition { VariableId = 80580, Size = SeparatorDefinition.Sizes.Large, Rule = false };
			}
			internal void Part57()
			{
				this._80586 = new FormattedStringDefinition { StringOnly = "Plot the residuals to check if the fitted model and assumptions are consistent with the data. " };
				// Bound to ResidualPlot, the same name as layout _80588 in Part60, which holds the
				// residual options.
				this._80584 = new CheckBoxDefinition { Label = "Residual plot", SuperTip = this._80586, ValueBinding = "ResidualPlot", VariableId = 80584 };
				this._80594 = new FormattedStringDefinition { StringOnly = "Residual = predicted - actual response." };
				this._80592 = new DropdownDefinition.Item { Label = "Raw", SuperTip = this._80594, _enumValue = YonXFitTask.ResidualsTask.ResidualTypes.Raw };
				this._80598 = new FormattedStringDefinition { StringOnly = "Residual = predicted - actual response standardized by their standard error." };
			}
			internal void Part58()
			{
				// Standardized is listed only when FitType is one of the four least-squares or
				// Deming fits; Raw has no VisibleBinding, so it is shown for every fit type.
				this._80596 = new DropdownDefinition.Item { Label = "Standardized", SuperTip = this._80598, VisibleBinding = @"FitType==OrdinaryLS or FitType==WeightedLS or FitType==OrdinaryDeming or FitType==WeightedDeming", _enumValue = YonXFitTask.ResidualsTask.ResidualTypes.Standardized };
				this._80600 = new FormattedStringDefinition { StringOnly = "Type of residuals." };
				this._80590 = new DropdownDefinition { VariableId = 80590, ItemSize = DropdownDefinition.ItemSizes.Normal, Items = new[] { this._80592, this._80596 }, Label = "Residuals", SuperTip = this._80600, ValueBinding = "ResidualType" };
				this._80606 = new FormattedStringDefinition { StringOnly = "Plot the residual against X." };
				this._80604 = new DropdownDefinition.Item { Label = "Residual against X", SuperTip = this._80606, _enumValue = YonXFitTask.ResidualsTask.ResidualPlotTask.Types.ResidualsAgainstX };
			}
			internal void Part59()
			{
				this._80610 = new FormattedStringDefinition { StringOnly = "Plot the residual against rank of the distance from the origin." };
				// Shown only when FitType==PassingBablok.
				this._80608 = new DropdownDefinition.Item { Label = "Residual against Rank(D)", SuperTip = this._80610, VisibleBinding = @"FitType==PassingBablok", _enumValue = YonXFitTask.ResidualsTask.ResidualPlotTask.Types.RanksOfPointWeightsAgainstResiduals };
				this._80614 = new FormattedStringDefinition { StringOnly = "Plot the residual against the weighted estimate of the true value." };
				// Shown only for the two Deming fits; for FitType==OrdinaryDeming, the plot
				// dropdown lists Residual against X and this item, but not the Rank(D) item.
				this._80612 = new DropdownDefinition.Item { Label = "Residual against (X + λ * Y) / (1 + λ)", SuperTip = this._80614, VisibleBinding = @"FitType==OrdinaryDeming or FitType==WeightedDeming", _enumValue = YonXFitTask.ResidualsTask.ResidualPlotTask.Types.RanksOfPointWeightsAgainstResiduals };
				this._80616 = new FormattedStringDefinition { StringOnly = "Type of residual plot." };
			}
			internal void Part60()
			{
				// Items whose VisibleBinding fails drop out of the list. With
				// FitType==PassingBablok, only Residual against X and Residual against Rank(D) are
				// left.
				this._80602 = new DropdownDefinition { VariableId = 80602, ItemSize = DropdownDefinition.ItemSizes.Normal, Items = new[] { this._80604, this._80608, this._80612 }, Label = "Plot", SuperTip = this._80616, ValueBinding = "Type" };
				this._80618 = new SeparatorDefinition { VariableId = 80618, Size = SeparatorDefinition.Sizes.Small, Rule = false };
				this._80622 = new FormattedStringDefinition { StringOnly = "Plot a histogram of the residuals." };
				this._80620 = new CheckBoxDefinition { Label = "Histogram of residuals", SuperTip = this._80622, ValueBinding = "Histogram", VariableId = 80620 };
				// Children are the residual type, plot type, a small separator and the histogram
				// checkbox, indented to margin 140 under the ResidualPlot binding.
				this._80588 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { this._80590, this._80602, this._80618, this._80620 }, ValueBinding = "ResidualPlot", VariableId = 80588, LeftMargin = 140, ShowErrorsAfter = false, AnchorToBottom = false };
			}
			internal void Part61()
			{
				// Groups the residual plot checkbox with its options under the Residuals binding,
				// at margin 10.
				this._80582 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { this._80584, this._80588 }, ValueBinding = "Residuals", VariableId = 80582, LeftMargin = 10, ShowErrorsAfter = false, AnchorToBottom = false };
				this._80624 = new SeparatorDefinition { VariableId = 80624, Size = SeparatorDefinition.Sizes.Large, Rule = false };
				this._80630 = new FormattedStringDefinition { StringOnly = "Plot the cumulative sum of the deviations above and below the regression fit line." };
				this._80628 = new CheckBoxDefinition { Label = "Cusum linearity plot", SuperTip = this._80630, ValueBinding = "CusumPlot", VariableId = 80628 };
				this._80634 = new FormattedStringDefinition { StringOnly = "Test the hypothesis that the data are modeled by a linear function." };
			}
			internal void Part62()
			{
				// The binding name HypothesisTest is also used by _80558. The two sit in different
				// containers: this one under _80626, bound to Linearity, and the other under
				// _80526.
				this._80632 = new CheckBoxDefinition { Label = "Test linearity", SuperTip = this._80634, ValueBinding = "HypothesisTest", VariableId = 80632 };
				// Kolmogorov-Smirnov is the only linearity test, taken from LinearityTask.TestIds.
				this._80640 = new DropdownDefinition.Item { Label = "Kolmogorov-Smirnov", _enumValue = YonXFitTask.LinearityTask.TestIds.KolmogorovSmirnov };
				this._80642 = new FormattedStringDefinition { StringOnly = "Hypothesis test." };
				this._80638 = new DropdownDefinition { VariableId = 80638, ItemSize = DropdownDefinition.ItemSizes.Normal, Items = new[] { this._80640 }, Label = "Test", SuperTip = this._80642, ValueBinding = "TestId" };
				this._80646 = new FormattedStringDefinition { StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis." };
			}
			internal void Part63()
			{
				// Built the same way as _80570, with item labels and tooltips given by name.
				this._80644 = new DropdownDefinition { VariableId = 80644, ItemLabel = "H0H1Symbolic", ItemSupertip = "H0H1Statements", ItemSize = DropdownDefinition.ItemSizes.Normal, Label = "Hypotheses", SuperTip = this._80646, ValueBinding = "Hypotheses" };
				this._80652 = new FormattedStringDefinition { StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. " };
				this._80650 = new EditNumericDefinition { VariableId = 80650, NumberType = EditNumericDefinition.NumberTypes.Float, Label = "Significance level", SuperTip = this._80652, Width = 50, ValueBinding = "SignificanceLevel" };
				this._80648 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { this._80650 }, VariableId = 80648, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
				// Built the same way as _80562, grouping test, hypotheses and significance level
				// at margin 140.
				this._80636 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { this._80638, this._80644, this._80648 }, ValueBinding = "HypothesisTest", VariableId = 80636, LeftMargin = 140, ShowErrorsAfter = false, AnchorToBottom = false };
			}
			internal void Part64()
			{
				// The cusum checkbox, the test checkbox and the test options sit side by side
				// under the Linearity binding.
				this._80626 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { this._80628, this._80632, this._80636 }, ValueBinding = "Linearity", VariableId = 80626, LeftMargin = 10, ShowErrorsAfter = false, AnchorToBottom = false };
				// Sets the order of the sections at margin 140; the large separators _80580 and
				// _80624 divide the parameter, residuals and linearity groups. Every field listed
				// must already be assigned, which needs all earlier parts.
				this._80364 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { this._80366, this._80376, this._80386, this._80424, this._80438, this._80518, this._80580, this._80582, this._80624, this._80626 }, VariableId = 80364, LeftMargin = 140, ShowErrorsAfter = false, AnchorToBottom = false };
				this._80338 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { this._80340, this._80364 }, VariableId = 80338, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
				// The root of this tree: a collapsible panel captioned Fit Y on X and bound to
				// YonXFit.
				this._80336 = new CollapsiblePanelDefinition { Caption = "Fit Y on X", Controls = new ElementDefinition[] { this._80338 }, ValueBinding = "YonXFit", VariableId = 80336, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
				// This string is not read by any control built in these parts.
				this._80664 = new FormattedStringDefinition { StringOnly = "Difference between the two methods." };
			}
		}
		#endregion
	}
}
