/*
 * Builds, step by step, the survival function section of the survival and reliability analysis
 * dialog, and then starts turning its definitions into live elements. Part16 to Part21 create
 * definition objects (dropdowns, numeric boxes, check boxes and layouts) and nest them up to the
 * collapsible Survival Function panel and the root UIDefinition. From the end of Part21 on,
 * expressions rooted at the app, the controller and the analysis are created and passed to element
 * constructors together with earlier definitions. Later steps read fields that earlier steps fill,
 * so calling the parts out of ascending order leaves nulls in arrays and constructor arguments.
 */
using System;

using IxmeRa.Stdlib;


using IxmeRa.Core;
using IxmeRa.Analyses;
using IxmeRa.UI.Windows;

using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : IxmeRa.ExcelAddin.Addin.IInitialisation
	{
		#region Part10

		#endregion

		#region Part11

		#endregion

		#region Part12

		#endregion

		#region Part13

		#endregion

		#region Part14

		#endregion

		#region Part15

		#endregion

		#region Part16

		sealed partial class SurvivalReliabilityAnalysisControllerUIBuilder {
			/// <summary>
			/// Creates the Plot dropdown, the Confidence band numeric box and the Pointwise item.
			/// The Items array copies the values of _120164 and _120168 at the moment it is built,
			/// so those fields have to be set before this runs; a later assignment would not reach
			/// the array. Each VariableId repeats the number in its field's name, so _120162 gets
			/// 120162.
			/// </summary>
			internal void Part16() {
				var _32 = this;
				var _33 = this._120162 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
				_33.VariableId = 120162;
				_33.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Stretched;
				_33.Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
					_120164, _120168 };
				_33.Label = "Plot";
				_33.SuperTip = _120172;
				_33.ValueBinding = "Type";
				// The tooltip is created before the box that uses it because SuperTip takes the
				// field's value when it is assigned.
				_120180 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Optional. Plot a confidence band for the survival function as a band." };
				var _34 = this;
				var _35 = this._120178 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
				_35.VariableId = 120178;
				_35.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Double;
				_35.Label = "Confidence band";
				_35.SuperTip = _120180;
				_35.Width = 50;
				_35.ValueBinding = "ConfidenceLevel";
				_120186 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Compute a confidence band by joining the individual confidence intervals." };
				// Only the first of the three computation method items is made here; Part17 adds
				// the other two and Part18 gathers all three.
				_120184 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() { Label = "Pointwise", SuperTip = _120186, _enumValue = IxmeRa.Analyses.SurvivalReliability.Tasks.SurvivalFunctionTask.SurvivaFunctionPlotTask.ComputationMethods.Pointwise };
			}
			/// <summary>
			/// Creates the Nair and Hall-Wellner items and the tooltip for the method dropdown,
			/// each tooltip before the item that reads it.
			/// </summary>
			internal void Part17() {
				_120190 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Compute a confidence band to have simultaneous confidence over the entire range using the Nair equal precision band." };
				_120188 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() { Label = "Simultaneous - Nair", SuperTip = _120190, _enumValue = IxmeRa.Analyses.SurvivalReliability.Tasks.SurvivalFunctionTask.SurvivaFunctionPlotTask.ComputationMethods.Simultaneous };
				// The two \r\n pairs put a blank line between the description and the note in the
				// tooltip text.
				_120194 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Compute a confidence band to have simultaneous confidence over the entire range using the Hall-Wellner band.\r\n\r\nNOTE: The confidence band can be wide at the tails of the function. If so, we recommend using the Nair simultaneous band." };
				_120192 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() { Label = "Simultaneous - Hall-Wellner", SuperTip = _120194, _enumValue = IxmeRa.Analyses.SurvivalReliability.Tasks.SurvivalFunctionTask.SurvivaFunctionPlotTask.ComputationMethods.SimultaneousHallWellner };
				_120196 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Method to use to compute the confidence interval around the S(t) parameter." };
			}
			/// <summary>
			/// Assembles the confidence options under the Plot dropdown. The method dropdown takes
			/// items from Part16 and Part17, the row holds the numeric box and that dropdown, and
			/// the vertical group stacks the row above the censored check box.
			/// </summary>
			internal void Part18() {
				var _36 = this;
				var _37 = this._120182 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
				_37.VariableId = 120182;
				_37.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Stretched;
				_37.Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
					_120184, _120188, _120192 };
				// No Label is set, unlike the Plot dropdown; in the row it follows the labelled
				// Confidence band box.
				_37.SuperTip = _120196;
				_37.ValueBinding = "ComputationMethod";
				var _38 = this;
				var _39 = this._120176 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
				_39.VariableId = 120176;
				_39.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_120178, _120182 };
				_39.Gap = 2;
				_39.LeftMargin = -1;
				// ShowErrorsAfter is true on both horizontal rows in this file and false on every
				// vertical layout and on the panel.
				_39.ShowErrorsAfter = true;
				_39.AnchorToBottom = false;
				_120200 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Show the censored observations as a + on the survival function plot." };
				var _40 = this;
				var _41 = this._120198 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
				_41.Label = "Censored observations";
				_41.SuperTip = _120200;
				_41.ValueBinding = "ShowCensored";
				_41.VariableId = 120198;
				var _42 = this;
				var _43 = this._120174 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				_43.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_120176, _120198 };
				_43.VariableId = 120174;
				// 135 is the only large margin here; the other layouts use -1, 0 or 1.
				_43.LeftMargin = 135;
				_43.ShowErrorsAfter = false;
				_43.AnchorToBottom = false;
			}
			/// <summary>
			/// Wraps the Plot dropdown and the indented group into one layout, then starts the
			/// transformed plot row with a separator, its check box and the first plot type item.
			/// </summary>
			internal void Part19() {
				var _44 = this;
				var _45 = this._120160 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				_45.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_120162, _120174 };
				// This is the only layout in its group with a ValueBinding; the controls inside it
				// bind the short names Type, ConfidenceLevel, ComputationMethod and ShowCensored.
				_45.ValueBinding = "SurvivalFunctionPlot";
				_45.VariableId = 120160;
				_45.LeftMargin = -1;
				_45.ShowErrorsAfter = false;
				_45.AnchorToBottom = false;
				var _46 = this;
				var _47 = this._120202 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
				_47.VariableId = 120202;
				_47.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Medium;
				_47.Rule = false;
				_120208 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Plots the transformed survival function to assess the distribution of the function." };
				var _48 = this;
				var _49 = this._120206 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
				_49.Label = "Transformed S(t) plot";
				_49.SuperTip = _120208;
				_49.ValueBinding = "TransformedSurvivalFunctionPlot";
				_49.VariableId = 120206;
				_120212 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() { Label = "-log S(t) vs t", _enumValue = IxmeRa.Analyses.SurvivalReliability.Tasks.SurvivalFunctionTask.SurvivaFunctionPlotTask.Types.LogS };
			}
			/// <summary>
			/// Completes the transformed plot row and builds the vertical layout holding the ten
			/// rows of the panel. That list also reads _120044, _120052, _120070, _120072, _120108,
			/// _120110 and _120158, which must already hold their definitions or the array gets
			/// nulls.
			/// </summary>
			internal void Part20() {
				_120214 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() { Label = "log [-log S(t)] vs log t", _enumValue = IxmeRa.Analyses.SurvivalReliability.Tasks.SurvivalFunctionTask.SurvivaFunctionPlotTask.Types.LogLogS };
				_120216 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Type of distribution plot." };
				var _50 = this;
				var _51 = this._120210 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
				_51.VariableId = 120210;
				_51.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Stretched;
				_51.Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
					_120212, _120214 };
				_51.SuperTip = _120216;
				// Unlike the Plot dropdown's bare Type, this path names
				// TransformedSurvivalFunctionPlot in full, the same name the check box beside it
				// binds.
				_51.ValueBinding = "TransformedSurvivalFunctionPlot.Type";
				var _52 = this;
				var _53 = this._120204 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
				_53.VariableId = 120204;
				_53.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_120206, _120210 };
				_53.Gap = 8;
				_53.LeftMargin = 1;
				_53.ShowErrorsAfter = true;
				_53.AnchorToBottom = false;
				var _54 = this;
				var _55 = this._120042 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				_55.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_120044, _120052, _120070, _120072, _120108, _120110, _120158, _120160, _120202, _120204 };
				_55.VariableId = 120042;
				_55.LeftMargin = 0;
				_55.ShowErrorsAfter = false;
				_55.AnchorToBottom = false;
			}
			/// <summary>
			/// Closes the definition tree and opens the expression chain. The panel holds the
			/// ten-row layout, the task group holds the panel, and the root UIDefinition takes that
			/// group plus _120004 as its fixed part. Then _120227 wraps app and _120224 wraps the
			/// controller, with _120227 as its first argument.
			/// </summary>
			internal void Part21() {
				var _56 = this;
				var _57 = this._120040 = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition();
				_57.Caption = "Survival Function";
				_57.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_120042 };
				_57.ValueBinding = "SurvivalFunction";
				_57.VariableId = 120040;
				_57.LeftMargin = -1;
				_57.ShowErrorsAfter = false;
				_57.AnchorToBottom = false;
				var _58 = this;
				var _59 = this._120038 = new IxmeRa.UI.Windows.XML.UIDefinition._Tasks();
				_59.CollapsiblePanels = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition[] {
					_120040 };
				var _60 = this;
				var _61 = this._120002 = new IxmeRa.UI.Windows.XML.UIDefinition();
				_61.Fixed = _120004;
				_61.Tasks = new IxmeRa.UI.Windows.XML.UIDefinition._Tasks[] {
					_120038 };
				_61.LastModified = 0;
				_120227 = new IxmeRa.Stdlib.ValueExpression(null,(object)app);
				// The cast throws InvalidCastException if analysis is another kind of analysis.
				// Most bindings below are built on _120224.
				_120224 = new IxmeRa.Stdlib.ValueExpression(_120227,(object)(((IxmeRa.Analyses.Analysis<IxmeRa.Analyses.SurvivalReliability.SurvivalReliabilityAnalysisController>)(analysis)).Controller));
			}
			/// <summary>
			/// Adds the analysis value _120221, chained to the controller expression, a controller
			/// property read used by the Y button in Part23, and the Y menu item whose action
			/// expression is _120245.
			/// </summary>
			internal void Part22() {
				_120221 = new IxmeRa.Stdlib.ValueExpression(_120224,(object)analysis);
				_120234 = new IxmeRa.Stdlib.PropertyExpression(_120224,_120236);
				_120242 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Analyze time to event data." };
				_120240 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition() { Label = "Y (time to event)", SuperTip = _120242 };
				_120245 = new IxmeRa.Stdlib.MethodExpression(_120224,_120247);
			}
			/// <summary>
			/// Builds the first fixed-panel row: a button from definition _120008 with one menu
			/// item, inside a horizontal layout from _120006. The item takes _120245 and the button
			/// takes _120234 as their last arguments, both from Part22.
			/// </summary>
			internal void Part23() {
				_120238 = new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem((IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition)_120240,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)null, _120245);
				var _62 = this;
				// _62 is this, so both assignments write the same field and store one object.
				_120231 = _62._120231 = new IxmeRa.UI.Windows.Elements.ButtonElement(_120008,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.MethodExpression)null,(object)(IxmeRa.UI.Windows.XML.Elements.ButtonDefinition)null, _120234);
				_120231.MenuItems = new IxmeRa.UI.Windows.Elements.ButtonElement.MenuItem[] {
						_120238 };
				var _63 = this;
				// Every layout in the fixed panel takes _120221 as its fourth argument; the
				// task-panel rows in Part31 and Part32 take _120337 instead.
				_120229 = _63._120229 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_120006,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)_120221);
				_120229._ChildElements = new IxmeRa.UI.Windows.Element[] {
					_120231 };
				_120254 = new IxmeRa.Stdlib.PropertyExpression(_120224,_120256);
				_120262 = new IxmeRa.Stdlib.PropertyExpression(_120224,_120264);
			}
			/// <summary>
			/// Builds the second fixed-panel row: a variable dropdown from _120012 fed by _120254,
			/// the nested read _120259 (a property of a property of the controller) and _120269,
			/// wrapped in a vertical layout. The dropdowns in Part25 and Part27 reuse _120269
			/// unchanged.
			/// </summary>
			internal void Part24() {
				_120259 = new IxmeRa.Stdlib.PropertyExpression(_120262,_120266);
				_120269 = new IxmeRa.Stdlib.PropertyExpression(_120224,_120271);
				_120251 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_120012,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)null, _120254, _120259, _120269,(IxmeRa.UI.Windows.Elements.VariableDropdownElement.VariableMenuItem[])null,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)null);
				var _64 = this;
				_120249 = _64._120249 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_120010,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)_120221);
				_120249._ChildElements = new IxmeRa.UI.Windows.Element[] {
					_120251 };
				_120278 = new IxmeRa.Stdlib.PropertyExpression(_120224,_120280);
			}
			/// <summary>
			/// Prepares the third row's variable dropdown and a condition for the dropdown next to
			/// it.
			/// </summary>
			internal void Part25() {
				_120286 = new IxmeRa.Stdlib.ValueExpression(null,typeof(IxmeRa.Core.AllowedMeasurementScales));
				// _120283 reads field _120288 from the AllowedMeasurementScales type, which
				// _120286 wraps with no parent expression.
				_120283 = new IxmeRa.Stdlib.FieldExpression(_120286,_120288);
				_120275 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_120018,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)null, _120278, _120283, _120269,(IxmeRa.UI.Windows.Elements.VariableDropdownElement.VariableMenuItem[])null,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)null);
				_120296 = new IxmeRa.Stdlib.ValueExpression(null,(System.Type)null);
				// _120293 tests _120278, the value bound to the variable dropdown above, for
				// inequality with a null Type value; Part26 passes this test as the plain
				// dropdown's third argument.
				_120293 = new IxmeRa.Stdlib.BinaryOperatorExpression(_120221,IxmeRa.Stdlib.Expression.Operators.NotEqual,_120278,_120296);
			}
			/// <summary>
			/// Finishes the third row by pairing the variable dropdown with the plain dropdown in a
			/// horizontal layout, and adds the separator element for definition _120026.
			/// </summary>
			internal void Part26() {
				_120299 = new IxmeRa.Stdlib.PropertyExpression(_120224,_120301);
				_120304 = new IxmeRa.Stdlib.PropertyExpression(_120224,_120306);
				_120290 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120022,(IxmeRa.Stdlib.Expression)null, _120293, _120299, _120304);
				var _65 = this;
				_120273 = _65._120273 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_120016,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)_120221);
				_120273._ChildElements = new IxmeRa.UI.Windows.Element[] {
					_120275, _120290 };
				_120308 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120026,(IxmeRa.Stdlib.Expression)null);
			}
			/// <summary>
			/// Starts the fourth group with another variable dropdown. The type and field
			/// expressions repeat Part25 as new objects instead of reusing _120283, while _120269
			/// is shared.
			/// </summary>
			internal void Part27() {
				_120315 = new IxmeRa.Stdlib.PropertyExpression(_120224,_120317);
				_120323 = new IxmeRa.Stdlib.ValueExpression(null,typeof(IxmeRa.Core.AllowedMeasurementScales));
				_120320 = new IxmeRa.Stdlib.FieldExpression(_120323,_120288);
				_120312 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_120030,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)null, _120315, _120320, _120269,(IxmeRa.UI.Windows.Elements.VariableDropdownElement.VariableMenuItem[])null,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)null);
				_120331 = new IxmeRa.Stdlib.ValueExpression(null,(System.Type)null);
			}
			/// <summary>
			/// Builds the check box under that dropdown. Its second argument repeats the Part25
			/// inequality test, here on _120315.
			/// </summary>
			internal void Part28() {
				_120328 = new IxmeRa.Stdlib.BinaryOperatorExpression(_120221,IxmeRa.Stdlib.Expression.Operators.NotEqual,_120315,_120331);
				// Looks up the member named SurvivalReliabilityAnalysis on the controller by its
				// name; _120337, one property further down, is the root for every binding from
				// here to the end.
				_120340 = new IxmeRa.Stdlib.DynamicMemberExpression(_120224,"SurvivalReliabilityAnalysis",typeof(IxmeRa.Analyses.SurvivalReliability.Tasks.SurvivalReliabilityAnalysis));
				_120337 = new IxmeRa.Stdlib.PropertyExpression(_120340,_120342);
				_120334 = new IxmeRa.Stdlib.PropertyExpression(_120337,_120344);
				_120325 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120034, _120328,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.MethodExpression)null, _120334);
			}
			/// <summary>
			/// Closes the fixed panel and starts the task panel. The vertical layout pairs the
			/// variable dropdown with the check box, and the panel element built from _120004, the
			/// same definition set as Fixed in Part21, takes the five rows in order. Then the
			/// dropdown for _120044 is made, the first of the ten rows listed in Part20.
			/// </summary>
			internal void Part29() {
				var _66 = this;
				_120310 = _66._120310 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_120028,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)_120221);
				_120310._ChildElements = new IxmeRa.UI.Windows.Element[] {
					_120312, _120325 };
				var _67 = this;
				_120218 = _67._120218 = new IxmeRa.UI.Windows.Panels.FixedPanelElement(_120004,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)_120221,(IxmeRa.Stdlib.Expression)null);
				_120218._ChildElements = new IxmeRa.UI.Windows.Element[] {
					_120229, _120249, _120273, _120308, _120310 };
				_120353 = new IxmeRa.Stdlib.PropertyExpression(_120337,_120355);
				_120350 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120044,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)null, _120353,(IxmeRa.Stdlib.Expression)null);
				_120362 = new IxmeRa.Stdlib.PropertyExpression(_120337,_120364);
			}
			/// <summary>
			/// Creates the numeric editor for _120054 and the two sides of an equality test.
			/// _120372 reads property _120374 of the editor's bound value, and _120377 reads that
			/// same property from _120387 of _120385 of _120337.
			/// </summary>
			internal void Part30() {
				_120359 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_120054,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)null, _120362,(IxmeRa.Stdlib.Expression)null);
				_120372 = new IxmeRa.Stdlib.PropertyExpression(_120362,_120374);
				_120383 = new IxmeRa.Stdlib.PropertyExpression(_120337,_120385);
				_120380 = new IxmeRa.Stdlib.PropertyExpression(_120383,_120387);
				_120377 = new IxmeRa.Stdlib.PropertyExpression(_120380,_120374);
			}
			/// <summary>
			/// Compares those two sides and passes the result to the dropdown for _120058 as its
			/// second argument, then puts the editor and dropdown into the row for _120052. A
			/// separator element for _120070 follows.
			/// </summary>
			internal void Part31() {
				_120369 = new IxmeRa.Stdlib.BinaryOperatorExpression(_120337,IxmeRa.Stdlib.Expression.Operators.Equal,_120372,_120377);
				_120390 = new IxmeRa.Stdlib.PropertyExpression(_120337,_120392);
				_120366 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120058, _120369,(IxmeRa.Stdlib.Expression)null, _120390,(IxmeRa.Stdlib.Expression)null);
				var _68 = this;
				_120357 = _68._120357 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_120052,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)_120337);
				_120357._ChildElements = new IxmeRa.UI.Windows.Element[] {
					_120359, _120366 };
				_120394 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120070,(IxmeRa.Stdlib.Expression)null);
			}
			/// <summary>
			/// Builds the row for _120074: a check box bound to _120403 and a numeric editor bound
			/// to _120410. The editor also gets _120403 as its second argument, the slot that holds
			/// the conditions in Part28 and Part31, so that argument is the check box's own bound
			/// value.
			/// </summary>
			internal void Part32() {
				_120403 = new IxmeRa.Stdlib.PropertyExpression(_120337,_120405);
				_120400 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120076,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.MethodExpression)null, _120403);
				_120410 = new IxmeRa.Stdlib.PropertyExpression(_120337,_120412);
				_120407 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_120080, _120403,(IxmeRa.Stdlib.Expression)null, _120410,(IxmeRa.Stdlib.Expression)null);
				var _69 = this;
				_120398 = _69._120398 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_120074,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)null,(IxmeRa.Stdlib.Expression)_120337);
				_120398._ChildElements = new IxmeRa.UI.Windows.Element[] {
					_120400, _120407 };
			}
		}
		#endregion

		#region Part17

		#endregion

		#region Part18

		#endregion

		#region Part19

		#endregion

		#region Part20

		#endregion

	}
}
