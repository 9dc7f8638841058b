/*
 * Builds the declarative definitions for part of a correlation analysis dialog. This covers the
 * "Biplot / Monoplot" collapsible panel, with its extra variable list, vector visibility controls
 * and axis adjustment grid, followed by the first factor extraction and rotation controls. Each
 * PartNN method assigns fields on the shared builder instance, and later methods place those
 * fields into Controls, Items or ColumnsDefinition arrays, so the methods must run in ascending
 * order. An array stores each field's value at the moment the array is created, so a child
 * assigned after its parent would never appear in the parent. Every control's VariableId repeats
 * the digits of the field that holds it.
 */
using System;
using IxmeRa.UI.Windows.XML.Elements;

using IxmeRa.ExcelAddin;
using Addin = IxmeRa.ExcelAddin.Addin;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class CorrelationAnalysisControllerUIBuilder
        {
            internal void Part58()
            {
                // The tooltip is assigned before the checkbox so that the checkbox initialiser
                // reads the new definition rather than an earlier value of _40596.
                _40596 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot additional vectors or axes representing new variables." };
                this._40594 = new CheckBoxDefinition
                {
                    Label = "Add new variables",
                    SuperTip = _40596,
                    ValueBinding = "AddNewVariables",
                    VariableId = 40594
                };
                // _40576 and _40580 must already be assigned when this runs, because the array
                // copies their current values; the checkbox built just above is added as the third
                // child.
                this._40574 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
				{
					this._40576,
					this._40580,
					this._40594
				},
                    VariableId = 40574,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // This wraps the layout above together with _40538 and _40550, so those two fields
                // also have to be set before this method is called.
                this._40536 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
				{
					this._40538,
					this._40550,
					this._40574
				},
                    VariableId = 40536,
                    LeftMargin = 80,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // This outer layout is placed directly into the biplot panel in Part63. It uses
                // the same pair of margins (10 outside, 80 inside) as the _40602/_40604 pair built
                // in Part62 and Part63.
                this._40530 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
				{
					this._40532,
					this._40536
				},
                    VariableId = 40530,
                    LeftMargin = 10,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
            }
            internal void Part59()
            {
                _40600 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Additional variables." };
                // This list sits in no layout of its own; Part63 places it straight into the
                // biplot panel, between _40530 and _40602. It shows checkboxes, does not allow the
                // variable type to be changed, and shades rows that cannot be selected.
                this._40598 = new VariablesListDefinition
                {
                    VariableId = 40598,
                    Group = "2",
                    Height = 80,
                    HeightScale = HeightScale.None,
                    ShowCheckboxes = true,
                    AllowChangeType = false,
                    ShadeUnselectable = true,
                    SuperTip = _40600,
                    ValueBinding = "AdditionalYs"
                };
                _40612 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Show or hide vectors / axes based on the quality of representation." };
                // This checkbox does not go into a layout here. Part60 pairs it with the threshold
                // box in a horizontal row.
                this._40610 = new CheckBoxDefinition
                {
                    Label = "Visibility",
                    SuperTip = _40612,
                    ValueBinding = "AdjustVectorVisibility",
                    VariableId = 40610
                };
                // The threshold tooltip is built in this method but used in Part60, so Part59 must
                // run first or the numeric box would receive whatever _40616 held before.
                _40616 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Show vectors / axes with a predictivity greater than or equal to the threshold value. Enter a negative value to show those with a predictivity less than the threshold value." };
            }
            internal void Part60()
            {
                // The box accepts integers, while its tooltip describes a negative entry as
                // reversing the comparison. The number type and the tooltip wording must therefore
                // stay in agreement if either is changed.
                this._40614 = new EditNumericDefinition
                {
                    VariableId = 40614,
                    NumberType = EditNumericDefinition.NumberTypes.Integer,
                    Label = "- predictivity threshold",
                    SuperTip = _40616,
                    Width = 50,
                    ValueBinding = "VectorVisibilityThreshold"
                };
                // Among the layouts in these methods, only this row sets ShowErrorsAfter to true.
                // Gap 2 spaces the visibility checkbox from the threshold box.
                this._40608 = new HorizontalLayoutDefinition
                {
                    VariableId = 40608,
                    Controls = new ElementDefinition[]
				{
					this._40610,
					this._40614
				},
                    Gap = 2,
                    LeftMargin = -1,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                _40622 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Adjust the positions of the axes." };
                // Part62 puts this checkbox above the separator and grid block in _40618.
                this._40620 = new CheckBoxDefinition
                {
                    Label = "Adjust axes",
                    SuperTip = _40622,
                    ValueBinding = "AdjustCalibratedAxes",
                    VariableId = 40620
                };
                // A small separator with no rule, which Part62 places immediately before the axis
                // grid.
                this._40626 = new SeparatorDefinition
                {
                    VariableId = 40626,
                    Size = SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
            }
            internal void Part61()
            {
                // The five grid columns are created here and collected by the grid in Part62,
                // which uses them in this order: checkbox, axis name, Offset X, Offset Y, Origin.
                // This checkbox column has an empty Title and turns off select-all.
                this._40630 = new GridDefinition.CheckboxGridColumnDefinition
                {
                    VariableId = 40630,
                    AllowSelectAll = false,
                    Title = "",
                    Fixed = false,
                    Required = false,
                    Width = 0,
                    MinWidth = 20,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = true,
                    Value = "Show",
                    ReadOnly = false,
                    Type = GridDefinition.GridColumnDefinition.Types.Checkbox
                };
                // The axis name column is the only column with ReadOnly set to true, so names are
                // shown but cannot be edited. The other four columns remain editable.
                this._40632 = new GridDefinition.TextGridColumnDefinition
                {
                    VariableId = 40632,
                    Title = "Axis",
                    Fixed = false,
                    Required = false,
                    Width = 0,
                    MinWidth = 20,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = true,
                    Value = "Name",
                    ReadOnly = true,
                    Type = GridDefinition.GridColumnDefinition.Types.Text
                };
                // All three numeric columns share Width 70 and AllowNegative true, so both offsets
                // and the origin accept values below zero.
                this._40634 = new GridDefinition.NumericGridColumnDefinition
                {
                    VariableId = 40634,
                    Title = "Offset X",
                    Fixed = false,
                    Required = false,
                    Width = 70,
                    MinWidth = 20,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = true,
                    Value = "OffsetX",
                    ReadOnly = false,
                    Type = GridDefinition.GridColumnDefinition.Types.Numeric
                };
                this._40636 = new GridDefinition.NumericGridColumnDefinition
                {
                    VariableId = 40636,
                    Title = "Offset Y",
                    Fixed = false,
                    Required = false,
                    Width = 70,
                    MinWidth = 20,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = true,
                    Value = "OffsetY",
                    ReadOnly = false,
                    Type = GridDefinition.GridColumnDefinition.Types.Numeric
                };
                this._40638 = new GridDefinition.NumericGridColumnDefinition
                {
                    VariableId = 40638,
                    Title = "Origin",
                    Fixed = false,
                    Required = false,
                    Width = 70,
                    MinWidth = 20,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = true,
                    Value = "Origin",
                    ReadOnly = false,
                    Type = GridDefinition.GridColumnDefinition.Types.Numeric
                };
            }
            internal void Part62()
            {
                // MaxHeight and MaxItems are set to 2147483647, which is int.MaxValue. Adding rows
                // and removing single rows are both switched off, while AllowRemoveAll stays on.
                // Height is 0 and HeightScale is None.
                this._40628 = new GridDefinition
                {
                    ColumnsDefinition = new GridDefinition.GridColumnDefinition[]
				{
					this._40630,
					this._40632,
					this._40634,
					this._40636,
					this._40638
				},
                    Height = 0,
                    MaxHeight = 2147483647,
                    HeightScale = HeightScale.None,
                    AllowAdd = false,
                    DeleteRemovesRow = false,
                    AllowRemove = false,
                    AllowRemoveAll = true,
                    MaxItems = 2147483647,
                    ValueBinding = "CalibratedAxes",
                    VariableId = 40628,
                    ShowSelectionWhenFocussedOnly = false,
                    AlwaysSelection = false
                };
                // Pairs the small separator with the grid at LeftMargin 1, so the separator comes
                // first in the Controls array.
                this._40624 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
				{
					this._40626,
					this._40628
				},
                    VariableId = 40624,
                    LeftMargin = 1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Puts the "Adjust axes" checkbox from Part60 before the separator-and-grid block.
                this._40618 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
				{
					this._40620,
					this._40624
				},
                    VariableId = 40618,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Combines the visibility row (checkbox plus threshold) with the axis adjustment
                // block into one column.
                this._40606 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
				{
					this._40608,
					this._40618
				},
                    VariableId = 40606,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // This single-child layout provides the 80 margin. Part63 wraps it in another
                // single-child layout with margin 10, mirroring _40536 inside _40530.
                this._40604 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
				{
					this._40606
				},
                    VariableId = 40604,
                    LeftMargin = 80,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
            }
            internal void Part63()
            {
                // Completes the second indented subtree; it must be built before the panel below,
                // which lists it last.
                this._40602 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
				{
					this._40604
				},
                    VariableId = 40602,
                    LeftMargin = 10,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // The panel collects six children. _40370, _40520 and _40528 are assigned outside
                // these methods and must be set before Part63 runs. The others come from Part58,
                // Part59 and the line above. The panel is the only definition here bound to a
                // dotted path, "PrincipalComponents.BiPlot".
                this._40368 = new CollapsiblePanelDefinition
                {
                    Caption = "Biplot / Monoplot",
                    Controls =
				    new ElementDefinition[]
				    {
					    this._40370, 
					    this._40520, 
					    this._40528, 
					    this._40530, 
					    this._40598, 
					    this._40602
				    },
                    ValueBinding = "PrincipalComponents.BiPlot",
                    VariableId = 40368,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                _40650 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Number of factor to extract." };
                // The factor count uses a spin edit of width 50, the same width as the threshold
                // box.
                this._40648 = new EditNumericSpinDefinition
                {
                    VariableId = 40648,
                    Label = "Factors to extract",
                    SuperTip = _40650,
                    Width = 50,
                    ValueBinding = "NumberOfFactorsToExtract"
                };
                // This item is created one method early and becomes the only entry of the
                // extraction dropdown in Part64. As a result, that dropdown offers a single
                // choice.
                this._40654 = new DropdownDefinition.Item
                {
                    Label = "Maximum likelihood",
                    _enumValue = IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask.ExtractionMethods.MaximumLikelihood
                };
            }
            internal void Part64()
            {
                _40656 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Method of extraction of the underlying latent variables (factors)." };
                // The dropdown reads _40654 from Part63 and _40656 from the line above. Both must
                // be set before this initialiser runs.
                this._40652 = new DropdownDefinition
                {
                    VariableId = 40652,
                    ItemSize = DropdownDefinition.ItemSizes.Large,
                    Items = new DropdownDefinition.Item[]
				{
					this._40654
				},
                    Label = "Extraction method",
                    SuperTip = _40656,
                    ValueBinding = "ExtractionMethod"
                };
                // A medium separator without a rule, placed last in the factor block.
                this._40658 = new SeparatorDefinition
                {
                    VariableId = 40658,
                    Size = SeparatorDefinition.Sizes.Medium,
                    Rule = false
                };
                // Groups the factor count, the extraction method dropdown and the separator with
                // LeftMargin 110, a deeper margin than the 80 used by the biplot subsections.
                this._40646 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
				{
					this._40648,
					this._40652,
					this._40658
				},
                    VariableId = 40646,
                    LeftMargin = 110,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Each rotation item carries a value of CommonFactorsTask.RotationTypes in
                // _enumValue; "None" is built here, and Orthogonal and Oblique follow in Part65.
                _40664 = new DropdownDefinition.Item
                {
                    Label = "None",
                    _enumValue = IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask.RotationTypes.None
                };
            }
            internal void Part65()
            {
                _40668 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Each factor is uncorrelated with all the other factors." };
                // Unlike "None", the Orthogonal and Oblique items each get a SuperTip, so their
                // tooltip strings are assigned first.
                _40666 = new DropdownDefinition.Item
                {
                    Label = "Orthogonal",
                    SuperTip = _40668,
                    _enumValue = IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask.RotationTypes.Orthogonal
                };
                _40672 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Each factor may be correlated with other factors." };
                _40670 = new DropdownDefinition.Item
                {
                    Label = "Oblique",
                    SuperTip = _40672,
                    _enumValue = IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask.RotationTypes.Oblique
                };
                // The rotation tooltip text is built as the final step of Part65 and kept in
                // _40674 on the builder instance.
                _40674 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Type of rotation to apply to the factor loading matrix." };
            }
        }
    }
}
