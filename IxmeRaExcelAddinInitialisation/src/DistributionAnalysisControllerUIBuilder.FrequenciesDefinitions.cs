/*
 * Builds the Frequencies section of a distribution analysis dialog as a tree of definition objects
 * stored in builder fields, each VariableId matching the field's numeric name. The Part methods
 * form one chain. Each assigns tooltip strings, dropdown items, checkboxes and separators, and
 * later steps wrap earlier fields into dropdowns, vertical layouts and finally the collapsible
 * panel. Containers read the fields at the moment they are constructed, so the parts must run in
 * ascending order; calling one early would store fields that are not yet assigned. Control values
 * link to analysis settings only through the ValueBinding strings.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using System;

    using IxmeRa.Analyses.Distribution.Tasks.Categorical;
    using static IxmeRa.ExcelAddin.Addin;
    using IxmeRa.Statistics.Plots;
    using IxmeRa.Stdlib;
    using IxmeRa.UI.Windows.XML.Elements;

    public partial class Initialisation : IInitialisation
    {
        private sealed partial class DistributionAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Finishes the relative frequency format dropdown. The items take their enum values
            /// from fields _120468 and _120474, and the proportion item takes its tooltip from
            /// _120832, so all three must be set before this runs.
            /// </summary>
            internal void Part82()
            {
			_120830 = new DropdownDefinition.Item() { Label = "as Proportion", SuperTip = _120832, _enumValue = _120468 };
			_120836 = new FormattedStringDefinition() { StringOnly = "Relative frequency as percent." };
			_120834 = new DropdownDefinition.Item() { Label = "as Percent (%)", SuperTip = _120836, _enumValue = _120474 };
			_120838 = new FormattedStringDefinition() { StringOnly = "Format of relative frequency." };
			// The Items array holds the proportion item first, then the percent item. Width 100 is
			// set only on this dropdown in this section.
			_120828 = new DropdownDefinition() { VariableId = 120828, ItemSize = DropdownDefinition.ItemSizes.Medium, Items = new [] { _120830, _120834 }, Label = "Relative frequency", SuperTip = _120838, Width = 100, ValueBinding = "RelativeFrequencyFormat" };
            }

            /// <summary>
            /// Closes the table display options by collecting three earlier fields, the format
            /// dropdown and the two checkboxes built here into one layout.
            /// </summary>
            internal void Part83()
            {
			_120842 = new FormattedStringDefinition() { StringOnly = "Show the relative frequency." };
			_120840 = new CheckBoxDefinition() { Label = "Relative frequency", SuperTip = _120842, ValueBinding = "ShowRelativeFrequency", VariableId = 120840 };
			_120846 = new FormattedStringDefinition() { StringOnly = "Show the cumulative relative frequency." };
			_120844 = new CheckBoxDefinition() { Label = "Cumulative relative frequency", SuperTip = _120846, ValueBinding = "ShowCumulativeRelativeFrequency", VariableId = 120844 };
			// _120818, _120822 and _120826 must already hold their definitions, or Controls keeps
			// whatever value those fields had at this point.
			_120816 = new VerticalLayoutDefinition() { VariableId = 120816, Controls = new ElementDefinition[] { _120818, _120822, _120826, _120828, _120840, _120844 }, LabelPosition = VerticalLayoutDefinition.LabelPositions.Single, LeftMargin = 30, ShowErrorsAfter = false, AnchorToBottom = false };
            }

            /// <summary>
            /// Builds the spacing around the Save as Defaults row. The button carries only a label
            /// and VariableId 120854, with no ValueBinding or SuperTip.
            /// </summary>
            internal void Part84()
            {
			_120848 = new SeparatorDefinition() { VariableId = 120848, Size = SeparatorDefinition.Sizes.Small, Rule = false };
			_120854 = new ButtonDefinition() { VariableId = 120854, Label = "Save as Defaults" };
			// Both layouts wrapping the button use LeftMargin -1, unlike the positive indents used
			// elsewhere in the panel.
			_120852 = new HorizontalRightAlignLayoutDefinition() { VariableId = 120852, Controls = new ElementDefinition[] { _120854 }, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
			_120850 = new VerticalLayoutDefinition() { VariableId = 120850, Controls = new ElementDefinition[] { _120852 }, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
			_120856 = new SeparatorDefinition() { VariableId = 120856, Size = SeparatorDefinition.Sizes.Medium, Rule = false };
            }

            /// <summary>
            /// Begins the Sort by dropdown. The descending item's tooltip is created here, but the
            /// item itself is built in Part86, so this part must come first.
            /// </summary>
            internal void Part85()
            {
			_120864 = new FormattedStringDefinition() { StringOnly = "Sort the classes into their natural order as defined in the variable properties." };
			// Unlike Part82, these items take enum members directly from FrequenciesTask.SortBys.
			_120862 = new DropdownDefinition.Item() { Label = "Natural", SuperTip = _120864, _enumValue = FrequenciesTask.SortBys.Natural };
			_120868 = new FormattedStringDefinition() { StringOnly = "Sort the classes into ascending frequency." };
			_120866 = new DropdownDefinition.Item() { Label = "Ascending frequency", SuperTip = _120868, _enumValue = FrequenciesTask.SortBys.Ascending };
			_120872 = new FormattedStringDefinition() { StringOnly = "Sort the classes into descending frequency." };	
            }

            internal void Part86()
            {
			_120870 = new DropdownDefinition.Item() { Label = "Descending frequency", SuperTip = _120872, _enumValue = FrequenciesTask.SortBys.Descending };
			_120874 = new FormattedStringDefinition() { StringOnly = "Sort the classes in the frequency distribution." };
			// Three items in the order Natural, Ascending, Descending, bound to the SortBy
			// setting.
			_120860 = new DropdownDefinition() { VariableId = 120860, ItemSize = DropdownDefinition.ItemSizes.Medium, Items = new [] { _120862, _120866, _120870 }, Label = "Sort by", SuperTip = _120874, ValueBinding = "SortBy" };
			_120858 = new VerticalLayoutDefinition() { VariableId = 120858, Controls = new ElementDefinition[] { _120860 }, LeftMargin = 70, ShowErrorsAfter = false, AnchorToBottom = false };
			// Of the five separators in this section, only the two Large ones set Rule to true.
			// They divide the table options, the bar plot group and the whole-to-part group.
			_120876 = new SeparatorDefinition() { VariableId = 120876, Size = SeparatorDefinition.Sizes.Large, Rule = true };
            }

            /// <summary>
            /// Starts the frequency plot group with its on/off checkbox and the first plot-type
            /// items.
            /// </summary>
            internal void Part87()
            {
			_120880 = new FormattedStringDefinition() { StringOnly = "Plot the frequency distribution." };
			// Binds FrequencyPlot, the same name as the layout _120882 assembled in Part91, so the
			// checkbox and the group of plot options share one setting.
			_120878 = new CheckBoxDefinition() { Label = "Frequency plot", SuperTip = _120880, ValueBinding = "FrequencyPlot", VariableId = 120878 };
			// Same text as the checkbox tooltip above, but kept as a separate object for the
			// Frequency item.
			_120888 = new FormattedStringDefinition() { StringOnly = "Plot the frequency distribution." };
			_120886 = new DropdownDefinition.Item() { Label = "Frequency", SuperTip = _120888, _enumValue = FrequencyPlot.AxisTypes.Frequency };
			_120892 = new FormattedStringDefinition() { StringOnly = "Plot the relative frequency distribution." };	
            }

            internal void Part88()
            {
			_120890 = new DropdownDefinition.Item() { Label = "Relative frequency", SuperTip = _120892, _enumValue = FrequencyPlot.AxisTypes.RelativeFrequency };
			_120896 = new FormattedStringDefinition() { StringOnly = "Plot the relative (%) frequency distribution." };
			_120894 = new DropdownDefinition.Item() { Label = "Relative frequency (%)", SuperTip = _120896, _enumValue = FrequencyPlot.AxisTypes.RelativeFrequencyPercent };
			_120898 = new FormattedStringDefinition() { StringOnly = "Type of frequency plot." };
			// The binding name Type also appears on _120930. The two dropdowns sit in layouts
			// bound to FrequencyPlot and WholeToPartFrequencyPlot respectively.
			_120884 = new DropdownDefinition() { VariableId = 120884, ItemSize = DropdownDefinition.ItemSizes.Medium, Items = new [] { _120886, _120890, _120894 }, Label = "Plot", SuperTip = _120898, ValueBinding = "Type" };
            }

            internal void Part89()
            {
			_120904 = new FormattedStringDefinition() { StringOnly = "Plot the frequency distribution as a bar plot." };
			_120902 = new DropdownDefinition.Item() { Label = "Bar", SuperTip = _120904, _enumValue = FrequenciesTask.FrequencyPlotTask.Styles.Bar };
			_120906 = new FormattedStringDefinition() { StringOnly = "Appearance of the frequency plot." };
			// Only one style, Bar, is offered here. The whole-to-part Style dropdown offers Pie
			// and Stacked instead.
			_120900 = new DropdownDefinition() { VariableId = 120900, ItemSize = DropdownDefinition.ItemSizes.Medium, Items = new [] { _120902 }, Label = "Style", SuperTip = _120906, ValueBinding = "Style" };
			_120910 = new FormattedStringDefinition() { StringOnly = "Set the color of bars on the frequency plot." };	
            }

            /// <summary>
            /// Adds the bar options and opens the cumulative line checkbox with its tooltip.
            /// </summary>
            internal void Part90()
            {
			_120908 = new CheckBoxDefinition() { Label = "Vary bar color", SuperTip = _120910, ValueBinding = "VaryFrequencyPlotColor", VariableId = 120908 };
			_120914 = new FormattedStringDefinition() { StringOnly = "Label each bar with the frequency." };
			// LabelFrequencies is bound by three checkboxes: this one, plus _120954 and _120958 in
			// the whole-to-part group.
			_120912 = new CheckBoxDefinition() { Label = "Label bars", SuperTip = _120914, ValueBinding = "LabelFrequencies", VariableId = 120912 };
			// This Medium separator sits inside the plot layout, between the bar options and the
			// cumulative frequency line.
			_120916 = new SeparatorDefinition() { VariableId = 120916, Size = SeparatorDefinition.Sizes.Medium, Rule = false };
			_120920 = new FormattedStringDefinition() { StringOnly = "Plot the cumulative frequency distribution line." };	
            }

            /// <summary>
            /// Completes the bar plot group and opens the whole-to-part group with its checkbox.
            /// </summary>
            internal void Part91()
            {
			_120918 = new CheckBoxDefinition() { Label = "Cumulative frequency line", SuperTip = _120920, ValueBinding = "ShowCumulativeFrequency", VariableId = 120918 };
			// Six controls with LeftMargin 60. The layout's FrequencyPlot binding matches checkbox
			// _120878, which comes just before it in the panel.
			_120882 = new VerticalLayoutDefinition() { VariableId = 120882, Controls = new ElementDefinition[] { _120884, _120900, _120908, _120912, _120916, _120918 }, ValueBinding = "FrequencyPlot", LeftMargin = 60, ShowErrorsAfter = false, AnchorToBottom = false };
			_120922 = new SeparatorDefinition() { VariableId = 120922, Size = SeparatorDefinition.Sizes.Large, Rule = true };
			_120926 = new FormattedStringDefinition() { StringOnly = "Plot the whole-to-part relationship." };
			_120924 = new CheckBoxDefinition() { Label = "Whole-to-part frequency plot", SuperTip = _120926, ValueBinding = "WholeToPartFrequencyPlot", VariableId = 120924 };	
            }

            /// <summary>
            /// The whole-to-part type offers only the two relative axes, without the plain
            /// Frequency axis available in Part88.
            /// </summary>
            internal void Part92()
            {
			_120934 = new FormattedStringDefinition() { StringOnly = "Plot the relative frequency." };
			_120932 = new DropdownDefinition.Item() { Label = "Relative frequency", SuperTip = _120934, _enumValue = FrequencyPlot.AxisTypes.RelativeFrequency };
			_120938 = new FormattedStringDefinition() { StringOnly = "Plot the relative (%) frequency distribution." };
			_120936 = new DropdownDefinition.Item() { Label = "Relative frequency (%)", SuperTip = _120938, _enumValue = FrequencyPlot.AxisTypes.RelativeFrequencyPercent };
			_120940 = new FormattedStringDefinition() { StringOnly = "Type of whole-to-part plot." };
            }

            internal void Part93()
            {
			// Two items, relative frequency then percent, built in Part92.
			_120930 = new DropdownDefinition() { VariableId = 120930, ItemSize = DropdownDefinition.ItemSizes.Medium, Items = new [] { _120932, _120936 }, Label = "Plot", SuperTip = _120940, ValueBinding = "Type" };	
			_120946 = new FormattedStringDefinition() { StringOnly = "Plot the frequencies as sectors of a circle." };
			_120944 = new DropdownDefinition.Item() { Label = "Pie", SuperTip = _120946, _enumValue = FrequenciesTask.FrequencyPlotTask.Styles.Pie };
			_120950 = new FormattedStringDefinition() { StringOnly = "Plot the frequencies as stacked bars." };
			_120948 = new DropdownDefinition.Item() { Label = "Stacked bar", SuperTip = _120950, _enumValue = FrequenciesTask.FrequencyPlotTask.Styles.Stacked };	
            }

            /// <summary>
            /// Prepares the style dropdown and the labelling checkboxes for the whole-to-part plot.
            /// </summary>
            internal void Part94()
            {
			_120952 = new FormattedStringDefinition() { StringOnly = "Appearance of the whole-to-part plot." };
			// Pie comes first in Items, then Stacked bar.
			_120942 = new DropdownDefinition() { VariableId = 120942, ItemSize = DropdownDefinition.ItemSizes.Medium, Items = new [] { _120944, _120948 }, Label = "Style", SuperTip = _120952, ValueBinding = "Style" };
			_120956 = new FormattedStringDefinition() { StringOnly = "Label each bar with the frequency." };
			_120954 = new CheckBoxDefinition() { Label = "Label bars", SuperTip = _120956, ValueBinding = "LabelFrequencies", VariableId = 120954 };
			_120960 = new FormattedStringDefinition() { StringOnly = "Label each sector with the frequency." };	
            }

            /// <summary>
            /// Closes the whole-to-part group, assembles the Frequencies panel, then starts the
            /// items of the next section.
            /// </summary>
            internal void Part95()
            {
			_120958 = new CheckBoxDefinition() { Label = "Label sectors", SuperTip = _120960, ValueBinding = "LabelFrequencies", VariableId = 120958 };
			// Both labelling checkboxes go into this layout with the same LabelFrequencies
			// binding: Label bars for the stacked style and Label sectors for the pie.
			_120928 = new VerticalLayoutDefinition() { VariableId = 120928, Controls = new ElementDefinition[] { _120930, _120942, _120954, _120958 }, ValueBinding = "WholeToPartFrequencyPlot", LeftMargin = 60, ShowErrorsAfter = false, AnchorToBottom = false };
			// Twelve children in the order the fields were built. _120806 is the only one not
			// assigned in these parts, and it must be set before this line.
			_120804 = new CollapsiblePanelDefinition() { Caption = "Frequencies", VariableId = 120804, Controls = new ElementDefinition[] { _120806, _120816, _120848, _120850, _120856, _120858, _120876, _120878, _120882, _120922, _120924, _120928 }, ValueBinding = "Frequencies", LeftMargin = 10, ShowErrorsAfter = false, AnchorToBottom = false };
			// The proportion estimator tooltip and item are built after the panel is closed and do
			// not belong to _120804's controls.
			_120972 = new FormattedStringDefinition() { StringOnly = "Estimate the proportion of occurrences of the outcome of interest." };
			_120970 = new DropdownDefinition.Item() { Label = "Proportion (π)", SuperTip = _120972, _enumValue = ProportionsTask.Estimators.Proportion };	
            }
        }
    }
}
