/*
 * Builds, in small steps, the tree of UI element definitions for the input and moments section of
 * a distribution analysis dialog: variable pickers, a checkbox with a Customize button, and grids
 * of statistic checkboxes. Each step assigns shared instance fields. Container definitions then
 * take those fields by reference, so the steps must run in an order where every child field is
 * assigned before a container lists it. Tooltips are built first as formatted strings and then
 * attached to controls through SuperTip. Where a definition sets VariableId, the value repeats the
 * number in the name of the field it is stored in.
 */
#region Using Directives

using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;

#endregion

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        private sealed partial class DistributionAnalysisControllerUIBuilder
        {
#region Methods

            /// <summary>
            /// Builds the top row, a button with no label inside a horizontal layout, and the Y
            /// variable picker wrapped in a vertical layout. Each container is created after its
            /// children because a Controls array captures whatever the child fields hold when the
            /// array is built.
            /// </summary>
            internal void Part0()
            {
                _120008 = new ButtonDefinition { VariableId = 120008 };
                _120006 = new HorizontalLayoutDefinition { VariableId = 120006, Controls = new ElementDefinition[] { _120008 }, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false };
                _120014 = new FormattedStringDefinition { StringOnly = "Variable to analyse." };
                _120012 = new VariableDropdownDefinition { VariableId = 120012, AllowChangeType = true, Label = "Y", SuperTip = _120014, ValueBinding = "Y" };
                _120010 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { _120012 }, VariableId = 120010, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
            }

            internal void Part1()
            {
                _120018 = new FormattedStringDefinition { StringOnly = "Optional. Frequency of occurrence of each Y value.\r\n\r\nUse if you have frequency form data." };
                // Frequency is the only picker in this file that sets AllowNone, which fits its
                // optional label. Unlike Y and Color/Symbol, it is not wrapped in a vertical
                // layout and goes straight into the panel in Part2.
                _120016 = new VariableDropdownDefinition { VariableId = 120016, AllowNone = true, AllowChangeType = true, Label = "Frequency (optional)", SuperTip = _120018, ValueBinding = "Frequency" };
                _120024 = new FormattedStringDefinition { StringOnly = "Color and symbol for each point on the plots." };
                // This is the only definition in this file that sets Group.
                _120022 = new VariableDropdownDefinition { VariableId = 120022, Group = "101", AllowChangeType = true, Label = "Color / Symbol", SuperTip = _120024, ValueBinding = "StyleBy" };
                _120020 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { _120022 }, VariableId = 120020, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
            }

            internal void Part2()
            {
                // Depends on Part0 and Part1. It places the button row, the Y layout, the
                // Frequency picker and the Color/Symbol layout in that order. If an earlier step
                // has not run, the array holds whatever those fields contain at this point instead
                // of failing here.
                _120004 = new FixedPanelDefinition { Controls = new ElementDefinition[] { _120006, _120010, _120016, _120020 }, VariableId = 120004, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
                _120034 = new FormattedStringDefinition { StringOnly = "Show descriptive statistics – mean, variance, standard deviation, skewness, and kurtosis." };
                _120032 = new CheckBoxDefinition { Label = "Mean and central moments", SuperTip = _120034, ValueBinding = "ShowMoments", VariableId = 120032 };
                _120036 = new ButtonDefinition { VariableId = 120036, Label = "Customize..." };
                // Pairs the moments checkbox with the Customize button in one row. The button has
                // a label but no ValueBinding.
                _120030 = new HorizontalLeftRightAlignLayoutDefinition { VariableId = 120030, Controls = new ElementDefinition[] { _120032, _120036 }, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
            }

            internal void Part3()
            {
                // Sets three column positions for the moments grid. Part9 and Part10 reuse the
                // same values 30, 150 and 260, so the median grid's columns line up with these.
                _120040 = new ColumnLayoutDefinition.ColumnDefinition { At = 30 };
                _120042 = new ColumnLayoutDefinition.ColumnDefinition { At = 150 };
                _120044 = new ColumnLayoutDefinition.ColumnDefinition { At = 260 };
                _120046 = new CheckBoxDefinition { Label = "Sum", ValueBinding = "ShowSum", VariableId = 120046 };
                // Separates the Sum entry from the mean group when the Controls list is assembled
                // in Part8.
                _120048 = new BreakDefinition { VariableId = 120048 };
            }

            internal void Part4()
            {
                _120050 = new CheckBoxDefinition { Label = "Mean", ValueBinding = "ShowMean", VariableId = 120050 };
                _120054 = new FormattedStringDefinition { StringOnly = "Standard error of the mean." };
                _120052 = new CheckBoxDefinition { Label = "Mean SE", SuperTip = _120054, ValueBinding = "ShowMeanSE", VariableId = 120052 };
                _120058 = new CheckBoxDefinition { Label = "Mean CI:", ValueBinding = "ShowMeanCI", VariableId = 120058 };
                // This tooltip is attached to the confidence-level field in Part5, so Part4 must
                // run before Part5.
                _120062 = new FormattedStringDefinition { StringOnly = "Optional. Confidence interval for the mean." };
            }

            internal void Part5()
            {
                // Percentage input, 50 wide, for the mean confidence level. It shares a row with
                // the Mean CI checkbox in the layout below, and that row sets ShowErrorsAfter to
                // true.
                _120060 = new EditNumericDefinition { VariableId = 120060, NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percentage, SuperTip = _120062, Width = 50, ValueBinding = "MeanConfidenceLevel" };
                _120056 = new HorizontalLayoutDefinition { VariableId = 120056, Controls = new ElementDefinition[] { _120058, _120060 }, AlignTop = true, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false };
                _120064 = new BreakDefinition { VariableId = 120064 };
                _120066 = new CheckBoxDefinition { Label = "Geometric mean", ValueBinding = "ShowGeometricMean", VariableId = 120066 };
                _120068 = new CheckBoxDefinition { Label = "Harmonic mean", ValueBinding = "ShowHarmonicMean", VariableId = 120068 };
            }

            internal void Part6()
            {
                _120070 = new BreakDefinition { VariableId = 120070 };
                _120072 = new CheckBoxDefinition { Label = "Variance", ValueBinding = "ShowVariance", VariableId = 120072 };
                _120076 = new FormattedStringDefinition { StringOnly = "Standard deviation." };
                _120074 = new CheckBoxDefinition { Label = "SD", SuperTip = _120076, ValueBinding = "ShowSD", VariableId = 120074 };
                // This tooltip is attached to the CV% checkbox in Part7.
                _120080 = new FormattedStringDefinition { StringOnly = "Coefficient of variation. Measure of relative variation (standard deviation / mean)." };
            }

            internal void Part7()
            {
                _120078 = new CheckBoxDefinition { Label = "CV%", SuperTip = _120080, ValueBinding = "ShowCV", VariableId = 120078 };
                _120082 = new BreakDefinition { VariableId = 120082 };
                _120086 = new FormattedStringDefinition { StringOnly = "Measure of asymmetry of the distribution about its mean.\r\n\r\nFisher-Pearson standardized moment coefficient of skewness." };
                _120084 = new CheckBoxDefinition { Label = "Skewness", SuperTip = _120086, ValueBinding = "ShowSkewness", VariableId = 120084 };
                // This tooltip is attached to the Kurtosis checkbox in Part8.
                _120090 = new FormattedStringDefinition { StringOnly = "Measure of the peakedness / flatness of the distribution.\r\n\r\nExcess kurtosis." };
            }

            internal void Part8()
            {
                _120088 = new CheckBoxDefinition { Label = "Kurtosis", SuperTip = _120090, ValueBinding = "ShowKurtosis", VariableId = 120088 };
                _120092 = new BreakDefinition { VariableId = 120092 };
                _120096 = new FormattedStringDefinition { StringOnly = "Mean absolute deviation (also known as MAD) is the mean of the absolute deviation from the mean." };
                _120094 = new CheckBoxDefinition { Label = "MAD", SuperTip = _120096, ValueBinding = "ShowMeanAD", VariableId = 120094 };
                // Assembles the moments grid from fields set in Part3 through Part8. With breaks
                // as dividers, the list splits into these groups: Sum; Mean, Mean SE, and the Mean
                // CI row; geometric and harmonic mean; Variance, SD, CV%; Skewness, Kurtosis; MAD.
                // No group holds more than the three column positions it is given.
                _120038 = new ColumnLayoutDefinition { VariableId = 120038, Columns = new ColumnLayoutDefinition.ColumnDefinition[] { _120040, _120042, _120044 }, Controls = new ElementDefinition[] { _120046, _120048, _120050, _120052, _120056, _120064, _120066, _120068, _120070, _120072, _120074, _120078, _120082, _120084, _120088, _120092, _120094 }, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
            }

            internal void Part9()
            {
                // A medium separator with Rule set to false, placed between the moments block and
                // the median block.
                _120098 = new SeparatorDefinition { VariableId = 120098, Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Medium, Rule = false };
                _120102 = new FormattedStringDefinition { StringOnly = "Show descriptive statistics – minimum, maximum, median, and quartiles." };
                _120100 = new CheckBoxDefinition { Label = "Median and quartiles", SuperTip = _120102, ValueBinding = "ShowMedianQuartiles", VariableId = 120100 };
                // The median grid's column positions start here. The third one is added in Part10.
                _120106 = new ColumnLayoutDefinition.ColumnDefinition { At = 30 };
                _120108 = new ColumnLayoutDefinition.ColumnDefinition { At = 150 };
            }

            internal void Part10()
            {
                _120110 = new ColumnLayoutDefinition.ColumnDefinition { At = 260 };
                _120112 = new CheckBoxDefinition { Label = "Median", ValueBinding = "ShowMedian", VariableId = 120112 };
                _120116 = new CheckBoxDefinition { Label = "Median CI:", ValueBinding = "ShowMedianCI", VariableId = 120116 };
                // This tooltip is attached to the median confidence-level field created just below
                // it.
                _120120 = new FormattedStringDefinition { StringOnly = "Optional. Confidence interval for the mean." };
                // Built the same way as the mean confidence field in Part5, but bound to
                // MedianConfidenceLevel.
                _120118 = new EditNumericDefinition { VariableId = 120118, NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percentage, SuperTip = _120120, Width = 50, ValueBinding = "MedianConfidenceLevel" };
            }

            internal void Part11()
            {
                // Depends on Part10 for both of its children. As with the mean CI row, it aligns
                // them to the top and sets ShowErrorsAfter to true.
                _120114 = new HorizontalLayoutDefinition { VariableId = 120114, Controls = new ElementDefinition[] { _120116, _120118 }, AlignTop = true, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false };
                _120122 = new BreakDefinition { VariableId = 120122 };
                // The Minimum, Maximum and Range checkboxes that follow the break match in number
                // the three column positions built in Part9 and Part10.
                _120124 = new CheckBoxDefinition { Label = "Minimum", ValueBinding = "ShowMinimum", VariableId = 120124 };
                _120126 = new CheckBoxDefinition { Label = "Maximum", ValueBinding = "ShowMaximum", VariableId = 120126 };
                _120128 = new CheckBoxDefinition { Label = "Range", ValueBinding = "ShowRange", VariableId = 120128 };
            }
#endregion
        }
    }
}
