/*
 * Builds, field by field, the definition tree for a Pareto analysis dialog: pickers for two factor
 * columns, a frequency column and a style column, then a collapsible "Pareto" panel with plot
 * type, axis, labelling, colour and layout options and a frequency table checkbox. Each PartN
 * method only assigns builder fields, and later parts read fields that earlier parts assigned, so
 * the methods must run in ascending order. Array and property initialisers copy a field's current
 * reference, so a field read before it is assigned puts null into the tree, not the later object.
 */
using System;

using IxmeRa.Analyses;
using IxmeRa.Analyses.Pareto.Tasks.Categorical;
using IxmeRa.Stdlib;
using IxmeRa.Statistics.Plots;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        sealed partial class ParetoAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Tooltips are assigned before the dropdowns that read them as SuperTip; swapping a
            /// pair would leave that dropdown holding a null tooltip. AllowNone lets each of the
            /// three pickers be left empty.
            /// </summary>
            internal void Part1() {
                // In this file each VariableId repeats the number in its field's name, so ids stay
                // unique as long as field names do.
                _70014 = new VariableDropdownDefinition { 
                    VariableId = 70014, 
                    AllowNone = true, 
                    AllowChangeType = true, 
                    Label = "Factor (column)", 
                    SuperTip = _70016, 
                    ValueBinding = "X" 
                };
                _70020 = new FormattedStringDefinition { StringOnly = "Optional. Variable to stratify the defects variable." };
                _70018 = new VariableDropdownDefinition { 
                    VariableId = 70018, 
                    AllowNone = true, 
                    AllowChangeType = true, 
                    Label = "Factor (row)", 
                    SuperTip = _70020, 
                    ValueBinding = "X2" 
                };
                // The "\r\n\r\n" gives the tooltip a blank line between its two sentences.
                _70024 = new FormattedStringDefinition { StringOnly = "Optional. Frequency of occurrences of each X, Y value.\r\n\r\nUse if you have frequency form data." };
                _70022 = new VariableDropdownDefinition { 
                    VariableId = 70022, 
                    AllowNone = true, 
                    AllowChangeType = true, 
                    Label = "Frequency (optional)", 
                    SuperTip = _70024, 
                    ValueBinding = "Frequency" 
                };
            }
            /// <summary>
            /// Part2 must follow Part1, because the fixed panel built here copies _70014, _70018
            /// and _70022 from Part1 into its Controls array.
            /// </summary>
            internal void Part2() {
                _70030 = new FormattedStringDefinition { StringOnly = "Color and symbol for each bar on the plots." };
                // Unlike the factor pickers, the style picker sets no AllowNone. It is wrapped in
                // its own vertical layout, _70026, rather than being placed in the panel directly.
                _70028 = new VariableDropdownDefinition { 
                    VariableId = 70028, 
                    Group = "101", 
                    AllowChangeType = true, 
                    Label = "Color / Symbol", 
                    SuperTip = _70030, 
                    ValueBinding = "StyleBy" 
                };
                _70026 = new VerticalLayoutDefinition { 
                    Controls = new ElementDefinition[] { _70028 }, 
                    VariableId = 70026, 
                    LeftMargin = -1, 
                    ShowErrorsAfter = false, 
                    AnchorToBottom = false 
                };
                // Children are listed in array order, with the style picker's layout last.
                _70004 = new FixedPanelDefinition { 
                    Controls = new ElementDefinition[] { _70006, _70010, _70014, _70018, _70022, _70026 }, 
                    VariableId = 70004, 
                    LeftMargin = -1, 
                    ShowErrorsAfter = false, 
                    AnchorToBottom = false 
                };
                // This tooltip is read by the first plot-type item in Part3, so Part3 cannot run
                // before Part2.
                _70042 = new FormattedStringDefinition { StringOnly = "Plot the frequency as a bar." };
            }
            internal void Part3() {
                // Each item ties its label to a ParetoPlotTask.Types value through _enumValue. The
                // order of the Items array below sets the order of the list.
                _70040 = new DropdownDefinition.Item { Label = "Frequency", SuperTip = _70042, _enumValue = ParetoPlotTask.Types.Bar };
                _70046 = new FormattedStringDefinition { StringOnly = "Plot the frequency as a bar and the cumulative frequency as a line." };
                _70044 = new DropdownDefinition.Item { Label = "Frequency + Cumulative frequency", SuperTip = _70046, _enumValue = ParetoPlotTask.Types.BarAndLine };
                _70048 = new FormattedStringDefinition { StringOnly = "Type of Pareto plot." };
                _70038 = new DropdownDefinition {
                    VariableId = 70038,
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    Items = new DropdownDefinition.Item[] { _70040, _70044 }, Label = "Plot",
                    SuperTip = _70048,
                    ValueBinding = "Type"
                };
            }
            internal void Part4() {
                // A Normal separator with no rule, used between option groups inside _70036.
                _70050 = new SeparatorDefinition { VariableId = 70050, Size = SeparatorDefinition.Sizes.Normal, Rule = false };
                _70058 = new FormattedStringDefinition { StringOnly = "Show the frequency." };
                // These Count and Percent items are separate objects from the ones built in Part6
                // and Part7, so each axis dropdown has its own item instances.
                _70056 = new DropdownDefinition.Item { Label = "Count", SuperTip = _70058, _enumValue = FrequencyPlot.AxisTypes.Count };
                _70062 = new FormattedStringDefinition { StringOnly = "Show the relative frequency." };
                _70060 = new DropdownDefinition.Item { Label = "Percent", SuperTip = _70062, _enumValue = FrequencyPlot.AxisTypes.Percent };
            }
            /// <summary>
            /// Part5 uses Part4's items and builds the "Lock axes scales" tooltip that Part6 reads.
            /// </summary>
            internal void Part5() {
                _70064 = new FormattedStringDefinition { StringOnly = "Scale of the primary axis on the left of the plot." };
                // This dropdown and _70078 in Part7 both bind "PrimaryAxis", so both point at the
                // same bound value.
                _70054 = new DropdownDefinition {
                    VariableId = 70054,
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    Items = new DropdownDefinition.Item[] { _70056, _70060 }, Label = "Primary axis",
                    SuperTip = _70064,
                    ValueBinding = "PrimaryAxis"
                };
                _70070 = new FormattedStringDefinition { StringOnly = "Show secondary cumulative axis on the right of the plot." };
                _70068 = new CheckBoxDefinition { Label = "Secondary percent axis", SuperTip = _70070, ValueBinding = "SecondaryAxis", VariableId = 70068 };
                _70074 = new FormattedStringDefinition { StringOnly = "Set the scale of the axes so 1 unit on the left axis is equal to the equivalent percentage on the right axis." };
            }
            /// <summary>
            /// Part6 needs _70068 from Part5 and _70054 from Part5, and it starts the items for the
            /// single-axis dropdown that Part7 completes.
            /// </summary>
            internal void Part6() {
                _70072 = new CheckBoxDefinition { Label = "Lock axes scales", SuperTip = _70074, ValueBinding = "LockAxes", VariableId = 70072 };
                // The two axis checkboxes sit side by side 10 apart and are indented by the same
                // LeftMargin of 80 as _70036. This is the only layout in this file with
                // ShowErrorsAfter set to true.
                _70066 = new HorizontalLayoutDefinition {
                    VariableId = 70066,
                    Controls = new ElementDefinition[] { _70068, _70072 }, Gap = 10,
                    LeftMargin = 80,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                // Groups the primary axis dropdown with its checkbox row, so the whole group is
                // one child of _70036.
                _70052 = new VerticalLayoutDefinition { 
                    Controls = new ElementDefinition[] { _70054, _70066 }, 
                    VariableId = 70052, 
                    LeftMargin = -1, 
                    ShowErrorsAfter = false, 
                    AnchorToBottom = false 
                };
                _70082 = new FormattedStringDefinition { StringOnly = "Show the frequency." };
                _70080 = new DropdownDefinition.Item { Label = "Count", SuperTip = _70082, _enumValue = FrequencyPlot.AxisTypes.Count };
            }
            /// <summary>
            /// Part7 needs _70080 from Part6. The "Axis" dropdown it builds offers the same two
            /// AxisTypes values as the primary axis dropdown.
            /// </summary>
            internal void Part7() {
                _70086 = new FormattedStringDefinition { StringOnly = "Show the relative frequency." };
                _70084 = new DropdownDefinition.Item { Label = "Percent", SuperTip = _70086, _enumValue = FrequencyPlot.AxisTypes.Percent };
                _70088 = new FormattedStringDefinition { StringOnly = "Scale of the axis on the plot." };
                _70078 = new DropdownDefinition {
                    VariableId = 70078,
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    Items = new DropdownDefinition.Item[] { _70080, _70084 }, Label = "Axis",
                    SuperTip = _70088,
                    ValueBinding = "PrimaryAxis"
                };
                // The single-axis dropdown is wrapped alone so it becomes one child of _70036,
                // beside the primary axis group.
                _70076 = new VerticalLayoutDefinition { 
                    Controls = new ElementDefinition[] { _70078 }, 
                    VariableId = 70076, 
                    LeftMargin = -1, 
                    ShowErrorsAfter = false, 
                    AnchorToBottom = false 
                };
            }
            /// <summary>
            /// The Normal separator precedes the two labelling checkboxes for bars and cumulative
            /// line points.
            /// </summary>
            internal void Part8() {
                _70090 = new SeparatorDefinition { VariableId = 70090, Size = SeparatorDefinition.Sizes.Normal, Rule = false };
                _70094 = new FormattedStringDefinition { StringOnly = "Label each bar with the frequency." };
                _70092 = new CheckBoxDefinition { Label = "Label bars", SuperTip = _70094, ValueBinding = "LabelFrequency", VariableId = 70092 };
                _70098 = new FormattedStringDefinition { StringOnly = "Label the cumulative line points with the cumulative frequency." };
                _70096 = new CheckBoxDefinition { Label = "Label cumulative line", SuperTip = _70098, ValueBinding = "LabelCumulativeFrequency", VariableId = 70096 };
            }
            /// <summary>
            /// The separator precedes the bar colour and legend checkboxes.
            /// </summary>
            internal void Part9() {
                _70100 = new SeparatorDefinition { VariableId = 70100, Size = SeparatorDefinition.Sizes.Normal, Rule = false };
                _70104 = new FormattedStringDefinition { StringOnly = "Vary the color of each bar by category." };
                _70102 = new CheckBoxDefinition { Label = "Vary bar color", SuperTip = _70104, ValueBinding = "VaryBarColor", VariableId = 70102 };
                _70108 = new FormattedStringDefinition { StringOnly = "Show a legend of the category colors." };
                _70106 = new CheckBoxDefinition { Label = "Legend", SuperTip = _70108, ValueBinding = "ShowLegend", VariableId = 70106 };
            }
            internal void Part10() {
                // A Section separator, larger than the Normal ones used earlier, sets the layout
                // choice apart from the other plot options.
                _70112 = new SeparatorDefinition { VariableId = 70112, Size = SeparatorDefinition.Sizes.Section, Rule = false };
                _70118 = new FormattedStringDefinition { StringOnly = "Layout to fill the page width." };
                // The Flow and Matrix items map to ParetoPlotTask.Layouts values.
                _70116 = new DropdownDefinition.Item { Label = "Flow", SuperTip = _70118, _enumValue = ParetoPlotTask.Layouts.Flow };
                _70122 = new FormattedStringDefinition { StringOnly = "Layout by rows and columns." };
                _70120 = new DropdownDefinition.Item { Label = "Matrix", SuperTip = _70122, _enumValue = ParetoPlotTask.Layouts.Matrix };
            }
            /// <summary>
            /// Part11 closes the plot options and reads fields from Part3 through Part10, so it has
            /// to run after all of them.
            /// </summary>
            internal void Part11() {
                _70124 = new FormattedStringDefinition { StringOnly = "Layout of the plots." };
                _70114 = new DropdownDefinition {
                    VariableId = 70114,
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    Items = new DropdownDefinition.Item[] { _70116, _70120 }, Label = "Layout",
                    SuperTip = _70124,
                    ValueBinding = "Layout"
                };
                _70110 = new VerticalLayoutDefinition { 
                    Controls = new ElementDefinition[] { _70112, _70114 }, 
                    VariableId = 70110, 
                    LeftMargin = -1, 
                    ShowErrorsAfter = false, 
                    AnchorToBottom = false 
                };
                // Children in array order: plot type, separator, primary axis group, single-axis
                // group, separator, two label checkboxes, separator, two colour checkboxes, and
                // the layout group. The 80 left margin indents the whole block.
                _70036 = new VerticalLayoutDefinition { 
                    Controls = new ElementDefinition[] { _70038, _70050, _70052, _70076, _70090, _70092, _70096, _70100, _70102, _70106, _70110 }, 
                    VariableId = 70036, 
                    LeftMargin = 80, 
                    ShowErrorsAfter = false, 
                    AnchorToBottom = false 
                };
                // A ResultSection separator with a drawn rule divides the plot options from the
                // table option. It is the only separator in this file with Rule set to true.
                _70126 = new SeparatorDefinition { VariableId = 70126, Size = SeparatorDefinition.Sizes.ResultSection, Rule = true };
            }
            /// <summary>
            /// Part12 builds the table checkbox and the collapsible "Pareto" panel. The panel
            /// copies _70036 and _70126 from Part11, so Part12 must come after Part11.
            /// </summary>
            internal void Part12() {
                _70132 = new FormattedStringDefinition { StringOnly = "Show a table to of the frequency, relative frequency and cumulative frequency of each category." };
                _70130 = new CheckBoxDefinition { Label = "Frequency table", SuperTip = _70132, ValueBinding = "ShowContingencyTable", VariableId = 70130 };
                _70128 = new VerticalLayoutDefinition { 
                    Controls = new ElementDefinition[] { _70130 }, 
                    VariableId = 70128, 
                    LeftMargin = 10, 
                    ShowErrorsAfter = false, 
                    AnchorToBottom = false 
                };
                // Unlike the other layouts, the collapsible panel has its own ValueBinding,
                // "Pareto", and a caption. It holds the plot options, the rule separator and the
                // table option, in that order.
                _70034 = new CollapsiblePanelDefinition { 
                    Caption = "Pareto", 
                    Controls = new ElementDefinition[] { _70036, _70126, _70128 }, 
                    ValueBinding = "Pareto", 
                    VariableId = 70034, 
                    LeftMargin = -1, 
                    ShowErrorsAfter = false, 
                    AnchorToBottom = false 
                };
                // This tooltip is read by the first radio button in Part13.
                _70144 = new FormattedStringDefinition { StringOnly = "Do not combine any categories." };
            }
            /// <summary>
            /// Part13 builds three radio buttons for combining categories: None, Threshold and
            /// Last. Each gets a VariableId and a tooltip, but no ValueBinding or enum value is set
            /// on them here.
            /// </summary>
            internal void Part13() {
                _70142 = new RadioGroupDefinition.RadioButtonDefinition { VariableId = 70142, Label = "None", SuperTip = _70144 };
                _70148 = new FormattedStringDefinition { StringOnly = "Combine all categories less than a given value." };
                _70146 = new RadioGroupDefinition.RadioButtonDefinition { VariableId = 70146, Label = "Threshold", SuperTip = _70148 };
                _70152 = new FormattedStringDefinition { StringOnly = "Combine the smallest categories." };
                _70150 = new RadioGroupDefinition.RadioButtonDefinition { VariableId = 70150, Label = "Last", SuperTip = _70152 };
            }
        }
    }
}
