#region
using IxmeRa.Addin;
using IxmeRa.Analyses.MethodComparison;
using IxmeRa.Core;
using IxmeRa.Core.Analysis;
using IxmeRa.Core.XML;
using IxmeRa.ExcelAddin.Presentation.Tasks.MethodComparison;
using IxmeRa.ExcelAddin.Presentation.Tasks.Settings;
using IxmeRa.Services;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Builder;
using IxmeRa.UI.Windows.XML.Elements;
#endregion

namespace IxmeRa.ExcelAddin.Initialisation
{
    /// <summary>
    /// Ixmera initialisation. 
    /// </summary>
    public partial class Initialisation : IInitialisation
    {
       private sealed partial class MethodComparisonAnalysisControllerUIBuilder
        {
            /// <summary>
            /// The parts must run in numeric order, because later parts read fields that earlier
            /// ones assign. Part1, for example, reads the tooltip this._80018 that Part0 set. If
            /// the order changes, those SuperTip and Controls references are null when the
            /// definitions are built.
            /// </summary>
            internal void Part0()
            {
                var _80008 = new ButtonDefinition { VariableId = 80008 };

                this._80008 = _80008;
                var _80006 = new HorizontalLayoutDefinition { VariableId = 80006, Controls = new ElementDefinition[] { _80008 }, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false };

                this._80006 = _80006;
                var _80014 = new FormattedStringDefinition { StringOnly = "Variable to analyze." };

                this._80014 = _80014;
                var _80012 = new VariableDropdownDefinition { VariableId = 80012, Group = "0", AllowChangeType = true, Label = "Y", SuperTip = this._80014, ValueBinding = "Y" };

                this._80012 = _80012;
                var _80018 = new FormattedStringDefinition { StringOnly = "Each item (subject / sample)." };

                this._80018 = _80018;
            }

            internal void Part1()
            {
                var _80016 = new VariableDropdownDefinition { VariableId = 80016, Group = "0", AllowChangeType = true, Label = "Item", SuperTip = this._80018, ValueBinding = "Subject" };

                this._80016 = _80016;
                var _80022 = new FormattedStringDefinition { StringOnly = "Method (measurement procedure / laboratory)." };

                this._80022 = _80022;
                var _80020 = new VariableDropdownDefinition { VariableId = 80020, Group = "0", AllowChangeType = true, Label = "Method", SuperTip = this._80022, ValueBinding = "Method" };

                this._80020 = _80020;
                // The layout takes the three Group "0" dropdowns from fields, so Part0 and this
                // part must already have assigned them.
                var _80010 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { this._80012, this._80016, this._80020 }, VariableId = 80010, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };

                this._80010 = _80010;
                var _80028 = new FormattedStringDefinition { StringOnly = "Variable to analyze." };

                this._80028 = _80028;
            }

            internal void Part2()
            {
                var _80026 = new VariableDropdownDefinition { VariableId = 80026, Group = "1", AllowChangeType = true, Label = "X (Reference / Comparative)", SuperTip = this._80028, ValueBinding = "Y0" };

                this._80026 = _80026;
                var _80032 = new FormattedStringDefinition { StringOnly = "Variable to analyze." };

                this._80032 = _80032;
                var _80030 = new VariableDropdownDefinition { VariableId = 80030, Group = "1", AllowChangeType = true, Label = "Y (Test / New)", SuperTip = this._80032, ValueBinding = "Y1" };

                this._80030 = _80030;
                var _80036 = new FormattedStringDefinition { StringOnly = "Each item (subject / sample)." };

                this._80036 = _80036;
                // This binds to "Subject" like the Group "0" item dropdown, so both groups write
                // the same setting. Unlike that dropdown, AllowNone lets the item be left empty
                // here.
                var _80034 = new VariableDropdownDefinition { VariableId = 80034, Group = "1", AllowNone = true, AllowChangeType = true, Label = "Item (optional)", SuperTip = this._80036, ValueBinding = "Subject" };

                this._80034 = _80034;
            }

            internal void Part3()
            {
                var _80040 = new FormattedStringDefinition { StringOnly = "Optional. Frequency of occurrences of each pair of responses.\r\n\r\nUse if you have frequency form data." };

                this._80040 = _80040;
                var _80038 = new VariableDropdownDefinition { VariableId = 80038, Group = "1", AllowNone = true, AllowChangeType = true, Label = "Frequency (optional)", SuperTip = this._80040, ValueBinding = "Frequency" };

                this._80038 = _80038;
                // The order of this array sets the on-screen order: X, then Y, then item, then
                // frequency.
                var _80024 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { this._80026, this._80030, this._80034, this._80038 }, VariableId = 80024, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };

                this._80024 = _80024;
                // The replicate radio buttons carry no ValueBinding of their own. The choice is
                // bound once through "ReplicateMethod" on the enclosing layout.
                var _80044 = new RadioGroupDefinition.RadioButtonDefinition { VariableId = 80044, Label = "1st X, 1st Y" };

                this._80044 = _80044;
                var _80046 = new RadioGroupDefinition.RadioButtonDefinition { VariableId = 80046, Label = "Mean X, 1st Y" };

                this._80046 = _80046;
            }

