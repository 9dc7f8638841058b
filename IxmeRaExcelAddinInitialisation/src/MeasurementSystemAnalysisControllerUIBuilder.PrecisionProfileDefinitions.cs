/*
 * Builds, in a fixed sequence of steps, the definition objects for the precision-profile
 * variance-model settings and the start of the bias estimator settings of the
 * measurement-system-analysis dialog. Each PartNN method only stores new definitions in fields of
 * the shared builder, and later steps read those fields back to nest them in items, rows, grids
 * and panels. The order of calls therefore matters: Part56 must precede Part57, Part57 through
 * Part61 must precede Part62, Part62 must precede Part63, and Part64 must precede Part65. An
 * object initializer copies whatever reference a field holds when it runs, so a step run too early
 * stores null where the child belongs and does not pick it up later.
 */
using IxmeRa.Analyses.MSA;
using IxmeRa.Analyses.MSA.Tasks.Quantitative;
using static IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask;
using FitTask = IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.FitTask;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    /// <summary>Initialisation of the UI and required objects.</summary>
    public partial class Initialisation: IInitialisation
    {
        private sealed partial class MeasurementSystemAnalysisControllerUIBuilder
        {

            /// <summary>
            /// Builds the first three variance-model choices. Each item pairs a formula label with
            /// the FitTask.Types value that the model dropdown yields when that item is chosen.
            /// </summary>
            internal void Part55()
            {
                // _90562 is read as it stands when this line runs, so its tooltip must already be
                // assigned. The labels wrap the text shown as subscripts and superscripts in
                // paired @sub@…@/sub@ and @super@…@/super@ markers.
                _90560 = new DropdownDefinition.Item
                {
                    Label = "Constant variance: σ² = ß@sub@0@/sub@",
                    SuperTip = _90562,
                    _enumValue = FitTask.Types.Constant
                };
                // Created before _90564 because that item's initializer copies this reference.
                _90566 = new FormattedStringDefinition
                {
                    StringOnly = "Constant coefficient of variation across the measuring interval."
                };
                _90564 = new DropdownDefinition.Item
                {
                    Label = "Constant CV: σ² = ß@sub@1@/sub@U@super@2@/super@",
                    SuperTip = _90566,
                    _enumValue = FitTask.Types.Constant_CV
                };
                _90570 = new FormattedStringDefinition
                {
                    StringOnly = "Constant variance at low levels of measurement with constant coefficient of variation at high levels."
                };
                // Two-term model: at U = 0 the variance is just ß0, while at large U the ß1U² term
                // dominates. For example, ß0 = 4, ß1 = 0.01 and U = 100 give 4 + 100 = 104.
                _90568 = new DropdownDefinition.Item
                {
                    Label = "Mixed constant / proportional variance: σ² = ß@sub@0@/sub@ + ß@sub@1@/sub@U@super@2@/super@",
                    SuperTip = _90570,
                    _enumValue = FitTask.Types.Mixed_2Term
                };
            }


            /// <summary>
            /// Adds the linear and power models. The method ends by building the tooltip for the
            /// alternate power model, which Part57 attaches, so this method must run first.
            /// </summary>
            internal void Part56()
            {
                _90574 = new FormattedStringDefinition
                {
                    StringOnly = "Linear relationship between the variance and level of measurement."
                };
                // Variance grows linearly with U. For example, ß0 = 1, ß1 = 0.5 and U = 4 give a
                // variance of 3.
                _90572 = new DropdownDefinition.Item
                {
                    Label = "2-parameter: σ² = ß@sub@0@/sub@ + ß@sub@1@/sub@U",
                    SuperTip = _90574,
                    _enumValue = FitTask.Types.T2parameters
                };
                _90578 = new FormattedStringDefinition
                {
                    StringOnly = "Sadler 3-parameter variance function – a monotone relationship (either increasing or decreasing) between the variance and level of measurement."
                };
                // With exponent J = 2 and ß0 = 0, this form becomes ß1²U², which has the same
                // shape as the constant-CV choice.
                _90576 = new DropdownDefinition.Item
                {
                    Label = "3-parameter: σ² = (ß@sub@0@/sub@ + ß@sub@1@/sub@U)@super@J@/super@",
                    SuperTip = _90578,
                    _enumValue = FitTask.Types.TPower
                };
                // Built here, one step ahead of the item in Part57 that reads it.
                _90582 = new FormattedStringDefinition
                {
                    StringOnly = "Sadler alternate 3-parameter variance function – gives superior curvatures at low levels of measurement than the standard 3-parameter variance function."
                };
            }


            /// <summary>
            /// Finishes the last two model items and assembles the model dropdown from all seven
            /// items created in Part55 through Part57.
            /// </summary>
            internal void Part57()
            {
                _90580 = new DropdownDefinition.Item
                {
                    Label = "3-parameter alternative: σ² = ß@sub@0@/sub@ + ß@sub@1@/sub@U@super@J@/super@",
                    SuperTip = _90582,
                    _enumValue = FitTask.Types.TPowerAlt
                };
                _90586 = new FormattedStringDefinition
                {
                    StringOnly = "Sadler 4-parameter variance function - allows for a rare U-shaped variance turning point near the detection limit."
                };
                // Four-term model. It adds a linear term to the power term of the alternate model,
                // which is what lets the curve turn.
                _90584 = new DropdownDefinition.Item
                {
                    Label = "4-parameter: σ² = ß@sub@0@/sub@ + ß@sub@1@/sub@U + ß@sub@2@/sub@U@super@J@/super@",
                    SuperTip = _90586,
                    _enumValue = FitTask.Types.TPowerUShaped
                };
                _90588 = new FormattedStringDefinition
                {
                    StringOnly = "Variance function model."
                };
                // The Items array order is the order in which the choices are listed. Every item
                // must already be assigned, or the array holds null at that slot. Here and in
                // every other definition in this file that sets VariableId, the value equals the
                // number in the field name.
                _90558 = new DropdownDefinition
                {
                    VariableId = 90558,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Items = new[]
                    {
                        _90560, _90564, _90568, _90572, _90576, _90580, _90584
                    },
                    Label = "Model",
                    SuperTip = _90588,
                    ValueBinding = "Type"
                };
            }


            /// <summary>
            /// Builds the Constraints checkbox and the row holding the J exponent. It also builds
            /// the tooltip that Part59 attaches to the A field.
            /// </summary>
            internal void Part58()
            {
                _90592 = new FormattedStringDefinition
                {
                    StringOnly = "Edit the default constraints."
                };
                // Bound to ConstrainParameters. Nothing in this file links this checkbox to the J,
                // A, B and C rows; they are separate entries in the Fit layout.
                _90590 = new CheckBoxDefinition
                {
                    Label = "Constraints",
                    SuperTip = _90592,
                    ValueBinding = "ConstrainParameters",
                    VariableId = 90590
                };
                _90596 = new EditNumericDefinition
                {
                    VariableId = 90596,
                    NumberType = EditNumericDefinition.NumberTypes.Biased,
                    Label = "J",
                    Width = 60,
                    ValueBinding = "J"
                };
                // Wrapping the single J field in a horizontal layout with LeftMargin 40 indents it
                // relative to the checkbox. The same margin is used for the A/B and C rows.
                _90594 = new HorizontalLayoutDefinition
                {
                    VariableId = 90594,
                    Controls = new ElementDefinition[]
                    {
                         _90596
                    },
                    LeftMargin = 40,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                // For example, Umax = 100, A = 10, Umin = 2 and B = 3 give a turning point of
                // min(100/10, 2*3) = min(10, 6) = 6.
                _90602 = new FormattedStringDefinition
                {
                    StringOnly = "U turning = minimum(Umax/A, Umin*B)"
                };
            }


            /// <summary>
            /// Builds the A and B fields and places them together in one indented row. It ends with
            /// the tooltip for C, which Part60 needs.
            /// </summary>
            internal void Part59()
            {
                _90600 = new EditNumericDefinition
                {
                    VariableId = 90600,
                    NumberType = EditNumericDefinition.NumberTypes.Biased,
                    Label = "A",
                    SuperTip = _90602,
                    Width = 60,
                    ValueBinding = "A"
                };
                // Same text as _90602, but a separate instance, so each field holds its own
                // tooltip object.
                _90606 = new FormattedStringDefinition
                {
                    StringOnly = "U turning = minimum(Umax/A, Umin*B)"
                };
                _90604 = new EditNumericDefinition
                {
                    VariableId = 90604,
                    NumberType = EditNumericDefinition.NumberTypes.Biased,
                    Label = "B",
                    SuperTip = _90606,
                    Width = 60,
                    ValueBinding = "B"
                };
                // A and B sit side by side, in the order given in the array.
                _90598 = new HorizontalLayoutDefinition
                {
                    VariableId = 90598,
                    Controls = new ElementDefinition[]
                    {
                        _90600, _90604
                    },
                    LeftMargin = 40,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                // The lower bound applies only from Umin up to the turning point computed from A
                // and B. For example, C = 0.5 and a minimum variance of 8 require predictions
                // above 4 in that range.
                _90612 = new FormattedStringDefinition
                {
                    StringOnly = "Predicted variance > C * min(Variance) in [Umin, Uturning]"
                };
            }


            /// <summary>
            /// Completes the constraint rows with C, then starts the inverse-prediction option. Its
            /// checkbox is placed in a row with the value field that Part61 builds.
            /// </summary>
            internal void Part60()
            {
                _90610 = new EditNumericDefinition
                {
                    VariableId = 90610,
                    NumberType = EditNumericDefinition.NumberTypes.Biased,
                    Label = "C",
                    SuperTip = _90612,
                    Width = 60,
                    ValueBinding = "C"
                };
                // The C row uses the same indent and error placement as the J and A/B rows.
                _90608 = new HorizontalLayoutDefinition
                {
                    VariableId = 90608,
                    Controls = new ElementDefinition[]
                    {
                        _90610
                    },
                    LeftMargin = 40,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                // Small spacer without a rule, separating the constraint rows from the prediction
                // options.
                _90614 = new SeparatorDefinition
                {
                    VariableId = 90614,
                    Size = SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
                _90620 = new FormattedStringDefinition
                {
                    StringOnly = "Predict the U given a coefficient of variation based on the intersection with the fitted variance function. Use to estimate a functional sensitivity (limit of quantitation) based on a CV goal."
                };
                // Bound to InversePredict. The CV value it applies to is entered in the
                // neighbouring field bound to InversePredictAt.
                _90618 = new CheckBoxDefinition
                {
                    Label = "Predict U given CV",
                    SuperTip = _90620,
                    ValueBinding = "InversePredict",
                    VariableId = 90618
                };
            }


            /// <summary>
            /// Pairs the inverse-prediction checkbox with its value field, then builds the
            /// variance-prediction checkbox that Part62 places in the Fit layout.
            /// </summary>
            internal void Part61()
            {
                // Has no Label, because the checkbox placed beside it in the same row names it.
                // Unlike the constraint fields, it uses the Unbiased number type.
                _90622 = new EditNumericDefinition
                {
                    VariableId = 90622,
                    NumberType = EditNumericDefinition.NumberTypes.Unbiased,
                    Width = 60,
                    ValueBinding = "InversePredictAt"
                };
                // Both children must already be assigned: _90618 from Part60 and _90622 just
                // above. Gap 2 spaces them apart, and LeftMargin -1 is the same value the Fit
                // layout and the panel use.
                _90616 = new HorizontalLayoutDefinition
                {
                    VariableId = 90616,
                    Controls = new ElementDefinition[]
                    {
                        _90618, _90622
                    },
                    Gap = 2,
                    LeftMargin = -1,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                _90624 = new SeparatorDefinition
                {
                    VariableId = 90624,
                    Size = SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
                _90628 = new FormattedStringDefinition
                {
                    StringOnly = "Predict the variance at given U based on the fitted variance function."
                };
                // The grid built in Part62 follows this checkbox in the Fit layout and supplies
                // the U values at which variance is predicted.
                _90626 = new CheckBoxDefinition
                {
                    Label = "Predict variance given U",
                    SuperTip = _90628,
                    ValueBinding = "PredictVariance",
                    VariableId = 90626
                };
            }



            /// <summary>
            /// Builds the decision-level grid and then assembles the whole Fit layout.
            /// </summary>
            internal void Part62()
            {
                // Width 0 and FillWeight 0, unlike the U column's width of 120. Value "ID" is the
                // bound member name for this column, as "Value" is for the U column.
                _90632 = new GridDefinition.TextGridColumnDefinition
                {
                    VariableId = 90632,
                    Title = "ID",
                    Fixed = false,
                    Required = false,
                    Width = 0,
                    MinWidth = 20,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = true,
                    Value = "ID",
                    ReadOnly = false,
                    Type = GridDefinition.GridColumnDefinition.Types.ID
                };
                // Entries in the U column must not be negative, and the column type is Percent.
                _90634 = new GridDefinition.NumericOrPercentGridColumnDefinition
                {
                    VariableId = 90634,
                    Title = "U",
                    Fixed = false,
                    Required = false,
                    Width = 120,
                    MinWidth = 20,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = false,
                    Value = "Value",
                    ReadOnly = false,
                    Type = GridDefinition.GridColumnDefinition.Types.Percent
                };
                _90636 = new FormattedStringDefinition
                {
                    StringOnly = "U values to estimate the variance at."
                };
                // MaxHeight and MaxItems are int.MaxValue, so the code sets no practical cap on
                // the grid's height or row count. Rows can be added, removed singly or cleared.
                _90630 = new GridDefinition
                {
                    ColumnsDefinition = new GridDefinition.GridColumnDefinition[]
                    {
                        _90632, _90634
                    },
                    Height = 0,
                    MaxHeight = int.MaxValue,
                    HeightScale = HeightScale.File,
                    AllowAdd = true,
                    DeleteRemovesRow = false,
                    AllowRemove = true,
                    AllowRemoveAll = true,
                    MaxItems = int.MaxValue,
                    Label = "Decision level",
                    SuperTip = _90636,
                    ValueBinding = "DecisionLevels",
                    VariableId = 90630,
                    ShowSelectionWhenFocussedOnly = false,
                    AlwaysSelection = false
                };
                // Lists ten controls from Part57 through Part62 in their display order under the
                // Fit binding. A control left unassigned by a skipped step would leave null here.
                _90556 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
                    {
                        _90558, _90590, _90594, _90598, _90608, _90614, _90616, _90624, _90626, _90630
                    },
                    ValueBinding = "Fit",
                    VariableId = 90556,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
            }



            /// <summary>
            /// Closes the precision-profile panel and begins the bias section with its estimator
            /// dropdown.
            /// </summary>
            internal void Part63()
            {
                // Besides the Fit layout, the panel includes _90468, _90550 and _90552, which must
                // already be assigned when this line runs.
                _90466 = new CollapsiblePanelDefinition
                {
                    Caption = "Precision Profile",
                    Controls = new ElementDefinition[]
                    {
                        _90468, _90550, _90552, _90556
                    },
                    ValueBinding = "PrecisionProfile",
                    VariableId = 90466,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                _90646 = new FormattedStringDefinition
                {
                    StringOnly = "Difference between the mean of the measured values and the ‘true’ known value."
                };
                // The only estimator item built here maps to BiasTask.Estimators.Bias.
                _90644 = new DropdownDefinition.Item
                {
                    Label = "Bias",
                    SuperTip = _90646,
                    _enumValue = BiasTask.Estimators.Bias
                };
                _90648 = new FormattedStringDefinition
                {
                    StringOnly = "Estimator of the trueness."
                };
                // Holds a single item, so it offers one choice.
                _90642 = new DropdownDefinition
                {
                    VariableId = 90642,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Items = new[]
                    {
                        _90644
                    },
                    Label = "Estimator",
                    SuperTip = _90648,
                    ValueBinding = "Estimator"
                };
            }


            /// <summary>
            /// Builds a fat spacer, the confidence-level field and the bounds dropdown, which
            /// Part65 then places in one row.
            /// </summary>
            internal void Part64()
            {
                _90650 = new SeparatorDefinition
                {
                    VariableId = 90650,
                    Size = SeparatorDefinition.Sizes.Fat,
                    Rule = false
                };
                _90656 = new FormattedStringDefinition
                {
                    StringOnly = "Optional. Compute a confidence interval for the parameter."
                };
                // Bound to ConfidenceLevel, with a width of 50, narrower than the 60 used for the
                // precision-profile fields.
                _90654 = new EditNumericDefinition
                {
                    VariableId = 90654,
                    NumberType = EditNumericDefinition.NumberTypes.Biased,
                    Label = "Confidence interval",
                    SuperTip = _90656,
                    Width = 50,
                    ValueBinding = "ConfidenceLevel"
                };
                _90660 = new FormattedStringDefinition
                {
                    StringOnly = "Confidence bounds to compute."
                };
                // No Items are listed in this initializer, unlike the other dropdowns in this
                // file.
                _90658 = new DropdownDefinition
                {
                    VariableId = 90658,
                    ItemLabel = "Symbolic",
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    SuperTip = _90660,
                    ValueBinding = "ConfidenceBounds"
                };
            }



            /// <summary>
            /// Places the confidence-level field and bounds dropdown in one row. It then builds the
            /// familywise-coverage checkbox and the first computation-method item.
            /// </summary>
            internal void Part65()
            {
                // Reads _90654 and _90658 from Part64. LeftMargin 120 is a much larger indent than
                // the 40 used for the constraint rows.
                _90652 = new HorizontalLayoutDefinition
                {
                    VariableId = 90652,
                    Controls = new ElementDefinition[]
                    {
                        _90654, _90658
                    },
                    Gap = 2,
                    LeftMargin = 120,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                _90666 = new FormattedStringDefinition
                {
                    StringOnly = "Adjust the confidence level to achieve the desired familywise confidence level across all intervals."
                };
                // Bound to BonferroniCorrection; its label and tooltip describe it as familywise
                // coverage across all intervals.
                _90664 = new CheckBoxDefinition
                {
                    Label = "Familywise coverage",
                    SuperTip = _90666,
                    ValueBinding = "BonferroniCorrection",
                    VariableId = 90664
                };
                // Unlike the other dropdown items in this file, this one is built without a
                // SuperTip.
                _90670 = new DropdownDefinition.Item
                {
                    Label = "t-based",
                    _enumValue = BiasTask.ParameterEstimateTask.ComputationMethods.TBased
                };
                // Only stored in its field by this method; nothing shown here attaches it to a
                // control.
                _90672 = new FormattedStringDefinition
                {
                    StringOnly = "Method to use to compute the confidence interval for the parameter."
                };
            }
        }
    }
}
