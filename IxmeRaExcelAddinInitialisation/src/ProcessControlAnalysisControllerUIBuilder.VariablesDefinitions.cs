/*
 * Builds, in thirteen ordered steps, the tree of dialog element definitions for a process control
 * analysis. Variable dropdowns, radio buttons, numeric spin edits and tooltip strings are created,
 * given numeric VariableIds and stored in builder fields; later steps gather those fields into
 * horizontal, vertical and fixed layouts. The fields are the only state the steps share, and a
 * layout's Controls array copies each field's value when the array is built, so Part0 through
 * Part12 must run in numeric order or a container picks up a child not yet assigned. Part0 to
 * Part8 assemble the fixed panel 60004 from a button row, three input groups and the phase, style
 * and label pickers. Part9 to Part12 build the chart type dropdown and the moving range span edit.
 */
using System;

using IxmeRa.Analyses.ProcessControl.Tasks.Quantitative;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;
using EditStringDefinition = IxmeRa.UI.Windows.XML.Elements.EditDefinition;


namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : IInitialisation
	{

#region UI - Process Control / Analysis Controller
		private sealed partial class ProcessControlAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Starts the tree with the button row 60006 and the first Process dropdown; the
			/// tooltip _60018 built last here is used by the optional Id dropdown in Part1. Locals
			/// such as initialisation or elementDefinition are only other typed views of this
			/// builder or of the new object, so setting a property through a base-class variable
			/// changes the same instance.
			/// </summary>
			internal void Part0()
			{
				ProcessControlAnalysisControllerUIBuilder initialisation = this;
				ButtonDefinition @object = new ButtonDefinition();
				ElementDefinition elementDefinition = @object;
				// The button gets its id but no label, tooltip or binding in this code.
				elementDefinition.VariableId = 60008;
				// Stored before the layout below because its Controls array reads _60008; swapping
				// the two steps would put the field's earlier value into the row instead.
				initialisation._60008 = @object;
				ProcessControlAnalysisControllerUIBuilder initialisation2 = this;
				HorizontalLayoutDefinition object2 = new HorizontalLayoutDefinition();
				elementDefinition = object2;
				elementDefinition.VariableId = 60006;
				((LayoutDefinition)object2).Controls = new ElementDefinition[]
				{
					_60008
				};
				LayoutDefinition layoutDefinition = object2;
				layoutDefinition.LeftMargin = -1;
				// The horizontal rows here (60006, 60032, 60060) set ShowErrorsAfter to true,
				// while the vertical layouts and the fixed panel set it to false.
				layoutDefinition.ShowErrorsAfter = true;
				layoutDefinition.AnchorToBottom = false;
				initialisation2._60006 = object2;
				ProcessControlAnalysisControllerUIBuilder initialisation3 = this;
				FormattedStringDefinition object3 = new FormattedStringDefinition();
				FormattedStringDefinition formattedStringDefinition = object3;
				formattedStringDefinition.StringOnly = "Process variable quality characteristic.";
				// Tooltip fields are numbered two above the control that shows them: _60014 here
				// is attached to dropdown 60012 just below.
				_60014 = object3;
				ProcessControlAnalysisControllerUIBuilder initialisation4 = this;
				VariableDropdownDefinition object4 = new VariableDropdownDefinition();
				elementDefinition = object4;
				elementDefinition.VariableId = 60012;
				VariableDropdownDefinition variableDropdownDefinition = object4;
				// Group "1" is shared only by the Process dropdown 60012 and the optional Id
				// dropdown 60016, which together form layout 60010 in Part1; groups "2", "3" and
				// "101" repeat this pattern for the other sections.
				variableDropdownDefinition.Group = "1";
				variableDropdownDefinition.AllowChangeType = true;
				// The binding "Y" is also used by the Process dropdowns 60022 and 60050 in the
				// other groups, so three sections offer separate controls under the same bound
				// name.
				ControlDefinition controlDefinition = (ControlDefinition)object4;
				controlDefinition.Label = "Process";
				((ControlDefinition)object4).SuperTip = _60014;
				((ControlDefinition)object4).ValueBinding = "Y";
				initialisation4._60012 = object4;
				ProcessControlAnalysisControllerUIBuilder initialisation5 = this;
				object3 = new FormattedStringDefinition();
				formattedStringDefinition = object3;
				formattedStringDefinition.StringOnly = "Id variable.";
				_60018 = object3;
			}

			/// <summary>
			/// Finishes group "1" by wrapping 60012 and 60016 in the vertical layout 60010, then
			/// starts group "2" with its own Process dropdown 60022 and prepares tooltip _60030 for
			/// the first sample size radio button in Part2.
			/// </summary>
			internal void Part1()
			{
				ProcessControlAnalysisControllerUIBuilder initialisation = this;
				VariableDropdownDefinition @object = new VariableDropdownDefinition();
				ElementDefinition elementDefinition = @object;
				elementDefinition.VariableId = 60016;
				VariableDropdownDefinition variableDropdownDefinition = @object;
				variableDropdownDefinition.Group = "1";
				// Of the dropdowns here, only 60016 and 60076, both labelled "Id (optional)", set
				// AllowNone; the group "2" Id dropdown 60044 does not set it.
				variableDropdownDefinition.AllowNone = true;
				variableDropdownDefinition.AllowChangeType = true;
				ControlDefinition controlDefinition = (ControlDefinition)@object;
				controlDefinition.Label = "Id (optional)";
				((ControlDefinition)@object).SuperTip = _60018;
				((ControlDefinition)@object).ValueBinding = "Id";
				initialisation._60016 = @object;
				ProcessControlAnalysisControllerUIBuilder initialisation2 = this;
				// The Controls array reads _60012 from Part0 and _60016 from the lines above, so
				// both must already be assigned.
				VerticalLayoutDefinition object2 = new VerticalLayoutDefinition();
				((LayoutDefinition)object2).Controls = new ElementDefinition[]
				{
					_60012,
					_60016
				};
				elementDefinition = object2;
				elementDefinition.VariableId = 60010;
				LayoutDefinition layoutDefinition = object2;
				layoutDefinition.LeftMargin = -1;
				layoutDefinition.ShowErrorsAfter = false;
				layoutDefinition.AnchorToBottom = false;
				initialisation2._60010 = object2;
				ProcessControlAnalysisControllerUIBuilder initialisation3 = this;
				FormattedStringDefinition object3 = new FormattedStringDefinition();
				FormattedStringDefinition formattedStringDefinition = object3;
				formattedStringDefinition.StringOnly = "Process variable quality characteristic.";
				_60024 = object3;
				ProcessControlAnalysisControllerUIBuilder initialisation4 = this;
				VariableDropdownDefinition object4 = new VariableDropdownDefinition();
				elementDefinition = object4;
				elementDefinition.VariableId = 60022;
				VariableDropdownDefinition variableDropdownDefinition2 = object4;
				// Group "2" collects this dropdown and the Id dropdown 60044 built in Part3.
				variableDropdownDefinition2.Group = "2";
				variableDropdownDefinition2.AllowChangeType = true;
				ControlDefinition controlDefinition2 = (ControlDefinition)object4;
				controlDefinition2.Label = "Process";
				((ControlDefinition)object4).SuperTip = _60024;
				((ControlDefinition)object4).ValueBinding = "Y";
				initialisation4._60022 = object4;
				ProcessControlAnalysisControllerUIBuilder initialisation5 = this;
				object3 = new FormattedStringDefinition();
				formattedStringDefinition = object3;
				formattedStringDefinition.StringOnly = "Subgroups formed by variable.";
				_60030 = object3;
			}

			/// <summary>
			/// Builds the two choices for group "2" sample size: a radio button for subgrouping by
			/// the Id variable and one for a constant size, the latter paired with spin edit 60038
			/// and placed in a row in Part3.
			/// </summary>
			internal void Part2()
			{
				ProcessControlAnalysisControllerUIBuilder initialisation = this;
				RadioGroupDefinition.RadioButtonDefinition @object = new RadioGroupDefinition.RadioButtonDefinition();
				ElementDefinition elementDefinition = @object;
				elementDefinition.VariableId = 60028;
				RadioGroupDefinition.RadioButtonDefinition radioButtonDefinition = @object;
				// The radio buttons set Label and SuperTip but no ValueBinding; the binding
				// "SampleSize" sits on their enclosing layout 60026 in Part3.
				ControlDefinition controlDefinition = radioButtonDefinition;
				controlDefinition.Label = "Subgroup by identifier variable";
				((ControlDefinition)radioButtonDefinition).SuperTip = _60030;
				initialisation._60028 = @object;
				ProcessControlAnalysisControllerUIBuilder initialisation2 = this;
				FormattedStringDefinition object2 = new FormattedStringDefinition();
				FormattedStringDefinition formattedStringDefinition = object2;
				formattedStringDefinition.StringOnly = "Subgroups are a fixed size.";
				_60036 = object2;
				ProcessControlAnalysisControllerUIBuilder initialisation3 = this;
				RadioGroupDefinition.RadioButtonDefinition object3 = new RadioGroupDefinition.RadioButtonDefinition();
				elementDefinition = object3;
				elementDefinition.VariableId = 60034;
				radioButtonDefinition = object3;
				controlDefinition = radioButtonDefinition;
				controlDefinition.Label = "Subgroup size constant";
				((ControlDefinition)radioButtonDefinition).SuperTip = _60036;
				initialisation3._60034 = object3;
				ProcessControlAnalysisControllerUIBuilder initialisation4 = this;
				formattedStringDefinition = new FormattedStringDefinition();
				FormattedStringDefinition formattedStringDefinition2 = formattedStringDefinition;
				formattedStringDefinition2.StringOnly = "Number of consecutive observations in each subgroup.";
				_60040 = formattedStringDefinition;
				ProcessControlAnalysisControllerUIBuilder initialisation5 = this;
				// EditNumericSpinDefinition is assignable to EditDefinition, imported under the
				// alias EditStringDefinition, and that is the path used to set the common
				// ControlDefinition properties on it.
				EditNumericSpinDefinition object4 = new EditNumericSpinDefinition();
				elementDefinition = object4;
				elementDefinition.VariableId = 60038;
				EditStringDefinition editStringDefinition = object4;
				ControlDefinition controlDefinition2 = editStringDefinition;
				// Its binding "ConstantSize" is the same name used by spin edit 60066 in Part5 for
				// the group "3" constant sample size.
				controlDefinition2.SuperTip = _60040;
				((ControlDefinition)editStringDefinition).ValueBinding = "ConstantSize";
				initialisation5._60038 = object4;
			}

			/// <summary>
			/// Assembles the rest of group "2": the constant-size row 60032, the sample size block
			/// 60026 and the Id block 60042, reading fields filled in Part2.
			/// </summary>
			internal void Part3()
			{
				ProcessControlAnalysisControllerUIBuilder initialisation = this;
				HorizontalLayoutDefinition @object = new HorizontalLayoutDefinition();
				ElementDefinition elementDefinition = @object;
				elementDefinition.VariableId = 60032;
				((LayoutDefinition)@object).Controls = new ElementDefinition[]
				{
					_60034,
					_60038
				};
				// Gap is set through the HorizontalLayoutDefinition variable itself, while the
				// margin settings go through LayoutDefinition; only 60032 and 60060 set a Gap of
				// 10.
				@object.Gap = 10;
				LayoutDefinition layoutDefinition = (LayoutDefinition)@object;
				layoutDefinition.LeftMargin = -1;
				layoutDefinition.ShowErrorsAfter = true;
				layoutDefinition.AnchorToBottom = false;
				initialisation._60032 = @object;
				ProcessControlAnalysisControllerUIBuilder initialisation2 = this;
				// Array order sets child order: radio 60028 sits above row 60032, which holds the
				// constant-size radio and its spin edit.
				VerticalLayoutDefinition object2 = new VerticalLayoutDefinition();
				((LayoutDefinition)object2).Controls = new ElementDefinition[]
				{
					_60028,
					_60032
				};
				// The layout is also treated as a ControlDefinition, giving the whole block the
				// label "Sample size" and the binding "SampleSize"; Part6 repeats this for block
				// 60054.
				ControlDefinition controlDefinition = (ControlDefinition)object2;
				controlDefinition.Label = "Sample size";
				((ControlDefinition)object2).ValueBinding = "SampleSize";
				elementDefinition = object2;
				elementDefinition.VariableId = 60026;
				LayoutDefinition layoutDefinition2 = object2;
				layoutDefinition2.LeftMargin = -1;
				layoutDefinition2.ShowErrorsAfter = false;
				layoutDefinition2.AnchorToBottom = false;
				initialisation2._60026 = object2;
				ProcessControlAnalysisControllerUIBuilder initialisation3 = this;
				FormattedStringDefinition object3 = new FormattedStringDefinition();
				FormattedStringDefinition formattedStringDefinition = object3;
				formattedStringDefinition.StringOnly = "Subgroup variable.";
				_60046 = object3;
				ProcessControlAnalysisControllerUIBuilder initialisation4 = this;
				VariableDropdownDefinition object4 = new VariableDropdownDefinition();
				elementDefinition = object4;
				elementDefinition.VariableId = 60044;
				VariableDropdownDefinition variableDropdownDefinition = object4;
				variableDropdownDefinition.Group = "2";
				variableDropdownDefinition.AllowChangeType = true;
				ControlDefinition controlDefinition2 = (ControlDefinition)object4;
				controlDefinition2.Label = "Id";
				((ControlDefinition)object4).SuperTip = _60046;
				((ControlDefinition)object4).ValueBinding = "Id";
				initialisation4._60044 = object4;
				ProcessControlAnalysisControllerUIBuilder initialisation5 = this;
				// object2 is reused for a new layout; 60026 is already stored in its field, so
				// reassigning the local leaves that field unchanged.
				object2 = new VerticalLayoutDefinition();
				((LayoutDefinition)object2).Controls = new ElementDefinition[]
				{
					_60044
				};
				elementDefinition = object2;
				elementDefinition.VariableId = 60042;
				LayoutDefinition layoutDefinition3 = object2;
				layoutDefinition3.LeftMargin = -1;
				layoutDefinition3.ShowErrorsAfter = false;
				layoutDefinition3.AnchorToBottom = false;
				initialisation5._60042 = object2;
			}

			/// <summary>
			/// Closes group "2" into layout 60020 and starts group "3", the attribute section, with
			/// its Process dropdown 60050 and the first of its sample size radio buttons 60056.
			/// </summary>
			internal void Part4()
			{
				ProcessControlAnalysisControllerUIBuilder initialisation = this;
				// Needs _60022 from Part1 and _60026 and _60042 from Part3.
				VerticalLayoutDefinition @object = new VerticalLayoutDefinition();
				((LayoutDefinition)@object).Controls = new ElementDefinition[]
				{
					_60022,
					_60026,
					_60042
				};
				ElementDefinition elementDefinition = @object;
				elementDefinition.VariableId = 60020;
				LayoutDefinition layoutDefinition = (LayoutDefinition)@object;
				layoutDefinition.LeftMargin = -1;
				layoutDefinition.ShowErrorsAfter = false;
				layoutDefinition.AnchorToBottom = false;
				initialisation._60020 = @object;
				ProcessControlAnalysisControllerUIBuilder initialisation2 = this;
				FormattedStringDefinition object2 = new FormattedStringDefinition();
				FormattedStringDefinition formattedStringDefinition = object2;
				formattedStringDefinition.StringOnly = "Process attribute quality characteristic.";
				_60052 = object2;
				ProcessControlAnalysisControllerUIBuilder initialisation3 = this;
				VariableDropdownDefinition object3 = new VariableDropdownDefinition();
				elementDefinition = object3;
				elementDefinition.VariableId = 60050;
				VariableDropdownDefinition variableDropdownDefinition = object3;
				// Group "3" is also used by the Size dropdown 60072 in Part6 and the optional Id
				// dropdown 60076 in Part7.
				variableDropdownDefinition.Group = "3";
				variableDropdownDefinition.AllowChangeType = true;
				ControlDefinition controlDefinition = (ControlDefinition)object3;
				controlDefinition.Label = "Process";
				((ControlDefinition)object3).SuperTip = _60052;
				((ControlDefinition)object3).ValueBinding = "Y";
				initialisation3._60050 = object3;
				ProcessControlAnalysisControllerUIBuilder initialisation4 = this;
				object2 = new FormattedStringDefinition();
				formattedStringDefinition = object2;
				formattedStringDefinition.StringOnly = "Sample sizes specified by variable.";
				_60058 = object2;
				ProcessControlAnalysisControllerUIBuilder initialisation5 = this;
				RadioGroupDefinition.RadioButtonDefinition object4 = new RadioGroupDefinition.RadioButtonDefinition();
				elementDefinition = object4;
				elementDefinition.VariableId = 60056;
				RadioGroupDefinition.RadioButtonDefinition radioButtonDefinition = object4;
				ControlDefinition controlDefinition2 = radioButtonDefinition;
				controlDefinition2.Label = "Sample size variable";
				((ControlDefinition)radioButtonDefinition).SuperTip = _60058;
				initialisation5._60056 = object4;
			}

			/// <summary>
			/// Builds the constant sample size row 60060 for group "3" from radio button 60062,
			/// spin edit 60066 and their tooltips.
			/// </summary>
			internal void Part5()
			{
				// The object initializer gives the same result as the step-by-step form used for
				// the other tooltips.
				_60064 = new FormattedStringDefinition
				{
					StringOnly = "Samples are a fixed size."
				};
				ProcessControlAnalysisControllerUIBuilder initialisation = this;
				RadioGroupDefinition.RadioButtonDefinition @object = new RadioGroupDefinition.RadioButtonDefinition();
				ElementDefinition elementDefinition = @object;
				elementDefinition.VariableId = 60062;
				RadioGroupDefinition.RadioButtonDefinition radioButtonDefinition = @object;
				ControlDefinition controlDefinition = radioButtonDefinition;
				controlDefinition.Label = "Sample size constant";
				((ControlDefinition)radioButtonDefinition).SuperTip = _60064;
				initialisation._60062 = @object;
				ProcessControlAnalysisControllerUIBuilder initialisation2 = this;
				FormattedStringDefinition object2 = new FormattedStringDefinition();
				FormattedStringDefinition formattedStringDefinition = object2;
				formattedStringDefinition.StringOnly = "Size of each sample.";
				_60068 = object2;
				ProcessControlAnalysisControllerUIBuilder initialisation3 = this;
				EditNumericSpinDefinition object3 = new EditNumericSpinDefinition();
				elementDefinition = object3;
				elementDefinition.VariableId = 60066;
				EditStringDefinition editStringDefinition = object3;
				ControlDefinition controlDefinition2 = editStringDefinition;
				// Besides the tooltip, this spin edit gets Width 80; only it and 60136 in Part12
				// (Width 50) set a width, while 60038 leaves it unset.
				controlDefinition2.SuperTip = _60068;
				((ControlDefinition)editStringDefinition).Width = 80;
				((ControlDefinition)editStringDefinition).ValueBinding = "ConstantSize";
				initialisation3._60066 = object3;
				ProcessControlAnalysisControllerUIBuilder initialisation4 = this;
				HorizontalLayoutDefinition object4 = new HorizontalLayoutDefinition();
				// Both children, _60062 and _60066, are assigned earlier in this same method.
				elementDefinition = object4;
				elementDefinition.VariableId = 60060;
				((LayoutDefinition)object4).Controls = new ElementDefinition[]
				{
					_60062,
					_60066
				};
				object4.Gap = 10;
				LayoutDefinition layoutDefinition = (LayoutDefinition)object4;
				layoutDefinition.LeftMargin = -1;
				layoutDefinition.ShowErrorsAfter = true;
				layoutDefinition.AnchorToBottom = false;
				initialisation4._60060 = object4;
			}

			/// <summary>
			/// Wraps the group "3" sample size choices into block 60054, then builds the sample
			/// size variable dropdown 60072 in its own vertical layout 60070 and the tooltip for
			/// the optional Id dropdown.
			/// </summary>
			internal void Part6()
			{
				ProcessControlAnalysisControllerUIBuilder initialisation = this;
				// _60056 comes from Part4 and _60060 from Part5, so both must have run before this
				// array is built.
				VerticalLayoutDefinition @object = new VerticalLayoutDefinition();
				((LayoutDefinition)@object).Controls = new ElementDefinition[]
				{
					_60056,
					_60060
				};
				ControlDefinition controlDefinition = (ControlDefinition)@object;
				controlDefinition.Label = "Sample size";
				((ControlDefinition)@object).ValueBinding = "SampleSize";
				ElementDefinition elementDefinition = @object;
				elementDefinition.VariableId = 60054;
				LayoutDefinition layoutDefinition = (LayoutDefinition)@object;
				layoutDefinition.LeftMargin = -1;
				layoutDefinition.ShowErrorsAfter = false;
				layoutDefinition.AnchorToBottom = false;
				initialisation._60054 = @object;
				ProcessControlAnalysisControllerUIBuilder initialisation2 = this;
				FormattedStringDefinition object2 = new FormattedStringDefinition();
				FormattedStringDefinition formattedStringDefinition = object2;
				formattedStringDefinition.StringOnly = "Sample size variable.";
				_60074 = object2;
				ProcessControlAnalysisControllerUIBuilder initialisation3 = this;
				VariableDropdownDefinition object3 = new VariableDropdownDefinition();
				elementDefinition = object3;
				elementDefinition.VariableId = 60072;
				VariableDropdownDefinition variableDropdownDefinition = object3;
				variableDropdownDefinition.Group = "3";
				variableDropdownDefinition.AllowChangeType = true;
				ControlDefinition controlDefinition2 = (ControlDefinition)object3;
				// "VariableSize" is bound only by this dropdown among the controls built here,
				// next to the constant size spin edit in the same group.
				controlDefinition2.Label = "Size";
				((ControlDefinition)object3).SuperTip = _60074;
				((ControlDefinition)object3).ValueBinding = "VariableSize";
				initialisation3._60072 = object3;
				ProcessControlAnalysisControllerUIBuilder initialisation4 = this;
				// @object is reused; the earlier layout is already held in _60054.
				@object = new VerticalLayoutDefinition();
				((LayoutDefinition)@object).Controls = new ElementDefinition[]
				{
					_60072
				};
				elementDefinition = @object;
				elementDefinition.VariableId = 60070;
				layoutDefinition = (LayoutDefinition)@object;
				layoutDefinition.LeftMargin = -1;
				layoutDefinition.ShowErrorsAfter = false;
				layoutDefinition.AnchorToBottom = false;
				initialisation4._60070 = @object;
				ProcessControlAnalysisControllerUIBuilder initialisation5 = this;
				object2 = new FormattedStringDefinition();
				formattedStringDefinition = object2;
				formattedStringDefinition.StringOnly = "Id variable.";
				_60078 = object2;
			}

			/// <summary>
			/// Completes group "3" as layout 60048 and starts the controls outside the numbered
			/// groups: the phase dropdown 60080 and the tooltip for the style picker in Part8.
			/// </summary>
			internal void Part7()
			{
				ProcessControlAnalysisControllerUIBuilder initialisation = this;
				VariableDropdownDefinition @object = new VariableDropdownDefinition();
				ElementDefinition elementDefinition = @object;
				elementDefinition.VariableId = 60076;
				VariableDropdownDefinition variableDropdownDefinition = @object;
				variableDropdownDefinition.Group = "3";
				variableDropdownDefinition.AllowNone = true;
				variableDropdownDefinition.AllowChangeType = true;
				ControlDefinition controlDefinition = (ControlDefinition)@object;
				controlDefinition.Label = "Id (optional)";
				((ControlDefinition)@object).SuperTip = _60078;
				((ControlDefinition)@object).ValueBinding = "Id";
				initialisation._60076 = @object;
				ProcessControlAnalysisControllerUIBuilder initialisation2 = this;
				// Four children in order: Process 60050 from Part4, sample size block 60054 and
				// size layout 60070 from Part6, and the Id dropdown 60076 from above.
				VerticalLayoutDefinition object2 = new VerticalLayoutDefinition();
				((LayoutDefinition)object2).Controls = new ElementDefinition[]
				{
					_60050,
					_60054,
					_60070,
					_60076
				};
				elementDefinition = object2;
				elementDefinition.VariableId = 60048;
				LayoutDefinition layoutDefinition = object2;
				layoutDefinition.LeftMargin = -1;
				layoutDefinition.ShowErrorsAfter = false;
				layoutDefinition.AnchorToBottom = false;
				initialisation2._60048 = object2;
				ProcessControlAnalysisControllerUIBuilder initialisation3 = this;
				FormattedStringDefinition object3 = new FormattedStringDefinition();
				FormattedStringDefinition formattedStringDefinition = object3;
				formattedStringDefinition.StringOnly = "Phase / Stage variable.";
				_60082 = object3;
				ProcessControlAnalysisControllerUIBuilder initialisation4 = this;
				VariableDropdownDefinition object4 = new VariableDropdownDefinition();
				elementDefinition = object4;
				elementDefinition.VariableId = 60080;
				VariableDropdownDefinition variableDropdownDefinition2 = object4;
				// The phase dropdown sets no Group, unlike every other VariableDropdownDefinition
				// here.
				variableDropdownDefinition2.AllowChangeType = true;
				ControlDefinition controlDefinition2 = (ControlDefinition)object4;
				controlDefinition2.Label = "By";
				((ControlDefinition)object4).SuperTip = _60082;
				((ControlDefinition)object4).ValueBinding = "Phase";
				initialisation4._60080 = object4;
				ProcessControlAnalysisControllerUIBuilder initialisation5 = this;
				object3 = new FormattedStringDefinition();
				formattedStringDefinition = object3;
				formattedStringDefinition.StringOnly = "Color and symbol for each point on the plots.";
				_60086 = object3;
			}

			/// <summary>
			/// Builds the Color / Symbol and Label dropdowns in group "101", then the root fixed
			/// panel 60004 holding every section built so far, and finally the first chart type
			/// tooltip.
			/// </summary>
			internal void Part8()
			{
				ProcessControlAnalysisControllerUIBuilder initialisation = this;
				VariableDropdownDefinition @object = new VariableDropdownDefinition();
				ElementDefinition elementDefinition = @object;
				elementDefinition.VariableId = 60084;
				VariableDropdownDefinition variableDropdownDefinition = @object;
				variableDropdownDefinition.Group = "101";
				variableDropdownDefinition.AllowChangeType = true;
				ControlDefinition controlDefinition = (ControlDefinition)@object;
				controlDefinition.Label = "Color / Symbol";
				((ControlDefinition)@object).SuperTip = _60086;
				((ControlDefinition)@object).ValueBinding = "StyleBy";
				initialisation._60084 = @object;
				ProcessControlAnalysisControllerUIBuilder initialisation2 = this;
				FormattedStringDefinition object2 = new FormattedStringDefinition();
				FormattedStringDefinition formattedStringDefinition = object2;
				formattedStringDefinition.StringOnly = "Label for each point on plots.";
				_60090 = object2;
				ProcessControlAnalysisControllerUIBuilder initialisation3 = this;
				VariableDropdownDefinition object3 = new VariableDropdownDefinition();
				elementDefinition = object3;
				elementDefinition.VariableId = 60088;
				VariableDropdownDefinition variableDropdownDefinition2 = object3;
				variableDropdownDefinition2.Group = "101";
				// The Label dropdown 60088 sets Group but not AllowChangeType, which every other
				// variable dropdown here sets to true.
				ControlDefinition controlDefinition2 = (ControlDefinition)object3;
				controlDefinition2.Label = "Label";
				((ControlDefinition)object3).SuperTip = _60090;
				((ControlDefinition)object3).ValueBinding = "LabelBy";
				initialisation3._60088 = object3;
				ProcessControlAnalysisControllerUIBuilder initialisation4 = this;
				// This step ties Part0 to Part8 together: its seven children are read from fields
				// written in Part0, Part1, Part4, Part7 and this method, so all of those must have
				// run first.
				FixedPanelDefinition object4 = new FixedPanelDefinition();
				((LayoutDefinition)object4).Controls = new ElementDefinition[]
				{
					_60006,
					_60010,
					_60020,
					_60048,
					_60080,
					_60084,
					_60088
				};
				elementDefinition = object4;
				elementDefinition.VariableId = 60004;
				LayoutDefinition layoutDefinition = (LayoutDefinition)object4;
				layoutDefinition.LeftMargin = -1;
				layoutDefinition.ShowErrorsAfter = false;
				layoutDefinition.AnchorToBottom = false;
				initialisation4._60004 = object4;
				ProcessControlAnalysisControllerUIBuilder initialisation5 = this;
				object2 = new FormattedStringDefinition();
				formattedStringDefinition = object2;
				// Tooltip for the Xbar-R item created at the start of Part9.
				formattedStringDefinition.StringOnly = "Plot the mean and range of rational subgroups.";
				_60102 = object2;
			}

			/// <summary>
			/// Creates the first three chart type items; each pairs a display label and tooltip
			/// with a ShewhartTask.Types value held in _enumValue.
			/// </summary>
			internal void Part9()
			{
				// Item fields are numbered two below their tooltips, so _60100 uses _60102; each
				// tooltip must be assigned before the item that reads it.
				_60100 = new DropdownDefinition.Item
				{
					Label = "Xbar-R",
					SuperTip = _60102,
					_enumValue = VariableControlChartTask.ShewhartTask.Types.XbarR
				};
				_60106 = new FormattedStringDefinition
				{
					StringOnly = "Plot the mean and standard deviation of rational subgroups."
				};
				_60104 = new DropdownDefinition.Item
				{
					Label = "Xbar-S",
					SuperTip = _60106,
					_enumValue = VariableControlChartTask.ShewhartTask.Types.XbarS
				};
				_60110 = new FormattedStringDefinition
				{
					StringOnly = "Plot the mean of rational subgroups."
				};
				_60108 = new DropdownDefinition.Item
				{
					Label = "Xbar",
					SuperTip = _60110,
					_enumValue = VariableControlChartTask.ShewhartTask.Types.Xbar
				};
			}

			/// <summary>
			/// Creates items R and S and leaves tooltip _60122 ready for the I-MR item built at the
			/// start of Part11.
			/// </summary>
			internal void Part10()
			{
				_60114 = new FormattedStringDefinition
				{
					StringOnly = "Plot the range of rational subgroups."
				};
				_60112 = new DropdownDefinition.Item
				{
					Label = "R",
					SuperTip = _60114,
					_enumValue = VariableControlChartTask.ShewhartTask.Types.R
				};
				_60118 = new FormattedStringDefinition
				{
					StringOnly = "Plot the standard deviation of rational subgroups."
				};
				_60116 = new DropdownDefinition.Item
				{
					Label = "S",
					SuperTip = _60118,
					_enumValue = VariableControlChartTask.ShewhartTask.Types.S
				};
				_60122 = new FormattedStringDefinition
				{
					StringOnly = "Plot the individual observations and moving range of consecutive observations."
				};
			}

			internal void Part11()
			{
				_60120 = new DropdownDefinition.Item
				{
					Label = "I-MR",
					SuperTip = _60122,
					_enumValue = VariableControlChartTask.ShewhartTask.Types.IMR
				};
				_60126 = new FormattedStringDefinition
				{
					StringOnly = "Plot the individual observations."
				};
				_60124 = new DropdownDefinition.Item
				{
					Label = "I",
					SuperTip = _60126,
					_enumValue = VariableControlChartTask.ShewhartTask.Types.I
				};
				_60130 = new FormattedStringDefinition
				{
					StringOnly = "Plot the moving range of consecutive observations."
				};
				_60128 = new DropdownDefinition.Item
				{
					Label = "MR",
					SuperTip = _60130,
					_enumValue = VariableControlChartTask.ShewhartTask.Types.MR
				};
			}

			/// <summary>
			/// Gathers the eight items into chart type dropdown 60098, wraps it in layout 60096,
			/// and builds the moving range span spin edit 60136; these methods place neither 60096
			/// nor 60136 in panel 60004.
			/// </summary>
			internal void Part12()
			{
				_60132 = new FormattedStringDefinition
				{
					StringOnly = "Type of Shewhart control chart."
				};
				ProcessControlAnalysisControllerUIBuilder initialisation = this;
				DropdownDefinition @object = new DropdownDefinition();
				ElementDefinition elementDefinition = @object;
				elementDefinition.VariableId = 60098;
				DropdownDefinition dropdownDefinition = @object;
				// Wide item size is set only on this dropdown.
				dropdownDefinition.ItemSize = DropdownDefinition.ItemSizes.Wide;
				// Array order sets the listed order: Xbar-R, Xbar-S, Xbar, R, S, I-MR, I, MR. The
				// array reads fields from Part9 to Part11, so those must run first.
				dropdownDefinition.Items = new DropdownDefinition.Item[]
				{
					_60100,
					_60104,
					_60108,
					_60112,
					_60116,
					_60120,
					_60124,
					_60128
				};
				ControlDefinition controlDefinition = (ControlDefinition)@object;
				controlDefinition.Label = "Type";
				((ControlDefinition)@object).SuperTip = _60132;
				((ControlDefinition)@object).ValueBinding = "Type";
				initialisation._60098 = @object;
				ProcessControlAnalysisControllerUIBuilder initialisation2 = this;
				VerticalLayoutDefinition object2 = new VerticalLayoutDefinition();
				((LayoutDefinition)object2).Controls = new ElementDefinition[]
				{
					_60098
				};
				elementDefinition = object2;
				elementDefinition.VariableId = 60096;
				LayoutDefinition layoutDefinition = object2;
				layoutDefinition.LeftMargin = -1;
				layoutDefinition.ShowErrorsAfter = false;
				layoutDefinition.AnchorToBottom = false;
				initialisation2._60096 = object2;
				ProcessControlAnalysisControllerUIBuilder initialisation3 = this;
				FormattedStringDefinition object3 = new FormattedStringDefinition();
				FormattedStringDefinition formattedStringDefinition = object3;
				formattedStringDefinition.StringOnly = "Number of consecutive values in the moving range.";
				_60138 = object3;
				ProcessControlAnalysisControllerUIBuilder initialisation4 = this;
				EditNumericSpinDefinition object4 = new EditNumericSpinDefinition();
				elementDefinition = object4;
				elementDefinition.VariableId = 60136;
				EditStringDefinition editStringDefinition = object4;
				ControlDefinition controlDefinition2 = editStringDefinition;
				// Unlike the two sample size spin edits, which sit beside a labelled radio button,
				// this one carries its own Label, and it also sets Width 50 and the binding
				// "Span".
				controlDefinition2.Label = "Moving range span";
				((ControlDefinition)editStringDefinition).SuperTip = _60138;
				((ControlDefinition)editStringDefinition).Width = 50;
				((ControlDefinition)editStringDefinition).ValueBinding = "Span";
				initialisation4._60136 = object4;
			}
		}
		#endregion
	}
}
