/*
 * Builds, in twelve sequential steps, the tree of UI element definitions for a dialog that
 * configures a diagnostic performance analysis: a button row, a true-state row, a list of Y
 * variables, rows of per-variable cut-off settings, a factor selector and an optional frequency
 * selector, and also creates a counts checkbox. Each Part method creates definition objects and
 * stores them in fields of the partial builder class. It then links them by reference: tooltips
 * into controls, items into dropdowns, controls into horizontal rows, rows into a vertical layout,
 * and that layout into a fixed panel. Each child array copies the reference a field holds at the
 * moment the array is built, so the methods must run in order from Part0 to Part11; running one
 * early would put null entries into a layout. Controls tie to the analysis settings through dotted
 * ValueBinding paths such as QualitativeAnalysis.YCutOffCriteria.Value.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using static Addin;
    
    using Services;
    using Stdlib;

    using System;
    using System.ComponentModel;

    using IxmeRa.UI.Windows.XML.Elements;
    using IxmeRa.UI.Windows.XML;

    using Analyses = IxmeRa.Analyses;
    using Stdlib = IxmeRa.Stdlib;
    using Stat = IxmeRa.Statistics;

    public partial class Initialisation: IInitialisation
    {
		/// <summary>
		/// Represents a diagnostic performance analysis controller UI builder.
		/// </summary>
		private sealed partial class DiagnosticPerformanceAnalysisControllerUIBuilder
		{
			/// <summary>
			/// First step; it has no dependencies. It fills the fields that Part1 and Part11 read:
			/// the button, its row, the true-state dropdown and the tooltip that Part1 attaches to
			/// the positive-event dropdown.
			/// </summary>
			internal void Part0()
			{
				// The button must exist before the row below captures it in its Controls array, or
				// that row would hold null.
				this._100008 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100008)).VariableId = 100008;
				// Single-control row that holds only the button; Part11 later places it first in
				// the fixed panel.
				this._100006 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100006)).VariableId = 100006;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100006)).Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
						this._100008};
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100006)).LeftMargin = -1;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100006)).ShowErrorsAfter = true;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100006)).AnchorToBottom = false;
				// Tooltip text objects are built before the control that points to them through
				// SuperTip, so the reference is already set when the control is configured.
				this._100014 =
						new IxmeRa.Stdlib.FormattedStringDefinition();
				this._100014.StringOnly = "True state of condition in subject.";
				// Variable picker for the true state; its selection goes to the TrueState binding.
				// As with every element here, VariableId equals the number in the field name
				// (100012).
				this._100012 = new IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100012)).VariableId = 100012;
				this._100012.AllowChangeType = true;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100012)).Label = "True state";
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100012)).SuperTip = this._100014;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100012)).ValueBinding = "TrueState";
				// Created here but consumed in Part1 by the positive-event dropdown; moving it
				// after Part1 would leave that dropdown's SuperTip null.
				this._100018 =
						new IxmeRa.Stdlib.FormattedStringDefinition();
				this._100018.StringOnly = "Category indicating presence of condition.";
			}

			/// <summary>
			/// Finishes the true-state row, then builds the multi-variable Y list and the tooltip
			/// that Part2 needs for the single Y picker.
			/// </summary>
			internal void Part1()
			{
				// Positive-event dropdown bound to TrueStatePositiveGroup. It sits beside the
				// true-state picker, with a fixed width of 100 and tiny items.
				this._100016 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100016)).VariableId = 100016;
				this._100016.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Tiny;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100016)).Label = "Positive event";
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100016)).SuperTip = this._100018;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100016)).Width = 100;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100016)).ValueBinding = "TrueStatePositiveGroup";
				// Row pairing the true-state picker (_100012, from Part0) with the positive-event
				// dropdown; both fields must already be assigned when this array is built.
				this._100010 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100010)).VariableId = 100010;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100010)).Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
						this._100012,
						this._100016};
				// Gap of 2 between the two controls, the same value the Y and Y2 rows use; only
				// the outer row in Part10 uses the wider gap of 10.
				this._100010.Gap = 2;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100010)).LeftMargin = -1;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100010)).ShowErrorsAfter = true;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100010)).AnchorToBottom = false;
				this._100024 =
						new IxmeRa.Stdlib.FormattedStringDefinition();
				this._100024.StringOnly = "1 or more variables to analyse.";
				// Checkbox list for choosing one or more Y variables, bound to Ys. Height 0 is
				// given on the Pixel scale, as set just below.
				this._100022 = new IxmeRa.UI.Windows.XML.Elements.VariablesListDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100022)).VariableId = 100022;
				this._100022.Height = 0;
				this._100022.HeightScale = IxmeRa.UI.Windows.XML.Elements.HeightScale.Pixel;
				// Checkboxes let the user tick several variables, which matches the tooltip's "1
				// or more variables" wording.
				this._100022.ShowCheckboxes = true;
				this._100022.AllowChangeType = true;
				this._100022.ShadeUnselectable = true;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100022)).Label = "Y";
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100022)).SuperTip = this._100024;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100022)).ValueBinding = "Ys";
				this._100030 =
						new IxmeRa.Stdlib.FormattedStringDefinition();
				this._100030.StringOnly = "Variable to analyse.";
			}

			/// <summary>
			/// Starts the row for a single Y variable: the picker, its positive-group dropdown, and
			/// the first three operator items of its cut-off dropdown.
			/// </summary>
			internal void Part2()
			{
				// Single Y picker bound to Y. It carries the label "Y", the same label as the
				// multi-variable list built in Part1.
				this._100028 = new IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100028)).VariableId = 100028;
				this._100028.AllowChangeType = true;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100028)).Label = "Y";
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100028)).SuperTip = this._100030;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100028)).ValueBinding = "Y";
				// Positive-group dropdown for Y. Only its width, item size and binding are set
				// here, and it gets no tooltip or label.
				this._100032 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100032)).VariableId = 100032;
				this._100032.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Tiny;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100032)).Width = 100;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100032)).ValueBinding = "QualitativeAnalysis.YPositiveGroup";
				// Operator items for the Y cut-off. Each pairs a display symbol with a
				// CutOffCriteria.Operators value. The set of four is finished in Part3 in the
				// order >, >=, <, <=, which is also the order they appear in the dropdown.
				this._100036 =
						new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				this._100036.Label = ">";
				this._100036._enumValue = Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria.Operators.GreaterThan;
				this._100038 =
						new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				this._100038.Label = ">=";
				this._100038._enumValue = Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria.Operators.GreaterThanOrEqual;
				this._100040 =
						new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				this._100040.Label = "<";
				this._100040._enumValue = Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria.Operators.LessThan;
			}

			/// <summary>
			/// Adds the fourth operator item, then builds the Y operator dropdown and the numeric
			/// cut-off box that Part4 places in the Y row.
			/// </summary>
			internal void Part3()
			{
				this._100042 =
						new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				this._100042.Label = "<=";
				this._100042._enumValue = Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria.Operators.LessThanOrEqual;
				this._100044 =
						new IxmeRa.Stdlib.FormattedStringDefinition();
				this._100044.StringOnly = "Condition.";
				// Narrow (38 wide) operator dropdown for the Y cut-off, bound to
				// QualitativeAnalysis.YCutOffCriteria.Operator.
				this._100034 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100034)).VariableId = 100034;
				this._100034.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Tiny;
				// Lists the four items from Part2 and Part3 in display order; all four fields must
				// be set before this line runs.
				this._100034.Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
						this._100036,
						this._100038,
						this._100040,
						this._100042};
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100034)).SuperTip = this._100044;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100034)).Width = 38;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100034)).ValueBinding = "QualitativeAnalysis.YCutOffCriteria.Operator";
				this._100048 =
						new IxmeRa.Stdlib.FormattedStringDefinition();
				this._100048.StringOnly = "Cut-off value.";
				// Numeric entry for the Y cut-off value, bound to
				// QualitativeAnalysis.YCutOffCriteria.Value.
				this._100046 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100046)).VariableId = 100046;
				// The value is typed as Double, so fractional cut-offs such as 2.5 are accepted
				// rather than whole numbers only.
				this._100046.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Double;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100046)).SuperTip = this._100048;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100046)).Width = 60;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100046)).ValueBinding = "QualitativeAnalysis.YCutOffCriteria.Value";
			}

			/// <summary>
			/// Assembles the Y row, then begins the parallel Y2 row with its picker, positive-group
			/// dropdown and first operator item.
			/// </summary>
			internal void Part4()
			{
				// Y row, left to right: picker, positive group, operator, value. It reads four
				// fields set in Part2 and Part3.
				this._100026 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100026)).VariableId = 100026;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100026)).Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
						this._100028,
						this._100032,
						this._100034,
						this._100046};
				this._100026.Gap = 2;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100026)).LeftMargin = -1;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100026)).ShowErrorsAfter = true;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100026)).AnchorToBottom = false;
				this._100054 =
						new IxmeRa.Stdlib.FormattedStringDefinition();
				this._100054.StringOnly = "Variable to analyse.";
				// Y2 picker bound to Y2. Unlike the Y picker, it has no label.
				this._100052 = new IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100052)).VariableId = 100052;
				this._100052.AllowChangeType = true;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100052)).SuperTip = this._100054;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100052)).ValueBinding = "Y2";
				// Positive-group dropdown for Y2, configured like the Y one (width 100, tiny
				// items) but bound to Y2PositiveGroup.
				this._100056 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100056)).VariableId = 100056;
				this._100056.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Tiny;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100056)).Width = 100;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100056)).ValueBinding = "QualitativeAnalysis.Y2PositiveGroup";
				// Y2 gets its own four operator items rather than reusing the Y items. The same >,
				// >=, <, <= sequence is rebuilt from here through Part5.
				this._100060 =
						new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				this._100060.Label = ">";
				this._100060._enumValue = Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria.Operators.GreaterThan;
			}

			/// <summary>
			/// Completes the Y2 operator items and builds the Y2 operator dropdown, bound to
			/// QualitativeAnalysis.Y2CutOffCriteria.Operator.
			/// </summary>
			internal void Part5()
			{
				this._100062 =
						new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				this._100062.Label = ">=";
				this._100062._enumValue = Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria.Operators.GreaterThanOrEqual;
				this._100064 =
						new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				this._100064.Label = "<";
				this._100064._enumValue = Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria.Operators.LessThan;
				this._100066 =
						new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				this._100066.Label = "<=";
				this._100066._enumValue = Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria.Operators.LessThanOrEqual;
				this._100068 =
						new IxmeRa.Stdlib.FormattedStringDefinition();
				this._100068.StringOnly = "Condition.";
				this._100058 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100058)).VariableId = 100058;
				this._100058.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Tiny;
				// Item order matches the Y dropdown in Part3, so the two dropdowns list the
				// operators in the same positions.
				this._100058.Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
						this._100060,
						this._100062,
						this._100064,
						this._100066};
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100058)).SuperTip = this._100068;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100058)).Width = 38;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100058)).ValueBinding = "QualitativeAnalysis.Y2CutOffCriteria.Operator";
			}

			/// <summary>
			/// Adds the Y2 cut-off value box, assembles the Y2 row, and starts the item set for the
			/// first labelled cut-off dropdown.
			/// </summary>
			internal void Part6()
			{
				this._100072 =
						new IxmeRa.Stdlib.FormattedStringDefinition();
				this._100072.StringOnly = "Cut-off value.";
				// Double-typed cut-off entry for Y2, bound to
				// QualitativeAnalysis.Y2CutOffCriteria.Value.
				this._100070 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100070)).VariableId = 100070;
				this._100070.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Double;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100070)).SuperTip = this._100072;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100070)).Width = 60;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100070)).ValueBinding = "QualitativeAnalysis.Y2CutOffCriteria.Value";
				// Y2 row with the same four-control layout and gap as the Y row, but built from
				// the Y2 fields.
				this._100050 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100050)).VariableId = 100050;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100050)).Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
						this._100052,
						this._100056,
						this._100058,
						this._100070};
				this._100050.Gap = 2;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100050)).LeftMargin = -1;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100050)).ShowErrorsAfter = true;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100050)).AnchorToBottom = false;
				// A third set of operator items, for the dropdown labelled {XGroup1} that Part7
				// builds.
				this._100080 =
						new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				this._100080.Label = ">";
				this._100080._enumValue = Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria.Operators.GreaterThan;
				this._100082 =
						new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				this._100082.Label = ">=";
				this._100082._enumValue = Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria.Operators.GreaterThanOrEqual;
			}

			/// <summary>
			/// Finishes the third item set and builds the dropdown labelled {XGroup1}.
			/// </summary>
			internal void Part7()
			{
				this._100084 =
						new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				this._100084.Label = "<";
				this._100084._enumValue = Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria.Operators.LessThan;
				this._100086 =
						new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				this._100086.Label = "<=";
				this._100086._enumValue = Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria.Operators.LessThanOrEqual;
				this._100088 =
						new IxmeRa.Stdlib.FormattedStringDefinition();
				this._100088.StringOnly = "Condition.";
				// Its binding path, QualitativeAnalysis.YCutOffCriteria.Operator, is the same path
				// the Y-row operator dropdown (_100034) uses.
				this._100078 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100078)).VariableId = 100078;
				this._100078.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Tiny;
				this._100078.Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
						this._100080,
						this._100082,
						this._100084,
						this._100086};
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100078)).Label = "{XGroup1}";
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100078)).SuperTip = this._100088;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100078)).Width = 38;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100078)).ValueBinding = "QualitativeAnalysis.YCutOffCriteria.Operator";
				this._100092 =
						new IxmeRa.Stdlib.FormattedStringDefinition();
				this._100092.StringOnly = "Cut-off value.";
			}

			/// <summary>
			/// Builds the value box and row for the {XGroup1} cut-off, then starts the fourth
			/// operator item set.
			/// </summary>
			internal void Part8()
			{
				// Its binding path, QualitativeAnalysis.YCutOffCriteria.Value, is the same path
				// the Y-row value box (_100046) uses.
				this._100090 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100090)).VariableId = 100090;
				this._100090.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Double;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100090)).SuperTip = this._100092;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100090)).Width = 60;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100090)).ValueBinding = "QualitativeAnalysis.YCutOffCriteria.Value";
				// Two-control row (operator and value) with a left margin of 75, where the
				// full-width rows use -1.
				this._100076 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100076)).VariableId = 100076;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100076)).Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
						this._100078,
						this._100090};
				this._100076.Gap = 2;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100076)).LeftMargin = 75;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100076)).ShowErrorsAfter = true;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100076)).AnchorToBottom = false;
				// A fourth operator item set, for the {XGroup2} dropdown that Part9 builds.
				this._100098 =
						new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				this._100098.Label = ">";
				this._100098._enumValue = Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria.Operators.GreaterThan;
				this._100100 =
						new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				this._100100.Label = ">=";
				this._100100._enumValue = Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria.Operators.GreaterThanOrEqual;
				this._100102 =
						new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				this._100102.Label = "<";
				this._100102._enumValue = Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria.Operators.LessThan;
			}

			/// <summary>
			/// Completes the {XGroup2} cut-off controls. Their operator and value bindings reuse
			/// the Y2CutOffCriteria paths that the Y2 row also binds.
			/// </summary>
			internal void Part9()
			{
				this._100104 =
						new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				this._100104.Label = "<=";
				this._100104._enumValue = Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis.CutOffCriteria.Operators.LessThanOrEqual;
				this._100106 =
						new IxmeRa.Stdlib.FormattedStringDefinition();
				this._100106.StringOnly = "Condition.";
				// Labelled {XGroup2}. It is bound to
				// QualitativeAnalysis.Y2CutOffCriteria.Operator, the same path as _100058.
				this._100096 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100096)).VariableId = 100096;
				this._100096.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Tiny;
				this._100096.Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
						this._100098,
						this._100100,
						this._100102,
						this._100104};
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100096)).Label = "{XGroup2}";
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100096)).SuperTip = this._100106;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100096)).Width = 38;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100096)).ValueBinding = "QualitativeAnalysis.Y2CutOffCriteria.Operator";
				this._100110 =
						new IxmeRa.Stdlib.FormattedStringDefinition();
				this._100110.StringOnly = "Cut-off value.";
				// Bound to QualitativeAnalysis.Y2CutOffCriteria.Value, the same path as _100070.
				this._100108 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100108)).VariableId = 100108;
				this._100108.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Double;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100108)).SuperTip = this._100110;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100108)).Width = 60;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100108)).ValueBinding = "QualitativeAnalysis.Y2CutOffCriteria.Value";
			}

			/// <summary>
			/// Nests the two labelled cut-off rows into one outer row, then begins the factor
			/// selector and the frequency tooltip.
			/// </summary>
			internal void Part10()
			{
				// {XGroup2} row with a left margin of 80, 5 more than the {XGroup1} row's 75.
				this._100094 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100094)).VariableId = 100094;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100094)).Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
						this._100096,
						this._100108};
				this._100094.Gap = 2;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100094)).LeftMargin = 80;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100094)).ShowErrorsAfter = true;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100094)).AnchorToBottom = false;
				// Outer row holding the {XGroup1} and {XGroup2} rows side by side; it needs
				// _100076 from Part8 and _100094 from just above.
				this._100074 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100074)).VariableId = 100074;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100074)).Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
						this._100076,
						this._100094};
				// Gap of 10 separates the two nested groups more widely than the 2 used between
				// controls inside a row.
				this._100074.Gap = 10;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100074)).LeftMargin = -1;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100074)).ShowErrorsAfter = true;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100074)).AnchorToBottom = false;
				this._100114 =
						new IxmeRa.Stdlib.FormattedStringDefinition();
				this._100114.StringOnly = "Explanatory categorical variable that splits the subjects into groups.";
				// Factor picker bound to X. Its tooltip describes it as the categorical variable
				// that splits the subjects into groups.
				this._100112 = new IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100112)).VariableId = 100112;
				this._100112.AllowChangeType = true;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100112)).Label = "Factor";
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100112)).SuperTip = this._100114;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100112)).ValueBinding = "X";
				// The embedded \r\n\r\n inserts a blank line between the two sentences of this
				// tooltip.
				this._100118 =
						new IxmeRa.Stdlib.FormattedStringDefinition();
				this._100118.StringOnly = "Optional. Frequency of occurrences of each X, Y value.\r\n\r\nUse if you have frequency form data.";
			}

			/// <summary>
			/// Last step: builds the frequency picker, both container layouts and the counts
			/// checkbox. Every field it reads must already be set by Part0 through Part10.
			/// </summary>
			internal void Part11()
			{
				this._100116 = new IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100116)).VariableId = 100116;
				// AllowNone lets the frequency picker stay empty, which the "(optional)" label
				// reflects. The other variable pickers here do not set it.
				this._100116.AllowNone = true;
				this._100116.AllowChangeType = true;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100116)).Label = "Frequency (optional)";
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100116)).SuperTip = this._100118;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100116)).ValueBinding = "Frequency";
				// Vertical stack, top to bottom: Y list, Y row, Y2 row, grouped cut-off row,
				// factor, frequency. It sets ShowErrorsAfter to false, where the horizontal rows
				// set it to true.
				this._100020 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100020)).Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
						this._100022,
						this._100026,
						this._100050,
						this._100074,
						this._100112,
						this._100116};
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100020)).VariableId = 100020;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100020)).LeftMargin = -1;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100020)).ShowErrorsAfter = false;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100020)).AnchorToBottom = false;
				// Root fixed panel holding the button row, the true-state row and the vertical
				// stack. It is built last because its array captures all three containers.
				this._100004 = new IxmeRa.UI.Windows.XML.Elements.FixedPanelDefinition();
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100004)).Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
						this._100006,
						this._100010,
						this._100020};
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100004)).VariableId = 100004;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100004)).LeftMargin = -1;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100004)).ShowErrorsAfter = false;
				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(this._100004)).AnchorToBottom = false;
				this._100128 =
						new IxmeRa.Stdlib.FormattedStringDefinition();
				this._100128.StringOnly = "Show the number of true positive, true negative, false positive and false negat" +
					"ive tests.";
				// Checkbox bound to ShowCounts. Nothing in this method adds it to the panel or any
				// layout built here.
				this._100126 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100126)).Label = "TP / TN / FP / FN";
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100126)).SuperTip = this._100128;
				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(this._100126)).ValueBinding = "ShowCounts";
				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(this._100126)).VariableId = 100126;
			}
		}
	}
}
