/*
 * Builds the definitions for part of an analysis dialog and stores each one in a field. These
 * parts are the tail of the Shewhart chart panel and the start of the moving-average chart
 * options. Each Part method creates leaf elements (tooltip strings, editors, dropdown items, grid
 * columns) and then the layouts that contain them. Containers read their children from fields when
 * they are built. The array initialisers copy whatever each field holds at that moment, so the
 * Part methods must run in ascending order. A child field that is still null when its container is
 * built stays null in that container's array.
 */
using System;
using IxmeRa.Analyses.ProcessControl;
using IxmeRa.Analyses.ProcessControl.Tasks.Quantitative;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class ProcessControlAnalysisControllerUIBuilder
        {
            internal void Part30() {
                // The SuperTip is read from _60312 at this point, so _60312 must already be
                // assigned or this button gets a null tooltip.
                _60310 = new RadioGroupDefinition.RadioButtonDefinition {VariableId=60310, Label="Vary for each process change", SuperTip=_60312};
                // Puts the two choices side by side and binds the whole row to
                // ProcessParameterType, so the choice made here is written to that one property.
                _60304 = new HorizontalLayoutDefinition {VariableId=60304, Controls=new ElementDefinition[]{_60306, _60310}, ValueBinding="ProcessParameterType", LeftMargin=-1, ShowErrorsAfter=true, AnchorToBottom=false};
                _60318 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Known mean." };
                // Mean accepts any floating value, including negatives, and is written to
                // ProcessParameter1; the SD editor built in Part31 pairs with it as
                // ProcessParameter2.
                _60316 = new EditNumericDefinition {VariableId=60316, NumberType=EditNumericDefinition.NumberTypes.Floating, Label="Mean", SuperTip=_60318, Width=70, ValueBinding="ProcessParameter1"};
                _60322 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Known standard deviation." };
            }
            internal void Part31() {
                // AllowNegative is false here, unlike Mean, because a standard deviation cannot be
                // below zero.
                _60320 = new EditNumericDefinition {VariableId=60320, NumberType=EditNumericDefinition.NumberTypes.Floating, AllowNegative=false, Label="SD", SuperTip=_60322, Width=70, ValueBinding="ProcessParameter2"};
                // Combines _60316 from Part30 with _60320 just built, so Part30 must have run
                // first; LeftMargin=80 indents the known-value row beneath the radio choices.
                _60314 = new HorizontalLayoutDefinition {VariableId=60314, Controls=new ElementDefinition[]{_60316, _60320}, Gap=10, LeftMargin=80, ShowErrorsAfter=true, AnchorToBottom=false};
                // Read-only enum column showing each category from By.Name; the user edits only
                // the Mean and SD columns beside it.
                _60326 = new GridDefinition.TextGridColumnDefinition {VariableId=60326, Title="Category", Fixed=false, Required=false, Width=0, MinWidth=20, MaxLength=255, FillWeight=0, AllowNegative=true, Value="By.Name", ReadOnly=true, Type=GridDefinition.GridColumnDefinition.Types.Enum};
                _60328 = new GridDefinition.NumericGridColumnDefinition {VariableId=60328, Title="Mean", Fixed=false, Required=false, Width=70, MinWidth=20, MaxLength=255, FillWeight=0, AllowNegative=true, Value="ProcessParameter1", ReadOnly=false, Type=GridDefinition.GridColumnDefinition.Types.Number};
                // Same column shape as Mean, except that negatives are refused, matching the
                // single SD editor above.
                _60330 = new GridDefinition.NumericGridColumnDefinition {VariableId=60330, Title="SD", Fixed=false, Required=false, Width=70, MinWidth=20, MaxLength=255, FillWeight=0, AllowNegative=false, Value="ProcessParameter2", ReadOnly=false, Type=GridDefinition.GridColumnDefinition.Types.Number};
            }
            internal void Part32() {
                // Edits the per-category values in ProcessParameterList; rows cannot be added or
                // removed one at a time, but AllowRemoveAll still permits clearing every row at
                // once.
                _60324 = new GridDefinition {ColumnsDefinition=new GridDefinition.GridColumnDefinition[]{_60326, _60328, _60330}, Height=0, MaxHeight=int.MaxValue, HeightScale=HeightScale.Fill, AllowAdd=false, DeleteRemovesRow=false, AllowRemove=false, AllowRemoveAll=true, MaxItems=int.MaxValue, ValueBinding="ProcessParameterList", VariableId=60324, ShowSelectionWhenFocussedOnly=false, AlwaysSelection=false};
                // Collects the process-parameter controls, including the single-value row _60314
                // and the per-category grid _60324.
                _60286 = new VerticalLayoutDefinition {Controls=new ElementDefinition[]{_60288, _60292, _60296, _60298, _60302, _60304, _60314, _60324}, VariableId=60286, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false};
                // Closes the Shewhart section: the collapsible panel is bound to
                // Control.ShewhartPlot and holds the vertical layout built just above as its last
                // child.
                _60094 = new CollapsiblePanelDefinition {Caption="Control Chart (Shewhart)", Controls=new ElementDefinition[]{_60096, _60134, _60144, _60172, _60234, _60236, _60284, _60286}, ValueBinding="Control.ShewhartPlot", VariableId=60094, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false};
                _60340 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the unweighted moving average." };
                // Each dropdown item carries a MovingAverageTask.Types value; choosing it stores
                // that enum in the Type binding set on the dropdown in Part33.
                _60338 = new DropdownDefinition.Item { Label = "UWMA", SuperTip = _60340, _enumValue = VariableControlChartTask.MovingAverageTask.Types.Unweighted };
            }
            internal void Part33() {
                _60344 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the exponentially weighted moving average." };
                _60342 = new DropdownDefinition.Item { Label = "EWMA", SuperTip = _60344, _enumValue = VariableControlChartTask.MovingAverageTask.Types.ExponentiallyWeighted };
                _60346 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Type of moving average control chart." };
                // Only two items are offered, so Type can take only the Unweighted or
                // ExponentiallyWeighted value from this control.
                _60336 = new DropdownDefinition { VariableId = 60336, ItemSize = DropdownDefinition.ItemSizes.Small, Items = new DropdownDefinition.Item[] { _60338, _60342 }, Label = "Type", SuperTip = _60346, ValueBinding = "Type" };
                _60334 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { _60336 }, VariableId = 60334, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
            }
            internal void Part34() {
                _60354 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Number of consecutive values in the moving average." };
                // Span sets how many consecutive values are averaged; a spin editor is used for
                // this count, while the other options use free numeric editors.
                _60352 = new EditNumericSpinDefinition { Label = "Span", SuperTip = _60354, Width = 50, ValueBinding = "Span", VariableId = 60352 };
                _60350 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { _60352 }, VariableId = 60350, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
                _60362 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Weight assigned to the most recent value in the EWMA." };
                // Lambda is the EWMA weight; it is a non-negative floating value and sits on the
                // same row as the Headstart box.
                _60360 = new EditNumericDefinition { VariableId = 60360, NumberType = EditNumericDefinition.NumberTypes.Floating, AllowNegative = false, Label = "Weight", SuperTip = _60362, Width = 60, ValueBinding = "Lambda" };
            }
            internal void Part35() {
                _60366 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Apply an additional exponentially decreasing adjustment to the control limits of the first few points to give a faster response to an initial (FIR) out-of-control situation." };
                // Headstart toggles the FIR adjustment of the early control limits; its constants
                // a and f are edited on the next row.
                _60364 = new CheckBoxDefinition { Label = "Headstart", SuperTip = _60366, ValueBinding = "Headstart", VariableId = 60364 };
                // Weight and Headstart share one row with a 10-unit gap.
                _60358 = new HorizontalLayoutDefinition { VariableId = 60358, Controls = new ElementDefinition[] { _60360, _60364 }, Gap = 10, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false };
                _60372 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Constant values for the exponential FIR adjustment. Typically a = 0.3, f=0.5 mimics a 50% headstart." };
                // Writes to the property a; negatives are refused.
                _60370 = new EditNumericDefinition { VariableId = 60370, NumberType = EditNumericDefinition.NumberTypes.Floating, AllowNegative = false, Label = "a", SuperTip = _60372, Width = 60, ValueBinding = "a" };
            }
            internal void Part36() {
                // Same text as _60372, but as a separate instance, so the a and f editors do not
                // share one tooltip object.
                _60376 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Constant values for the exponential FIR adjustment. Typically a = 0.3, f=0.5 mimics a 50% headstart." };
                _60374 = new EditNumericDefinition { VariableId = 60374, NumberType = EditNumericDefinition.NumberTypes.Floating, AllowNegative = false, Label = "f", SuperTip = _60376, Width = 60, ValueBinding = "f" };
                // LeftMargin=120 indents the a and f pair under the Headstart row, visually tying
                // them to it.
                _60368 = new HorizontalLayoutDefinition { VariableId = 60368, Controls = new ElementDefinition[] { _60370, _60374 }, Gap = 10, LeftMargin = 120, ShowErrorsAfter = true, AnchorToBottom = false };
                // Stacks the Weight/Headstart row above the a/f constants row.
                _60356 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { _60358, _60368 }, VariableId = 60356, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
                _60382 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Number of multiples of sigma of the EWMA for the control limits." };
            }
            internal void Part37() {
                // L is the control-limit width in multiples of the EWMA sigma; as a non-negative
                // float it admits fractional widths such as 2.7.
                _60380 = new EditNumericDefinition { VariableId = 60380, NumberType = EditNumericDefinition.NumberTypes.Floating, AllowNegative = false, Label = "L", SuperTip = _60382, Width = 60, ValueBinding = "L" };
                _60386 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Reset the value of the EWMA to the starting value after each out-of-control signal." };
                // When checked, ResetAfterSignal restarts the EWMA from its starting value after
                // each out-of-control point.
                _60384 = new CheckBoxDefinition { Label = "Reset after out-of-control signal", SuperTip = _60386, ValueBinding = "ResetAfterSignal", VariableId = 60384 };
                _60378 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { _60380, _60384 }, VariableId = 60378, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
                // Small separator with Rule false, adding spacing without a drawn line.
                _60388 = new SeparatorDefinition { VariableId = 60388, Size = SeparatorDefinition.Sizes.Small, Rule = false };
            }
            internal void Part38() {
                _60394 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the statistic as a point." };
                // Line-style items carry ControlPlotLineStyles values instead of moving-average
                // types, so they feed a different enum-bound setting.
                _60392 = new DropdownDefinition.Item { Label = "Point", SuperTip = _60394, _enumValue = ControlPlotLineStyles.Point };
                _60398 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the statistic as a connected line." };
                _60396 = new DropdownDefinition.Item { Label = "Line", SuperTip = _60398, _enumValue = ControlPlotLineStyles.Line };
                // Tooltip text for the combined point-and-line style.
                _60402 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the statistic as a point with a connected line." };
            }
        }
    }
}
