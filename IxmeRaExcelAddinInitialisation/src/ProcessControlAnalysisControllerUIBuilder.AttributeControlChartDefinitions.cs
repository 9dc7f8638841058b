/*
 * Builds one stretch of a tree of UI element definitions for control chart options: the width of
 * the control limits, the standardized plot, the style and labelling of points, zones and the
 * advanced out-of-control rules. Each PartNNN method creates a few definition objects and stores
 * them in fields named by a number. Container definitions then gather earlier fields into their
 * Controls or Items arrays. Those arrays copy the references held at the moment of construction,
 * so the methods must run in ascending order, with every child built before its parent. Each
 * editable element names the value it edits in a ValueBinding string.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using UI = IxmeRa.UI;
    /// <summary>
    /// All class constructors and routines associated with initialising the Addin.
    /// </summary>

    public partial class Initialisation : Addin.IInitialisation
    {
        /// <summary>
        /// Contains the more purely functional code to deal with the building of the UI. Could be hard-encoded
        /// in the constructor, but this allows the number of braces to be limited to aid readability.
        /// </summary>

        private sealed partial class ProcessControlAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Finishes a vertical layout whose two children must already be assigned. It then
            /// starts the control-limit dropdown by building its two items, each pairing a label
            /// and tooltip with an enum value.
            /// </summary>
            internal void Part102()
            {
                // The Controls array takes the references that _61008 and _61028 hold right now,
                // so assigning new objects to those fields later does not change this layout.
                _61006 = new UI.Windows.XML.Elements.VerticalLayoutDefinition
                {
                    Controls = new UI.Windows.XML.Elements.ElementDefinition[] { _61008, _61028 },
                    VariableId = 61006,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Each tooltip is created before the item that uses it, because the item
                // initializer reads the field at once.
                _61038 = new Stdlib.FormattedStringDefinition { StringOnly = "Width of control limits as a multiple of sigma." };
                _61036 = new UI.Windows.XML.Elements.DropdownDefinition.Item
                {
                    Label = "Sigma",
                    SuperTip = _61038,
                    _enumValue = Analyses.ProcessControl.ShewhartPlotControlLimitSpecifications.Sigma
                };
                _61042 = new Stdlib.FormattedStringDefinition { StringOnly = "Width of control limits as probability that a point exceeds the control limits." };
                _61040 = new UI.Windows.XML.Elements.DropdownDefinition.Item
                {
                    Label = "Probability",
                    SuperTip = _61042,
                    _enumValue = Analyses.ProcessControl.ShewhartPlotControlLimitSpecifications.Probability
                };
            }

            /// <summary>
            /// Completes the control-limit dropdown and creates the sigma multiple entry. The
            /// probability entry's tooltip is built last here because Part104 reads it when it
            /// builds that entry.
            /// </summary>
            internal void Part103()
            {
                _61044 = new Stdlib.FormattedStringDefinition { StringOnly = "Width of the control limits." };
                // Items lists Sigma before Probability, taking both items from Part102, so Part102
                // must have run first. VariableId repeats the number in the field name, as it does
                // for every element in this stretch that sets one.
                _61034 = new UI.Windows.XML.Elements.DropdownDefinition
                {
                    VariableId = 61034,
                    ItemSize = UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal,
                    Items = new UI.Windows.XML.Elements.DropdownDefinition.Item[] { _61036, _61040 },
                    Label = "Control limits",
                    SuperTip = _61044,
                    Width = 90,
                    ValueBinding = "ControlLimitSpecification"
                };
                // Plain-text tooltip for the K entry. Only its string is set.
                _61048 = new Stdlib.FormattedStringDefinition { StringOnly = "Number of multiples of sigma for the control limits." };
                // K is a real number with negative values refused. ValueBinding is a plain string,
                // so the compiler does not check it against any member name.
                _61046 = new UI.Windows.XML.Elements.EditNumericDefinition
                {
                    VariableId = 61046,
                    NumberType = UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Real,
                    AllowNegative = false,
                    SuperTip = _61048,
                    Width = 50,
                    ValueBinding = "K"
                };
                _61052 = new Stdlib.FormattedStringDefinition { StringOnly = "Probability of a point exceeding the control limits." };
            }

            internal void Part104()
            {
                // Alpha uses the Probability number type. Unlike K, it leaves AllowNegative unset,
                // so its default applies.
                _61050 = new UI.Windows.XML.Elements.EditNumericDefinition
                {
                    VariableId = 61050,
                    NumberType = UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Probability,
                    SuperTip = _61052,
                    Width = 50,
                    ValueBinding = "Alpha"
                };
                // Places the limit dropdown, the K entry and the Alpha entry in one row with Gap
                // 2, so both numeric entries sit next to the choice between sigma and probability.
                _61032 = new UI.Windows.XML.Elements.HorizontalLayoutDefinition
                {
                    VariableId = 61032,
                    Controls = new UI.Windows.XML.Elements.ElementDefinition[] { _61034, _61046, _61050 },
                    Gap = 2,
                    LeftMargin = 120,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                // The tooltip gives the reason for the option: unequal subgroup sizes can make the
                // limits vary in width or the centre line move.
                _61056 = new Stdlib.FormattedStringDefinition { StringOnly = "Plot the standardized values. Useful when different numbers of observations per subgroup causes varying width control limits or non-constant centre line." };
                _61054 = new UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Standardized plot",
                    SuperTip = _61056,
                    ValueBinding = "ShowStandardizedPlot",
                    VariableId = 61054
                };
                // Stacks the limits row above the standardized-plot checkbox, with the same
                // LeftMargin of 120 as the row itself and as the appearance block built in
                // Part109.
                _61030 = new UI.Windows.XML.Elements.VerticalLayoutDefinition
                {
                    Controls = new UI.Windows.XML.Elements.ElementDefinition[] { _61032, _61054 },
                    VariableId = 61030,
                    LeftMargin = 120,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
            }

            /// <summary>
            /// Starts the appearance block with a medium separator that has no rule, then builds
            /// the first two items of the style dropdown.
            /// </summary>
            internal void Part105()
            {
                _61060 = new UI.Windows.XML.Elements.SeparatorDefinition
                {
                    VariableId = 61060,
                    Size = UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Medium,
                    Rule = false
                };
                _61066 = new Stdlib.FormattedStringDefinition { StringOnly = "Plot the statistic as a point." };
                _61064 = new UI.Windows.XML.Elements.DropdownDefinition.Item
                {
                    Label = "Point",
                    SuperTip = _61066,
                    _enumValue = Analyses.ProcessControl.ControlPlotLineStyles.Point
                };
                _61070 = new Stdlib.FormattedStringDefinition { StringOnly = "Plot the statistic as a connected line." };
                _61068 = new UI.Windows.XML.Elements.DropdownDefinition.Item
                {
                    Label = "Line",
                    SuperTip = _61070,
                    _enumValue = Analyses.ProcessControl.ControlPlotLineStyles.Line
                };
            }

            internal void Part106()
            {
                // Third style item, combining both looks. It uses the PointAndLine enum member.
                _61074 = new Stdlib.FormattedStringDefinition { StringOnly = "Plot the statistic as a point with a connected line." };
                _61072 = new UI.Windows.XML.Elements.DropdownDefinition.Item
                {
                    Label = "Point + Line",
                    SuperTip = _61074,
                    _enumValue = Analyses.ProcessControl.ControlPlotLineStyles.PointAndLine
                };
                _61076 = new Stdlib.FormattedStringDefinition { StringOnly = "Appearance of the control chart statistic." };
                // The three items appear in the order Point, Line, Point + Line. No Width is set
                // here, unlike the 90 given to the control-limit dropdown.
                _61062 = new UI.Windows.XML.Elements.DropdownDefinition
                {
                    VariableId = 61062,
                    ItemSize = UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal,
                    Items = new UI.Windows.XML.Elements.DropdownDefinition.Item[] { _61064, _61068, _61072 },
                    Label = "Style",
                    SuperTip = _61076,
                    ValueBinding = "Style"
                };
                _61082 = new Stdlib.FormattedStringDefinition { StringOnly = "Label the points on the control chart." };
            }

            /// <summary>
            /// Builds the label-points checkbox and the two radio buttons that choose which points
            /// are labelled. The buttons carry a VariableId and tooltip but no ValueBinding of
            /// their own.
            /// </summary>
            internal void Part107()
            {
                _61080 = new UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Label points",
                    SuperTip = _61082,
                    ValueBinding = "ShowLabels",
                    VariableId = 61080
                };
                _61086 = new Stdlib.FormattedStringDefinition { StringOnly = "Label all points." };
                _61084 = new UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition
                {
                    VariableId = 61084,
                    Label = "All",
                    SuperTip = _61086
                };
                _61090 = new Stdlib.FormattedStringDefinition { StringOnly = "Label out-of-control points only." };
                _61088 = new UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition
                {
                    VariableId = 61088,
                    Label = "Out-of-control",
                    SuperTip = _61090
                };
            }

            internal void Part108()
            {
                // The checkbox and both radio buttons share one row. The row itself carries
                // ValueBinding "Label", so apart from the checkbox's ShowLabels, the only binding
                // in this row sits on the container rather than on either button.
                _61078 = new UI.Windows.XML.Elements.HorizontalLayoutDefinition
                {
                    VariableId = 61078,
                    Controls = new UI.Windows.XML.Elements.ElementDefinition[] { _61080, _61084, _61088 },
                    ValueBinding = "Label",
                    Gap = 5,
                    LeftMargin = -1,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                // This checkbox only switches on the variation described in its tooltip. No
                // element here picks the other variable.
                _61094 = new Stdlib.FormattedStringDefinition { StringOnly = "Vary the color or symbol of the points on the control chart using the values of another variable." };
                _61092 = new UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Vary point color / symbol",
                    SuperTip = _61094,
                    ValueBinding = "VaryColorSymbol",
                    VariableId = 61092
                };
                // Tooltip for the zones option, which covers one, two and three sigma bands from
                // the centre line.
                _61098 = new Stdlib.FormattedStringDefinition { StringOnly = "Show zones A, B, C indicating ±1, 2, 3 sigma from the center line." };
                _61096 = new UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Zones",
                    SuperTip = _61098,
                    ValueBinding = "ShowZones",
                    VariableId = 61096
                };
            }

            /// <summary>
            /// Assembles the appearance block. It then creates separate pieces for the rules area:
            /// a large and a small separator and the advanced-rules checkbox.
            /// </summary>
            internal void Part109()
            {
                // Needs children from Part105 through Part108, including _61078, which itself
                // needs the radio buttons from Part107.
                _61058 = new UI.Windows.XML.Elements.VerticalLayoutDefinition
                {
                    Controls = new UI.Windows.XML.Elements.ElementDefinition[] { _61060, _61062, _61078, _61092, _61096 },
                    VariableId = 61058,
                    LeftMargin = 120,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                _61100 = new UI.Windows.XML.Elements.SeparatorDefinition
                {
                    VariableId = 61100,
                    Size = UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Large,
                    Rule = false
                };
                _61104 = new UI.Windows.XML.Elements.SeparatorDefinition
                {
                    VariableId = 61104,
                    Size = UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
                _61110 = new Stdlib.FormattedStringDefinition { StringOnly = "Apply additional sensitizing rules for detecting out-of-control conditions." };
                // ApplyRules is bound to this checkbox. The Ruleset button built in Part110 is
                // placed beside it.
                _61108 = new UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Advanced out-of-control rules",
                    SuperTip = _61110,
                    ValueBinding = "ApplyRules",
                    VariableId = 61108
                };
            }

            /// <summary>
            /// Finishes the rules area and a small separator, then starts a grid by defining its
            /// first column.
            /// </summary>
            internal void Part110()
            {
                // The button has a fixed Width of 120 and no ValueBinding or tooltip.
                _61114 = new UI.Windows.XML.Elements.ButtonDefinition
                {
                    VariableId = 61114,
                    Label = "Ruleset",
                    Width = 120
                };
                // Wraps the single button in its own horizontal layout, so this layout, not the
                // button, becomes the second child of _61106.
                _61112 = new UI.Windows.XML.Elements.HorizontalLayoutDefinition
                {
                    VariableId = 61112,
                    Controls = new UI.Windows.XML.Elements.ElementDefinition[] { _61114 },
                    LeftMargin = -1,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                // Pairs the advanced-rules checkbox from Part109 with the button row. Both
                // children must exist before this line runs.
                _61106 = new UI.Windows.XML.Elements.HorizontalLeftRightAlignLayoutDefinition
                {
                    VariableId = 61106,
                    Controls = new UI.Windows.XML.Elements.ElementDefinition[] { _61108, _61112 },
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                _61118 = new UI.Windows.XML.Elements.SeparatorDefinition
                {
                    VariableId = 61118,
                    Size = UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
                // A read-only text column titled "#" showing the Label value. Width 30 sits above
                // MinWidth 20, FillWeight is set to 0, and negative values are allowed.
                _61122 = new UI.Windows.XML.Elements.GridDefinition.TextGridColumnDefinition
                {
                    VariableId = 61122,
                    Title = "#",
                    Fixed = false,
                    Required = false,
                    Width = 30,
                    MinWidth = 20,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = true,
                    Value = "Label",
                    ReadOnly = true,
                    Type = UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Text
                };
            }
        }
    }
}
