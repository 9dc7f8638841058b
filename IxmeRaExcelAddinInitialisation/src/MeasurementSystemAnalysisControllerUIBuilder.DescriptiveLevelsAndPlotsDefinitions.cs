/*
 * Builds the descriptives, scatter, difference and variability plot options, and the first outlier
 * choices, of a measurement system analysis dialog as a tree of element definitions held in
 * fields. Each Part method creates tooltip strings, then the checkboxes and dropdowns that use
 * them, then the layouts that group those controls. Each control's ValueBinding names the setting
 * it reads and writes. Several tooltips are created at the end of one Part and used in the next,
 * and layouts take fields filled by earlier Parts, so Part8 through Part20 must run in ascending
 * order. Calling them out of order leaves a tooltip or child slot null.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using static IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask;
    using IxmeRa.Stdlib;
    using IxmeRa.UI.Windows.XML.Elements;

    public partial class Initialisation
    {
        private sealed partial class MeasurementSystemAnalysisControllerUIBuilder
        {

            /// <summary>
            /// Puts the last control into the inner column, closes the surrounding panel, and
            /// prepares the first tooltip for the descriptives section that Part9 builds.
            /// </summary>
            internal void Part8()
            {
                _90090 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "" };
                this._90088 = new  VariableDropdownDefinition { VariableId = 90088, AllowChangeType = true, Label = "By", SuperTip = _90090, ValueBinding = "By2" };
                // The Controls array copies each field's current reference when it is created.
                // Every field listed here must already hold its definition, because a field
                // assigned later would stay null inside this layout. That is why _90088 is created
                // on the line above.
                this._90010 = new  VerticalLayoutDefinition { VariableId = 90010, LeftMargin = -1, ShowErrorsAfter =  false, Controls = new  IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] { this._90012, this._90016, this._90020, this._90024, this._90028, this._90032, this._90046, this._90060, this._90074, this._90082, this._90088 }, AnchorToBottom =  false };
                // The panel's children are the element in _90006 and the column just built, so
                // _90010 must be complete before this line runs.
                this._90004 = new  FixedPanelDefinition { VariableId = 90004, LeftMargin = -1, ShowErrorsAfter =  false, Controls = new  IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] { this._90006, this._90010 }, AnchorToBottom =  false };
                _90100 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Show the mean and standard deviation." };
            }
            /// <summary>
            /// Builds the Descriptives checkbox and the Levels and Groups checkboxes. It reads
            /// _90100, which Part8 creates, so Part8 must run first.
            /// </summary>
            internal void Part9()
            {
                // None of the layouts built in these Parts lists this checkbox as a child.
                this._90098 = new  CheckBoxDefinition { VariableId = 90098, Label = "Descriptives", SuperTip = _90100, ValueBinding = "ShowUnivariateDescriptives" };
                _90106 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Show descriptive statistics for each level." };
                this._90104 = new  CheckBoxDefinition { VariableId = 90104, Label = "Levels", SuperTip = _90106, ValueBinding = "ShowByDescriptives" };
                _90110 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Show descriptive statistics for each group of the factors." };
                this._90108 = new  CheckBoxDefinition { VariableId = 90108, Label = "Groups", SuperTip = _90110, ValueBinding = "ShowFactorDescriptives" };
            }
            /// <summary>
            /// Adds the Cells checkbox and sets Levels, Groups and Cells in one row. It then starts
            /// the plots section with a separator and the scatter plot tooltip used by Part11.
            /// </summary>
            internal void Part10()
            {
                _90114 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Show descriptive statistics for each combination of factors." };
                this._90112 = new  CheckBoxDefinition { VariableId = 90112, Label = "Cells", SuperTip = _90114, ValueBinding = "ShowCellDescriptives" };
                // This row needs _90104 and _90108 from Part9. A Gap of 24 separates the three
                // checkboxes. Its LeftMargin of 35 is the same as that of the plot option column
                // _90130 in Part13.
                this._90102 = new  HorizontalLayoutDefinition { VariableId = 90102, Controls = new  IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] { this._90104, this._90108, this._90112 }, Gap = 24, LeftMargin = 35, ShowErrorsAfter =  true, AnchorToBottom =  false };
                this._90116 = new  SeparatorDefinition { VariableId = 90116, Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Large, Rule =  false };
                _90124 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the measured values against the known / relatives values." };
            }
            /// <summary>
            /// Creates the Scatter plot and Difference plot checkboxes and places them side by side
            /// with a Gap of 32. The medium separator begins the column of plot overlay options
            /// that Part13 fills.
            /// </summary>
            internal void Part11()
            {
                this._90122 = new  CheckBoxDefinition { VariableId = 90122, Label = "Scatter plot", SuperTip = _90124, ValueBinding = "ScatterPlot" };
                _90128 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the difference (measured value - known value) against the known values." };
                this._90126 = new  CheckBoxDefinition { VariableId = 90126, Label = "Difference plot", SuperTip = _90128, ValueBinding = "DifferencePlot" };
                this._90120 = new  HorizontalLayoutDefinition { VariableId = 90120, Controls = new  IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] { this._90122, this._90126 }, Gap = 32, LeftMargin = -1, ShowErrorsAfter =  true, AnchorToBottom =  false };
                this._90132 = new  SeparatorDefinition { VariableId = 90132, Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Medium, Rule =  false };
            }
            /// <summary>
            /// Creates the Identity line and Mean points checkboxes, plus the tooltip that Part13
            /// gives to the Fit lines checkbox.
            /// </summary>
            internal void Part12()
            {
                _90136 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the identity line y=x." };
                this._90134 = new  CheckBoxDefinition { VariableId = 90134, Label = "Identity line", SuperTip = _90136, ValueBinding = "ShowIdentity" };
                _90140 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the mean of the measured values for each level." };
                this._90138 = new  CheckBoxDefinition { VariableId = 90138, Label = "Mean points", SuperTip = _90140, ValueBinding = "ShowMeans" };
                _90146 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the fitted regression lines." };
            }
            /// <summary>
            /// Nests the plot options three deep. Fit lines sits in its own column (_90142), that
            /// column sits with the separator, Identity line and Mean points in _90130, and _90130
            /// sits under the scatter and difference row in _90118.
            /// </summary>
            internal void Part13()
            {
                this._90144 = new  CheckBoxDefinition { VariableId = 90144, Label = "Fit lines", SuperTip = _90146, ValueBinding = "ShowFits" };
                // This column holds only the Fit lines checkbox. It is placed in _90130 as one
                // child, so its layout settings apply to that checkbox alone.
                this._90142 = new  VerticalLayoutDefinition { VariableId = 90142, LeftMargin = -1, ShowErrorsAfter =  false, Controls = new  IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] { this._90144 }, AnchorToBottom =  false };
                this._90130 = new  VerticalLayoutDefinition { VariableId = 90130, LeftMargin = 35, ShowErrorsAfter =  false, Controls = new  IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] { this._90132, this._90134, this._90138, this._90142 }, AnchorToBottom =  false };
                this._90148 = new  SeparatorDefinition { VariableId = 90148, Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Large, Rule =  false };
                // Needs _90120 from Part11 and both columns just built. The large separator ends
                // the section.
                this._90118 = new  VerticalLayoutDefinition { VariableId = 90118, LeftMargin = -1, ShowErrorsAfter =  false, Controls = new  IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] { this._90120, this._90130, this._90148 }, AnchorToBottom =  false };
            }
            /// <summary>
            /// Starts the variability plot section with its checkbox and the first plot layout
            /// choice, Flow.
            /// </summary>
            internal void Part14()
            {
                _90152 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the raw measured values stratified by the factors." };
                this._90150 = new  CheckBoxDefinition { VariableId = 90150, Label = "Variability plots", SuperTip = _90152, ValueBinding = "VariabilityPlot" };
                _90160 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Layout full-size charts to flow down the page." };
                // A dropdown item carries a label, a tooltip and the enum value in _enumValue. The
                // dropdown that lists it writes that value through its ValueBinding when the item
                // is chosen.
                _90158 = new  IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item { Label = "Flow", SuperTip = _90160, _enumValue = VariabilityPlotTask.PlotLayouts.Flow };
                _90164 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Layout compact charts to flow across the page." };
            }
            /// <summary>
            /// Completes the plot layout dropdown with its items Flow and Side-by-Side. It then
            /// adds a small separator and the tooltip for the first point layout item, which Part16
            /// uses.
            /// </summary>
            internal void Part15()
            {
                _90162 = new  IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item { Label = "Side-by-Side", SuperTip = _90164, _enumValue = VariabilityPlotTask.PlotLayouts.SideBySide };
                _90166 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Layout of the plots." };
                // The item order in Items sets the order of the choices, here Flow then
                // Side-by-Side, each mapping to one VariabilityPlotTask.PlotLayouts value written
                // to PlotLayout.
                this._90156 = new  DropdownDefinition { VariableId = 90156, ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Small, Items = new  IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] { _90158, _90162 }, Label = "Layout", SuperTip = _90166, ValueBinding = "PlotLayout" };
                this._90168 = new  SeparatorDefinition { VariableId = 90168, Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small, Rule =  false };
                _90174 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Align the points for each factor." };
            }
            /// <summary>
            /// Builds the Points dropdown, whose items Align and Sequence map to
            /// VariabilityPlotTask.Layouts values written to the Layout setting.
            /// </summary>
            internal void Part16()
            {
                _90172 = new  IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item { Label = "Align", SuperTip = _90174, _enumValue = VariabilityPlotTask.Layouts.Align };
                _90178 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Spread the points in sequence for each factor." };
                _90176 = new  IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item { Label = "Sequence", SuperTip = _90178, _enumValue = VariabilityPlotTask.Layouts.Sequence };
                _90180 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Layout of the points." };
                this._90170 = new  DropdownDefinition { VariableId = 90170, ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Small, Items = new  IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] { _90172, _90176 }, Label = "Points", SuperTip = _90180, ValueBinding = "Layout" };
            }
            /// <summary>
            /// Adds the checkboxes for varying point colour or symbol and for showing excluded
            /// outliers, then a medium separator before the mean line options.
            /// </summary>
            internal void Part17()
            {
                _90184 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Vary the point color / symbol marker by Factor B." };
                this._90182 = new  CheckBoxDefinition { VariableId = 90182, Label = "Vary point color / symbol by factor", SuperTip = _90184, ValueBinding = "VaryColorSymbol" };
                _90188 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the excluded outlier points using a X symbol." };
                this._90186 = new  CheckBoxDefinition { VariableId = 90186, Label = "Excluded points", SuperTip = _90188, ValueBinding = "ShowExcludedOutliers" };
                this._90190 = new  SeparatorDefinition { VariableId = 90190, Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Medium, Rule =  false };
            }
            /// <summary>
            /// Creates the Cell mean lines and Group mean lines checkboxes, and the tooltip for the
            /// Mean line checkbox built in Part19.
            /// </summary>
            internal void Part18()
            {
                _90194 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the mean of each combination of factors." };
                this._90192 = new  CheckBoxDefinition { VariableId = 90192, Label = "Cell mean lines", SuperTip = _90194, ValueBinding = "ShowCellMeans" };
                _90198 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the mean of each group of the factors." };
                this._90196 = new  CheckBoxDefinition { VariableId = 90196, Label = "Group mean lines", SuperTip = _90198, ValueBinding = "ShowGroupMeans" };
                _90202 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the overall mean of each level." };
            }
            /// <summary>
            /// Closes the variability plot options into one indented column and starts the outlier
            /// section.
            /// </summary>
            internal void Part19()
            {
                this._90200 = new  CheckBoxDefinition { VariableId = 90200, Label = "Mean line", SuperTip = _90202, ValueBinding = "ShowGrandMean" };
                // This column has the same ValueBinding as the Variability plots checkbox from
                // Part14, "VariabilityPlot", so the whole group is tied to that setting. A
                // LeftMargin of 110 sets it further right than the other columns here. It lists
                // fields from Part15 through this method, so all of them must run before this
                // line.
                this._90154 = new  VerticalLayoutDefinition { VariableId = 90154, LeftMargin = 110, ShowErrorsAfter =  false, Controls = new  IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] { this._90156, this._90168, this._90170, this._90182, this._90186, this._90190, this._90192, this._90196, this._90200 }, ValueBinding = "VariabilityPlot", AnchorToBottom =  false };
                _90208 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Identify outliers using Rosner's generalized ESD test (an expanded version of Grubb's ESD test when k > 1)." };
                // Creates the Identify outliers checkbox. Its tooltip text comes from _90208 on
                // the line above.
                this._90206 = new  CheckBoxDefinition { VariableId = 90206, Label = "Identify outliers", SuperTip = _90208, ValueBinding = "IdentifyOutliers" };
                _90216 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Apply to each level." };
            }
            /// <summary>
            /// Builds the outlier scope dropdown items. Each choice maps to an
            /// OutliersTask.Combinations value, and the factor-based choices appear only for model
            /// types that have those factors.
            /// </summary>
            internal void Part20()
            {
                // This item has no VisibleBinding, so it is offered for every model type.
                _90214 = new  IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item { Label = "Level", SuperTip = _90216, _enumValue = OutliersTask.Combinations.Level };
                _90220 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Apply to each combination of level and Factor A." };
                // VisibleBinding is an expression on ModelType. This item is shown for one-, two-
                // and three-factor models.
                _90218 = new  IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item { Label = "Level, Factor A", SuperTip = _90220, VisibleBinding = "ModelType==Y1Factor || ModelType==Y2Factors || ModelType==Y3Factors", _enumValue = OutliersTask.Combinations.LevelFactorA };
                _90224 = new  IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Apply to each combination of level and Factor B nested within Factor A." };
                // Factor B is used, so the expression allows only two- and three-factor models. A
                // one-factor model shows Level and "Level, Factor A" but not this item.
                _90222 = new  IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item { Label = "Level, Factor B within A", SuperTip = _90224, VisibleBinding = "ModelType==Y2Factors || ModelType==Y3Factors", _enumValue = OutliersTask.Combinations.LevelFactorBinA };
            }
        }
    }
}
