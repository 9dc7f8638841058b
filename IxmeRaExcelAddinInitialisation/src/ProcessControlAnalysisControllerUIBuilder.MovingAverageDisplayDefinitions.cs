/*
 * Builds the declarative definitions for the display options of the moving-average control chart
 * panel, then begins the CUSUM chart settings with its type dropdown and k reference value. Each
 * method creates tooltip strings, then the controls that use them as SuperTip, then the layouts
 * that gather earlier controls. Every object is stored in a field so a later method can place it
 * in a Controls, Items or ColumnsDefinition array. Those arrays read the fields when they are
 * built, so the methods must run in ascending order from Part39 to Part47. Any field still null at
 * that point would be placed in the array as null.
 */
using System;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;
using ControlsTask = IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        sealed partial class ProcessControlAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Completes the Style dropdown and starts the point-label row. Items _60392 and _60396
            /// are read here, so they must already be assigned before this method runs.
            /// </summary>
            internal void Part39()
            {
                // Third dropdown entry. Its tooltip _60402 is read here, so it must already be
                // assigned. Its enum value ControlPlotLineStyles.PointWithLine is what choosing
                // "Point + Line" supplies.
                _60400 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
                    Label = "Point + Line",
                    SuperTip = _60402,
                    _enumValue = IxmeRa.Analyses.ProcessControl.ControlPlotLineStyles.PointWithLine
                } ;
                // Tooltip text for the Style dropdown. It is built here because the dropdown below
                // reads it as SuperTip.
                _60404 = new IxmeRa.Stdlib.FormattedStringDefinition() {
                    StringOnly = "Appearance of the control chart statistic."
                } ;
                // The item array fixes the display order of the three entries. It holds whatever
                // _60392, _60396 and _60400 contain at this moment. VariableId repeats the field's
                // numeric suffix, as it does for every control in this file.
                _60390 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() {
                    VariableId = 60390,
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.MediumSize,
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
                        _60392,
                        _60396,
                        _60400
                    } ,
                    Label = "Style",
                    SuperTip = _60404,
                    ValueBinding = "Style"
                } ;
                // Tooltip for the label checkbox. It must exist before _60408 is built.
                _60410 = new IxmeRa.Stdlib.FormattedStringDefinition() {
                    StringOnly = "Label the points on the control chart."
                } ;
                // This checkbox is not placed on the panel directly. Part40 puts it as the first
                // member of the horizontal layout _60406, beside the All and Out-of-control radio
                // buttons.
                _60408 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {
                    Label = "Label points",
                    SuperTip = _60410,
                    ValueBinding = "ShowLabels",
                    VariableId = 60408
                } ;
            }

            /// <summary>
            /// Builds the row for labelling points. It reads _60408 from Part39, so Part39 must run
            /// first.
            /// </summary>
            internal void Part40()
            {
                _60414 = new IxmeRa.Stdlib.FormattedStringDefinition() {
                    StringOnly = "Label all points."
                } ;
                // Neither radio button sets a ValueBinding of its own. They sit in layout _60406,
                // whose ValueBinding is "Label". The checkbox in that same row binds separately to
                // "ShowLabels".
                _60412 = new IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition() {
                    VariableId = 60412,
                    Label = "All",
                    SuperTip = _60414
                } ;
                _60418 = new IxmeRa.Stdlib.FormattedStringDefinition() {
                    StringOnly = "Label out-of-control points only."
                } ;
                _60416 = new IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition() {
                    VariableId = 60416,
                    Label = "Out-of-control",
                    SuperTip = _60418
                } ;
                // Puts the label checkbox and its two radio choices on one line with a 5-unit gap.
                // ShowErrorsAfter is true here but false on the vertical layouts in this file.
                _60406 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition() {
                    VariableId = 60406,
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        _60408,
                        _60412,
                        _60416
                    } ,
                    ValueBinding = "Label",
                    Gap = 5,
                    LeftMargin = -1,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                } ;
            }

            /// <summary>
            /// Finishes the main option column of the panel. It reads _60390 from Part39 and _60406
            /// from Part40. It also adds the big ruled separator and the tooltip that Part42 needs.
            /// </summary>
            internal void Part41()
            {
                _60422 = new IxmeRa.Stdlib.FormattedStringDefinition() {
                    StringOnly = "Vary the color or symbol of the points on the control chart using the values of another variable."
                } ;
                // Tooltip _60422 is assigned just above, so the checkbox gets a non-null SuperTip.
                _60420 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {
                    Label = "Vary point color / symbol",
                    SuperTip = _60422,
                    ValueBinding = "VaryColorSymbol",
                    VariableId = 60420
                } ;
                // Stacks seven controls with a left margin of 120. The order of the Controls array
                // is the order they appear in. _60350, _60356, _60378 and _60388 must already be
                // assigned. The last three come from Part39, Part40 and this method.
                _60348 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        _60350,
                        _60356,
                        _60378,
                        _60388,
                        _60390,
                        _60406,
                        _60420
                    } ,
                    VariableId = 60348,
                    LeftMargin = 120,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                } ;
                // A big separator with a visible rule. It divides the option column _60348 from
                // the parameter column _60426 inside the panel built in Part46.
                _60424 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() {
                    VariableId = 60424,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Big,
                    Rule = true
                } ;
                _60430 = new IxmeRa.Stdlib.FormattedStringDefinition() {
                    StringOnly = "Show the estimated process parameters."
                } ;
            }

            /// <summary>
            /// Builds the two "show" checkboxes and a small separator without a rule. It reads
            /// _60430 from Part41.
            /// </summary>
            internal void Part42()
            {
                // This checkbox binds to ShowProcessParameters. It becomes the first entry of the
                // parameter column _60426.
                _60428 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {
                    Label = "Show process parameters",
                    SuperTip = _60430,
                    ValueBinding = "ShowProcessParameters",
                    VariableId = 60428
                } ;
                _60434 = new IxmeRa.Stdlib.FormattedStringDefinition() {
                    StringOnly = "Show the values of the center line and control limits."
                } ;
                // A separate flag, ShowProcessControlStatistics. The tooltip says it covers the
                // center line and control limits.
                _60432 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {
                    Label = "Show process control statistics",
                    SuperTip = _60434,
                    ValueBinding = "ShowProcessControlStatistics",
                    VariableId = 60432
                } ;
                // A small, unruled spacer. It divides the display checkboxes from the
                // known-parameter settings.
                _60436 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() {
                    VariableId = 60436,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small,
                    Rule = false
                } ;
                _60440 = new IxmeRa.Stdlib.FormattedStringDefinition() {
                    StringOnly = "Specify known process parameters for constructing the control chart."
                } ;
            }

            /// <summary>
            /// Starts the known-parameter settings. It reads _60440 from Part42 and assigns _60452,
            /// which Part44 needs.
            /// </summary>
            internal void Part43()
            {
                // Binds to KnownProcessParameters. The controls that follow in column _60426 enter
                // the parameter values.
                _60438 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {
                    Label = "Known process parameters",
                    SuperTip = _60440,
                    ValueBinding = "KnownProcessParameters",
                    VariableId = 60438
                } ;
                // A tiny, unruled spacer. It sits between the known-parameters checkbox and the
                // Constant / Vary choice.
                _60442 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() {
                    VariableId = 60442,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Tiny,
                    Rule = false
                } ;
                _60448 = new IxmeRa.Stdlib.FormattedStringDefinition() {
                    StringOnly = "Use the same process parameters for all phases / stages."
                } ;
                // First of the two ProcessParameterType choices. As with the label radios, the
                // binding sits on the enclosing layout and not on the button.
                _60446 = new IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition() {
                    VariableId = 60446,
                    Label = "Constant",
                    SuperTip = _60448
                } ;
                _60452 = new IxmeRa.Stdlib.FormattedStringDefinition() {
                    StringOnly = "Use different process parameters for each phase / stage."
                } ;
            }

            /// <summary>
            /// Builds the second ProcessParameterType choice, the row that holds it and the Mean
            /// edit box. It assigns _60462 for the SD box in Part45.
            /// </summary>
            internal void Part44()
            {
                // The "Vary" alternative. Its tooltip _60452 comes from Part43.
                _60450 = new IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition() {
                    VariableId = 60450,
                    Label = "Vary for each process change",
                    SuperTip = _60452
                } ;
                // Groups the Constant and Vary buttons under ProcessParameterType. Which button is
                // chosen is stored there.
                _60444 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition() {
                    VariableId = 60444,
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        _60446,
                        _60450
                    } ,
                    ValueBinding = "ProcessParameterType",
                    LeftMargin = -1,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                } ;
                _60458 = new IxmeRa.Stdlib.FormattedStringDefinition() {
                    StringOnly = "Known mean."
                } ;
                // A float entry bound to ProcessParameter1. Unlike the SD box, AllowNegative is
                // not set here, so a negative mean is left to the control's default.
                _60456 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() {
                    VariableId = 60456,
                    NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Float,
                    Label = "Mean",
                    SuperTip = _60458,
                    Width = 70,
                    ValueBinding = "ProcessParameter1"
                } ;
                _60462 = new IxmeRa.Stdlib.FormattedStringDefinition() {
                    StringOnly = "Known standard deviation."
                } ;
            }

            /// <summary>
            /// Builds the SD edit box, the Mean/SD row and the three grid columns. Part46 assembles
            /// that grid.
            /// </summary>
            internal void Part45()
            {
                // AllowNegative is false, so a standard deviation cannot be entered as negative.
                // The grid SD column below applies the same rule.
                _60460 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() {
                    VariableId = 60460,
                    NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Float,
                    AllowNegative = false,
                    Label = "SD",
                    SuperTip = _60462,
                    Width = 70,
                    ValueBinding = "ProcessParameter2"
                } ;
                // Puts Mean and SD side by side, 10 units apart and indented 80.
                _60454 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition() {
                    VariableId = 60454,
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        _60456,
                        _60460
                    } ,
                    Gap = 10,
                    LeftMargin = 80,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                } ;
                // First grid column, showing the value at "By.Name" for each row. It is read-only,
                // so users cannot edit it.
                _60466 = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.TextGridColumnDefinition() {
                    VariableId = 60466,
                    Title = "Category",
                    Fixed = false,
                    Required = false,
                    Width = 0,
                    MinWidth = 20,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = true,
                    Value = "By.Name",
                    ReadOnly = true,
                    Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Text
                } ;
                // The Mean column binds to the same name, ProcessParameter1, as the single Mean
                // box, but per grid row. Here negatives are allowed explicitly.
                _60468 = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericGridColumnDefinition() {
                    VariableId = 60468,
                    Title = "Mean",
                    Fixed = false,
                    Required = false,
                    Width = 70,
                    MinWidth = 20,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = true,
                    Value = "ProcessParameter1",
                    ReadOnly = false,
                    Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Numeric
                } ;
                // SD column per row, bound to ProcessParameter2, with AllowNegative false. This
                // matches the single SD box.
                _60470 = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericGridColumnDefinition() {
                    VariableId = 60470,
                    Title = "SD",
                    Fixed = false,
                    Required = false,
                    Width = 70,
                    MinWidth = 20,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = false,
                    Value = "ProcessParameter2",
                    ReadOnly = false,
                    Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Numeric
                } ;
            }

            /// <summary>
            /// Assembles the parameter grid, the parameter column and the whole moving-average
            /// panel. It then starts the CUSUM type list. It reads fields from Part41 through
            /// Part45.
            /// </summary>
            internal void Part46()
            {
                // A list bound to ProcessParameterList with one row per entry. AllowAdd and
                // AllowRemove are false, so users cannot add or delete single rows. MaxHeight and
                // MaxItems are int.MaxValue, so neither sets a practical limit.
                _60464 = new IxmeRa.UI.Windows.XML.Elements.GridDefinition() {
                    ColumnsDefinition = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition[] {
                        _60466,
                        _60468,
                        _60470
                    } ,
                    Height = 0,
                    MaxHeight = int.MaxValue,
                    HeightScale = IxmeRa.UI.Windows.XML.Elements.HeightScale.Fixed,
                    AllowAdd = false,
                    DeleteRemovesRow = false,
                    AllowRemove = false,
                    AllowRemoveAll = true,
                    MaxItems = int.MaxValue,
                    ValueBinding = "ProcessParameterList",
                    VariableId = 60464,
                    ShowSelectionWhenFocussedOnly = false,
                    AlwaysSelection = false
                } ;
                // The order here sets the on-screen sequence. First come the show checkboxes, then
                // a spacer and the known-parameters checkbox, then a spacer. After that come the
                // Constant/Vary choice, the single Mean/SD row and the per-entry grid.
                _60426 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        _60428,
                        _60432,
                        _60436,
                        _60438,
                        _60442,
                        _60444,
                        _60454,
                        _60464
                    } ,
                    VariableId = 60426,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                } ;
                // The collapsible panel bound to "Control.MAPlot". Its children carry bare
                // bindings such as Style and ShowLabels. It holds _60334, the option column, the
                // big separator and the parameter column, in that order. _60334 must already be
                // assigned.
                _60332 = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition() {
                    Caption = "Control Chart (Moving Average)",
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        _60334,
                        _60348,
                        _60424,
                        _60426
                    } ,
                    ValueBinding = "Control.MAPlot",
                    VariableId = 60332,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                } ;
                _60480 = new IxmeRa.Stdlib.FormattedStringDefinition() {
                    StringOnly = "Plot an upper and lower one-sided CUSUM."
                } ;
                // The only CUSUM type entry. It maps to
                // VariableControlChartTask.CUSUMPlotTask.Types.OneSided.
                _60478 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
                    Label = "One-sided",
                    SuperTip = _60480,
                    _enumValue = IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.CUSUMPlotTask.Types.OneSided
                } ;
            }

            /// <summary>
            /// Builds the CUSUM type dropdown, its one-control layout and the k entry. It reads
            /// _60478 from Part46.
            /// </summary>
            internal void Part47()
            {
                _60482 = new IxmeRa.Stdlib.FormattedStringDefinition() {
                    StringOnly = "Type of CUSUM control chart."
                } ;
                // Its Items array holds a single entry, so One-sided is the only type offered.
                _60476 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() {
                    VariableId = 60476,
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.MediumSize,
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
                        _60478
                    } ,
                    Label = "Type",
                    SuperTip = _60482,
                    ValueBinding = "Type"
                } ;
                // Wraps the type dropdown in its own vertical layout.
                _60474 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        _60476
                    } ,
                    VariableId = 60474,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                } ;
                _60490 = new IxmeRa.Stdlib.FormattedStringDefinition() {
                    StringOnly = "Reference value expressed as a multiple of sigma."
                } ;
                // The k entry is a non-negative float bound to "K". Its tooltip states it as a
                // multiple of sigma.
                _60488 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() {
                    VariableId = 60488,
                    NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Float,
                    AllowNegative = false,
                    Label = "k",
                    SuperTip = _60490,
                    Width = 60,
                    ValueBinding = "K"
                } ;
            }
        }
    }
}
