/*
 * Builds part of the distribution-analysis dialog as a tree of element definitions: the rest of
 * the Location panel, the whole Dispersion panel, the task list holding six collapsible panels,
 * and the start of the frequency-table options. Each PartNN method assigns fields bottom-up:
 * supertip strings and leaf controls first, then layouts whose Controls arrays read those fields,
 * then panels that read the layouts. An array initializer reads each field's value when it runs,
 * so the methods must run in ascending order and each statement must follow the ones it reads. A
 * parent built too early would store its child's default value. Controls link to model properties
 * through ValueBinding names, and VariableId repeats each field's numeric suffix.
 */
using IxmeRa.Stdlib;
using static IxmeRa.UI.Windows.XML.UIDefinition;
namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation
    {
        private sealed partial class DistributionAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Finishes the Location panel's hypothesis-test block and begins its population-SD
            /// input. _120702 reads _120704, _120708 and _120718, so those fields must already be
            /// assigned when this method runs.
            /// </summary>
            internal void Part71()
            {
                // An indented inner layout with LeftMargin 120. Across this file, indented layouts
                // use 120 and the layouts that enclose them use -1.
                this._120702 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
        _120704,
        _120708,
        _120718},
                    VariableId = 120702,
                    LeftMargin = 120,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false,
                };
                // Wraps the block just built together with _120678 and _120698. It must come after
                // _120702, or its Controls array would store _120702's prior value. It binds
                // HypothesisTest, the same name the Dispersion panel's checkbox and test block use
                // later.
                this._120676 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
        _120678,
        _120698,
        _120702},
                    ValueBinding = "HypothesisTest",
                    VariableId = 120676,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false,
                };
                // A medium separator with a drawn rule, the same settings used between the
                // estimate and test blocks of the Dispersion panel. The small separators further
                // down set Rule to false.
                this._120722 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 120722,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Medium,
                    Rule = true,
                };
                this._120730 = new FormattedStringDefinition()
                {
                    StringOnly = "Standard deviation of the population the sample represents.",
                };
                // A real-number input bound to PopulationSD with negatives disallowed. Its
                // supertip _120730 is assigned on the statement before, so the reference is
                // already filled when this initializer reads it.
                this._120728 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition()
                {
                    VariableId = 120728,
                    NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Real,
                    AllowNegative = false,
                    Label = "Population SD",
                    SuperTip = _120730,
                    ValueBinding = "PopulationSD",
                };
            }

            /// <summary>
            /// Completes the Location panel and starts the Dispersion panel's estimator dropdown.
            /// It reads _120728 from Part71, and _120616, _120672 and _120674 must be assigned
            /// before this runs.
            /// </summary>
            internal void Part72()
            {
                // The indented layout holds only the SD input. Its parent _120724 is unindented,
                // repeating the 120 and -1 margin pairing.
                this._120726 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
        _120728},
                    VariableId = 120726,
                    LeftMargin = 120,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false,
                };
                this._120724 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
        _120726},
                    VariableId = 120724,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false,
                };
                // The Location panel lists six children in display order, ending with the ruled
                // separator and the population-SD block. It is bound to Location and collected
                // into _120026 in Part79, so it must exist before that statement.
                this._120614 = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition()
                {
                    Caption = "Location",
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
        _120616,
        _120672,
        _120674,
        _120676,
        _120722,
        _120724},
                    ValueBinding = "Location",
                    VariableId = 120614,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false,
                };
                this._120740 = new FormattedStringDefinition()
                {
                    StringOnly = @"Estimate the standard deviation.

The sample standard deviation is a biased estimator of the population standard deviation.",
                };
                // An item whose _enumValue is Estimators.SD. The estimator dropdown in Part73
                // lists it first and the Variance item second.
                this._120738 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "SD (σ)",
                    SuperTip = _120740,
                    _enumValue = Analyses.Distribution.Tasks.Quantitative.DispersionTask.Estimators.SD,
                };
            }

            /// <summary>
            /// Builds the estimator choice between SD and Variance, plus a small unruled separator
            /// for the parameter-estimate block.
            /// </summary>
            internal void Part73()
            {
                this._120744 = new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the variance.",
                };
                this._120742 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Variance (σ²)",
                    SuperTip = _120744,
                    _enumValue = Analyses.Distribution.Tasks.Quantitative.DispersionTask.Estimators.Variance,
                };
                this._120746 = new FormattedStringDefinition()
                {
                    StringOnly = "Estimator to estimate a parameter of the population the sample represents.",
                };
                // The estimator dropdown is bound to Estimator. Its two items carry Estimators.SD
                // and Estimators.Variance, the values that the method items in Part75 compare
                // against in their VisibleBinding expressions.
                this._120736 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 120736,
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Default,
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
        _120738,
        _120742},
                    Label = "Estimator",
                    SuperTip = _120746,
                    ValueBinding = "Estimator",
                };
                // A small separator without a rule, which spaces the estimator from the
                // confidence-interval row rather than dividing sections.
                this._120748 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 120748,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small,
                    Rule = false,
                };
            }

            /// <summary>
            /// Builds the confidence-interval row: a narrow numeric box and a bounds dropdown
            /// placed side by side.
            /// </summary>
            internal void Part74()
            {
                this._120754 = new FormattedStringDefinition()
                {
                    StringOnly = "Optional. Compute a confidence interval for the parameter.",
                };
                // Bound to ConfidenceLevel and 50 wide. Unlike the SD and hypothesized-value
                // inputs, it does not set AllowNegative. It uses Real, not the PositivePercentage
                // type of the significance level.
                this._120752 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition()
                {
                    VariableId = 120752,
                    NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Real,
                    Label = "Confidence interval",
                    SuperTip = _120754,
                    Width = 50,
                    ValueBinding = "ConfidenceLevel",
                };
                this._120758 = new FormattedStringDefinition()
                {
                    StringOnly = "Confidence bounds to compute.",
                };
                // Declares no Items array. It sets ItemLabel to Symbolic, so its entries are not
                // fixed in this definition. It binds ConfidenceBounds.
                this._120756 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 120756,
                    ItemLabel = "Symbolic",
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Default,
                    SuperTip = _120758,
                    ValueBinding = "ConfidenceBounds",
                };
                // A horizontal row with Gap 2 and indent 120. Apart from _120812, it is the only
                // layout in this file with ShowErrorsAfter set to true.
                this._120750 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition()
                {
                    VariableId = 120750,
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
        _120752,
        _120756},
                    Gap = 2,
                    LeftMargin = 120,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false,
                };
            }

            /// <summary>
            /// Creates two method items that differ only in VisibleBinding and _enumValue, plus the
            /// supertip for the method dropdown.
            /// </summary>
            internal void Part75()
            {
                this._120766 = new FormattedStringDefinition()
                {
                    StringOnly = @"Compute the confidence interval using the sample variance and X²-distribution.

Assumes the population is normally distributed. When this assumption is not true, you should be cautious of using the estimator, as it is extremely sensitive to deviations from normality.",
                };
                // Its VisibleBinding expression compares Estimator with SD, and its _enumValue is
                // that same Estimators.SD, so the item's condition and its value match.
                this._120764 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "X²-based",
                    SuperTip = _120766,
                    VisibleBinding = "Estimator==SD",
                    _enumValue = Analyses.Distribution.Tasks.Quantitative.DispersionTask.Estimators.SD,
                };
                // Same text as _120766, but a separate object, so each method item has its own
                // supertip instance.
                this._120770 = new FormattedStringDefinition()
                {
                    StringOnly = @"Compute the confidence interval using the sample variance and X²-distribution.

Assumes the population is normally distributed. When this assumption is not true, you should be cautious of using the estimator, as it is extremely sensitive to deviations from normality.",
                };
                // The Variance counterpart of _120764. For either of the two estimator values
                // listed in _120736, exactly one of the two expressions holds. Both items share
                // the label X²-based.
                this._120768 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "X²-based",
                    SuperTip = _120770,
                    VisibleBinding = "Estimator==Variance",
                    _enumValue = Analyses.Distribution.Tasks.Quantitative.DispersionTask.Estimators.Variance,
                };
                this._120772 = new FormattedStringDefinition()
                {
                    StringOnly = "Method to use to compute the confidence interval for the parameter.",
                };
            }

            /// <summary>
            /// Assembles the method dropdown and the parameter-estimate block, then starts the
            /// hypothesis-test part of the Dispersion panel.
            /// </summary>
            internal void Part76()
            {
                // The method dropdown binds Estimator, the same name as the estimator dropdown
                // _120736. Its item values are Estimators members, not a separate method enum.
                this._120762 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 120762,
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Default,
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
        _120764,
        _120768},
                    Label = "Method",
                    SuperTip = _120772,
                    ValueBinding = "Estimator",
                };
                // Indents the method dropdown by 120 under the unindented parameter-estimate
                // block.
                this._120760 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
        _120762},
                    VariableId = 120760,
                    LeftMargin = 120,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false,
                };
                // The parameter-estimate block, bound to ParameterEstimate, holds in order:
                // estimator, small separator, confidence row, then the indented method dropdown.
                this._120734 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
        _120736,
        _120748,
        _120750,
        _120760},
                    ValueBinding = "ParameterEstimate",
                    VariableId = 120734,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false,
                };
                // A ruled medium separator that divides the estimate block from the
                // hypothesis-test controls in the Dispersion panel.
                this._120774 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 120774,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Medium,
                    Rule = true,
                };
                // A checkbox bound to HypothesisTest with no supertip. _120778, which is placed
                // right after it in the panel, uses the same binding name.
                this._120776 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Hypothesis test",
                    ValueBinding = "HypothesisTest",
                    VariableId = 120776,
                };
            }

            /// <summary>
            /// Defines the test choice and the hypotheses supertip for the dispersion hypothesis
            /// test.
            /// </summary>
            internal void Part77()
            {
                this._120784 = new FormattedStringDefinition()
                {
                    StringOnly = @"Test if the variance/standard deviation is equal to a hypothesized value.

Assumes the population is normally distributed. When this assumption is not true, you should be cautious of using the test, as it is extremely sensitive to deviations from normality.",
                };
                // The only test item, carrying TestIds.X2.
                this._120782 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "X²",
                    SuperTip = _120784,
                    _enumValue = Analyses.Distribution.Tasks.Quantitative.DispersionTask.TestIds.X2,
                };
                this._120786 = new FormattedStringDefinition()
                {
                    StringOnly = "Hypothesis test to test if the dispersion of the population the sample represents is equal to a hypothesized value.",
                };
                // Bound to TestId and listing one item, so X2 is its only selectable value.
                this._120780 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 120780,
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Default,
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
        _120782},
                    Label = "Test",
                    SuperTip = _120786,
                    ValueBinding = "TestId",
                };
                this._120790 = new FormattedStringDefinition()
                {
                    StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis.",
                };
            }

            /// <summary>
            /// Builds the hypotheses dropdown and the two numeric inputs of the test block.
            /// </summary>
            internal void Part78()
            {
                // Like the confidence-bounds dropdown, it has no Items array. It names
                // H0H1Symbolic for item labels and H0H1Statements for item supertips.
                this._120788 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 120788,
                    ItemLabel = "H0H1Symbolic",
                    ItemSupertip = "H0H1Statements",
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Default,
                    Label = "Hypotheses",
                    SuperTip = _120790,
                    ValueBinding = "Hypotheses",
                };
                this._120796 = new FormattedStringDefinition()
                {
                    StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis.",
                };
                // A real-number input bound to HypothesizedValue with negatives disallowed. Its
                // supertip _120796 is assigned on the statement before.
                this._120794 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition()
                {
                    VariableId = 120794,
                    NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Real,
                    AllowNegative = false,
                    Label = "Hypothesized value",
                    SuperTip = _120796,
                    ValueBinding = "HypothesizedValue",
                };
                this._120800 = new FormattedStringDefinition()
                {
                    StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. ",
                };
                // The only numeric input here that uses PositivePercentage; the others use Real.
                // It shares width 50 with the confidence box.
                this._120798 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition()
                {
                    VariableId = 120798,
                    NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.PositivePercentage,
                    Label = "Significance level",
                    SuperTip = _120800,
                    Width = 50,
                    ValueBinding = "SignificanceLevel",
                };
            }

            /// <summary>
            /// Closes the Dispersion panel and registers both the Location and Dispersion panels in
            /// the task list. It also defines the first frequency supertip.
            /// </summary>
            internal void Part79()
            {
                // An indented pair: hypothesized value above significance level.
                this._120792 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
        _120794,
        _120798},
                    VariableId = 120792,
                    LeftMargin = 120,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false,
                };
                // The unindented test block, bound to HypothesisTest, holds the test dropdown, the
                // hypotheses dropdown and the indented pair, in that order.
                this._120778 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
        _120780,
        _120788,
        _120792},
                    ValueBinding = "HypothesisTest",
                    VariableId = 120778,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false,
                };
                // The Dispersion panel, bound to Dispersion, holds the estimate block, ruled
                // separator, test checkbox and test block. It must be built after all four of
                // them.
                this._120732 = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition()
                {
                    Caption = "Dispersion",
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
        _120734,
        _120774,
        _120776,
        _120778},
                    ValueBinding = "Dispersion",
                    VariableId = 120732,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false,
                };
                // The task list holds six collapsible panels in display order. _120614 and _120732
                // are the Location and Dispersion panels from this file. All six fields must be
                // assigned before this statement, or the array would keep a default entry.
                this._120026 = new _Tasks()
                {
                    CollapsiblePanels = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition[] {
        _120028,
        _120372,
        _120536,
        _120554,
        _120614,
        _120732},
                };
                // The supertip for the frequency-table checkbox. It is assigned here so that it
                // exists when Part80 reads it.
                this._120810 = new FormattedStringDefinition()
                {
                    StringOnly = "Show the frequency distribution.",
                };
            }

            /// <summary>
            /// Builds the frequency-table header row: the checkbox first and a Customize button
            /// second.
            /// </summary>
            internal void Part80()
            {
                this._120808 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Frequency table",
                    SuperTip = _120810,
                    ValueBinding = "ShowFrequencyTable",
                    VariableId = 120808,
                };
                // A button definition with only a label and an id; no ValueBinding or supertip is
                // set on it.
                this._120814 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition()
                {
                    VariableId = 120814,
                    Label = "Customize...",
                };
                // Wraps the button alone in its own horizontal layout, which becomes the second
                // child of the header row.
                this._120812 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition()
                {
                    VariableId = 120812,
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
        _120814},
                    LeftMargin = -1,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false,
                };
                // Holds the checkbox _120808 first and the button wrapper _120812 second. Both
                // must already be assigned when this runs.
                this._120806 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLeftRightAlignLayoutDefinition()
                {
                    VariableId = 120806,
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
        _120808,
        _120812},
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false,
                };
                this._120820 = new FormattedStringDefinition()
                {
                    StringOnly = "Show the frequency.",
                };
            }

            /// <summary>
            /// Adds the frequency and cumulative-frequency checkboxes, a small separator, and the
            /// relative-frequency supertip text.
            /// </summary>
            internal void Part81()
            {
                // Bound to ShowFrequency. Its supertip _120820 comes from the end of Part80.
                this._120818 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Frequency",
                    SuperTip = _120820,
                    ValueBinding = "ShowFrequency",
                    VariableId = 120818,
                };
                this._120824 = new FormattedStringDefinition()
                {
                    StringOnly = "Show the cumulative frequency.",
                };
                // Bound to its own property, ShowCumulativeFrequency, separate from ShowFrequency
                // above, with supertip _120824 assigned just before.
                this._120822 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Cumulative frequency",
                    SuperTip = _120824,
                    ValueBinding = "ShowCumulativeFrequency",
                    VariableId = 120822,
                };
                // A small unruled separator with the same settings as _120748.
                this._120826 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 120826,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small,
                    Rule = false,
                };
                // Assigned last, following the pattern used throughout: each supertip is created
                // before any control that references it.
                this._120832 = new FormattedStringDefinition()
                {
                    StringOnly = "Relative frequency as proportion.",
                };
            }
        }
    }
}
