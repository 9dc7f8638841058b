/*
 * Builds part of a declarative UI definition tree for a process control analysis dialog. The tree
 * holds two rule grids bound to "Rules", a reset checkbox, display checkboxes with tooltips,
 * separators, nested vertical layouts and a radio option. Part24 to Part29 each assign builder
 * fields, and later parts read fields assigned earlier. Part25 puts Part24's columns into the
 * first grid, and Part27 nests Part24's layout and separator. The parts must therefore run in
 * ascending order. An array initializer stores each field's reference as it is when that line
 * runs, so a field still null at that moment stays null inside the array.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class ProcessControlAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Places _60242 and _60246 side by side, then creates the separator and the first
			/// three columns of the first rules grid. Part25 and Part27 read the fields set here.
			/// </summary>
			internal void Part24()
			{
				_60240 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLeftRightAlignLayoutDefinition();
				_60240.VariableId = 60240;
				// The array keeps whatever _60242 and _60246 hold now. Assigning those fields
				// again after this line leaves this layout unchanged.
				_60240.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_60242,
					_60246};
				_60240.LeftMargin = -1;
				_60240.ShowErrorsAfter = false;
				_60240.AnchorToBottom = false;
				
				// A normal-size separator with no rule line. Part27 stacks it above the two grids.
				_60254 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
				_60254.VariableId = 60254;
				_60254.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Normal;
				_60254.Rule = false;
				
				// Read-only text column titled "#" that shows each row's Label. It starts 30 wide
				// and has a minimum width of 20.
				_60258 = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.TextGridColumnDefinition();
				_60258.VariableId = 60258;
				_60258.Title = "#";
				_60258.Fixed = false;
				_60258.Required = false;
				_60258.Width = 30;
				_60258.MinWidth = 20;
				_60258.MaxLength = 255;
				_60258.FillWeight = 0;
				_60258.AllowNegative = true;
				_60258.Value = "Label";
				_60258.ReadOnly = true;
				_60258.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Text;
				
				// Editable checkbox column for Enabled. Besides ReadOnly false, it names
				// "EnabledReadonly" as ReadOnlyProperty. The second grid's checkbox column does
				// the same.
				_60260 = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.CheckboxGridColumnDefinition();
				_60260.VariableId = 60260;
				_60260.AllowSelectAll = false;
				_60260.Title = " ";
				_60260.Fixed = false;
				_60260.Required = false;
				_60260.Width = 22;
				_60260.MinWidth = 20;
				_60260.MaxLength = 255;
				_60260.FillWeight = 0;
				_60260.AllowNegative = true;
				_60260.Value = "Enabled";
				_60260.ReadOnly = false;
				_60260.ReadOnlyProperty = "EnabledReadonly";
				_60260.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Checkbox;
				
				// In this grid the Run column is editable, rejects negatives and names
				// "RunLengthReadonly". Part26's Run column is fixed read-only and allows
				// negatives.
				_60262 = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericGridColumnDefinition();
				_60262.VariableId = 60262;
				_60262.Title = "Run";
				_60262.Fixed = false;
				_60262.Required = false;
				_60262.Width = 28;
				_60262.MinWidth = 20;
				_60262.MaxLength = 255;
				_60262.FillWeight = 0;
				_60262.AllowNegative = false;
				_60262.Value = "RunLength";
				_60262.ReadOnly = false;
				_60262.ReadOnlyProperty = "RunLengthReadonly";
				_60262.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Number;
			}
			
			/// <summary>
			/// Finishes the first grid's columns, assembles that grid from them and Part24's
			/// columns, then starts the second grid's columns. Part24 must have run first, or the
			/// column array gets nulls.
			/// </summary>
			internal void Part25()
			{
				// Editable Sigma column with negatives disallowed, matching the first grid's Run
				// column.
				_60264 = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericGridColumnDefinition();
				_60264.VariableId = 60264;
				_60264.Title = "Sigma";
				_60264.Fixed = false;
				_60264.Required = false;
				_60264.Width = 36;
				_60264.MinWidth = 20;
				_60264.MaxLength = 255;
				_60264.FillWeight = 0;
				_60264.AllowNegative = false;
				_60264.Value = "Sigma";
				_60264.ReadOnly = false;
				_60264.ReadOnlyProperty = "SigmaReadonly";
				_60264.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Number;
				
				_60266 = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.TextGridColumnDefinition();
				_60266.VariableId = 60266;
				_60266.Title = "Rule";
				_60266.Fixed = false;
				_60266.Required = false;
				// In each grid the Rule description column is the only one with Width 0. It still
				// keeps the shared MinWidth of 20.
				_60266.Width = 0;
				_60266.MinWidth = 20;
				_60266.MaxLength = 255;
				_60266.FillWeight = 0;
				_60266.AllowNegative = true;
				_60266.Value = "Description";
				_60266.ReadOnly = true;
				_60266.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Text;
				
				// Columns go into the array in the order Label, Enabled, RunLength, Sigma,
				// Description.
				_60256 = new IxmeRa.UI.Windows.XML.Elements.GridDefinition();
				_60256.ColumnsDefinition = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition[] {
						_60258,
						_60260,
						_60262,
						_60264,
						_60266};
				_60256.Height = 0;
				// MaxHeight and MaxItems of int.MaxValue put no practical cap on this grid.
				_60256.MaxHeight = int.MaxValue;
				_60256.HeightScale = IxmeRa.UI.Windows.XML.Elements.HeightScale.Normal;
				// Single-row adding and removing are off, while AllowRemoveAll is on. The second
				// grid copies these flags.
				_60256.AllowAdd = false;
				_60256.DeleteRemovesRow = false;
				_60256.AllowRemove = false;
				_60256.AllowRemoveAll = true;
				_60256.MaxItems = int.MaxValue;
				// Both grids use the same "Rules" value binding and differ only in which columns
				// can be edited.
				_60256.ValueBinding = "Rules";
				_60256.VariableId = 60256;
				_60256.ShowSelectionWhenFocussedOnly = false;
				_60256.AlwaysSelection = false;
				
				// The second grid's Label and Enabled columns match the first grid's settings.
				_60270 = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.TextGridColumnDefinition();
				_60270.VariableId = 60270;
				_60270.Title = "#";
				_60270.Fixed = false;
				_60270.Required = false;
				_60270.Width = 30;
				_60270.MinWidth = 20;
				_60270.MaxLength = 255;
				_60270.FillWeight = 0;
				_60270.AllowNegative = true;
				_60270.Value = "Label";
				_60270.ReadOnly = true;
				_60270.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Text;
				
				_60272 = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.CheckboxGridColumnDefinition();
				_60272.VariableId = 60272;
				_60272.AllowSelectAll = false;
				_60272.Title = " ";
				_60272.Fixed = false;
				_60272.Required = false;
				_60272.Width = 22;
				_60272.MinWidth = 20;
				_60272.MaxLength = 255;
				_60272.FillWeight = 0;
				_60272.AllowNegative = true;
				_60272.Value = "Enabled";
				_60272.ReadOnly = false;
				_60272.ReadOnlyProperty = "EnabledReadonly";
				_60272.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Checkbox;
			}
			
			/// <summary>
			/// Builds the second grid's read-only Run and Sigma columns and its Description column,
			/// then assembles the grid. It also prepares the tooltip text that Part27 needs.
			/// </summary>
			internal void Part26()
			{
				// Unlike the first grid, Run here is read-only, allows negatives and has no
				// ReadOnlyProperty.
				_60274 = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericGridColumnDefinition();
				_60274.VariableId = 60274;
				_60274.Title = "Run";
				_60274.Fixed = false;
				_60274.Required = false;
				_60274.Width = 28;
				_60274.MinWidth = 20;
				_60274.MaxLength = 255;
				_60274.FillWeight = 0;
				_60274.AllowNegative = true;
				_60274.Value = "RunLength";
				_60274.ReadOnly = true;
				_60274.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Number;
				
				_60276 = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericGridColumnDefinition();
				_60276.VariableId = 60276;
				_60276.Title = "Sigma";
				_60276.Fixed = false;
				_60276.Required = false;
				_60276.Width = 36;
				_60276.MinWidth = 20;
				_60276.MaxLength = 255;
				_60276.FillWeight = 0;
				_60276.AllowNegative = true;
				_60276.Value = "Sigma";
				_60276.ReadOnly = true;
				_60276.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Number;
				
				_60278 = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.TextGridColumnDefinition();
				_60278.VariableId = 60278;
				_60278.Title = "Rule";
				_60278.Fixed = false;
				_60278.Required = false;
				_60278.Width = 0;
				_60278.MinWidth = 20;
				_60278.MaxLength = 255;
				_60278.FillWeight = 0;
				_60278.AllowNegative = true;
				_60278.Value = "Description";
				_60278.ReadOnly = true;
				_60278.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Text;
				
				// The column array reads _60270 and _60272 from Part25, so Part25 must run before
				// this.
				_60268 = new IxmeRa.UI.Windows.XML.Elements.GridDefinition();
				_60268.ColumnsDefinition = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition[] {
						_60270,
						_60272,
						_60274,
						_60276,
						_60278};
				_60268.Height = 0;
				_60268.MaxHeight = int.MaxValue;
				_60268.HeightScale = IxmeRa.UI.Windows.XML.Elements.HeightScale.Normal;
				_60268.AllowAdd = false;
				_60268.DeleteRemovesRow = false;
				_60268.AllowRemove = false;
				_60268.AllowRemoveAll = true;
				_60268.MaxItems = int.MaxValue;
				_60268.ValueBinding = "Rules";
				_60268.VariableId = 60268;
				_60268.ShowSelectionWhenFocussedOnly = false;
				_60268.AlwaysSelection = false;
				
				// Tooltip for the reset checkbox. It must be assigned before Part27 reads _60282.
				_60282 = new IxmeRa.Stdlib.FormattedStringDefinition()
				{
					StringOnly = "Reset the state of all rules after an out-of-control condition. Useful when an out-of-control situation is followed by full remedial action before restarting the process."
				};
			}
			
			/// <summary>
			/// Attaches the reset checkbox to ResetAfterSignal and stacks the rules section. The
			/// section is then nested into the outer layout, followed by a large separator and the
			/// next tooltip.
			/// </summary>
			internal void Part27()
			{
				_60280 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
				_60280.Label = "Reset all rules after out-of-control signal";
				_60280.SuperTip = _60282;
				_60280.ValueBinding = "ResetAfterSignal";
				_60280.VariableId = 60280;
				
				_60252 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				// Stacks the separator, the first grid, the second grid and the reset checkbox,
				// top to bottom.
				_60252.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_60254,
					_60256,
					_60268,
					_60280};
				_60252.VariableId = 60252;
				_60252.LeftMargin = -1;
				_60252.ShowErrorsAfter = false;
				_60252.AnchorToBottom = false;
				
				// _60252 is built on the lines just above because this array copies its reference.
				// _60240 comes from Part24.
				_60236 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				_60236.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_60238,
					_60240,
					_60252};
				_60236.VariableId = 60236;
				_60236.LeftMargin = -1;
				_60236.ShowErrorsAfter = false;
				_60236.AnchorToBottom = false;
				
				// A large separator that draws a rule line. Only this separator in these parts
				// sets Rule to true.
				_60284 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
				_60284.VariableId = 60284;
				_60284.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Large;
				_60284.Rule = true;
				
				// Tooltip for the ShowProcessParameters checkbox that Part28 builds.
				_60290 = new IxmeRa.Stdlib.FormattedStringDefinition()
				{
					StringOnly = "Show the estimated process parameters."
				};
			}
			
			/// <summary>
			/// Builds the two display checkboxes, each with its tooltip. It then adds a small
			/// separator and the tooltip for Part29's checkbox.
			/// </summary>
			internal void Part28()
			{
				_60288 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
				_60288.Label = "Show process parameters";
				_60288.SuperTip = _60290;
				_60288.ValueBinding = "ShowProcessParameters";
				_60288.VariableId = 60288;
				
				// This tooltip is created before _60292 so that its SuperTip assignment reads an
				// assigned field.
				_60294 = new IxmeRa.Stdlib.FormattedStringDefinition()
				{
					StringOnly = "Show the values of the center line and control limits."
				};
				
				_60292 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
				_60292.Label = "Show process control statistics";
				_60292.SuperTip = _60294;
				_60292.ValueBinding = "ShowProcessControlStatistics";
				_60292.VariableId = 60292;
				
				_60296 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
				_60296.VariableId = 60296;
				_60296.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small;
				_60296.Rule = false;
				
				// Tooltip for the KnownProcessParameters checkbox that Part29 creates.
				_60300 = new IxmeRa.Stdlib.FormattedStringDefinition()
				{
					StringOnly = "Specify known process parameters for constructing the control chart."
				};
			}
			
			/// <summary>
			/// Binds the KnownProcessParameters checkbox and adds a normal separator. It then
			/// creates the "Constant" radio option with its tooltip, plus a second tooltip about
			/// per-phase parameters.
			/// </summary>
			internal void Part29()
			{
				_60298 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
				_60298.Label = "Known process parameters";
				_60298.SuperTip = _60300;
				_60298.ValueBinding = "KnownProcessParameters";
				_60298.VariableId = 60298;
				
				_60302 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
				_60302.VariableId = 60302;
				_60302.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Normal;
				_60302.Rule = false;
				
				_60308 = new IxmeRa.Stdlib.FormattedStringDefinition()
				{
					StringOnly = "Use the same process parameters for all phases / stages."
				};
				
				// Unlike the checkboxes above, this radio button sets no ValueBinding here, only a
				// label and a tooltip.
				_60306 = new IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition();
				_60306.VariableId = 60306;
				_60306.Label = "Constant";
				_60306.SuperTip = _60308;
				
				// Its text describes per-phase or per-stage parameters, the counterpart of the
				// "Constant" tooltip in _60308.
				_60312 = new IxmeRa.Stdlib.FormattedStringDefinition()
				{
					StringOnly = "Use different process parameters for each phase / stage."
				};
			}
		}
	}
}