            internal void Part4()
            {
                var _80048 = new RadioGroupDefinition.RadioButtonDefinition { VariableId = 80048, Label = "Mean X, Mean Y" };

                this._80048 = _80048;
                // A LeftMargin of 60 indents the replicate options, while the other layouts use
                // -1.
                var _80042 = new HorizontalLayoutDefinition { VariableId = 80042, Controls = new ElementDefinition[] { this._80044, this._80046, this._80048 }, Label = "Replicates", ValueBinding = "ReplicateMethod", LeftMargin = 60, ShowErrorsAfter = true, AnchorToBottom = false };

                this._80042 = _80042;
                var _80054 = new FormattedStringDefinition { StringOnly = "Color and symbol for each point on the plots." };

                this._80054 = _80054;
                // Group "101" puts the style and label dropdowns in a set of their own, apart from
                // the data-role groups "0" and "1".
                var _80052 = new VariableDropdownDefinition { VariableId = 80052, Group = "101", AllowChangeType = true, Label = "Group / Color / Symbol", SuperTip = this._80054, ValueBinding = "StyleBy" };

                this._80052 = _80052;
                var _80060 = new FormattedStringDefinition { StringOnly = "Restrict analysis to a specific group of the grouping variable." };

                this._80060 = _80060;
            }

            internal void Part5()
            {
                // The checkbox binds to "ShowRestrictToGroup" and the group picker binds to
                // "RestrictToGroup". Enabling the option and choosing the group are therefore kept
                // as separate values.
                var _80058 = new CheckBoxDefinition { Label = "Restrict fit to group", SuperTip = this._80060, ValueBinding = "ShowRestrictToGroup", VariableId = 80058 };

                this._80058 = _80058;
                var _80064 = new FormattedStringDefinition { StringOnly = "Group to restrict analysis to." };

                this._80064 = _80064;
                var _80062 = new DropdownDefinition { VariableId = 80062, ItemSize = DropdownDefinition.ItemSizes.Small, SuperTip = this._80064, ValueBinding = "RestrictToGroup" };

                this._80062 = _80062;
                // The checkbox and picker share one row bound to "TasksQuantitative", and Gap = 2
                // spaces them apart.
                var _80056 = new HorizontalLayoutDefinition { VariableId = 80056, Controls = new ElementDefinition[] { this._80058, this._80062 }, ValueBinding = "TasksQuantitative", Gap = 2, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false };

                this._80056 = _80056;
                var _80068 = new FormattedStringDefinition { StringOnly = "Label for each point on plots." };

                this._80068 = _80068;
            }

            internal void Part6()
            {
                // Unlike the other variable dropdowns, this one does not set AllowChangeType or
                // AllowNone.
                var _80066 = new VariableDropdownDefinition { VariableId = 80066, Group = "101", Label = "Label", SuperTip = this._80068, ValueBinding = "LabelBy" };

                this._80066 = _80066;
                var _80050 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { this._80052, this._80056, this._80066 }, VariableId = 80050, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };

                this._80050 = _80050;
                // Rule = false gives vertical space only, with no drawn line.
                var _80072 = new SeparatorDefinition { VariableId = 80072, Size = SeparatorDefinition.Sizes.Medium, Rule = false };

                this._80072 = _80072;
                // The grid columns read left to right as lower operator, lower bound, "To", upper
                // operator, upper bound and a show checkbox. Each column is bound through Value to
                // the matching row field.
                var _80076 = new GridDefinition.ListGridColumnDefinition { VariableId = 80076, Title = "", Fixed = false, Required = false, Width = 40, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "OperatorLower", ReadOnly = false, Type = GridDefinition.GridColumnDefinition.Types.List };

                this._80076 = _80076;
                // Width 0 with FillWeight 1 lets this column share the leftover width. The
                // upper-bound column has the same weight, so the two bounds split that space 1:1.
                // Fixed-width columns use FillWeight 0 instead.
                var _80078 = new GridDefinition.NumericGridColumnDefinition { VariableId = 80078, Title = "Lower", Fixed = false, Required = false, Width = 0, MinWidth = 20, MaxLength = 255, FillWeight = 1, AllowNegative = true, Value = "MeasuringIntervalLower", ReadOnly = false, Type = GridDefinition.GridColumnDefinition.Types.Numeric };

                this._80078 = _80078;
            }

            internal void Part7()
            {
                // This text column is titled only through its bound value "To" and carries no
                // header title.
                var _80080 = new GridDefinition.TextGridColumnDefinition { VariableId = 80080, Title = "", Fixed = false, Required = false, Width = 20, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "To", ReadOnly = false, Type = GridDefinition.GridColumnDefinition.Types.Text };

                this._80080 = _80080;
                var _80082 = new GridDefinition.ListGridColumnDefinition { VariableId = 80082, Title = "", Fixed = false, Required = false, Width = 40, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "OperatorUpper", ReadOnly = false, Type = GridDefinition.GridColumnDefinition.Types.List };

                this._80082 = _80082;
                var _80084 = new GridDefinition.NumericGridColumnDefinition { VariableId = 80084, Title = "Upper", Fixed = false, Required = false, Width = 0, MinWidth = 20, MaxLength = 255, FillWeight = 1, AllowNegative = true, Value = "MeasuringIntervalUpper", ReadOnly = false, Type = GridDefinition.GridColumnDefinition.Types.Numeric };

                this._80084 = _80084;
                // AllowSelectAll = false means rows are shown or hidden one by one, with no header
                // toggle.
                var _80086 = new GridDefinition.CheckboxGridColumnDefinition { VariableId = 80086, AllowSelectAll = false, Title = "", Fixed = false, Required = false, Width = 30, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "Show", ReadOnly = false, Type = GridDefinition.GridColumnDefinition.Types.Checkbox };

                this._80086 = _80086;
                // This is the tooltip text for the measuring-interval grid, created ahead of the
                // grid that references it.
                var _80088 = new FormattedStringDefinition { StringOnly = "Measuring interval and partitions where there is a fixed relationship between the methods." };

                this._80088 = _80088;
            }
        }
    }
}
