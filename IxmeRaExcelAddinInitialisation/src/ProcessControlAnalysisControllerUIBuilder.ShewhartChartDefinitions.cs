/*
 * Builds part of a process-control analysis dialog for Shewhart charts by creating definition
 * objects for tooltips, check boxes, dropdowns, numeric edits, radio buttons, separators and
 * layouts, and storing each in a field of the builder. The PartNN methods share state only through
 * these fields: tooltips and items are stored first and read later when a control or layout is
 * built. Because later parts read fields set by earlier ones (Part14 reads the "Sigma" item from
 * Part13, and Part22 gathers controls from Part16 through Part21), the parts must run in ascending
 * order. The result covers control-limit width, chart style, point labelling, zones, individual
 * observations and extra out-of-control rules.
 */
using IxmeRa.Analyses.ProcessControl;
using IxmeRa.Analyses.ProcessControl.Tasks.Quantitative;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;



namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class ProcessControlAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Adds the moving-range option and puts it beside the sigma multiple, then starts the
            /// control-limit dropdown by creating its "Sigma" item.
            /// </summary>
            internal void Part13()
            {
                // Tooltip text is built before the control that shows it, because the check box
                // below reads this field when it is created.
                _60142 = new FormattedStringDefinition
{
    StringOnly = "Compute the median of the moving range instead of mean.",
};
                // Taking a local alias of this and assigning through it gives the same result as
                // assigning the field directly; the pattern repeats for every control in these
                // parts.
                ProcessControlAnalysisControllerUIBuilder _60140_ = this;
// The casts to ControlDefinition and ElementDefinition only pick which type's member is set. The
// binding is a plain string, so the compiler never checks "MMR" against anything.
CheckBoxDefinition _60140_1 = new CheckBoxDefinition();
((ControlDefinition)_60140_1).Label = "MMR";
((ControlDefinition)_60140_1).SuperTip = _60142;
((ControlDefinition)_60140_1).ValueBinding = "MMR";
((ElementDefinition)_60140_1).VariableId = 60140;
// Stores the check box before the layout below reads it. The layout's array copies the field's
// reference at that moment.
_60140_._60140 = _60140_1;
ProcessControlAnalysisControllerUIBuilder _60134_ = this;
// The array built here copies the current references in _60136 and _60140, so giving either field
// a new object later would not change this layout's contents.
HorizontalLayoutDefinition _60134_1 = new HorizontalLayoutDefinition();
((ElementDefinition)_60134_1).VariableId = 60134;
((LayoutDefinition)_60134_1).Controls = new ElementDefinition[]
{
    _60136, 
    _60140
};
_60134_1.Gap = 10;
((LayoutDefinition)_60134_1).LeftMargin = 120;
((LayoutDefinition)_60134_1).ShowErrorsAfter = true;
((LayoutDefinition)_60134_1).AnchorToBottom = false;
_60134_._60134 = _60134_1;
                _60152 = new FormattedStringDefinition
{
    StringOnly = "Width of control limits as a multiple of sigma.",
};
                // Each dropdown item ties a visible label and tooltip to one
                // ShewhartPlotControlLimitSpecifications member through _enumValue.
                _60150 = new DropdownDefinition.Item
{
    Label = "Sigma",
    SuperTip = _60152,
    _enumValue = ShewhartPlotControlLimitSpecifications.Sigma,
};
            }
            /// <summary>
            /// Completes the control-limit dropdown with its second item and builds it, then
            /// prepares the tooltip that Part15 gives the sigma-multiple field.
            /// </summary>
            internal void Part14()
            {
                _60156 = new FormattedStringDefinition
{
    StringOnly = "Width of control limits as probability that a point exceeds the control limits.",
};
                _60154 = new DropdownDefinition.Item
{
    Label = "Probability",
    SuperTip = _60156,
    _enumValue = ShewhartPlotControlLimitSpecifications.Probability,
};
                _60158 = new FormattedStringDefinition
{
    StringOnly = "Width of the control limits.",
};
                ProcessControlAnalysisControllerUIBuilder _60148_ = this;
// Items appear in the order of this array, Sigma then Probability, and both item fields must
// already be set, which is why Part13 runs first.
DropdownDefinition _60148_1 = new DropdownDefinition();
((ElementDefinition)_60148_1).VariableId = 60148;
_60148_1.ItemSize = DropdownDefinition.ItemSizes.Automatic;
_60148_1.Items = new DropdownDefinition.Item[]
{
    _60150, 
    _60154
};
((ControlDefinition)_60148_1).Label = "Control limits";
((ControlDefinition)_60148_1).SuperTip = _60158;
((ControlDefinition)_60148_1).Width = 90;
((ControlDefinition)_60148_1).ValueBinding = "ControlLimitSpecification";
_60148_._60148 = _60148_1;
                // Stored here and read in Part15 as the tooltip of the "K" numeric field.
                _60162 = new FormattedStringDefinition
{
    StringOnly = "Number of multiples of sigma for the control limits.",
};
            }
            /// <summary>
            /// Builds the two numeric inputs that give the limit width, one as a whole multiple of
            /// sigma and one as a probability, and places them in a row with the dropdown.
            /// </summary>
            internal void Part15()
            {
                ProcessControlAnalysisControllerUIBuilder _60136_ = this;
// The local name, VariableId and field used here do not all carry the same number. The object ends
// up in _60160, and that field is what the layout below lists.
EditNumericDefinition _60136_1 = new EditNumericDefinition();
((ElementDefinition)_60136_1).VariableId = 60160;
// Whole numbers with negatives turned off restrict "K" to values such as 0, 1, 2 or 3.
_60136_1.NumberType = EditNumericDefinition.NumberTypes.AnyWholeNumber;
_60136_1.AllowNegative = false;
((ControlDefinition)_60136_1).SuperTip = _60162;
((ControlDefinition)_60136_1).Width = 50;
((ControlDefinition)_60136_1).ValueBinding = "K";
_60136_._60160 = _60136_1;
                _60166 = new FormattedStringDefinition
{
    StringOnly = "Probability of a point exceeding the control limits.",
};
                ProcessControlAnalysisControllerUIBuilder _60164_ = this;
EditNumericDefinition _60164_1 = new EditNumericDefinition();
((ElementDefinition)_60164_1).VariableId = 60164;
// The Probability number type is used for "Alpha", while "K" uses whole numbers.
_60164_1.NumberType = EditNumericDefinition.NumberTypes.Probability;
((ControlDefinition)_60164_1).SuperTip = _60166;
((ControlDefinition)_60164_1).Width = 50;
((ControlDefinition)_60164_1).ValueBinding = "Alpha";
_60164_._60164 = _60164_1;
ProcessControlAnalysisControllerUIBuilder _60146_ = this;
// Orders the row as dropdown, sigma-multiple edit, probability edit, with a gap of 2 and the same
// left margin of 120 used by the other option groups here.
HorizontalLayoutDefinition _60146_1 = new HorizontalLayoutDefinition();
((ElementDefinition)_60146_1).VariableId = 60146;
((LayoutDefinition)_60146_1).Controls = new ElementDefinition[]
{
    _60148, 
    _60160, 
    _60164
};
_60146_1.Gap = 2;
((LayoutDefinition)_60146_1).LeftMargin = 120;
((LayoutDefinition)_60146_1).ShowErrorsAfter = true;
((LayoutDefinition)_60146_1).AnchorToBottom = false;
_60146_._60146 = _60146_1;
                _60170 = new FormattedStringDefinition
{
    StringOnly = "Plot the standardized values. Useful when different numbers of observations per subgroup causes varying width control limits or non-constant centre line.",
};
            }
            /// <summary>
            /// Adds the standardized-plot check box, stacks it under the limit row, and begins the
            /// chart-style section with a separator and the "Point" style item.
            /// </summary>
            internal void Part16()
            {
                ProcessControlAnalysisControllerUIBuilder _60168_ = this;
CheckBoxDefinition _60168_1 = new CheckBoxDefinition();
((ControlDefinition)_60168_1).Label = "Standardized plot";
((ControlDefinition)_60168_1).SuperTip = _60170;
((ControlDefinition)_60168_1).ValueBinding = "ShowStandardizedPlot";
((ElementDefinition)_60168_1).VariableId = 60168;
_60168_._60168 = _60168_1;
ProcessControlAnalysisControllerUIBuilder _60144_ = this;
// Stacks the limit row above the standardized-plot check box. This vertical group turns
// ShowErrorsAfter off, while the horizontal rows inside it turn it on.
VerticalLayoutDefinition _60144_1 = new VerticalLayoutDefinition();
((LayoutDefinition)_60144_1).Controls = new ElementDefinition[]
{
    _60146, 
    _60168
};
((ElementDefinition)_60144_1).VariableId = 60144;
((LayoutDefinition)_60144_1).LeftMargin = 120;
((LayoutDefinition)_60144_1).ShowErrorsAfter = false;
((LayoutDefinition)_60144_1).AnchorToBottom = false;
_60144_._60144 = _60144_1;
                ProcessControlAnalysisControllerUIBuilder _60174_ = this;
SeparatorDefinition _60174_1 = new SeparatorDefinition();
((ElementDefinition)_60174_1).VariableId = 60174;
// A Medium separator without a rule spaces the limit options from the style options that follow in
// the next group.
_60174_1.Size = SeparatorDefinition.Sizes.Medium;
_60174_1.Rule = false;
_60174_._60174 = _60174_1;
                _60180 = new FormattedStringDefinition
{
    StringOnly = "Plot the statistic as a point.",
};
                _60178 = new DropdownDefinition.Item
{
    Label = "Point",
    SuperTip = _60180,
    _enumValue = ControlPlotLineStyles.Points,
};
            }
            /// <summary>
            /// Creates the remaining two line-style items and the style dropdown's tooltip, all
            /// read by Part18.
            /// </summary>
            internal void Part17()
            {
                _60184 = new FormattedStringDefinition
{
    StringOnly = "Plot the statistic as a connected line.",
};
                _60182 = new DropdownDefinition.Item
{
    Label = "Line",
    SuperTip = _60184,
    _enumValue = ControlPlotLineStyles.Line,
};
                _60188 = new FormattedStringDefinition
{
    StringOnly = "Plot the statistic as a point with a connected line.",
};
                _60186 = new DropdownDefinition.Item
{
    Label = "Point + Line",
    SuperTip = _60188,
    _enumValue = ControlPlotLineStyles.PointsWithLine,
};
                _60190 = new FormattedStringDefinition
{
    StringOnly = "Appearance of the control chart statistic.",
};
            }
            /// <summary>
            /// Builds the style dropdown, the "Label points" check box and the first labelling
            /// radio button.
            /// </summary>
            internal void Part18()
            {
                ProcessControlAnalysisControllerUIBuilder _60176_ = this;
DropdownDefinition _60176_1 = new DropdownDefinition();
((ElementDefinition)_60176_1).VariableId = 60176;
_60176_1.ItemSize = DropdownDefinition.ItemSizes.Automatic;
// Lists Point, Line and Point + Line in that order, each mapped to one ControlPlotLineStyles
// member. All three item fields must be set by Part16 and Part17 first.
_60176_1.Items = new DropdownDefinition.Item[]
{
    _60178, 
    _60182, 
    _60186
};
((ControlDefinition)_60176_1).Label = "Style";
((ControlDefinition)_60176_1).SuperTip = _60190;
((ControlDefinition)_60176_1).ValueBinding = "Style";
_60176_._60176 = _60176_1;
                _60196 = new FormattedStringDefinition
{
    StringOnly = "Label the points on the control chart.",
};
                ProcessControlAnalysisControllerUIBuilder _60194_ = this;
CheckBoxDefinition _60194_1 = new CheckBoxDefinition();
((ControlDefinition)_60194_1).Label = "Label points";
((ControlDefinition)_60194_1).SuperTip = _60196;
((ControlDefinition)_60194_1).ValueBinding = "ShowLabels";
((ElementDefinition)_60194_1).VariableId = 60194;
_60194_._60194 = _60194_1;
                _60200 = new FormattedStringDefinition
{
    StringOnly = "Label all points.",
};
                ProcessControlAnalysisControllerUIBuilder _60198_ = this;
// Radio buttons get a label, tooltip and id but no binding of their own. The value binding for the
// group is set on the layout that holds them in Part19.
RadioGroupDefinition.RadioButtonDefinition _60198_1 = new RadioGroupDefinition.RadioButtonDefinition();
((ElementDefinition)_60198_1).VariableId = 60198;
((ControlDefinition)_60198_1).Label = "All";
((ControlDefinition)_60198_1).SuperTip = _60200;
_60198_._60198 = _60198_1;
            }
            /// <summary>
            /// Finishes the labelling row with the out-of-control radio button and adds the
            /// vary-color check box.
            /// </summary>
            internal void Part19()
            {
                _60204 = new FormattedStringDefinition
{
    StringOnly = "Label out-of-control points only.",
};
                ProcessControlAnalysisControllerUIBuilder _60202_ = this;
RadioGroupDefinition.RadioButtonDefinition _60202_1 = new RadioGroupDefinition.RadioButtonDefinition();
((ElementDefinition)_60202_1).VariableId = 60202;
((ControlDefinition)_60202_1).Label = "Out-of-control";
((ControlDefinition)_60202_1).SuperTip = _60204;
_60202_._60202 = _60202_1;
ProcessControlAnalysisControllerUIBuilder _60192_ = this;
// Puts the "Label points" check box and both radio buttons in one row. The "Label" binding is set
// on the layout itself, through a cast to ControlDefinition.
HorizontalLayoutDefinition _60192_1 = new HorizontalLayoutDefinition();
((ElementDefinition)_60192_1).VariableId = 60192;
((LayoutDefinition)_60192_1).Controls = new ElementDefinition[]
{
    _60194, 
    _60198, 
    _60202
};
((ControlDefinition)_60192_1).ValueBinding = "Label";
_60192_1.Gap = 5;
((LayoutDefinition)_60192_1).LeftMargin = -1;
((LayoutDefinition)_60192_1).ShowErrorsAfter = true;
((LayoutDefinition)_60192_1).AnchorToBottom = false;
_60192_._60192 = _60192_1;
                _60208 = new FormattedStringDefinition
{
    StringOnly = "Vary the color or symbol of the points on the control chart using the values of another variable.",
};
                ProcessControlAnalysisControllerUIBuilder _60206_ = this;
CheckBoxDefinition _60206_1 = new CheckBoxDefinition();
((ControlDefinition)_60206_1).Label = "Vary point color / symbol";
((ControlDefinition)_60206_1).SuperTip = _60208;
((ControlDefinition)_60206_1).ValueBinding = "VaryColorSymbol";
((ElementDefinition)_60206_1).VariableId = 60206;
_60206_._60206 = _60206_1;
            }
            /// <summary>
            /// Adds the zones and individual-observation check boxes and the tooltip for the first
            /// observation-style item.
            /// </summary>
            internal void Part20()
            {
                _60212 = new FormattedStringDefinition
{
    StringOnly = "Show zones A, B, C indicating ±1, 2, 3 sigma from the center line.",
};
                ProcessControlAnalysisControllerUIBuilder _60210_ = this;
CheckBoxDefinition _60210_1 = new CheckBoxDefinition();
((ControlDefinition)_60210_1).Label = "Zones";
((ControlDefinition)_60210_1).SuperTip = _60212;
((ControlDefinition)_60210_1).ValueBinding = "ShowZones";
((ElementDefinition)_60210_1).VariableId = 60210;
_60210_._60210 = _60210_1;
                _60218 = new FormattedStringDefinition
{
    StringOnly = "Show individual subgroup observations.",
};
                ProcessControlAnalysisControllerUIBuilder _60216_ = this;
CheckBoxDefinition _60216_1 = new CheckBoxDefinition();
((ControlDefinition)_60216_1).Label = "Individual observations";
((ControlDefinition)_60216_1).SuperTip = _60218;
((ControlDefinition)_60216_1).ValueBinding = "ShowObservations";
((ElementDefinition)_60216_1).VariableId = 60216;
_60216_._60216 = _60216_1;
                _60224 = new FormattedStringDefinition
{
    StringOnly = "Plot the individual observed values.",
};
            }
            /// <summary>
            /// Creates three observation-style items, each mapped to a member of the observations
            /// style enumeration nested in the Shewhart task type.
            /// </summary>
            internal void Part21()
            {
                _60222 = new DropdownDefinition.Item
{
    Label = "Dot",
    SuperTip = _60224,
    _enumValue = VariableControlChartTask.ShewhartTask.ObservationsStyles.Dot,
};
                _60228 = new FormattedStringDefinition
{
    StringOnly = "Plot the highest and lowest observed values.",
};
                _60226 = new DropdownDefinition.Item
{
    Label = "High-Low",
    SuperTip = _60228,
    _enumValue = VariableControlChartTask.ShewhartTask.ObservationsStyles.HighLow,
};
                _60232 = new FormattedStringDefinition
{
    StringOnly = "Plot a boxplot of the observed values.",
};
                _60230 = new DropdownDefinition.Item
{
    Label = "Box",
    SuperTip = _60232,
    _enumValue = VariableControlChartTask.ShewhartTask.ObservationsStyles.Box,
};
            }
            /// <summary>
            /// Builds the observation-style dropdown and its row, then gathers the whole style
            /// section into one vertical group, followed by two more spacers.
            /// </summary>
            internal void Part22()
            {
                ProcessControlAnalysisControllerUIBuilder _60220_ = this;
DropdownDefinition _60220_1 = new DropdownDefinition();
((ElementDefinition)_60220_1).VariableId = 60220;
_60220_1.ItemSize = DropdownDefinition.ItemSizes.Automatic;
// Dot, High-Low and Box appear in this order. The dropdown has no label, so the "Individual
// observations" check box beside it serves as its caption.
_60220_1.Items = new DropdownDefinition.Item[]
{
    _60222, 
    _60226, 
    _60230
};
((ControlDefinition)_60220_1).ValueBinding = "IndividualObservationsStyle";
_60220_._60220 = _60220_1;
ProcessControlAnalysisControllerUIBuilder _60214_ = this;
HorizontalLayoutDefinition _60214_1 = new HorizontalLayoutDefinition();
((ElementDefinition)_60214_1).VariableId = 60214;
((LayoutDefinition)_60214_1).Controls = new ElementDefinition[]
{
    _60216, 
    _60220
};
_60214_1.Gap = 2;
((LayoutDefinition)_60214_1).LeftMargin = -1;
((LayoutDefinition)_60214_1).ShowErrorsAfter = true;
((LayoutDefinition)_60214_1).AnchorToBottom = false;
_60214_._60214 = _60214_1;
ProcessControlAnalysisControllerUIBuilder _60172_ = this;
// Collects six elements from Part16 to Part22, from separator to observations row. Every one of
// those fields must already be set, so this line depends on every earlier part having run.
VerticalLayoutDefinition _60172_1 = new VerticalLayoutDefinition();
((LayoutDefinition)_60172_1).Controls = new ElementDefinition[]
{
    _60174, 
    _60176, 
    _60192, 
    _60206, 
    _60210, 
    _60214
};
((ElementDefinition)_60172_1).VariableId = 60172;
((LayoutDefinition)_60172_1).LeftMargin = 120;
((LayoutDefinition)_60172_1).ShowErrorsAfter = false;
((LayoutDefinition)_60172_1).AnchorToBottom = false;
_60172_._60172 = _60172_1;
                // Creates a Large and then a Small spacer without rules, both built after the
                // style section is complete.
                ProcessControlAnalysisControllerUIBuilder _60234_ = this;
SeparatorDefinition _60234_1 = new SeparatorDefinition();
((ElementDefinition)_60234_1).VariableId = 60234;
_60234_1.Size = SeparatorDefinition.Sizes.Large;
_60234_1.Rule = false;
_60234_._60234 = _60234_1;
                ProcessControlAnalysisControllerUIBuilder _60238_ = this;
SeparatorDefinition _60238_1 = new SeparatorDefinition();
((ElementDefinition)_60238_1).VariableId = 60238;
_60238_1.Size = SeparatorDefinition.Sizes.Small;
_60238_1.Rule = false;
_60238_._60238 = _60238_1;
            }
            /// <summary>
            /// Builds the advanced out-of-control rules check box and a "Ruleset" button, which is
            /// wrapped in a row of its own.
            /// </summary>
            internal void Part23()
            {
                _60244 = new FormattedStringDefinition
{
    StringOnly = "Apply additional “sensitizing” rules for detecting out-of-control states.",
};
                ProcessControlAnalysisControllerUIBuilder _60242_ = this;
CheckBoxDefinition _60242_1 = new CheckBoxDefinition();
((ControlDefinition)_60242_1).Label = "Advanced out-of-control rules";
((ControlDefinition)_60242_1).SuperTip = _60244;
((ControlDefinition)_60242_1).ValueBinding = "ApplyRules";
((ElementDefinition)_60242_1).VariableId = 60242;
_60242_._60242 = _60242_1;
                _60250 = new FormattedStringDefinition
{
    StringOnly = "Apply a set of rules.",
};
                ProcessControlAnalysisControllerUIBuilder _60248_ = this;
// The button has a fixed width of 120 and, unlike the other controls here, no value binding.
ButtonDefinition _60248_1 = new ButtonDefinition();
((ElementDefinition)_60248_1).VariableId = 60248;
((ControlDefinition)_60248_1).Label = "Ruleset";
((ControlDefinition)_60248_1).SuperTip = _60250;
((ControlDefinition)_60248_1).Width = 120;
_60248_._60248 = _60248_1;
ProcessControlAnalysisControllerUIBuilder _60246_ = this;
// A row holding only the button still takes its margin and error settings from the layout, using
// -1 like the other nested rows.
HorizontalLayoutDefinition _60246_1 = new HorizontalLayoutDefinition();
((ElementDefinition)_60246_1).VariableId = 60246;
((LayoutDefinition)_60246_1).Controls = new ElementDefinition[]
{
    _60248
};
((LayoutDefinition)_60246_1).LeftMargin = -1;
((LayoutDefinition)_60246_1).ShowErrorsAfter = true;
((LayoutDefinition)_60246_1).AnchorToBottom = false;
_60246_._60246 = _60246_1;
            }
        }
    }
}
