/*
 * Builds part of the diagnostic performance dialog's control tree as plain definition objects. It
 * covers the dot plot options inside the Descriptives panel, the ROC plot options, and the
 * area-under-curve estimate and hypothesis test settings. Each PartNN method assigns fields, and
 * later fields read earlier ones, so the methods must run in ascending order: Part24 reads items
 * set in Part23, and Part25 reads the dropdown set in Part24. Each definition takes its tooltip
 * from a FormattedStringDefinition assigned just before it. Where a VariableId is set, it equals
 * the number in the field's own name.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using IxmeRa.Stdlib;
    using IxmeRa.UI.Windows.XML.Elements;
    using AUCTask = IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask;
    using DotPlot = IxmeRa.Statistics.Plots.UnivariatePlot.DotPlot;

    public partial class Initialisation : IxmeRa.ExcelAddin.Addin.IInitialisation
    {
        private sealed partial class DiagnosticPerformanceAnalysisControllerUIBuilder
        {


        /// <summary>
        /// Sets the dot plot checkbox and its tooltip, then starts the layout dropdown's items; the
        /// third item and the dropdown itself follow in Part24.
        /// </summary>
        internal void Part23() {
_100242 =
new FormattedStringDefinition { StringOnly = @"Plot the observed values." }
;
// Binds to "UnivariatePlot.DotPlot", the same path later used as the binding of the indented dot
// plot options layout in Part25.
_100240 =
new CheckBoxDefinition
{
Label = @"Dot plot",
SuperTip = _100242,
ValueBinding = @"UnivariatePlot.DotPlot",
VariableId = 100240
};
_100250 =
new FormattedStringDefinition { StringOnly = @"Randomly space the points to avoid overlapping points." }
;
// A dropdown item maps its label and image to a DotPlot.Layouts value through _enumValue; choosing
// it writes that enum value to the dropdown's binding.
_100248 =
new DropdownDefinition.Item
{
Label = @"Jitter",
SuperTip = _100250,
Image = @"DotJitter",
_enumValue = DotPlot.Layouts.Jitter
}
;
_100254 =
new FormattedStringDefinition { StringOnly = @"Align the points." }
;
}
/// <summary>
/// Finishes the three layout items and builds the Layout dropdown from _100248 (set in Part23),
/// _100252 and _100256.
/// </summary>
internal void Part24() {
_100252 =
new DropdownDefinition.Item
{
Label = @"Align",
SuperTip = _100254,
Image = @"DotAlign",
_enumValue = DotPlot.Layouts.Align
}
;
_100258 =
new FormattedStringDefinition { StringOnly = @"Spread the data uniformly to avoid overlapping points." }
;
// Third layout choice; its position in the Items array below sets its place in the list: Jitter,
// Align, Spread.
_100256 =
new DropdownDefinition.Item
{
Label = @"Spread",
SuperTip = _100258,
Image = @"DotSpread",
_enumValue = DotPlot.Layouts.Spread
}
;
_100260 =
new FormattedStringDefinition { StringOnly = @"Layout of the points on the dot plot." }
;
// Binds to "Layout" with no prefix, so it resolves relative to the enclosing layout's binding
// "UnivariatePlot.DotPlot" set in Part25.
_100246 =
new DropdownDefinition
{
VariableId = 100246,
ItemSize = DropdownDefinition.ItemSizes.Large,
Items = new DropdownDefinition.Item[] {
 _100248,  _100252,  _100256},
Label = @"Layout",
SuperTip = _100260,
ValueBinding = @"Layout"
}
;
}
/// <summary>
/// Assembles the dot plot block and closes the Descriptives panel, so _100246 from Part24 and
/// _100124, _100164 and _100166 must be assigned before this runs.
/// </summary>
internal void Part25() {
_100264 =
new FormattedStringDefinition { StringOnly = @"Label the points on the dot plot using the case label, if set, otherwise the observed value." }
;
_100262 =
new CheckBoxDefinition
{
Label = @"Label points",
SuperTip = _100264,
ValueBinding = @"LabelObservations",
VariableId = 100262
}
;
// Groups Layout and Label points under the dot plot binding, indented 80 units under the checkbox.
_100244 =
new VerticalLayoutDefinition
{
Controls = new ElementDefinition[] {
 _100246,  _100262},
ValueBinding = @"UnivariatePlot.DotPlot",
VariableId = 100244,
LeftMargin = 80,
ShowErrorsAfter = false,
AnchorToBottom = false
}
;
// Pairs the checkbox with its options block.
_100238 =
new VerticalLayoutDefinition
{
Controls = new ElementDefinition[] {
 _100240,  _100244},
VariableId = 100238,
LeftMargin = -1,
ShowErrorsAfter = false,
AnchorToBottom = false
}
;
// Collapsible Descriptives panel; the dot plot group _100238 is its last child, after the three
// controls held in _100124, _100164 and _100166.
_100122 =
new CollapsiblePanelDefinition
{
Controls = new ElementDefinition[] {
 _100124,  _100164,  _100166,  _100238},
ValueBinding = @"Descriptives",
VariableId = 100122,
LeftMargin = -1,
ShowErrorsAfter = false,
AnchorToBottom = false,
Caption = @"Descriptives"
}
;
}
/// <summary>
/// Starts the ROC plot options with a plot-type dropdown that offers a single choice, TPF against
/// FPF.
/// </summary>
internal void Part26() {
_100274 =
new FormattedStringDefinition { StringOnly = @"Sensitivity against 1-specificity for all possible decision thresholds." }
;
_100272 =
new DropdownDefinition.Item
{
Label = @"TPF (Sensitivity) against FPF (1-Specificity)",
SuperTip = _100274,
_enumValue = AUCTask.ROCPlotTask.Types.TPF_vs_FPF
}
;
_100276 =
new FormattedStringDefinition { StringOnly = @"Type of ROC plot." }
;
// Only one item exists, so this dropdown always selects TPF_vs_FPF.
_100270 =
new DropdownDefinition
{
VariableId = 100270,
ItemSize = DropdownDefinition.ItemSizes.Large,
Items = new DropdownDefinition.Item[] {
 _100272},
Label = @"Plot",
SuperTip = _100276,
ValueBinding = @"Type"
}
;
_100284 =
new FormattedStringDefinition { StringOnly = @"Sensitivity (TFP) vertical axis and 1-Specificity (FPF) horizontal axis." }
;
}
/// <summary>
/// Builds the Axes dropdown with two choices: plain TPF/FPF axes, or those plus FNF/TNF on the
/// opposite sides.
/// </summary>
internal void Part27() {
_100282 =
new DropdownDefinition.Item
{
Label = @"TPF vs FPF",
SuperTip = _100284,
_enumValue = AUCTask.ROCPlotTask.AxesTypes.TPF_vs_FPF
}
;
_100288 =
new FormattedStringDefinition { StringOnly = @"Sensitivity (TFP) left vertical, 1-Specificity (FPF) bottom horizontal, 1-sensitivity (FNF) right vertical, and specificity (TNF) top horizontal axes." }
;
_100286 =
new DropdownDefinition.Item
{
Label = @"TPF vs FPF and FNF vs TNF",
SuperTip = _100288,
_enumValue = AUCTask.ROCPlotTask.AxesTypes.TPF_vs_FPF_and_FNF_vs_TNF
}
;
_100290 =
new FormattedStringDefinition { StringOnly = @"Axes to show." }
;
// Binds "Axes" to an AxesTypes value, separate from the plot Type chosen above.
_100280 =
new DropdownDefinition
{
VariableId = 100280,
ItemSize = DropdownDefinition.ItemSizes.Large,
Items = new DropdownDefinition.Item[] {
 _100282,  _100286},
Label = @"Axes",
SuperTip = _100290,
ValueBinding = @"Axes"
}
;
}
/// <summary>
/// Lays out the ROC plot block under the "ROCPlot" binding, placing the axes dropdown, a small
/// unruled gap and the chance-line checkbox inside it.
/// </summary>
internal void Part28() {
_100292 =
new SeparatorDefinition
{
VariableId = 100292,
Size = SeparatorDefinition.Sizes.Tiny,
Rule = false
}
;
_100296 =
new FormattedStringDefinition { StringOnly = @"Show the chance diagonal line (ability to discriminate no better 50/50)." }
;
_100294 =
new CheckBoxDefinition
{
Label = @"No discrimination line",
SuperTip = _100296,
ValueBinding = @"ShowNoDiscrimination",
VariableId = 100294
}
;
// Indented 60 units under the Plot dropdown, with Axes, spacer and checkbox stacked in that order.
_100278 =
new VerticalLayoutDefinition
{
Controls = new ElementDefinition[] {
 _100280,  _100292,  _100294},
VariableId = 100278,
LeftMargin = 60,
ShowErrorsAfter = false,
AnchorToBottom = false
}
;
// The Type and Axes bindings resolve under "ROCPlot".
_100268 =
new VerticalLayoutDefinition
{
Controls = new ElementDefinition[] {
 _100270,  _100278},
ValueBinding = @"ROCPlot",
VariableId = 100268,
LeftMargin = -1,
ShowErrorsAfter = false,
AnchorToBottom = false
}
;
}
/// <summary>
/// Opens the parameter estimate section with a ruled medium separator and the AUC estimator
/// dropdown.
/// </summary>
internal void Part29() {
_100298 =
new SeparatorDefinition
{
VariableId = 100298,
Size = SeparatorDefinition.Sizes.Medium,
Rule = true
}
;
_100306 =
new FormattedStringDefinition { StringOnly = @"Non-parametric trapezoidal estimator based on the Mann-Whitney U statistic." }
;
_100304 =
new DropdownDefinition.Item
{
Label = @"Wilcoxon-Mann-Whitney (θ)",
SuperTip = _100306,
_enumValue = AUCTask.Estimators.WilcoxonMannWhitney
}
;
_100308 =
new FormattedStringDefinition { StringOnly = @"Estimator for the under the ROC curve." }
;
// Offers only the Wilcoxon-Mann-Whitney estimator.
_100302 =
new DropdownDefinition
{
VariableId = 100302,
ItemSize = DropdownDefinition.ItemSizes.Large,
Items = new DropdownDefinition.Item[] {
 _100304},
Label = @"AUC estimator",
SuperTip = _100308,
ValueBinding = @"Estimator"
}
;
}
/// <summary>
/// Builds the confidence level box and the confidence bounds dropdown, which Part31 places side by
/// side.
/// </summary>
internal void Part30() {
_100310 =
new SeparatorDefinition
{
VariableId = 100310,
Size = SeparatorDefinition.Sizes.Tiny,
Rule = false
}
;
_100316 =
new FormattedStringDefinition { StringOnly = @"Optional. Compute a confidence interval for the parameter." }
;
// Entry uses the Percentage01 number type and binds to ConfidenceLevel; per its tooltip it is
// optional.
_100314 =
new EditNumericDefinition
{
VariableId = 100314,
NumberType = EditNumericDefinition.NumberTypes.Percentage01,
Label = @"Confidence interval",
SuperTip = _100316,
Width = 50,
ValueBinding = @"ConfidenceLevel"
}
;
_100320 =
new FormattedStringDefinition { StringOnly = @"Confidence bounds to compute." }
;
// Unlike the other dropdowns here, it lists no Items and sets ItemLabel to "Symbolic" instead.
_100318 =
new DropdownDefinition
{
VariableId = 100318,
ItemLabel = @"Symbolic",
ItemSize = DropdownDefinition.ItemSizes.Large,
SuperTip = _100320,
ValueBinding = @"ConfidenceBounds"
}
;
}
/// <summary>
/// Places the confidence inputs in one row and builds the interval method dropdown.
/// </summary>
internal void Part31() {
// ShowErrorsAfter is true only on this row among the layouts in this file, and its 135-unit indent
// matches the layouts in Part32 and Part34.
_100312 =
new HorizontalLayoutDefinition
{
VariableId = 100312,
Controls = new ElementDefinition[] {
 _100314,  _100318},
Gap = 2,
LeftMargin = 135,
ShowErrorsAfter = true,
AnchorToBottom = false
}
;
// Uses a regular string literal so the \r\n pairs become paragraph breaks in the tooltip.
_100328 =
new FormattedStringDefinition { StringOnly = "Asymptotic confidence interval using the DeLong, DeLong, Clarke-Pearson variance estimator.\r\n\r\nIt is recommended to have 30 subjects with and 30 without the condition to provide adequate coverage, and up to 150 of each condition for a large AUC (0.95)." }
;
_100326 =
new DropdownDefinition.Item
{
Label = @"Delong et al.",
SuperTip = _100328,
_enumValue = AUCTask.ParameterEstimateTask.ComputationMethods.Symbolic
}
;
_100330 =
new FormattedStringDefinition { StringOnly = @"Interval estimator for the area under the ROC curve." }
;
_100324 =
new DropdownDefinition
{
VariableId = 100324,
ItemSize = DropdownDefinition.ItemSizes.Large,
Items = new DropdownDefinition.Item[] {
 _100326},
Label = @"Method",
SuperTip = _100330,
ValueBinding = @"ComputationMethod"
}
;
}
/// <summary>
/// Closes the parameter estimate section and starts the hypothesis test section.
/// </summary>
internal void Part32() {
_100322 =
new VerticalLayoutDefinition
{
Controls = new ElementDefinition[] {
 _100324},
VariableId = 100322,
LeftMargin = 135,
ShowErrorsAfter = false,
AnchorToBottom = false
}
;
// Estimator, spacer, confidence row and method bind under "ParameterEstimate", in that order.
_100300 =
new VerticalLayoutDefinition
{
Controls = new ElementDefinition[] {
 _100302,  _100310,  _100312,  _100322},
ValueBinding = @"ParameterEstimate",
VariableId = 100300,
LeftMargin = -1,
ShowErrorsAfter = false,
AnchorToBottom = false
}
;
_100332 =
new SeparatorDefinition
{
VariableId = 100332,
Size = SeparatorDefinition.Sizes.Medium,
Rule = true
}
;
_100336 =
new FormattedStringDefinition { StringOnly = @"Test if the AUC of a diagnostic test is greater than 0.5 (no discrimination)." }
;
_100334 =
new CheckBoxDefinition
{
Label = @"Hypothesis test",
SuperTip = _100336,
ValueBinding = @"HypothesisTest",
VariableId = 100334
}
;
}
/// <summary>
/// Builds the test dropdown, which offers only Z, and the hypotheses dropdown.
/// </summary>
internal void Part33() {
_100342 =
new DropdownDefinition.Item
{
Label = @"Z",
_enumValue = AUCTask.TestIds.Z
}
;
_100344 =
new FormattedStringDefinition { StringOnly = @"Hypothesis test to test if the area under the ROC curve is equal to a hypothesized value." }
;
_100340 =
new DropdownDefinition
{
VariableId = 100340,
ItemSize = DropdownDefinition.ItemSizes.Large,
Items = new DropdownDefinition.Item[] {
 _100342},
Label = @"Test",
SuperTip = _100344,
ValueBinding = @"TestId"
}
;
_100348 =
new FormattedStringDefinition { StringOnly = @"Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis." }
;
// Lists no Items; ItemLabel and ItemSupertip name "H0H1Symbolic" and "H0H1Statements".
_100346 =
new DropdownDefinition
{
VariableId = 100346,
ItemLabel = @"H0H1Symbolic",
ItemSupertip = @"H0H1Statements",
ItemSize = DropdownDefinition.ItemSizes.Large,
Label = @"Hypotheses",
SuperTip = _100348,
ValueBinding = @"Hypotheses"
}
;
}
/// <summary>
/// Builds the hypothesized AUC and significance level inputs and stacks them in one block.
/// </summary>
internal void Part34() {
_100354 =
new FormattedStringDefinition { StringOnly = @"Hypothesized area under the ROC curve under the null hypothesis." }
;
_100352 =
new EditNumericDefinition
{
VariableId = 100352,
NumberType = EditNumericDefinition.NumberTypes.Percentage01,
Label = @"Hypothesized value",
SuperTip = _100354,
Width = 50,
ValueBinding = @"HypothesizedValue"
}
;
_100358 =
new FormattedStringDefinition { StringOnly = @"Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. " }
;
// Uses Percentage02, unlike the Percentage01 boxes for confidence level and hypothesized value.
_100356 =
new EditNumericDefinition
{
VariableId = 100356,
NumberType = EditNumericDefinition.NumberTypes.Percentage02,
Label = @"Significance level",
SuperTip = _100358,
Width = 50,
ValueBinding = @"SignificanceLevel"
}
;
// Indented 135 units, matching the confidence and method rows of the estimate section.
_100350 =
new VerticalLayoutDefinition
{
Controls = new ElementDefinition[] {
 _100352,  _100356},
VariableId = 100350,
LeftMargin = 135,
ShowErrorsAfter = false,
AnchorToBottom = false
}
;
}
}
}
}
