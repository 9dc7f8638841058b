/*
 * Builds the element definitions for a dialog section that combines chart categories: a Combine
 * choice row ending in a Custom option, two blocks each pairing a percent field with a name field,
 * a categories grid with Reset, Split and Merge buttons, and a custom-colors check box, followed
 * by rows for sorting by a key plot and keeping a category at the end. Each method stores its
 * definitions in fields, and later definitions put earlier fields into their Controls or
 * ColumnsDefinition arrays. The methods must therefore run in numeric order, since a field read
 * before it is set puts null into the array. Controls link to view-model properties by name
 * through ValueBinding.
 */
using System;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : global::IxmeRa.ExcelAddin.Addin.IInitialisation
	{
		private sealed partial class ParetoAnalysisControllerUIBuilder
		{
			internal void Part14()
			{
				// The tooltip string is built first because the radio button below takes it as its
				// SuperTip, and the same string-then-control order holds throughout.
				_70156 = new FormattedStringDefinition() { StringOnly = "Combine categories manually." };
				_70154 = new RadioGroupDefinition.RadioButtonDefinition() { VariableId = 70154, Label = "Custom", SuperTip = _70156 };
				// Gathers four radio buttons into the Combine row bound to CombineCriteria; _70154
				// is set just above, and the other three must already be set when this runs.
				_70140 = new HorizontalLayoutDefinition() { VariableId = 70140, Controls = new ElementDefinition[] { _70142, _70146, _70150, _70154 }, Label = "Combine", ValueBinding = "CombineCriteria", LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false };
				_70158 = new SeparatorDefinition() { VariableId = 70158, Size = SeparatorDefinition.Sizes.Half, Rule = false };
				// Percent-typed threshold bound to CombineValue; Part15 places it in _70160, so
				// Part15 must follow this method.
				_70162 = new EditNumericDefinition() { VariableId = 70162, NumberType = EditNumericDefinition.NumberTypes.Percent, Label = "Less than value / %", Width = 60, ValueBinding = "CombineValue" };
			}
			internal void Part15()
			{
				_70166 = new FormattedStringDefinition() { StringOnly = "Name of the new category." };
				_70164 = new EditDefinition() { VariableId = 70164, Label = "Name", SuperTip = _70166, Width = 180, ValueBinding = "CombinedLabel" };

				// Indented by a left margin of 120, unlike the -1 used by the other layouts here,
				// and holds the threshold from Part14 and the name field just above.
				_70160 = new VerticalLayoutDefinition() { Controls = new ElementDefinition[] { _70162, _70164 }, VariableId = 70160, LeftMargin = 120, ShowErrorsAfter = false, AnchorToBottom = false };

				// This second block binds to the same CombineValue and CombinedLabel properties as
				// the first, so both blocks show and edit one pair of values.
				_70170 = new EditNumericDefinition() { VariableId = 70170, NumberType = EditNumericDefinition.NumberTypes.Percent, Label = "Categories / %", Width = 60, ValueBinding = "CombineValue" };
				// Created here because _70172 in Part16 reads it as its SuperTip.
				_70174 = new FormattedStringDefinition() { StringOnly = "Name of the new category." };
			}
			internal void Part16()
			{
				_70172 = new EditDefinition() { VariableId = 70172, Label = "Name", SuperTip = _70174, Width = 180, ValueBinding = "CombinedLabel" };

				_70168 = new VerticalLayoutDefinition() { Controls = new ElementDefinition[] { _70170, _70172 }, VariableId = 70168, LeftMargin = 120, ShowErrorsAfter = false, AnchorToBottom = false };
				// Shows each row's Label and is editable unless the expression !HasLabel holds for
				// that row.
				_70180 = new GridDefinition.TextGridColumnDefinition() { VariableId = 70180, Title = "Name", Fixed = false, Required = false, Width = 0, MinWidth = 20, MaxLength = 255, FillWeight = 40, AllowNegative = true, Value = "Label", ReadOnly = false, ReadOnlyProperty = "!HasLabel", Type = GridDefinition.GridColumnDefinition.Types.Text };
				// Read-only column showing each row's DescribeCodings value; its fill weight of 60
				// against the Name column's 40 sets how the two share width.
				_70182 = new GridDefinition.TextGridColumnDefinition() { VariableId = 70182, Title = "Categories", Fixed = false, Required = false, Width = 0, MinWidth = 20, MaxLength = 255, FillWeight = 60, AllowNegative = true, Value = "DescribeCodings", ReadOnly = true, Type = GridDefinition.GridColumnDefinition.Types.Text };
				// Color column with a fixed width of 45 and no fill weight; editing a cell uses
				// the named popup editor control on the row's Style value.
				_70184 = new GridDefinition.PopupColumnDefinition() { VariableId = 70184, EditorControl = "Controls.ColorSelectorPopupControl", Title = "Color", Fixed = false, Required = false, Width = 45, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "Style", ReadOnly = false, Type = GridDefinition.GridColumnDefinition.Types.Popup };
			}
			internal void Part17()
			{
				_70186 = new FormattedStringDefinition() { StringOnly = "" };
				// Grid bound to CombinedCategories: rows cannot be added or removed one at a time,
				// only all at once, and its height is left to the stretchable scale with no upper
				// bound.
				_70178 = new GridDefinition()
				{
					ColumnsDefinition = new GridDefinition.GridColumnDefinition[] { _70180, _70182, _70184 },
					Height = 0,
					MaxHeight = int.MaxValue,
					HeightScale = HeightScale.Stretchable,
					AllowAdd = false,
					DeleteRemovesRow = false,
					AllowRemove = false,
					AllowRemoveAll = true,
					MaxItems = int.MaxValue,
					Label = "Categories",
					SuperTip = _70186,
					ValueBinding = "CombinedCategories",
					VariableId = 70178,
					ShowSelectionWhenFocussedOnly = false,
					AlwaysSelection = false
				};

				_70192 = new FormattedStringDefinition() { StringOnly = "Reset all the categories." };
				// The Reset, Split and Merge buttons carry no binding here; Part18 lays them out
				// together.
				_70190 = new ButtonDefinition() { VariableId = 70190, Label = "Reset", SuperTip = _70192, Width = 60 };
				_70196 = new FormattedStringDefinition() { StringOnly = "Split the merge categories into individual categories." };
			}
			internal void Part18()
			{
				_70194 = new ButtonDefinition() { VariableId = 70194, Label = "Split", SuperTip = _70196, Width = 60 };
				_70200 = new FormattedStringDefinition() { StringOnly = "Merge the selected categories together." };
				_70198 = new ButtonDefinition() { VariableId = 70198, Label = "Merge", SuperTip = _70200, Width = 60 };
				// Right-aligned row of the three buttons, which _70176 places under the grid.
				_70188 = new HorizontalRightAlignLayoutDefinition() { VariableId = 70188, Controls = new ElementDefinition[] { _70190, _70194, _70198 }, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
				_70176 = new VerticalLayoutDefinition() { Controls = new ElementDefinition[] { _70178, _70188 }, VariableId = 70176, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
			}
			internal void Part19()
			{
				_70204 = new FormattedStringDefinition() { StringOnly = "Assign custom colors to the categories." };
				// Binds to the CustomStyles member reached through CombinedCategories, the same
				// object the grid binds to.
				_70202 = new CheckBoxDefinition() { Label = "Assign colors", SuperTip = _70204, ValueBinding = "CombinedCategories.CustomStyles", VariableId = 70202 };

				// Assembles the whole combine section in display order; every field listed must be
				// set by this point, which running Part14 through Part19 in order ensures.
				_70138 = new VerticalLayoutDefinition() { Controls = new ElementDefinition[] { _70140, _70158, _70160, _70168, _70176, _70202 }, VariableId = 70138, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
				// Full-width separator with a rule, unlike the half-size one without a rule inside
				// the section.
				_70206 = new SeparatorDefinition() { VariableId = 70206, Size = SeparatorDefinition.Sizes.Whole, Rule = true };
				_70214 = new FormattedStringDefinition() { StringOnly = "Sort all plots by a key plot." };
			}
			internal void Part20()
			{
				_70212 = new CheckBoxDefinition() { Label = "Sort all by same key", SuperTip = _70214, ValueBinding = "KeyPlot", VariableId = 70212 };
				_70218 = new FormattedStringDefinition() { StringOnly = "" };
				// Both key dropdowns use width 99 and large items; this one binds to KeyX and the
				// other to KeyX2.
				_70216 = new DropdownDefinition() { VariableId = 70216, ItemSize = DropdownDefinition.ItemSizes.Large, SuperTip = _70218, Width = 99, ValueBinding = "KeyX" };

				_70222 = new FormattedStringDefinition() { StringOnly = "" };
				_70220 = new DropdownDefinition() { VariableId = 70220, ItemSize = DropdownDefinition.ItemSizes.Large, SuperTip = _70222, Width = 99, ValueBinding = "KeyX2" };
			}
			internal void Part21()
			{
				// Puts the key check box and both dropdowns in one row with a gap of 5, with
				// errors shown after the row.
				_70210 = new HorizontalLayoutDefinition() { VariableId = 70210, Controls = new ElementDefinition[] { _70212, _70216, _70220 }, Gap = 5, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false };
				_70228 = new FormattedStringDefinition() { StringOnly = "Keep the combined category at the end of the list." };
				_70226 = new CheckBoxDefinition() { Label = "Keep combined category at end", SuperTip = _70228, ValueBinding = "LockLastCategory", VariableId = 70226 };
				_70232 = new FormattedStringDefinition() { StringOnly = "Keep a specific category at the end of the list." };
				// Both end-of-list check boxes bind to LockLastCategory, so they read and write
				// the same property.
				_70230 = new CheckBoxDefinition() { Label = "Keep specific category at end", SuperTip = _70232, ValueBinding = "LockLastCategory", VariableId = 70230 };
			}
			internal void Part22()
			{
				_70236 = new FormattedStringDefinition() { StringOnly = "Category to keep at end of list." };
				_70234 = new DropdownDefinition() { VariableId = 70234, ItemSize = DropdownDefinition.ItemSizes.Large, SuperTip = _70236, ValueBinding = "LastCategory" };
				_70240 = new FormattedStringDefinition() { StringOnly = "Category to keep at end of list." };
				// Unlike _70234, which binds LastCategory, this dropdown binds
				// LastCombinedCategory and shows each item's Label.
				_70238 = new DropdownDefinition() { VariableId = 70238, ItemLabel = "Label", ItemSize = DropdownDefinition.ItemSizes.Large, SuperTip = _70240, ValueBinding = "LastCombinedCategory" };
				// Row joining both check boxes and both dropdowns; Part21 must run first because
				// it sets the two check boxes.
				_70224 = new HorizontalLayoutDefinition() { VariableId = 70224, Controls = new ElementDefinition[] { _70226, _70230, _70234, _70238 }, Gap = 5, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false };
			}
		}
	}
}
