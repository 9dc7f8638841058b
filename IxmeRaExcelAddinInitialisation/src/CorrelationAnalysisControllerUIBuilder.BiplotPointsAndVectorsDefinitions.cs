/*
 * Builds a tree of UI element definitions for the point, vector and axis options of a biplot,
 * using check boxes, numeric edits, dropdowns with BiPlotTask enum items, a grid, and the layouts
 * that nest them. Each element gets a FormattedStringDefinition as its SuperTip and a ValueBinding
 * string. All state is held in the numbered fields of this partial class, and the Part methods
 * share it: each one reads fields assigned by earlier lines or earlier Parts. So Part48 to Part57
 * must run in ascending order, after the code that assigns _40496, _40486 and the fields that
 * _40370 collects.
 */
#region *** Using Directives ***


using IxmeRa.Analyses;
using static IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask;
using IxmeRa.UI.Windows.XML.Elements;


#endregion


namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation
    {
        private sealed partial class CorrelationAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Finishes the point-label row and pre-creates the tooltip that Part49 needs for its
            /// first check box.
            /// </summary>
            internal void Part48()
            {
                // _40496 is read here, not assigned, so it must already be set or this check box
                // captures null as its SuperTip.
                _40494 = new CheckBoxDefinition { Label = "Label points", SuperTip = _40496, ValueBinding = "LabelPoints", VariableId = 40494 };
                // The tooltip is assigned before the numeric edit on the next line because an
                // object initializer reads the field's current value. Swapping the two lines would
                // leave the edit with a null SuperTip.
                _40500 = new Stdlib.FormattedStringDefinition { StringOnly = "Show labels for points with a predictivity greater than or equal to the threshold value. Enter a negative value to show labels for points with a predictivity less than the threshold value." };
                _40498 = new EditNumericDefinition { VariableId = 40498, NumberType = EditNumericDefinition.NumberTypes.Real, Label = "- predictivity threshold", SuperTip = _40500, Width = 50, ValueBinding = "PointVisibilityThreshold" };
                // Puts the label check box and its threshold edit side by side. As in every shown
                // definition with a VariableId, the id equals the field's numeric suffix.
                _40492 = new HorizontalLayoutDefinition { VariableId = 40492, Controls = new ElementDefinition[] { _40494, _40498 }, Gap = 3, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false };
                // This is only consumed by _40502 in Part49, which is why Part48 must run first.
                _40504 = new Stdlib.FormattedStringDefinition { StringOnly = "Set the color / symbol of data point markers based on a categorical variable." };
            }

            /// <summary>
            /// Assembles the point-styling column from the row built in Part48 plus two check
            /// boxes, then pre-creates the tooltip for Part50.
            /// </summary>
            internal void Part49()
            {
                _40502 = new CheckBoxDefinition { Label = "Vary point color / symbol", SuperTip = _40504, ValueBinding = "VaryColorSymbol", VariableId = 40502 };
                _40508 = new Stdlib.FormattedStringDefinition { StringOnly = "Set the transparency of the points based on the quality of representation." };
                _40506 = new CheckBoxDefinition { Label = "Transparency", SuperTip = _40508, ValueBinding = "AdjustPointTransparency", VariableId = 40506 };
                // Captures _40492 from Part48. If Part48 has not run, that array slot is null.
                _40490 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { _40492, _40502, _40506 }, VariableId = 40490, LeftMargin = 80, ShowErrorsAfter = false, AnchorToBottom = false };
                _40514 = new Stdlib.FormattedStringDefinition { StringOnly = "Plot a point at the mean of each group based on a categorical variable." };
            }

            /// <summary>
            /// Builds the group-means and new-observations column, then the section container that
            /// joins it with _40486 and _40490.
            /// </summary>
            internal void Part50()
            {
                _40512 = new CheckBoxDefinition { Label = "Add group means", SuperTip = _40514, ValueBinding = "AddGroupMeans", VariableId = 40512 };
                _40518 = new Stdlib.FormattedStringDefinition { StringOnly = "Plot additional points representing new observations." };
                _40516 = new CheckBoxDefinition { Label = "Add new observations", SuperTip = _40518, ValueBinding = "AddNewObservations", VariableId = 40516 };
                _40510 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { _40512, _40516 }, VariableId = 40510, LeftMargin = 80, ShowErrorsAfter = false, AnchorToBottom = false };
                // The three children are read at this moment, so _40486 (assigned elsewhere) and
                // _40490 (from Part49) must already exist.
                _40484 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { _40486, _40490, _40510 }, VariableId = 40484, LeftMargin = 10, ShowErrorsAfter = false, AnchorToBottom = false };
            }

            /// <summary>
            /// Collects the finished sections into one column and defines an editable grid bound to
            /// "NewObservations".
            /// </summary>
            internal void Part51()
            {
                // Seven children are captured, the last being _40484 from Part50. Every one of the
                // earlier six must already be assigned for the array to hold no nulls.
                _40370 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { _40372, _40392, _40394, _40410, _40412, _40482, _40484 }, VariableId = 40370, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
                // A text column with Width 0 and MinWidth 100, paired with a numeric column of
                // fixed Width 70.
                _40522 = new GridDefinition.TextGridColumnDefinition { VariableId = 40522, Title = "Label", Fixed = false, Required = false, Width = 0, MinWidth = 100, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "Label", ReadOnly = false, Type = GridDefinition.GridColumnDefinition.Types.Text };
                _40524 = new GridDefinition.NumericGridColumnDefinition { VariableId = 40524, Title = "Names", Fixed = false, Required = false, Width = 70, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "Values", ReadOnly = false, Type = GridDefinition.GridColumnDefinition.Types.Numeric };
                _40526 = new Stdlib.FormattedStringDefinition { StringOnly = "NewObservations" };
                // Starts the variables section with a separator, a check box and the first style
                // option, an enum-valued item for the dropdown built in Part53.
                _40520 = new GridDefinition { ColumnsDefinition = new GridDefinition.GridColumnDefinition[] { _40522, _40524 }, Height = 0, MaxHeight = int.MaxValue, HeightScale = HeightScale.Runtime, AllowAdd = true, DeleteRemovesRow = false, AllowRemove = true, AllowRemoveAll = true, MaxItems = int.MaxValue, SuperTip = _40526, ValueBinding = "NewObservations", VariableId = 40520, ShowSelectionWhenFocussedOnly = false, AlwaysSelection = false };
            }

            internal void Part52()
            {
                _40528 = new SeparatorDefinition { VariableId = 40528, Size = SeparatorDefinition.Sizes.Medium, Rule = false };
                _40534 = new Stdlib.FormattedStringDefinition { StringOnly = "Plot the variables as vectors or axes." };
                _40532 = new CheckBoxDefinition { Label = "Variables", SuperTip = _40534, ValueBinding = "ShowVariables", VariableId = 40532 };
                _40542 = new Stdlib.FormattedStringDefinition { StringOnly = "Plot the variables as vectors." };
                // The _enumValue carries the BiPlotTask.VariablePlotStyles member the dropdown
                // item represents.
                _40540 = new DropdownDefinition.Item { Label = "Vectors", SuperTip = _40542, _enumValue = BiPlotTask.VariablePlotStyles.Vectors };
            }

            /// <summary>
            /// Completes the style dropdown from _40540 (Part52) and _40544, then pre-creates the
            /// tooltip for Part54's first check box.
            /// </summary>
            internal void Part53()
            {
                _40546 = new Stdlib.FormattedStringDefinition { StringOnly = "Plot the variables as axes." };
                _40544 = new DropdownDefinition.Item { Label = "Axes", SuperTip = _40546, _enumValue = BiPlotTask.VariablePlotStyles.Axes };
                _40548 = new Stdlib.FormattedStringDefinition { StringOnly = "Plot style of variables." };
                // Items are listed Vectors then Axes, so that is their dropdown order.
                _40538 = new DropdownDefinition { VariableId = 40538, ItemSize = DropdownDefinition.ItemSizes.Header, Items = new DropdownDefinition.Item[] { _40540, _40544 }, Label = "Style", SuperTip = _40548, ValueBinding = "VariablePlotStyle" };
                _40554 = new Stdlib.FormattedStringDefinition { StringOnly = "Label the endpoints of the vectors." };
            }

            /// <summary>
            /// Creates three vector option check boxes. _40562 is the one Part55 pairs with a
            /// threshold edit.
            /// </summary>
            internal void Part54()
            {
                _40552 = new CheckBoxDefinition { Label = "Label vectors", SuperTip = _40554, ValueBinding = "LabelVectors", VariableId = 40552 };
                _40558 = new Stdlib.FormattedStringDefinition { StringOnly = "Vary the color of the vectors for easier identification." };
                _40556 = new CheckBoxDefinition { Label = "Vary vector color", SuperTip = _40558, ValueBinding = "VectorVaryColor", VariableId = 40556 };
                _40564 = new Stdlib.FormattedStringDefinition { StringOnly = "Show or hide vectors / axes based on the quality of representation." };
                _40562 = new CheckBoxDefinition { Label = "Visibility", SuperTip = _40564, ValueBinding = "AdjustVectorVisibility", VariableId = 40562 };
            }

            /// <summary>
            /// Builds the vector visibility row, mirroring the point row in Part48 but bound to
            /// "VectorVisibilityThreshold" and with a Gap of 2 instead of 3.
            /// </summary>
            internal void Part55()
            {
                _40568 = new Stdlib.FormattedStringDefinition { StringOnly = "Show vectors / axes with a predictivity greater than or equal to the threshold value. Enter a negative value to show those with a predictivity less than the threshold value." };
                _40566 = new EditNumericDefinition { VariableId = 40566, NumberType = EditNumericDefinition.NumberTypes.Real, Label = "- predictivity threshold", SuperTip = _40568, Width = 50, ValueBinding = "VectorVisibilityThreshold" };
                // Reads _40562 from Part54 and _40566 from the line above.
                _40560 = new HorizontalLayoutDefinition { VariableId = 40560, Controls = new ElementDefinition[] { _40562, _40566 }, Gap = 2, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false };
                _40572 = new Stdlib.FormattedStringDefinition { StringOnly = "Plot additional vectors or axes representing new variables." };
                _40570 = new CheckBoxDefinition { Label = "Add new variables", SuperTip = _40572, ValueBinding = "AddNewVariables", VariableId = 40570 };
            }

            /// <summary>
            /// Gathers the vector options column and starts the calibration choices used by Part57.
            /// </summary>
            internal void Part56()
            {
                // _40570 comes from Part55, and the others come from Part54 and Part55.
                _40550 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { _40552, _40556, _40560, _40570 }, VariableId = 40550, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
                _40578 = new Stdlib.FormattedStringDefinition { StringOnly = "Plot a point at the endpoint of the vectors." };
                _40576 = new CheckBoxDefinition { Label = "Vector endpoints", SuperTip = _40578, ValueBinding = "ShowVectorEndpoints", VariableId = 40576 };
                _40586 = new Stdlib.FormattedStringDefinition { StringOnly = "Scale the axis so a point can be orthogonally projected onto the axis and its value read off." };
                // First calibration item, taking its tooltip from the line above.
                _40584 = new DropdownDefinition.Item { Label = "Predictive", SuperTip = _40586, _enumValue = BiPlotTask.CalibratedAxesTypes.Predictive };
            }

            /// <summary>
            /// Finishes the calibration dropdown and wraps it in its own single-child column.
            /// </summary>
            internal void Part57()
            {
                _40590 = new Stdlib.FormattedStringDefinition { StringOnly = "Scale the axis so new points can be manually interpolated onto the plot." };
                _40588 = new DropdownDefinition.Item { Label = "Interpolative", SuperTip = _40590, _enumValue = BiPlotTask.CalibratedAxesTypes.Interpolative };
                _40592 = new Stdlib.FormattedStringDefinition { StringOnly = "Set the calibration of the axis scale." };
                // Captures _40584 from Part56 and _40588 from this method. The item order,
                // Predictive then Interpolative, is the order shown.
                _40582 = new DropdownDefinition { VariableId = 40582, ItemSize = DropdownDefinition.ItemSizes.Header, Items = new DropdownDefinition.Item[] { _40584, _40588 }, Label = "Calibration", SuperTip = _40592, ValueBinding = "CalibratedAxesType" };
                _40580 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { _40582 }, VariableId = 40580, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
            }
        }
    }
}
