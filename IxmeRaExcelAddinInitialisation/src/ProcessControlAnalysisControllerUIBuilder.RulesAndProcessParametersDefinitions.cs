/*
 * Builds the definition objects for part of a process control dialog: two grids of rules bound to
 * Rules, a checkbox for resetting rules after a signal, checkboxes for showing parameters and
 * statistics, and the controls for known process parameters. Each PartNNN method stores new
 * definitions in fields of the builder, and later methods read fields that earlier ones set. So
 * Part111 and Part112 must run before Part113, and Part115 before Part116. In each case the
 * tooltip text is created before the control that takes it as SuperTip. Containers are built after
 * their children, because their Controls arrays copy the child references at construction.
 */
using Addin = IxmeRa.ExcelAddin;
using IxmeRa.Core;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
	// Initialisation class for addin.
	public partial class Initialisation : Addin.IInitialisation
	{
		/// <summary>
		/// Contains a mapping from Process Control controller to UI XML.
		/// </summary>
		private sealed partial class ProcessControlAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Builds the editable rules grid. The Enabled, Run and Sigma columns all have ReadOnly
			/// false, and each names its own ReadOnlyProperty (EnabledReadonly, RunLengthReadonly,
			/// SigmaReadonly). Run and Sigma also set AllowNegative to false.
			/// </summary>
			internal void Part111()
			{
				_61124 = new GridDefinition.CheckboxGridColumnDefinition { VariableId = 61124, AllowSelectAll = false, Title = " ", Fixed = false, Required = false, Width = 22, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "Enabled", ReadOnly = false, ReadOnlyProperty = "EnabledReadonly", Type = GridDefinition.GridColumnDefinition.Types.Boolean };
				_61126 = new GridDefinition.NumericGridColumnDefinition { VariableId = 61126, Title = "Run", Fixed = false, Required = false, Width = 28, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = false, Value = "RunLength", ReadOnly = false, ReadOnlyProperty = "RunLengthReadonly", Type = GridDefinition.GridColumnDefinition.Types.Integer };
				_61128 = new GridDefinition.NumericGridColumnDefinition { VariableId = 61128, Title = "Sigma", Fixed = false, Required = false, Width = 36, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = false, Value = "Sigma", ReadOnly = false, ReadOnlyProperty = "SigmaReadonly", Type = GridDefinition.GridColumnDefinition.Types.Integer };
				// The Rule column is read-only text bound to Description, and it is the only
				// column here with Width 0.
				_61130 = new GridDefinition.TextGridColumnDefinition { VariableId = 61130, Title = "Rule", Fixed = false, Required = false, Width = 0, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "Description", ReadOnly = true, Type = GridDefinition.GridColumnDefinition.Types.String };
				// The columns array also reads _61122, which no method here assigns. The array
				// copies the reference it holds at this moment, so that field must already be set
				// when Part111 runs.
				_61120 = new GridDefinition
				{
					ColumnsDefinition = new GridDefinition.GridColumnDefinition[] { _61122, _61124, _61126, _61128, _61130 },
					Height = 0,
					MaxHeight = int.MaxValue,
					HeightScale = HeightScale.Small,
					AllowAdd = false,
					DeleteRemovesRow = false,
					AllowRemove = false,
					AllowRemoveAll = true,
					MaxItems = int.MaxValue,
					ValueBinding = "Rules",
					VariableId = 61120,
					ShowSelectionWhenFocussedOnly = false,
					AlwaysSelection = false
				};
			}

			/// <summary>
			/// Builds the columns for a second rules grid. It starts with a read-only "#" column
			/// bound to Label, and Run and Sigma are ReadOnly with no ReadOnlyProperty, so the
			/// Enabled checkbox is the only editable column.
			/// </summary>
			internal void Part112()
			{
				_61134 = new GridDefinition.TextGridColumnDefinition { VariableId = 61134, Title = "#", Fixed = false, Required = false, Width = 30, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "Label", ReadOnly = true, Type = GridDefinition.GridColumnDefinition.Types.String };
				_61136 = new GridDefinition.CheckboxGridColumnDefinition { VariableId = 61136, AllowSelectAll = false, Title = " ", Fixed = false, Required = false, Width = 22, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "Enabled", ReadOnly = false, ReadOnlyProperty = "EnabledReadonly", Type = GridDefinition.GridColumnDefinition.Types.Boolean };
				_61138 = new GridDefinition.NumericGridColumnDefinition { VariableId = 61138, Title = "Run", Fixed = false, Required = false, Width = 28, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "RunLength", ReadOnly = true, Type = GridDefinition.GridColumnDefinition.Types.Integer };
				_61140 = new GridDefinition.NumericGridColumnDefinition { VariableId = 61140, Title = "Sigma", Fixed = false, Required = false, Width = 36, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "Sigma", ReadOnly = true, Type = GridDefinition.GridColumnDefinition.Types.Integer };
				_61142 = new GridDefinition.TextGridColumnDefinition { VariableId = 61142, Title = "Rule", Fixed = false, Required = false, Width = 0, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "Description", ReadOnly = true, Type = GridDefinition.GridColumnDefinition.Types.String };
			}

			internal void Part113()
			{
				// Uses the five columns from Part112 and otherwise has the same settings as the
				// grid from Part111. Both bind to the Rules name but offer different editable
				// columns.
				_61132 = new GridDefinition
				{
					ColumnsDefinition = new GridDefinition.GridColumnDefinition[] { _61134, _61136, _61138, _61140, _61142 },
					Height = 0,
					MaxHeight = int.MaxValue,
					HeightScale = HeightScale.Small,
					AllowAdd = false,
					DeleteRemovesRow = false,
					AllowRemove = false,
					AllowRemoveAll = true,
					MaxItems = int.MaxValue,
					ValueBinding = "Rules",
					VariableId = 61132,
					ShowSelectionWhenFocussedOnly = false,
					AlwaysSelection = false
				};
				_61146 = new FormattedStringDefinition { StringOnly = "Reset the state of all rules after an out-of-control condition. Useful when an out-of-control situation is followed by full remedial action before restarting the process." };
				// The reset option binds to ResetAfterSignal, with the longer explanation shown as
				// its SuperTip.
				_61144 = new CheckBoxDefinition { VariableId = 61144, Label = "Reset all rules after out-of-control signal", SuperTip = _61146, ValueBinding = "ResetAfterSignal" };
				// Stacks _61118, both rule grids and the reset checkbox vertically. _61118 is read
				// here but assigned by no method here, so it must be set before Part113 runs.
				_61116 = new VerticalLayoutDefinition { VariableId = 61116, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false, Controls = new ElementDefinition[] { _61118, _61120, _61132, _61144 } };
				// Must come after _61116, because it nests that layout as its last child after
				// _61104 and _61106.
				_61102 = new VerticalLayoutDefinition { VariableId = 61102, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false, Controls = new ElementDefinition[] { _61104, _61106, _61116 } };
			}

			internal void Part114()
			{
				// A small separator that draws a rule, ahead of the two display checkboxes below.
				_61148 = new SeparatorDefinition { VariableId = 61148, Size = SeparatorDefinition.Sizes.Small, Rule = true };
				_61154 = new FormattedStringDefinition { StringOnly = "Show the estimated process parameters." };
				_61152 = new CheckBoxDefinition { VariableId = 61152, Label = "Show process parameters", SuperTip = _61154, ValueBinding = "ShowProcessParameters" };
				_61158 = new FormattedStringDefinition { StringOnly = "Show the values of the center line and control limits." };
				// The process parameters and process control statistics options bind to
				// ShowProcessParameters and ShowProcessControlStatistics.
				_61156 = new CheckBoxDefinition { VariableId = 61156, Label = "Show process control statistics", SuperTip = _61158, ValueBinding = "ShowProcessControlStatistics" };
			}

			internal void Part115()
			{
				// Unlike the ruled separator in Part114, this one has size None and no rule.
				_61160 = new SeparatorDefinition { VariableId = 61160, Size = SeparatorDefinition.Sizes.None, Rule = false };
				_61164 = new FormattedStringDefinition { StringOnly = "Specify known process parameters for construing the control chart." };
				_61162 = new CheckBoxDefinition { VariableId = 61162, Label = "Known process parameters", SuperTip = _61164, ValueBinding = "KnownProcessParameters" };
				// A tiny separator with no rule between the known-parameters checkbox and the
				// options that follow.
				_61166 = new SeparatorDefinition { VariableId = 61166, Size = SeparatorDefinition.Sizes.Tiny, Rule = false };
				// This tooltip is stored here and first used in Part116 as the SuperTip of the
				// Constant radio button, so Part115 must run before Part116.
				_61172 = new FormattedStringDefinition { StringOnly = "Use the same process parameters for all phases / stages." };
			}

			internal void Part116()
			{
				_61170 = new RadioGroupDefinition.RadioButtonDefinition { VariableId = 61170, Label = "Constant", SuperTip = _61172 };
				_61176 = new FormattedStringDefinition { StringOnly = "Use different process parameters for each phase / stage." };
				_61174 = new RadioGroupDefinition.RadioButtonDefinition { VariableId = 61174, Label = "Vary for each process change", SuperTip = _61176 };
				// The ProcessParameterType binding sits on the horizontal layout rather than on
				// either radio button, so Constant and Vary share that one value. ShowErrorsAfter
				// is true here, while the vertical layouts above set it to false.
				_61168 = new HorizontalLayoutDefinition { VariableId = 61168, Controls = new ElementDefinition[] { _61170, _61174 }, ValueBinding = "ProcessParameterType", LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false };
				_61182 = new FormattedStringDefinition { StringOnly = "Known proportion of non-conforming units." };
			}
		} // ProcessControlAnalysisControllerUIBuilder
	} // Initialisation
} // IxmeRa.ExcelAddin.Initialisation
