/*
 * Builds the element definitions for a compare-groups dialog and stores each one in a field named
 * after its VariableId. Each PartN method fills in a slice of those fields. Simple controls and
 * their tooltip strings are created first, then layout containers that hold arrays of earlier
 * fields. Because those arrays read each field's value when they are created, the parts must run
 * in order, Part0 through Part11. Otherwise a container would hold null entries. The result is the
 * variable pickers, the moments section and the start of the median and quartiles section.
 */
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation
    {
        private sealed partial class CompareGroupsAnalysisControllerUIBuilder
        {

			/// <summary>
			/// Builds the top button and the Y dropdown, and prepares the X tooltip that Part1
			/// uses.
			/// </summary>
			internal void Part0()
			{
				_20008 = new ButtonDefinition {
					VariableId = 20008,
				};
				// Wraps the single button in a horizontal layout, and sets ShowErrorsAfter to true
				// where the enclosing panels use false.
				_20006 = new HorizontalLayoutDefinition {
					VariableId = 20006,
					Controls = new ElementDefinition[] { _20008 },
					LeftMargin = -1,
					ShowErrorsAfter = true,
					AnchorToBottom = false,
				};
				// Each tooltip is built as a FormattedStringDefinition before the control that
				// points at it through SuperTip.
				_20012 = new FormattedStringDefinition {
					StringOnly = "Response variable to analyse.",
				};
				_20010 = new VariableDropdownDefinition {
					VariableId = 20010,
					AllowChangeType = true,
					Label = "Y (response)",
					SuperTip = _20012,
					ValueBinding = "Y",
				};
				// Created here but first used by _20014 in Part1, so Part0 must run before Part1
				// or that SuperTip would be null.
				_20016 = new FormattedStringDefinition {
					StringOnly = "Explanatory categorical variable that splits the Y variable into groups whose distributions to compare.",
				};
			}

			internal void Part1()
			{
				_20014 = new VariableDropdownDefinition {
					VariableId = 20014,
					AllowChangeType = true,
					Label = "X (factor)",
					SuperTip = _20016,
					ValueBinding = "X",
				};
				_20020 = new FormattedStringDefinition {
					StringOnly = "Optional. Frequency of occurrences of each X, Y value.\r\n\r\nUse if you have frequency form data.",
				};
				// Of the four variable dropdowns, only this one sets AllowNone, which lets the
				// frequency variable be left unset.
				_20018 = new VariableDropdownDefinition {
					VariableId = 20018,
					AllowNone = true,
					AllowChangeType = true,
					Label = "Frequency (optional)",
					SuperTip = _20020,
					ValueBinding = "Frequency",
				};
				_20026 = new FormattedStringDefinition {
					StringOnly = "Color and symbol for each point on the plots.",
				};
				// Of the four variable dropdowns, only this one sets Group, to "101".
				_20024 = new VariableDropdownDefinition {
					VariableId = 20024,
					Group = "101",
					AllowChangeType = true,
					Label = "Color / Symbol",
					SuperTip = _20026,
					ValueBinding = "StyleBy",
				};
			}

			internal void Part2()
			{
				// Puts the Color / Symbol dropdown alone in a vertical layout, and _20004 then
				// holds that layout as one entry.
				_20022 = new VerticalLayoutDefinition {
					Controls = new ElementDefinition[] { _20024 },
					VariableId = 20022,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false,
				};
				// Groups the top section into one panel, in the order button row, Y, X, Frequency,
				// styling. Every entry must already be assigned by Part0, Part1 or earlier in this
				// method.
				_20004 = new FixedPanelDefinition {
					Controls = new ElementDefinition[] { _20006, _20010, _20014, _20018, _20022 },
					VariableId = 20004,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false,
				};
				_20038 = new FormattedStringDefinition {
					StringOnly = "Show descriptive statistics – mean, variance, standard deviation, skewness, and kurtosis.",
				};
				// Master check box for the moments section; the detailed options follow in the
				// column layout built by Part8.
				_20036 = new CheckBoxDefinition {
					Label = "Mean and central moments",
					SuperTip = _20038,
					ValueBinding = "ShowMoments",
					VariableId = 20036,
				};
				_20042 = new ButtonDefinition {
					VariableId = 20042,
					Label = "Customize...",
				};
			}

			internal void Part3()
			{
				// Puts the Customize button in its own horizontal layout, which the left-right
				// layout then pairs with the master check box.
				_20040 = new HorizontalLayoutDefinition {
					VariableId = 20040,
					Controls = new ElementDefinition[] { _20042 },
					LeftMargin = -1,
					ShowErrorsAfter = true,
					AnchorToBottom = false,
				};
				_20034 = new HorizontalLeftRightAlignLayoutDefinition {
					VariableId = 20034,
					Controls = new ElementDefinition[] { _20036, _20040 },
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false,
				};
				// The three column stops at 30, 150 and 290 are stored in fields and only consumed
				// by _20044 in Part8.
				_20046 = new ColumnLayoutDefinition.ColumnDefinition {
					At = 30,
				};
				_20048 = new ColumnLayoutDefinition.ColumnDefinition {
					At = 150,
				};
				_20050 = new ColumnLayoutDefinition.ColumnDefinition {
					At = 290,
				};
			}

			internal void Part4()
			{
				_20052 = new CheckBoxDefinition {
					Label = "Mean",
					ValueBinding = "ShowMean",
					VariableId = 20052,
				};
				_20056 = new CheckBoxDefinition {
					Label = "Mean CI:",
					ValueBinding = "ShowMeanCI",
					VariableId = 20056,
				};
				_20060 = new FormattedStringDefinition {
					StringOnly = "Optional. Confidence interval for the mean.",
				};
				// Decimal entry, 50 wide, for the mean confidence level; its tooltip marks it as
				// optional.
				_20058 = new EditNumericDefinition {
					VariableId = 20058,
					NumberType = EditNumericDefinition.NumberTypes.Decimal,
					SuperTip = _20060,
					Width = 50,
					ValueBinding = "MeanConfidenceLevel",
				};
				// Sets AlignTop so the Mean CI check box and its number box line up at the top of
				// the row.
				_20054 = new HorizontalLayoutDefinition {
					VariableId = 20054,
					Controls = new ElementDefinition[] { _20056, _20058 },
					AlignTop = true,
					LeftMargin = -1,
					ShowErrorsAfter = true,
					AnchorToBottom = false,
				};
			}

			internal void Part5()
			{
				// Breaks interleave the check boxes and rows inside _20044; each one has its own
				// VariableId like the visible controls.
				_20062 = new BreakDefinition {
					VariableId = 20062,
				};
				_20066 = new CheckBoxDefinition {
					Label = "Standard error:",
					ValueBinding = "ShowMeanSE",
					VariableId = 20066,
				};
				_20072 = new FormattedStringDefinition {
					StringOnly = "Standard error based on the pooled variance of all groups.",
				};
				// Each dropdown item carries a DescriptivesTask.SEBasedOns value instead of a
				// VariableId, so choosing an item selects that enum value.
				_20070 = new DropdownDefinition.Item {
					Label = "based on pooled SD",
					SuperTip = _20072,
					_enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask.SEBasedOns.Pooled,
				};
				// Tooltip for the second standard-error item, which is built at the start of
				// Part6.
				_20076 = new FormattedStringDefinition {
					StringOnly = "Standard error based on the individual group variance.",
				};
			}

			internal void Part6()
			{
				_20074 = new DropdownDefinition.Item {
					Label = "based on individual SD",
					SuperTip = _20076,
					_enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask.SEBasedOns.Individual,
				};
				// The items array lists Pooled first and Individual second, which fixes their
				// order in the SEBasedOn dropdown.
				_20068 = new DropdownDefinition {
					VariableId = 20068,
					ItemSize = DropdownDefinition.ItemSizes.Normal,
					Items = new DropdownDefinition.Item[] { _20070, _20074 },
					Width = 150,
					ValueBinding = "SEBasedOn",
				};
				// Pairs the Standard error check box with its basis dropdown, top-aligned in the
				// same way as the Mean CI row.
				_20064 = new HorizontalLayoutDefinition {
					VariableId = 20064,
					Controls = new ElementDefinition[] { _20066, _20068 },
					AlignTop = true,
					LeftMargin = -1,
					ShowErrorsAfter = true,
					AnchorToBottom = false,
				};
				_20078 = new BreakDefinition {
					VariableId = 20078,
				};
				_20080 = new CheckBoxDefinition {
					Label = "Variance",
					ValueBinding = "ShowVariance",
					VariableId = 20080,
				};
			}

			internal void Part7()
			{
				_20082 = new CheckBoxDefinition {
					Label = "Standard deviation",
					ValueBinding = "ShowSD",
					VariableId = 20082,
				};
				_20086 = new FormattedStringDefinition {
					StringOnly = "Measure of relative variation (standard deviation / mean).",
				};
				_20084 = new CheckBoxDefinition {
					Label = "CV%",
					SuperTip = _20086,
					ValueBinding = "ShowCV",
					VariableId = 20084,
				};
				_20088 = new BreakDefinition {
					VariableId = 20088,
				};
				// Tooltip for the Skewness check box, which is built at the start of Part8.
				_20092 = new FormattedStringDefinition {
					StringOnly = "Measure of asymmetry of the distribution about its mean.\r\n\r\nFisher-Pearson standardized moment coefficient of skewness.",
				};
			}

			internal void Part8()
			{
				_20090 = new CheckBoxDefinition {
					Label = "Skewness",
					SuperTip = _20092,
					ValueBinding = "ShowSkewness",
					VariableId = 20090,
				};
				_20096 = new FormattedStringDefinition {
					StringOnly = "Measure of the peakedness / flatness of the distribution.\r\n\r\nExcess kurtosis.",
				};
				_20094 = new CheckBoxDefinition {
					Label = "Kurtosis",
					SuperTip = _20096,
					ValueBinding = "ShowKurtosis",
					VariableId = 20094,
				};
				// Gathers eleven entries (check boxes, the two CI/SE rows and three breaks) into
				// one layout with the three columns from Part3. This is why Part3 through Part8
				// must all have run before this line.
				_20044 = new ColumnLayoutDefinition {
					VariableId = 20044,
					Columns = new ColumnLayoutDefinition.ColumnDefinition[] { _20046, _20048, _20050 },
					Controls = new ElementDefinition[] { _20052, _20054, _20062, _20064, _20078, _20080, _20082, _20084, _20088, _20090, _20094 },
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false,
				};
				// Large spacer with Rule set to false, so no line is drawn; it separates the
				// moments section from the median section.
				_20098 = new SeparatorDefinition {
					VariableId = 20098,
					Size = SeparatorDefinition.Sizes.Large,
					Rule = false,
				};
			}

			internal void Part9()
			{
				_20102 = new FormattedStringDefinition {
					StringOnly = "Show descriptive statistics – minimum, maximum, median, and quartiles.",
				};
				// Master check box for the median and quartiles section, mirroring _20036 in the
				// moments section.
				_20100 = new CheckBoxDefinition {
					Label = "Median and quartiles",
					SuperTip = _20102,
					ValueBinding = "ShowMedianQuartiles",
					VariableId = 20100,
				};
				// New ColumnDefinition instances at the same 30, 150 and 290 stops, so the median
				// section's columns match the moments section's columns.
				_20106 = new ColumnLayoutDefinition.ColumnDefinition {
					At = 30,
				};
				_20108 = new ColumnLayoutDefinition.ColumnDefinition {
					At = 150,
				};
				_20110 = new ColumnLayoutDefinition.ColumnDefinition {
					At = 290,
				};
			}

			internal void Part10()
			{
				_20112 = new CheckBoxDefinition {
					Label = "Median",
					ValueBinding = "ShowMedian",
					VariableId = 20112,
				};
				_20116 = new CheckBoxDefinition {
					Label = "Median CI:",
					ValueBinding = "ShowMedianCI",
					VariableId = 20116,
				};
				_20120 = new FormattedStringDefinition {
					StringOnly = "Optional. Confidence interval for the median.",
				};
				// Decimal entry, 50 wide, bound to MedianConfidenceLevel, with the same layout
				// settings as the mean confidence box _20058.
				_20118 = new EditNumericDefinition {
					VariableId = 20118,
					NumberType = EditNumericDefinition.NumberTypes.Decimal,
					SuperTip = _20120,
					Width = 50,
					ValueBinding = "MedianConfidenceLevel",
				};
				// Top-aligned row holding the Median CI check box and its level box, built like
				// _20054.
				_20114 = new HorizontalLayoutDefinition {
					VariableId = 20114,
					Controls = new ElementDefinition[] { _20116, _20118 },
					AlignTop = true,
					LeftMargin = -1,
					ShowErrorsAfter = true,
					AnchorToBottom = false,
				};
			}

			internal void Part11()
			{
				// Breaks _20122 and _20130 separate the median rows in the same way _20062 and
				// _20078 do in the moments section.
				_20122 = new BreakDefinition {
					VariableId = 20122,
				};
				// Minimum, Maximum and Range each bind to their own Show value and carry no
				// tooltip.
				_20124 = new CheckBoxDefinition {
					Label = "Minimum",
					ValueBinding = "ShowMinimum",
					VariableId = 20124,
				};
				_20126 = new CheckBoxDefinition {
					Label = "Maximum",
					ValueBinding = "ShowMaximum",
					VariableId = 20126,
				};
				_20128 = new CheckBoxDefinition {
					Label = "Range",
					ValueBinding = "ShowRange",
					VariableId = 20128,
				};
				_20130 = new BreakDefinition {
					VariableId = 20130,
				};
			}
		}
	}
}
