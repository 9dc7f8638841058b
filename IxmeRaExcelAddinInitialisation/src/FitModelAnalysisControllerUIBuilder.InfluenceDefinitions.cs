/*
 * Builds declarative UI definitions for part of a linear fit model dialog: the significance level
 * of the residuals' autocorrelation test, the outliers, leverage and influence panel, and the
 * start of the predict-Y-from-X section. Each PartNN method creates definition objects and stores
 * them in fields. Later objects refer to earlier ones through those fields. Tooltips feed
 * controls, controls feed layouts, and layouts feed collapsible panels. The methods must therefore
 * run in ascending order: a container or control built before the field it reads is assigned would
 * capture null, and the child or tooltip would be lost. ValueBinding strings tie each element to a
 * property name on the bound model.
 */
using System;
using System.Drawing;
using IxmeRa.Analyses.FitModel.Tasks.Linear;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML;
using IxmeRa.Statistics;
using static IxmeRa.Statistics.FitModel.LinearFit;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class FitModelAnalysisControllerUIBuilder
        {

            /// <summary>
            /// Completes the Residuals panel. Apart from _50820, the panel's children (_50718 to
            /// _50816) are not assigned here, so they must already hold their definitions when this
            /// runs.
            /// </summary>
            internal void Part81()
            {

                // Hypothesis tests
                _50824 = new FormattedStringDefinition
                {
                    StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. "
                };
                // Numeric entry for the test's significance level, restricted to positive
                // decimals, for example 0.05 for 5%. Like every element here, its VariableId
                // repeats the number in its field name.
                _50822 = new EditNumericDefinition
                {
                    VariableId = 50822,
                    NumberType = EditNumericDefinition.NumberTypes.AnyPositiveDecimalNumber,
                    Label = "Significance level",
                    SuperTip = _50824,
                    Width = 50,
                    ValueBinding = "SignificanceLevel"
                };
                // Wraps the single numeric control so it can sit as one entry in the test layout's
                // Controls array.
                _50820 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[] { _50822 },
                    VariableId = 50820,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Groups the autocorrelation test options under the AutocorrelationHypothesisTest
                // binding. Its LeftMargin of 140 matches the other indented option groups in this
                // file.
                _50804 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[] { _50806, _50810, _50816, _50820 },
                    ValueBinding = "AutocorrelationHypothesisTest",
                    VariableId = 50804,
                    LeftMargin = 140,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Built last because its Controls array copies the current values of ten fields.
                // _50804, assigned just above, is the final entry, so the test options appear at
                // the bottom of the Residuals panel.
                _50716 = new CollapsiblePanelDefinition
                {
                    Caption = "Residuals",
                    Controls = new ElementDefinition[] { _50718, _50730, _50744, _50746, _50764, _50766, _50770, _50798, _50800, _50804 },
                    ValueBinding = "Residuals",
                    VariableId = 50716,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
            }

            /// <summary>
            /// Starts the influence plot settings. It produces the plot-type dropdown and a small
            /// separator, which Part84 later places in the InfluencePlot layout.
            /// </summary>
            internal void Part82()
            {

                // Studentized residual against leverage
                _50834 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the studentized residual against the leverage as a scatter plot, with bubble size reflecting the influence."
                };
                // The only choice in the plot-type dropdown. Selecting it sets the bound Type to
                // the StudentizedResidualVsLeverageCookInfluence enum value stored in _enumValue.
                _50832 = new DropdownDefinition.Item
                {
                    Label = "Studentized residual against Leverage with Cook’s influence",
                    SuperTip = _50834,
                    _enumValue = InfluenceTask.InfluencePlotTask.Types.StudentizedResidualVsLeverageCookInfluence,
                };
                // Tooltip for the dropdown as a whole, as distinct from the tooltip for its single
                // item.
                _50836 = new FormattedStringDefinition
                {
                    StringOnly = "Type of influence plot."
                };
                // Plot-type selector bound to Type. With one item in Items, the dropdown offers a
                // single plot kind.
                _50830 = new DropdownDefinition
                {
                    VariableId = 50830,
                    ItemSize = DropdownDefinition.ItemSizes.Fixed,
                    Items = new DropdownDefinition.Item[] { _50832 },
                    Label = "Plot",
                    SuperTip = _50836,
                    ValueBinding = "Type"
                };
                // Small spacer with no rule line, placed between the plot selector and the
                // checkbox group.
                _50838 = new SeparatorDefinition
                {
                    VariableId = 50838,
                    Size = SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
            }

            /// <summary>
            /// Builds the identify-influential-cases checkbox and its layout. It also creates the
            /// tooltip _50852 that Part84's index-plot checkbox reads, so Part84 must run after
            /// this method.
            /// </summary>
            internal void Part83()
            {

                // Influential Plot
                _50844 = new FormattedStringDefinition
                {
                    StringOnly = "Label observations that have large outliers, leverage, or influence."
                };
                // Checkbox bound to IdentifyInfluentialCases.
                _50842 = new CheckBoxDefinition
                {
                    Label = "Identify influential cases",
                    SuperTip = _50844,
                    ValueBinding = "IdentifyInfluentialCases",
                    VariableId = 50842
                };
                // Indents the checkbox by a LeftMargin of 20, the same value used for the
                // index-plot layout in Part84.
                _50840 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[] { _50842 },
                    VariableId = 50840,
                    LeftMargin = 20,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Medium spacer that separates the two checkbox groups in the InfluencePlot
                // layout.
                _50846 = new SeparatorDefinition
                {
                    VariableId = 50846,
                    Size = SeparatorDefinition.Sizes.Medium,
                    Rule = false
                };

                // Index
                _50852 = new FormattedStringDefinition
                {
                    StringOnly = "Label observations that have large outliers, leverage, or influence."
                };
            }

            /// <summary>
            /// Completes the influence section and starts the prediction grid. _50858 is created
            /// here but is first used by Part85's grid.
            /// </summary>
            internal void Part84()
            {

                // Checkbox bound to ShowIndexPlots. It reads _50852 from Part83, which carries the
                // same tooltip text as the influential-cases checkbox.
                _50850 = new CheckBoxDefinition
                {
                    Label = "Index plots",
                    SuperTip = _50852,
                    ValueBinding = "ShowIndexPlots",
                    VariableId = 50850
                };
                // Indents the index-plot checkbox by 20 so that it lines up with _50840.
                _50848 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[] { _50850 },
                    VariableId = 50848,
                    LeftMargin = 20,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // The Controls order sets the on-screen order: plot selector, small separator,
                // influential-cases group, medium separator, index-plot group.
                _50828 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[] { _50830, _50838, _50840, _50846, _50848 },
                    ValueBinding = "InfluencePlot",
                    VariableId = 50828,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Outer collapsible panel bound to Influence. It holds only the InfluencePlot
                // layout, so the nesting runs panel, layout, controls.
                _50826 = new CollapsiblePanelDefinition
                {
                    Caption = "Outliers, Leverage, Influence",
                    Controls = new ElementDefinition[] { _50828 },
                    ValueBinding = "Influence",
                    VariableId = 50826,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Predict Y from X
                _50858 = new GridDefinition.TextGridColumnDefinition
                {
                    VariableId = 50858,
                    Title = "Term",
                    Fixed = true,
                    Required = false,
                    Width = 0,
                    MinWidth = 240,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = true,
                    Value = "Name",
                    ReadOnly = true,
                    Type = GridDefinition.GridColumnDefinition.Types.Text
                };

            }

            /// <summary>
            /// Builds the second grid column, the grid itself, and the Remove and Add buttons. The
            /// grid reads _50858 from Part84, and Part86 places the buttons in a layout.
            /// </summary>
            internal void Part85()
            {

                // Editable combo column with an empty title. Its cell text comes from Values, and
                // the choices offered come from the ValueList property named in ItemsProperty.
                _50860 = new GridDefinition.ComboGridColumnDefinition
                {
                    VariableId = 50860,
                    Title = "",
                    Fixed = false,
                    Required = false,
                    Width = 134,
                    MinWidth = 20,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = true,
                    Value = "Values",
                    ReadOnly = false,
                    ItemsProperty = "ValueList",
                    Type = GridDefinition.GridColumnDefinition.Types.ComboBox
                };
                // Tooltip for the whole terms grid.
                _50862 = new FormattedStringDefinition
                {
                    StringOnly = "Predict the response for the predictor terms."
                };
                // Grid bound to the dotted path PredictYFromX.Terms. Column order follows
                // ColumnsDefinition: the read-only Term column first, then the Values combo.
                // AllowAdd and AllowRemove are false while AllowRemoveAll is true. MaxHeight and
                // MaxItems are int.MaxValue, so neither setting sets a practical limit.
                _50856 = new GridDefinition
                {
                    ColumnsDefinition = new GridDefinition.GridColumnDefinition[] { _50858, _50860 },
                    Height = 0,
                    MaxHeight = int.MaxValue,
                    HeightScale = HeightScale.Small,
                    AllowAdd = false,
                    DeleteRemovesRow = false,
                    AllowRemove = false,
                    AllowRemoveAll = true,
                    MaxItems = int.MaxValue,
                    SuperTip = _50862,
                    ValueBinding = "PredictYFromX.Terms",
                    VariableId = 50856,
                    ShowSelectionWhenFocussedOnly = false,
                    AlwaysSelection = false
                };
                // Remove button with a fixed width of 60, placed in the right-aligned button row
                // in Part86.
                _50866 = new ButtonDefinition
                {
                    VariableId = 50866,
                    Label = "Remove",
                    Width = 60
                };
                // Add button, also 60 wide. Part86 puts it after Remove in that row.
                _50868 = new ButtonDefinition
                {
                    VariableId = 50868,
                    Label = "Add",
                    Width = 60
                };
            }

            /// <summary>
            /// Lays out the grid buttons and a large separator, then starts the mean-prediction
            /// controls. It creates the tooltip _50884 that Part87's confidence field needs.
            /// </summary>
            internal void Part86()
            {

                // Right-aligns the two buttons. Controls order puts Remove to the left of Add.
                _50864 = new HorizontalRightAlignLayoutDefinition
                {
                    VariableId = 50864,
                    Controls = new ElementDefinition[] { _50866, _50868 },
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Large spacer with no rule line.
                _50870 = new SeparatorDefinition
                {
                    VariableId = 50870,
                    Size = SeparatorDefinition.Sizes.Large,
                    Rule = false
                };
                // Tooltip for the Mean checkbox.
                _50876 = new FormattedStringDefinition
                {
                    StringOnly = "Show the mean predicted Y."
                };
                // Checkbox bound to ShowMean.
                _50874 = new CheckBoxDefinition
                {
                    Label = "Mean",
                    SuperTip = _50876,
                    ValueBinding = "ShowMean",
                    VariableId = 50874
                };
                // Tooltip text for the mean confidence-interval field built in Part87.
                _50884 = new FormattedStringDefinition
                {
                    StringOnly = "Optional. Compute a confidence interval for the mean response at the given values of the predictors."
                };
            }

            /// <summary>
            /// Builds the mean confidence-level input and its bounds dropdown in one row. It also
            /// creates the tooltip for Part88's first method item.
            /// </summary>
            internal void Part87()
            {

                // Confidence level for the mean, bound to MeanConfidenceLevel. It uses
                // AnyDecimalNumber as its number type and reads _50884 from Part86.
                _50882 = new EditNumericDefinition
                {
                    VariableId = 50882,
                    NumberType = EditNumericDefinition.NumberTypes.AnyDecimalNumber,
                    Label = "Confidence interval",
                    SuperTip = _50884,
                    Width = 50,
                    ValueBinding = "MeanConfidenceLevel"
                };
                // Tooltip for the bounds dropdown.
                _50888 = new FormattedStringDefinition
                {
                    StringOnly = "Confidence bounds to compute."
                };
                // Dropdown bound to MeanConfidenceBounds. It sets ItemLabel rather than Label and
                // supplies no Items array in this code.
                _50886 = new DropdownDefinition
                {
                    VariableId = 50886,
                    ItemLabel = "Symbolic",
                    ItemSize = DropdownDefinition.ItemSizes.Fixed,
                    SuperTip = _50888,
                    ValueBinding = "MeanConfidenceBounds"
                };
                // Puts the level input and the bounds dropdown side by side with a Gap of 2.
                // ShowErrorsAfter is true only on this layout in this file.
                _50880 = new HorizontalLayoutDefinition
                {
                    VariableId = 50880,
                    Controls = new ElementDefinition[] { _50882, _50886 },
                    Gap = 2,
                    LeftMargin = 140,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                // Tooltip for the Student's t method item built in Part88.
                _50894 = new FormattedStringDefinition
                {
                    StringOnly = "Compute the confidence interval to have the given coverage at each individual prediction."
                };
            }

            /// <summary>
            /// Builds the two choices for how the mean's confidence interval is computed, and the
            /// dropdown that holds them.
            /// </summary>
            internal void Part88()
            {

                // Maps to StudentsTIndividual and reads _50894 from Part87.
                _50892 = new DropdownDefinition.Item
                {
                    Label = "Individual - Student's t",
                    SuperTip = _50894,
                    _enumValue = Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod.StudentsTIndividual
                };
                // Tooltip for the simultaneous method item.
                _50898 = new FormattedStringDefinition
                {
                    StringOnly = "Compute the confidence interval to have the given coverage simultaneously over the entire range."
                };
                // Maps to WorkingHotellingSimultaneous. Selecting this item stores that enum value
                // in MeanComputationMethod.
                _50896 = new DropdownDefinition.Item
                {
                    Label = "Simultaneous - Working-Hotelling",
                    SuperTip = _50898,
                    _enumValue = Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod.WorkingHotellingSimultaneous
                };
                // Tooltip for the method dropdown as a whole.
                _50900 = new FormattedStringDefinition
                {
                    StringOnly = "Method to use to compute the confidence interval for the mean."
                };
                // Items order sets the list order: Student's t first, then Working-Hotelling.
                _50890 = new DropdownDefinition
                {
                    VariableId = 50890,
                    ItemSize = DropdownDefinition.ItemSizes.Fixed,
                    Items = new DropdownDefinition.Item[] { _50892, _50896 },
                    Label = "Method",
                    SuperTip = _50900,
                    ValueBinding = "MeanComputationMethod"
                };
            }

            /// <summary>
            /// Stacks the mean-interval row and the method dropdown, then starts the Individual
            /// prediction options.
            /// </summary>
            internal void Part89()
            {

                // Indented by 140 to sit under the Mean checkbox. It reads _50880 from Part87 and
                // _50890 from Part88, so both methods must have run first.
                _50878 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[] { _50880, _50890 },
                    VariableId = 50878,
                    LeftMargin = 140,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Medium spacer with no rule line.
                _50902 = new SeparatorDefinition
                {
                    VariableId = 50902,
                    Size = SeparatorDefinition.Sizes.Medium,
                    Rule = false
                };
                // Tooltip for the Individual checkbox.
                _50906 = new FormattedStringDefinition
                {
                    StringOnly = "Show the prediction interval for a single future observation."
                };
                // Checkbox bound to ShowIndividual.
                _50904 = new CheckBoxDefinition
                {
                    Label = "Individual",
                    SuperTip = _50906,
                    ValueBinding = "ShowIndividual",
                    VariableId = 50904
                };
                // Tooltip text for the individual prediction-interval setting.
                _50912 = new FormattedStringDefinition
                {
                    StringOnly = "Compute a prediction interval for a single future observation at the given values of the predictors"
                };
            }
        }
    }
}
