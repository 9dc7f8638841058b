/*
 * Builds the description of the process control analysis screen in numbered parts that must run in
 * ascending order, because each part reads fields that earlier parts assigned. Parts 117 to 119
 * finish a tree of definition objects: parameter editors, a parameter grid, a "Control (Shewhart)"
 * panel, and the root UIDefinition stored in _60002. Parts 119 to 131 then create live elements.
 * These are a menu button, variable dropdowns, sample size radio buttons and a spin editor. They
 * are wired to expressions built on one chain over app, analysis.Controller and analysis. Equality
 * tests on controller properties are passed to layouts and elements as conditions.
 */
#pragma warning disable 0219
using IxmeRa.Analyses;
using IxmeRa.Analyses.ProcessControl;
using IxmeRa.Analyses.ProcessControl.Tasks;
using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;
using System;
using System.Diagnostics;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
		private sealed partial class ProcessControlAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Creates two integer editors that reject negative values, labelled Proportion and
			/// Mean and both bound to ProcessParameter1. It stacks them in a layout indented by
			/// 120, then starts the parameter grid with its first column.
			/// </summary>
			internal void Part117()
			{
				ProcessControlAnalysisControllerUIBuilder __ProcessControlAnalysisControllerUIBuilder = this;
				EditNumericDefinition _EditNumericDefinition;
				_EditNumericDefinition = new EditNumericDefinition();
				_EditNumericDefinition.VariableId = 61180;
				_EditNumericDefinition.NumberType = EditNumericDefinition.NumberTypes.Integer;
				_EditNumericDefinition.AllowNegative = false;
				_EditNumericDefinition.Label = "Proportion";
				// _61182 is read, not created, here, so it must already hold the Proportion
				// tooltip when this part runs.
				_EditNumericDefinition.SuperTip = _61182;
				_EditNumericDefinition.ValueBinding = "ProcessParameter1";
				__ProcessControlAnalysisControllerUIBuilder._61180 = _EditNumericDefinition;
				_61186 = new FormattedStringDefinition();
				_61186.StringOnly = "Known average number of non-conformities per unit.";
				ProcessControlAnalysisControllerUIBuilder __2 =  this;
				EditNumericDefinition _EditNumericDefinition_20;
				_EditNumericDefinition_20 = new EditNumericDefinition();
				_EditNumericDefinition_20.VariableId = 61184;
				_EditNumericDefinition_20.NumberType = EditNumericDefinition.NumberTypes.Integer;
				_EditNumericDefinition_20.AllowNegative = false;
				_EditNumericDefinition_20.Label = "Mean";
				_EditNumericDefinition_20.SuperTip = _61186;
				_EditNumericDefinition_20.ValueBinding = "ProcessParameter1";
				__2._61184 = _EditNumericDefinition_20;
				ProcessControlAnalysisControllerUIBuilder __3 =  this;
				VerticalLayoutDefinition _VerticalLayoutDefinition;
				_VerticalLayoutDefinition = new VerticalLayoutDefinition();
				// The array copies the current values of _61180 and _61184, so both must be
				// assigned before this line.
				_VerticalLayoutDefinition.Controls = new ElementDefinition[] { _61180, _61184};
				_VerticalLayoutDefinition.VariableId = 61178;
				// This layout uses a margin of 120, while the other layouts in this file use -1.
				_VerticalLayoutDefinition.LeftMargin = 120;
				_VerticalLayoutDefinition.ShowErrorsAfter = false;
				_VerticalLayoutDefinition.AnchorToBottom = false;
				__3._61178 = _VerticalLayoutDefinition;
				ProcessControlAnalysisControllerUIBuilder __4 =  this;
				// This first grid column shows "By.Name" as read-only static text with a minimum
				// width of 20.
				GridDefinition.TextGridColumnDefinition _TextGridColumnDefinition;
				_TextGridColumnDefinition = new GridDefinition.TextGridColumnDefinition();
				_TextGridColumnDefinition.VariableId = 61190;
				_TextGridColumnDefinition.Title = "Category";
				_TextGridColumnDefinition.Fixed = false;
				_TextGridColumnDefinition.Required = false;
				_TextGridColumnDefinition.Width = 0;
				_TextGridColumnDefinition.MinWidth = 20;
				_TextGridColumnDefinition.MaxLength = 255;
				_TextGridColumnDefinition.FillWeight = 0;
				_TextGridColumnDefinition.AllowNegative = true;
				_TextGridColumnDefinition.Value = "By.Name";
				_TextGridColumnDefinition.ReadOnly = true;
				_TextGridColumnDefinition.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Static;
				__4._61190 = _TextGridColumnDefinition;
			}

			/// <summary>
			/// Adds the two numeric columns and assembles the grid. It then builds the layout and
			/// collapsible panel that contain the grid and the elements from earlier parts.
			/// </summary>
			internal void Part118()
			{
				ProcessControlAnalysisControllerUIBuilder __2 =  this;
				GridDefinition.NumericGridColumnDefinition _NumericGridColumnDefinition;
				_NumericGridColumnDefinition = new GridDefinition.NumericGridColumnDefinition();
				_NumericGridColumnDefinition.VariableId = 61192;
				_NumericGridColumnDefinition.Title = "Proportion";
				_NumericGridColumnDefinition.Fixed = false;
				_NumericGridColumnDefinition.Required = false;
				_NumericGridColumnDefinition.Width = 70;
				_NumericGridColumnDefinition.MinWidth = 20;
				_NumericGridColumnDefinition.MaxLength = 255;
				_NumericGridColumnDefinition.FillWeight = 0;
				// Like the Proportion editor in Part117, this column rejects negatives and binds
				// to ProcessParameter1, but it is editable, unlike the Category column.
				_NumericGridColumnDefinition.AllowNegative = false;
				_NumericGridColumnDefinition.Value = "ProcessParameter1";
				_NumericGridColumnDefinition.ReadOnly = false;
				_NumericGridColumnDefinition.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Number;
				__2._61192 = _NumericGridColumnDefinition;
				ProcessControlAnalysisControllerUIBuilder __3 =  this;
				GridDefinition.NumericGridColumnDefinition _NumericGridColumnDefinition_16;
				_NumericGridColumnDefinition_16 = new GridDefinition.NumericGridColumnDefinition();
				_NumericGridColumnDefinition_16.VariableId = 61194;
				_NumericGridColumnDefinition_16.Title = "Mean";
				_NumericGridColumnDefinition_16.Fixed = false;
				_NumericGridColumnDefinition_16.Required = false;
				_NumericGridColumnDefinition_16.Width = 70;
				_NumericGridColumnDefinition_16.MinWidth = 20;
				_NumericGridColumnDefinition_16.MaxLength = 255;
				_NumericGridColumnDefinition_16.FillWeight = 0;
				_NumericGridColumnDefinition_16.AllowNegative = false;
				_NumericGridColumnDefinition_16.Value = "ProcessParameter1";
				_NumericGridColumnDefinition_16.ReadOnly = false;
				_NumericGridColumnDefinition_16.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Number;
				__3._61194 = _NumericGridColumnDefinition_16;
				ProcessControlAnalysisControllerUIBuilder __4 =  this;
				GridDefinition _GridDefinition;
				_GridDefinition = new GridDefinition();
				// Column order is Category, Proportion, Mean; _61190 comes from Part117, so that
				// part must run first.
				_GridDefinition.ColumnsDefinition = new GridDefinition.GridColumnDefinition[] { _61190, _61192, _61194};
				_GridDefinition.Height = 0;
				_GridDefinition.MaxHeight = int.MaxValue;
				_GridDefinition.HeightScale = IxmeRa.UI.Windows.XML.Elements.HeightScale.Constant;
				_GridDefinition.AllowAdd = false;
				_GridDefinition.DeleteRemovesRow = false;
				_GridDefinition.AllowRemove = false;
				_GridDefinition.AllowRemoveAll = true;
				_GridDefinition.MaxItems = int.MaxValue;
				// The grid binds to ProcessParameterList as a whole, while each column's Value
				// names a member of one row.
				_GridDefinition.ValueBinding = "ProcessParameterList";
				_GridDefinition.VariableId = 61188;
				_GridDefinition.ShowSelectionWhenFocussedOnly = false;
				_GridDefinition.AlwaysSelection = false;
				__4._61188 = _GridDefinition;
				ProcessControlAnalysisControllerUIBuilder __5 =  this;
				VerticalLayoutDefinition _VerticalLayoutDefinition_17;
				_VerticalLayoutDefinition_17 = new VerticalLayoutDefinition();
				// Eight children in display order: the six fields from _61152 to _61168 come from
				// earlier parts, _61178 from Part117, and _61188 is the grid just built.
				_VerticalLayoutDefinition_17.Controls = new ElementDefinition[] { _61152,  _61156, _61160, _61162, _61166, _61168, _61178, _61188 };
				_VerticalLayoutDefinition_17.VariableId = 61150;
				_VerticalLayoutDefinition_17.LeftMargin = -1;
				_VerticalLayoutDefinition_17.ShowErrorsAfter = false;
				_VerticalLayoutDefinition_17.AnchorToBottom = false;
				__5._61150 = _VerticalLayoutDefinition_17;
				ProcessControlAnalysisControllerUIBuilder __6 =  this;
				CollapsiblePanelDefinition _CollapsiblePanelDefinition;
				_CollapsiblePanelDefinition = new CollapsiblePanelDefinition();
				_CollapsiblePanelDefinition.Caption = "Control (Shewhart)";
				// The panel's last child is the layout above; the other six children must already
				// exist.
				_CollapsiblePanelDefinition.Controls = new ElementDefinition[] { _61006, _61030, _61058, _61100, _61102, _61148, _61150 };
				_CollapsiblePanelDefinition.ValueBinding = "Control.ShewhartPlot";
				_CollapsiblePanelDefinition.VariableId = 61004;
				_CollapsiblePanelDefinition.LeftMargin = -1;
				_CollapsiblePanelDefinition.ShowErrorsAfter = false;
				_CollapsiblePanelDefinition.AnchorToBottom = false;
				__6._61004 = _CollapsiblePanelDefinition;
			}

			/// <summary>
			/// Wraps the Shewhart panel in a task group and builds the root UIDefinition from
			/// _60004 and two task groups. It then starts the expression chain used by every later
			/// part.
			/// </summary>
			internal void Part119()
			{
				ProcessControlAnalysisControllerUIBuilder __ProcessControlAnalysisControllerUIBuilder = this;
				UIDefinition._Tasks _UIDefinition__Tasks;
				_UIDefinition__Tasks = new UIDefinition._Tasks();
				_UIDefinition__Tasks.CollapsiblePanels = new CollapsiblePanelDefinition[] { _61004};
				__ProcessControlAnalysisControllerUIBuilder._61002 = _UIDefinition__Tasks;
				ProcessControlAnalysisControllerUIBuilder __2 =  this;
				UIDefinition _UIDefinition;
				_UIDefinition = new UIDefinition();
				_UIDefinition.Fixed = _60004;
				// Task group order is _60092 first, then the group holding the Shewhart panel.
				_UIDefinition.Tasks = new UIDefinition._Tasks[] { _60092, _61002};
				_UIDefinition.LastModified = 0L;
				__2._60002 = _UIDefinition;
				// Three value expressions are chained. Each one passes the previous as its first
				// argument: app, then analysis.Controller, then analysis. Later parts use _61202
				// as the target of property and method reads, and pass _61199 to comparisons and
				// layouts.
				_61205 = new ValueExpression(null, app);
				_61202 = new ValueExpression(_61205, analysis.Controller);
				_61199 = new ValueExpression(_61202, analysis);
			}

			/// <summary>
			/// Starts the menu: a controller property for the button and the "Process Variable"
			/// item. It also prepares both sides of the test that enables that item.
			/// </summary>
			internal void Part120()
			{
				_61212 = new PropertyExpression(_61202, _61214);
				_61220 = new FormattedStringDefinition();
				_61220.StringOnly = "Analyse a process variable.";
				_61218 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition();
				_61218.Label = "Process Variable";
				_61218.SuperTip = _61220;
				_61226 = new DynamicMemberExpression(_61202, "AnalysisVariable", typeof(ProcessVariableAnalysis));
				_61229 = new ValueExpression(null, null);
			}

			internal void Part121()
			{
				_61223 = new BinaryOperatorExpression(_61199, Expression.Operators.CompareNotEquals, _61226, _61229);
				// Each menu item gets its own method expression on the controller as its last
				// argument: _61232 here, _61243 and _61263 for the next two.
				_61232 = new MethodExpression( _61202, _61234);
				_61216 = new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_61218, null, _61223, _61232);
				_61240 = new FormattedStringDefinition();
				_61240.StringOnly = "Analyse a process variable with subgroups.";
				_61238 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition();
				_61238.Label = "Process Variable with Subgroups";
				_61238.SuperTip = _61240;
			}

			internal void Part122()
			{
				_61243 = new MethodExpression( _61202, _61245);
				_61236 = new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_61238, null, _61223, _61243);
				_61251 = new FormattedStringDefinition();
				_61251.StringOnly = "Analyse a process attribute.";
				_61249 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition();
				_61249.Label = "Process Attribute";
				_61249.SuperTip = _61251;
				_61257 = new DynamicMemberExpression(_61202, "AnalysisAttribute", typeof(ProcessAttributeAnalysis));
			}

			internal void Part123()
			{
				_61260 = new ValueExpression(null, null);
				_61254 = new BinaryOperatorExpression(_61199, Expression.Operators.CompareNotEquals, _61257, _61260);
				_61263 = new MethodExpression( _61202, _61265);
				_61247 = new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_61249, null, _61254, _61263);
				// This separator definition is turned into a menu item at the start of Part124.
				_61269 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.SeparatorMenuItemDefinition();
			}

			internal void Part124()
			{
				_61267 = new IxmeRa.UI.Windows.Elements.ButtonElement.SeparatorMenuItem(_61269, null, null);
				_61275 = new FormattedStringDefinition();
				_61275.StringOnly = "Show phase / stage selector.";
				_61273 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.CheckMenuItemDefinition();
				_61273.Label = "By";
				_61273.SuperTip = _61275;
				// The "By" check item is tied to the controller property _61278 and gets no
				// condition.
				_61278 = new PropertyExpression(_61202, _61280);
				_61271 = new IxmeRa.UI.Windows.Elements.ButtonElement.CheckMenuItem(_61273, null, null, _61278);
			}

			internal void Part125()
			{
				ProcessControlAnalysisControllerUIBuilder __ProcessControlAnalysisControllerUIBuilder = this;
				IxmeRa.UI.Windows.Elements.ButtonElement _IxmeRa_UI_Windows_Elements_ButtonElement;
				// The button takes definition _60008 and gets controller property _61212 from
				// Part120 as its last argument.
				_IxmeRa_UI_Windows_Elements_ButtonElement = new IxmeRa.UI.Windows.Elements.ButtonElement(_60008, null, null, null, null, _61212);
				// Menu order is: variable, variable with subgroups, attribute, separator, By check
				// item.
				_IxmeRa_UI_Windows_Elements_ButtonElement.MenuItems = new IxmeRa.UI.Windows.Elements.ButtonElement.MenuItem[] { _61216, _61236, _61247, _61267, _61271};
				__ProcessControlAnalysisControllerUIBuilder._61209 = _IxmeRa_UI_Windows_Elements_ButtonElement;
				ProcessControlAnalysisControllerUIBuilder __2 =  this;
				HorizontalLayoutElement _HorizontalLayoutElement;
				// A horizontal row that holds only the button.
				_HorizontalLayoutElement = new HorizontalLayoutElement(_60006, null, null, _61199);
				_HorizontalLayoutElement._ChildElements = new Element[] { _61209};
				__2._61207 = _HorizontalLayoutElement;
				_61288 = new PropertyExpression(_61202, _61290);
				_61293 = new ValueExpression(null, ProcessControlAnalysisController.ModelTypes.Variable);
				// True when the model type property equals ModelTypes.Variable. Part127 passes it
				// as the condition of the variable picker layout.
				_61285 = new BinaryOperatorExpression(_61199, Expression.Operators.CompareEquals, _61288, _61293);
			}

			internal void Part126()
			{
				// _61298, _61303 and _61311 are shared: both the variable dropdown and the
				// subgroup dropdown in Part128 use all three.
				_61298 = new PropertyExpression(_61202, _61300);
				// The controller member "_Tasks" is read by name as ProcessControlAnalysis
				// Controller.Analysis, and _61303 reads a property of it.
				_61306 = new DynamicMemberExpression(_61202, "_Tasks", typeof(ProcessControlAnalysisController.Analysis));
				_61303 = new PropertyExpression(_61306, _61308);
				_61311 = new PropertyExpression(_61202, _61313);
				_61295 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_60012, null, null, _61298, _61303, _61311, null, null, null);
			}

			internal void Part127()
			{
				_61318 = new PropertyExpression(_61202, _61320);
				// Here the fifth dropdown argument is a static field read on the type
				// AllowedMeasurementScales, not a controller property.
				_61326 = new ValueExpression(null, typeof(AllowedMeasurementScales));
				_61323 = new FieldExpression( _61326, _61328);
				_61315 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_60016, null, null, _61318, _61323, _61311, null, null, null);
				ProcessControlAnalysisControllerUIBuilder __ProcessControlAnalysisControllerUIBuilder = this;
				VerticalLayoutElement _VerticalLayoutElement;
				// This layout passes _61285 as its second argument, so both dropdowns it holds
				// depend on the model type being Variable.
				_VerticalLayoutElement = new VerticalLayoutElement(_60010, _61285, null, _61199);
				_VerticalLayoutElement._ChildElements = new Element[] { _61295, _61315};
				__ProcessControlAnalysisControllerUIBuilder._61282 = _VerticalLayoutElement;
			}

			internal void Part128()
			{
				_61336 = new ValueExpression(null, ProcessControlAnalysisController.ModelTypes.Subgroups);
				// This reuses _61288, the model type property, but compares it with
				// ModelTypes.Subgroups. The variable and subgroup pickers therefore depend on the
				// same property.
				_61333 = new BinaryOperatorExpression(_61199, Expression.Operators.CompareEquals, _61288, _61336);
				// Same bindings as _61295 in Part126, differing only in definition _60022.
				_61338 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_60022, null, null, _61298, _61303, _61311, null, null, null);
				_61343 = new PropertyExpression(_61202, _61345);
				// Both radio buttons bind to _61343, the sample size property. Each one carries
				// the enum value it writes: Fixed here, Constant in Part129.
				_61347 = new IxmeRa.UI.Windows.Elements.RadioButtonElement(_60028, null, null, _61343, ProcessControlAnalysisController.SampleSizes.Fixed);
			}

			internal void Part129()
			{
				_61351 = new IxmeRa.UI.Windows.Elements.RadioButtonElement(_60034, null, null, _61343, ProcessControlAnalysisController.SampleSizes.Constant);
				_61359 = new ValueExpression(null, ProcessControlAnalysisController.SampleSizes.Constant);
				// This is the condition passed to the spin editor in Part130. It compares the
				// sample size property with SampleSizes.Constant.
				_61356 = new BinaryOperatorExpression(_61343, Expression.Operators.CompareEquals, _61343, _61359);
				_61362 = new PropertyExpression(_61202, _61364);
				_61367 = new ValueExpression(null, 2);
			}

			internal void Part130()
			{
				_61370 = new ValueExpression(null, 1);
				// _61356 is the spin editor's second argument, the same position where layouts
				// receive their conditions.
				_61353 = new IxmeRa.UI.Windows.Elements.EditNumericSpinElement(_60038, _61356, null, _61362, _61367, null, _61370);
				ProcessControlAnalysisControllerUIBuilder __ProcessControlAnalysisControllerUIBuilder = this;
				HorizontalLayoutElement _HorizontalLayoutElement;
				_HorizontalLayoutElement = new HorizontalLayoutElement(_60032, null, null, _61343);
				_HorizontalLayoutElement._ChildElements = new Element[] { _61351, _61353};
				__ProcessControlAnalysisControllerUIBuilder._61349 = _HorizontalLayoutElement;
				ProcessControlAnalysisControllerUIBuilder __2 =  this;
				VerticalLayoutElement _VerticalLayoutElement;
				_VerticalLayoutElement = new VerticalLayoutElement(_60026, null, null, _61343);
				_VerticalLayoutElement._ChildElements = new Element[] { _61347, _61349};
				__2._61340 = _VerticalLayoutElement;
				_61378 = new ValueExpression(null, ProcessControlAnalysisController.SampleSizes.Fixed);
			}

			internal void Part131()
			{
				// True when sample size equals SampleSizes.Fixed. It becomes the condition of
				// layout _61372, which holds one dropdown.
				_61375 = new BinaryOperatorExpression(_61199, Expression.Operators.CompareEquals, _61343, _61378);
				_61386 = new ValueExpression(null, typeof(AllowedMeasurementScales));
				_61383 = new FieldExpression( _61386, _61388);
				_61380 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_60044, null, null, _61318, _61383, _61311, null, null, null);
				ProcessControlAnalysisControllerUIBuilder __ProcessControlAnalysisControllerUIBuilder = this;
				VerticalLayoutElement _VerticalLayoutElement;
				_VerticalLayoutElement = new VerticalLayoutElement(_60042, _61375, null, _61199);
				_VerticalLayoutElement._ChildElements = new Element[] { _61380};
				__ProcessControlAnalysisControllerUIBuilder._61372 = _VerticalLayoutElement;
			}
		}
	}
}
