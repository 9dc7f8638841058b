/*
 * Builds the declarative definitions for part of a method-comparison options form: repeatability
 * and descriptive-statistics checkboxes, the Y-on-X fit and weight dropdowns, the imprecision
 * inputs, and two Passing-Bablok variant items. Each PartNN method assigns private fields, and
 * later methods read fields assigned by earlier ones, so Part31 through Part41 must run in
 * ascending order. An object or collection initializer copies a field's current value, so a field
 * read before it is assigned leaves null inside the parent definition for good. Controls connect
 * to the model only through their ValueBinding strings, and several controls share one binding.
 */
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.Analyses.MethodComparison.Tasks.Quantitative;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class MethodComparisonAnalysisControllerUIBuilder
        {
            #region Repeatability
            /// <summary>
            /// Filled by Part31 and read by Part32, which nests the repeatability row inside the
            /// descriptives checkbox list.
            /// </summary>
            CheckBoxDefinition _repeatabilitycov;
            FormattedStringDefinition _crTooltip;
            EditNumericDefinition _cr;
            HorizontalLayoutDefinition _repeatabilityLayout;
            VerticalLayoutDefinition _repeatabilityIndentLayout;
            #endregion
            #region Descriptives
            /// <summary>
            /// Despite its name, _seperatorTooltip is the tip of the precision-plot checkbox, not
            /// of this separator.
            /// </summary>
            SeparatorDefinition _seperator;
            FormattedStringDefinition _seperatorTooltip;
            CheckBoxDefinition _repPlots;
            VerticalLayoutDefinition _checkboxLayout;
            CollapsiblePanelDefinition _descriptivesPanel;
            #endregion
            #region Y on X Fit
            FormattedStringDefinition _yonxItem01Tooltip;
            /// <summary>
            /// The five items below fill the Fit dropdown in Part35, in numeric order; that order
            /// is the order shown to the user.
            /// </summary>
            DropdownDefinition.Item _yonxItem01;
            FormattedStringDefinition _yonxItem02Tooltip;
            DropdownDefinition.Item _yonxItem02;
            FormattedStringDefinition _yonxItem03Tooltip;
            DropdownDefinition.Item _yonxItem03;
            FormattedStringDefinition _yonxItem04Tooltip;
            DropdownDefinition.Item _yonxItem04;
            FormattedStringDefinition _yonxItem05Tooltip;
            DropdownDefinition.Item _yonxItem05;
            FormattedStringDefinition _yonxFitTooltip;
            DropdownDefinition _yonxFit;
            FormattedStringDefinition _yonxWeightItemTooltip;
            /// <summary>
            /// The weight items reuse YonXFitTask.FitTypes values, so choosing a weight writes the
            /// same FitType binding as the Fit dropdown.
            /// </summary>
            DropdownDefinition.Item _yonxWeightItem;
            FormattedStringDefinition _yonxWeightTooltip;
            DropdownDefinition _yonxWeight;
            VerticalLayoutDefinition _yonxWeightLayout;
            FormattedStringDefinition _yonxWeightItem2Tooltip;
            DropdownDefinition.Item _yonxWeightItem2;
            FormattedStringDefinition _yonxWeight2Tooltip;
            DropdownDefinition _yonxWeight2;
            VerticalLayoutDefinition _yonxWeightLayout2;
            #endregion
            #region Imprecision
            FormattedStringDefinition _rdoEstimateTooltip;
            /// <summary>
            /// The two radio buttons carry no binding of their own; their container
            /// _imprecisionType holds the ImprecisionSpecification binding.
            /// </summary>
            RadioGroupDefinition.RadioButtonDefinition _rdoEstimate;
            FormattedStringDefinition _rdoFixedTooltip;
            RadioGroupDefinition.RadioButtonDefinition _rdoFixed;
            HorizontalLayoutDefinition _imprecisionType;
            FormattedStringDefinition _imprecisionXTooltip;
            EditNumericDefinition _imprecisionX;
            FormattedStringDefinition _imprecisionYTooltip;
            EditNumericDefinition _imprecisionY;
            HorizontalLayoutDefinition _imprecisionSDLayout;
            FormattedStringDefinition _imprecisionCVXTooltip;
            EditNumericDefinition _imprecisionCVX;
            FormattedStringDefinition _imprecisionCVYTooltip;
            EditNumericDefinition _imprecisionCVY;
            HorizontalLayoutDefinition _imprecisionCVLayout;
            FormattedStringDefinition _varianceRatioTooltip;
            EditNumericDefinition _varianceRatio;
            VerticalLayoutDefinition _imprecisionValues;
            VerticalLayoutDefinition _imprecison;
            #endregion
            #region Passing & Bablok
            FormattedStringDefinition _passingBablokFitTypesTooltip;
            /// <summary>
            /// These items use YonXFitTask.PassingBablokMethods rather than FitTypes, and no
            /// dropdown in these Part methods holds them.
            /// </summary>
            DropdownDefinition.Item _passingBablokFitTypesItem1;
            FormattedStringDefinition _passingBablokFitTypesTooltip2;
            DropdownDefinition.Item _passingBablokFitTypesItem2;
            #endregion

            /// <summary>
            /// Builds the repeatability row: a CV checkbox and a CR integer box beside _80318,
            /// wrapped in an indenting vertical layout. _80318 and _80324 must already be assigned
            /// before this runs.
            /// </summary>
            internal void Part31()
            {
                // SuperTip comes from _80324 rather than from a tooltip created here.
                _repeatabilitycov =
                    new CheckBoxDefinition
                    {
                        Label = "CV",
                        SuperTip = _80324,
                        ValueBinding = "ShowRepeatabilityCV",
                        VariableId = 80322
                    };
                _crTooltip = new FormattedStringDefinition { StringOnly = "Precision represented as the value below which the absolute difference between two repeated test results may be expected to lie with a given probability." };
                // NumberType Integer sets the kind of number this box takes for the
                // RepeatabilityCoefficient binding.
                _cr = new EditNumericDefinition { VariableId = 80326, NumberType = EditNumericDefinition.NumberTypes.Integer, Label = "CR", SuperTip = _crTooltip, Width = 50, ValueBinding = "RepeatabilityCoefficient" };
                // ShowErrorsAfter is true on this row, which holds the input boxes, and false on
                // the wrapping layout below.
                _repeatabilityLayout =
                    new HorizontalLayoutDefinition
                    {
                        VariableId = 80316,
                        Controls = new ElementDefinition[] {
                            _80318,
                            _repeatabilitycov,
                            _cr
                        },
                        Gap = 20,
                        LeftMargin = -1,
                        ShowErrorsAfter = true,
                        AnchorToBottom = false
                    };
                // LeftMargin 50 against the 10 of the enclosing checkbox list in Part32 places
                // this row further to the right than its sibling checkboxes.
                _repeatabilityIndentLayout =
                    new VerticalLayoutDefinition
                    {
                        Controls = new ElementDefinition[] { _repeatabilityLayout },
                        VariableId = 80314,
                        LeftMargin = 50,
                        ShowErrorsAfter = false,
                        AnchorToBottom = false
                    };
            }

            /// <summary>
            /// Assembles the Descriptives collapsible panel; it needs _repeatabilityIndentLayout
            /// from Part31 and nine _80xxx checkbox fields to be set first.
            /// </summary>
            internal void Part32()
            {
                // Rule is false and Size is Small.
                _seperator = new SeparatorDefinition { VariableId = 80330, Size = SeparatorDefinition.Sizes.Small, Rule = false };
                _seperatorTooltip = new FormattedStringDefinition { StringOnly = "Plot the precision as a function of the magnitude of measurement for each method." };
                _repPlots =
                    new CheckBoxDefinition
                    {
                        Label = "Precision profile plots",
                        SuperTip = _seperatorTooltip,
                        ValueBinding = "RepeatabilityPlot",
                        VariableId = 80332
                    };
                // Array order sets display order: the nine _80xxx entries come first, then the
                // indented repeatability row, the separator and the plot checkbox last.
                _checkboxLayout =
                    new VerticalLayoutDefinition
                    {
                        Controls = new ElementDefinition[] {
                            _80106,
                            _80110,
                            _80112,
                            _80116,
                            _80188,
                            _80190,
                            _80194,
                            _80308,
                            _80310,
                            _repeatabilityIndentLayout,
                            _seperator,
                            _repPlots
                        },
                        VariableId = 80104,
                        LeftMargin = 10,
                        ShowErrorsAfter = false,
                        AnchorToBottom = false
                    };
                // The panel's single child is the checkbox layout; its ValueBinding "Descriptives"
                // belongs to the panel itself.
                _descriptivesPanel =
                    new CollapsiblePanelDefinition
                    {
                        Caption = "Descriptives",
                        Controls = new ElementDefinition[] { _checkboxLayout },
                        ValueBinding = "Descriptives",
                        VariableId = 80102,
                        LeftMargin = -1,
                        ShowErrorsAfter = false,
                        AnchorToBottom = false
                    };
            }

            /// <summary>
            /// Starts the Fit dropdown items: OLS and WLS, plus the tooltip that Part34 attaches to
            /// Ordinary Deming.
            /// </summary>
            internal void Part33()
            {
                // Items 01 and 02 carry identical text but each gets its own
                // FormattedStringDefinition instance.
                _yonxItem01Tooltip = new FormattedStringDefinition { StringOnly = "Assumes the X method is measured without error, or with very little error relative to the Y method." };
                _yonxItem01 = new DropdownDefinition.Item {
                    Label = "Ordinary Least Squares",
                    SuperTip = _yonxItem01Tooltip,
                    _enumValue = YonXFitTask.FitTypes.OrdinaryLeastSquares
                };
                // Same wording as the OLS tip; both regression options are described by the same
                // error assumption on X.
                _yonxItem02Tooltip = new FormattedStringDefinition { StringOnly = "Assumes the X method is measured without error, or with very little error relative to the Y method." };
                _yonxItem02 = new DropdownDefinition.Item {
                    Label = "Weighted Least Squares",
                    SuperTip = _yonxItem02Tooltip,
                    _enumValue = YonXFitTask.FitTypes.WeightedLeastSquares
                };
                // Created here but used only by _yonxItem03 in Part34, so Part33 must run first or
                // that item gets a null SuperTip.
                _yonxItem03Tooltip = new FormattedStringDefinition { StringOnly = "Assumes the methods exhibit constant SD across the measuring interval." };
            }

            /// <summary>
            /// Finishes the remaining three Fit items; each maps its label to one
            /// YonXFitTask.FitTypes value through _enumValue.
            /// </summary>
            internal void Part34()
            {
                _yonxItem03 = new DropdownDefinition.Item {
                    Label = "Ordinary Deming",
                    SuperTip = _yonxItem03Tooltip,
                    _enumValue = YonXFitTask.FitTypes.OrdinaryDeming
                };
                _yonxItem04Tooltip = new FormattedStringDefinition { StringOnly = "Assumes the methods exhibit constant CV across the measuring interval." };
                _yonxItem04 = new DropdownDefinition.Item {
                    Label = "Weighted Deming",
                    SuperTip = _yonxItem04Tooltip,
                    _enumValue = YonXFitTask.FitTypes.WeightedDeming
                };
                // The tip gives the error-ratio assumption as slope squared; for a slope of 2 that
                // ratio is 4.
                _yonxItem05Tooltip = new FormattedStringDefinition { StringOnly = "Assumes the ratio of the errors is equal to slope²." };
                _yonxItem05 = new DropdownDefinition.Item {
                    Label = "Passing-Bablok",
                    SuperTip = _yonxItem05Tooltip,
                    _enumValue = YonXFitTask.FitTypes.PassingBablok
                };
            }

            /// <summary>
            /// Builds the Fit dropdown from the five items, then the first weight item and the
            /// weight tooltip that Part36 uses.
            /// </summary>
            internal void Part35()
            {
                _yonxFitTooltip = new FormattedStringDefinition { StringOnly = "Fit function to model the relationship between methods." };
                // Reads _yonxItem01 to _yonxItem05; any still unset would sit in Items as null.
                _yonxFit =
                    new DropdownDefinition
                    {
                        VariableId = 80340,
                        ItemSize = DropdownDefinition.ItemSizes.Normal,
                        Items = new[] {
                            _yonxItem01,
                            _yonxItem02,
                            _yonxItem03,
                            _yonxItem04,
                            _yonxItem05,
                        },
                        Label = "Fit",
                        SuperTip = _yonxFitTooltip,
                        ValueBinding = "FitType"
                    };
                // Describes the 1/X² weight: with X = 10 a point gets weight 1/100 = 0.01, and
                // with X = 20 it gets 0.0025, so larger X values count less.
                _yonxWeightItemTooltip = new FormattedStringDefinition { StringOnly = "Weight based on constant CV throughout measuring interval." };
                // The single item carries WeightedLeastSquares, matching _yonxItem02, so this
                // dropdown and the Fit dropdown write the same value to FitType.
                _yonxWeightItem = new DropdownDefinition.Item
                {
                    Label = "1 / X²",
                    SuperTip = _yonxWeightItemTooltip,
                    _enumValue = YonXFitTask.FitTypes.WeightedLeastSquares
                };
                _yonxWeightTooltip = new FormattedStringDefinition { StringOnly = "Function to weight each data point." };
            }

            /// <summary>
            /// Builds the WLS weight dropdown and its layout, then the Weighted Deming weight item
            /// and the tooltip that Part37 uses.
            /// </summary>
            internal void Part36()
            {
                // Binds to "FitType" like _yonxFit; with only one item, the weight list offers no
                // choice beyond the WLS value.
                _yonxWeight =
                    new DropdownDefinition
                    {
                        VariableId = 80368,
                        ItemSize = DropdownDefinition.ItemSizes.Normal,
                        Items = new[] {
                            _yonxWeightItem,
                        },
                        Label = "Weight",
                        SuperTip = _yonxWeightTooltip,
                        ValueBinding = "FitType"
                    };
                // Wraps the WLS weight dropdown on its own; Part37 builds a matching layout for
                // the Deming weight.
                _yonxWeightLayout =
                    new VerticalLayoutDefinition
                    {
                        Controls = new ElementDefinition[] {
                            _yonxWeight
                        },
                        VariableId = 80366,
                        LeftMargin = -1,
                        ShowErrorsAfter = false,
                        AnchorToBottom = false
                    };
                _yonxWeightItem2Tooltip = new FormattedStringDefinition { StringOnly = "Weight based on constant ratio of CV throughout measuring interval." };
                // Weight formula as displayed: with X = 10, Y = 12 and λ = 1, (10 + 1·12)/(1 + 1)
                // = 11, so the weight is 1/121. The λ here shares its symbol with the variance
                // ratio label in Part40.
                _yonxWeightItem2 = new DropdownDefinition.Item
                {
                    Label = "1 / ((X + λ * Y) / (1 + λ))²",
                    SuperTip = _yonxWeightItem2Tooltip,
                    _enumValue = YonXFitTask.FitTypes.WeightedDeming
                };
                _yonxWeight2Tooltip = new FormattedStringDefinition { StringOnly = "Function to weight each data point." };
            }

            /// <summary>
            /// Builds the Weighted Deming weight dropdown and layout, then the "Estimate from data"
            /// radio button and the tooltip for the Fixed button.
            /// </summary>
            internal void Part37()
            {
                // A third control bound to "FitType"; its only item writes WeightedDeming.
                _yonxWeight2 =
                    new DropdownDefinition
                    {
                        VariableId = 80378,
                        ItemSize = DropdownDefinition.ItemSizes.Normal,
                        Items = new[] {
                            _yonxWeightItem2
                        },
                        Label = "Weight",
                        SuperTip = _yonxWeight2Tooltip,
                        ValueBinding = "FitType"
                    };
                _yonxWeightLayout2 =
                    new VerticalLayoutDefinition
                    {
                        Controls = new ElementDefinition[] {
                            _yonxWeight2
                        },
                        VariableId = 80376,
                        LeftMargin = -1,
                        ShowErrorsAfter = false,
                        AnchorToBottom = false
                    };
                // Uses \r\n\r\n so the tooltip shows a blank line between its two sentences.
                _rdoEstimateTooltip = new FormattedStringDefinition { StringOnly = "Estimate the precision of each method from the data.\r\n\r\nVarying values are used for each jackknife/bootstrap sample." };
                // No ValueBinding here; Part38 places this button in _imprecisionType, which holds
                // the binding.
                _rdoEstimate =
                    new RadioGroupDefinition.RadioButtonDefinition
                    {
                        VariableId = 80390,
                        Label = "Estimate from data",
                        SuperTip = _rdoEstimateTooltip,
                    };
                // Built here, read by _rdoFixed in Part38.
                _rdoFixedTooltip = new FormattedStringDefinition { StringOnly = "Fixed precision for each method.\r\n\r\nFixed values are used for each bootstrap/jackknife sample." };
            }

            /// <summary>
            /// Groups the two radio buttons under the Imprecision label and starts the SD entry
            /// boxes.
            /// </summary>
            internal void Part38()
            {
                _rdoFixed =
                    new RadioGroupDefinition.RadioButtonDefinition
                    {
                        VariableId = 80394,
                        Label = "Fixed",
                        SuperTip = _rdoFixedTooltip,
                    };
                // A HorizontalLayoutDefinition, not a RadioGroupDefinition, holds the buttons; the
                // ImprecisionSpecification binding and the Imprecision label sit on this layout.
                _imprecisionType =
                    new HorizontalLayoutDefinition
                    {
                        VariableId = 80388,
                        Controls = new ElementDefinition[] {
                            _rdoEstimate,
                            _rdoFixed
                        },
                        Label = "Imprecision",
                        ValueBinding = "ImprecisionSpecification",
                        LeftMargin = -1,
                        ShowErrorsAfter = true,
                        AnchorToBottom = false
                    };
                _imprecisionXTooltip = new FormattedStringDefinition { StringOnly = "Standard deviation of a single measurement by the X method." };
                // Binds "ImprecisionX", as does the CV X box in Part39; both boxes read and write
                // one model value.
                _imprecisionX = new EditNumericDefinition { VariableId = 80402, NumberType = EditNumericDefinition.NumberTypes.Integer, Label = "SD X", SuperTip = _imprecisionXTooltip, Width = 50, ValueBinding = "ImprecisionX" };
                _imprecisionYTooltip = new FormattedStringDefinition { StringOnly = "Standard deviation of a single measurement by the Y method." };
            }

            /// <summary>
            /// Builds the SD Y box, the row that holds both SD boxes, and the CV X box with the CV
            /// Y tooltip.
            /// </summary>
            internal void Part39()
            {
                _imprecisionY = new EditNumericDefinition { VariableId = 80406, NumberType = EditNumericDefinition.NumberTypes.Integer, Label = "SD Y", SuperTip = _imprecisionYTooltip, Width = 50, ValueBinding = "ImprecisionY" };
                // Needs _imprecisionX from Part38 and _imprecisionY from the line above; Gap 20 is
                // the same spacing as the repeatability row.
                _imprecisionSDLayout =
                    new HorizontalLayoutDefinition
                    {
                        VariableId = 80400,
                        Controls = new ElementDefinition[] {
                            _imprecisionX,
                            _imprecisionY
                        },
                        Gap = 20,
                        LeftMargin = -1,
                        ShowErrorsAfter = true,
                        AnchorToBottom = false
                    };
                _imprecisionCVXTooltip = new FormattedStringDefinition { StringOnly = "Coefficient of variation of a single measurement by the X method." };
                // Percentage differs from the SD boxes' Integer type, yet the binding is the same
                // "ImprecisionX" used by _imprecisionX.
                _imprecisionCVX = new EditNumericDefinition { VariableId = 80412, NumberType = EditNumericDefinition.NumberTypes.Percentage, Label = "CV X", SuperTip = _imprecisionCVXTooltip, Width = 50, ValueBinding = "ImprecisionX" };
                _imprecisionCVYTooltip = new FormattedStringDefinition { StringOnly = "Coefficient of variation of a single measurement by the Y method." };
            }

            /// <summary>
            /// Completes the CV row, adds the variance ratio box, and stacks SD row, CV row and
            /// ratio box into _imprecisionValues.
            /// </summary>
            internal void Part40()
            {
                // Shares "ImprecisionY" with the SD Y box, as the CV X and SD X boxes share
                // ImprecisionX.
                _imprecisionCVY = new EditNumericDefinition { VariableId = 80416, NumberType = EditNumericDefinition.NumberTypes.Percentage, Label = "CV Y", SuperTip = _imprecisionCVYTooltip, Width = 50, ValueBinding = "ImprecisionY" };
                _imprecisionCVLayout =
                    new HorizontalLayoutDefinition
                    {
                        VariableId = 80410,
                        Controls = new ElementDefinition[] {
                            _imprecisionCVX,
                            _imprecisionCVY
                        },
                        Gap = 20,
                        LeftMargin = -1,
                        ShowErrorsAfter = true,
                        AnchorToBottom = false
                    };
                _varianceRatioTooltip = new FormattedStringDefinition { StringOnly = "Ratio of the variance of the X method over the Y method." };
                // Bound to "Lambda"; the label defines λ as variance X over variance Y, so SD X =
                // 2 and SD Y = 1 give λ = 4 / 1 = 4.
                _varianceRatio = new EditNumericDefinition { VariableId = 80420, NumberType = EditNumericDefinition.NumberTypes.Integer, Label = "Variance ratio X/Y (λ)", SuperTip = _varianceRatioTooltip, Width = 50, ValueBinding = "Lambda" };
                // Holds all three value inputs; ShowErrorsAfter is true here, unlike on the outer
                // container built in Part41.
                _imprecisionValues =
                    new VerticalLayoutDefinition
                    {
                        Controls = new ElementDefinition[] {
                            _imprecisionSDLayout,
                            _imprecisionCVLayout,
                            _varianceRatio
                        },
                        VariableId = 80398,
                        LeftMargin = -1,
                        ShowErrorsAfter = true,
                        AnchorToBottom = false
                    };
            }

            /// <summary>
            /// Joins the imprecision radio row and value inputs into one container, then creates
            /// the two Passing-Bablok variant items with their tooltips.
            /// </summary>
            internal void Part41()
            {
                // Depends on _imprecisionType from Part38 and _imprecisionValues from Part40;
                // either one unset would stay null in Controls.
                _imprecison =
                    new VerticalLayoutDefinition
                    {
                        Controls = new ElementDefinition[] {
                            _imprecisionType,
                            _imprecisionValues
                        },
                        VariableId = 80386,
                        LeftMargin = -1,
                        ShowErrorsAfter = false,
                        AnchorToBottom = false
                    };
                _passingBablokFitTypesTooltip = new FormattedStringDefinition { StringOnly = "Fit function to compare two methods of measurement on the same scale." };
                // PartI goes with the same-scale comparison tooltip; PartIII below goes with the
                // different-scale conversion tooltip.
                _passingBablokFitTypesItem1 = new DropdownDefinition.Item
                {
                    Label = "Part I (same scale, comparison)",
                    SuperTip = _passingBablokFitTypesTooltip,
                    _enumValue = YonXFitTask.PassingBablokMethods.PartI
                };
                _passingBablokFitTypesTooltip2 = new FormattedStringDefinition { StringOnly = "Fit function to convert from one method of measurement to another with different measurement scales." };
                _passingBablokFitTypesItem2 = new DropdownDefinition.Item
                {
                    Label = "Part III (different scales, conversion)",
                    SuperTip = _passingBablokFitTypesTooltip2,
                    _enumValue = YonXFitTask.PassingBablokMethods.PartIII
                };
            }
        }
    }
}
