/*
 * Builds part of a declarative dialog definition for a precision hypothesis test. Each method
 * creates element definitions (grid columns, grids, layouts, numeric edits, a check box, radio
 * buttons, separators and tooltip strings), sets their properties and stores each one in a field
 * named after its VariableId. Later methods build containers by reading those fields, so the
 * methods share state only through the fields and must run in order: Part40 reads what Part39
 * stores, Part42 reads results of Part40 and Part41, and Part43 reads the button Part42 creates.
 * Binding strings such as "LevelGoals", "SignificanceLevel" and "Type" tie the controls to named
 * values.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using static IxmeRa.ExcelAddin.Addin;

	public partial class Initialisation : IInitialisation
	{
		private sealed partial class MeasurementSystemAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Creates five numeric-or-percent grid columns and stores them in _90410 through
			/// _90418. Part40 places them in slots 2 to 6 of the level goals grid, so this method
			/// has to run first or those slots receive null. All five share width 120, minimum
			/// width 20, a 255 character limit, negative values allowed and editing enabled. They
			/// differ only in VariableId, Title and the Value string.
			/// </summary>
			internal void Part39()
			{
				IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericOrPercentGridColumnDefinition withinColumn = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericOrPercentGridColumnDefinition();
				withinColumn.FillWeight = 0;
				withinColumn.VariableId = 90410;
				withinColumn.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.NumericOrPercent;
				withinColumn.Title = "Within SD / CV";
				withinColumn.Fixed = false;
				withinColumn.Required = false;
				withinColumn.Width = 120;
				withinColumn.MinWidth = 20;
				withinColumn.MaxLength = 255;
				withinColumn.AllowNegative = true;
				// The within and repeatability columns take "Goal2", while the total, laboratory
				// and reproducibility columns take "Goal". In grid order the columns therefore
				// alternate between the two names.
				withinColumn.Value = "Goal2";
				withinColumn.ReadOnly = false;
				this._90410 = withinColumn;
				IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericOrPercentGridColumnDefinition totalColumn = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericOrPercentGridColumnDefinition();
				totalColumn.FillWeight = 0;
				totalColumn.VariableId = 90412;
				totalColumn.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.NumericOrPercent;
				totalColumn.Title = "Total SD / CV";
				totalColumn.Fixed = false;
				totalColumn.Required = false;
				totalColumn.Width = 120;
				totalColumn.MinWidth = 20;
				totalColumn.MaxLength = 255;
				totalColumn.AllowNegative = true;
				totalColumn.Value = "Goal";
				totalColumn.ReadOnly = false;
				this._90412 = totalColumn;
				IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericOrPercentGridColumnDefinition repeatabilityColumn = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericOrPercentGridColumnDefinition();
				repeatabilityColumn.FillWeight = 0;
				repeatabilityColumn.VariableId = 90414;
				repeatabilityColumn.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.NumericOrPercent;
				repeatabilityColumn.Title = "Repeatability SD / CV";
				repeatabilityColumn.Fixed = false;
				repeatabilityColumn.Required = false;
				repeatabilityColumn.Width = 120;
				repeatabilityColumn.MinWidth = 20;
				repeatabilityColumn.MaxLength = 255;
				repeatabilityColumn.AllowNegative = true;
				repeatabilityColumn.Value = "Goal2";
				repeatabilityColumn.ReadOnly = false;
				this._90414 = repeatabilityColumn;
				IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericOrPercentGridColumnDefinition laboratoryColumn = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericOrPercentGridColumnDefinition();
				laboratoryColumn.FillWeight = 0;
				laboratoryColumn.VariableId = 90416;
				laboratoryColumn.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.NumericOrPercent;
				laboratoryColumn.Title = "Laboratory SD / CV";
				laboratoryColumn.Fixed = false;
				laboratoryColumn.Required = false;
				laboratoryColumn.Width = 120;
				laboratoryColumn.MinWidth = 20;
				laboratoryColumn.MaxLength = 255;
				laboratoryColumn.AllowNegative = true;
				laboratoryColumn.Value = "Goal";
				laboratoryColumn.ReadOnly = false;
				this._90416 = laboratoryColumn;
				// Has the same title as the column in _90414, but a distinct VariableId 90418 and
				// its own field, so the grid holds both as separate columns.
				IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericOrPercentGridColumnDefinition secondRepeatabilityColumn = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericOrPercentGridColumnDefinition();
				secondRepeatabilityColumn.FillWeight = 0;
				secondRepeatabilityColumn.VariableId = 90418;
				secondRepeatabilityColumn.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.NumericOrPercent;
				secondRepeatabilityColumn.Title = "Repeatability SD / CV";
				secondRepeatabilityColumn.Fixed = false;
				secondRepeatabilityColumn.Required = false;
				secondRepeatabilityColumn.Width = 120;
				secondRepeatabilityColumn.MinWidth = 20;
				secondRepeatabilityColumn.MaxLength = 255;
				secondRepeatabilityColumn.AllowNegative = true;
				secondRepeatabilityColumn.Value = "Goal2";
				secondRepeatabilityColumn.ReadOnly = false;
				this._90418 = secondRepeatabilityColumn;
			}
			
			/// <summary>
			/// Finishes the level goals grid and nests it, from the inside out, in the layouts
			/// bound to "Hypothesized". The order is grid _90404, then layout _90402 holding it,
			/// then _90376 holding _90378 and _90402, then _90374 holding _90376. Each container is
			/// built after its children are stored, because a Controls array keeps the reference a
			/// field held when it was read. A later assignment to that field would not reach the
			/// array.
			/// </summary>
			internal void Part40()
			{
				IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericOrPercentGridColumnDefinition reproducibilityColumn = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericOrPercentGridColumnDefinition();
				reproducibilityColumn.FillWeight = 0;
				reproducibilityColumn.VariableId = 90420;
				reproducibilityColumn.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.NumericOrPercent;
				reproducibilityColumn.Title = "Reproducibility SD / CV";
				reproducibilityColumn.Fixed = false;
				reproducibilityColumn.Required = false;
				reproducibilityColumn.Width = 120;
				reproducibilityColumn.MinWidth = 20;
				reproducibilityColumn.MaxLength = 255;
				reproducibilityColumn.AllowNegative = true;
				reproducibilityColumn.Value = "Goal";
				reproducibilityColumn.ReadOnly = false;
				this._90420 = reproducibilityColumn;
				// Bound to "LevelGoals", which is the same binding the two-column each-level grid
				// in Part44 uses.
				IxmeRa.UI.Windows.XML.Elements.GridDefinition levelGoalsGrid = new IxmeRa.UI.Windows.XML.Elements.GridDefinition();
				levelGoalsGrid.ValueBinding = "LevelGoals";
				levelGoalsGrid.VariableId = 90404;
				// The array length must match the eight assignments below, and the running index
				// ends at 8. Adding a column without enlarging the array throws
				// IndexOutOfRangeException. Removing an assignment leaves a trailing null slot.
				levelGoalsGrid.ColumnsDefinition = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition[8];
				{
					int index = 0;
					// _90406 and _90408 must already hold their columns when this runs. The other
					// six slots come from Part39 and from the reproducibility column just built
					// above.
					levelGoalsGrid.ColumnsDefinition[index] = this._90406;
					index++;
					levelGoalsGrid.ColumnsDefinition[index] = this._90408;
					index++;
					levelGoalsGrid.ColumnsDefinition[index] = this._90410;
					index++;
					levelGoalsGrid.ColumnsDefinition[index] = this._90412;
					index++;
					levelGoalsGrid.ColumnsDefinition[index] = this._90414;
					index++;
					levelGoalsGrid.ColumnsDefinition[index] = this._90416;
					index++;
					levelGoalsGrid.ColumnsDefinition[index] = this._90418;
					index++;
					levelGoalsGrid.ColumnsDefinition[index] = this._90420;
					index++;
				}
				levelGoalsGrid.Height = 0;
				// MaxHeight here, and MaxItems below, use int.MaxValue (2147483647), the largest
				// value these int properties can hold.
				levelGoalsGrid.MaxHeight = 2147483647;
				levelGoalsGrid.HeightScale = IxmeRa.UI.Windows.XML.Elements.HeightScale.None;
				// AllowAdd and AllowRemove are false while AllowRemoveAll is true. Part44 repeats
				// this same set of flags on its grid, so a change meant for both grids has to be
				// made in both places.
				levelGoalsGrid.AllowAdd = false;
				levelGoalsGrid.DeleteRemovesRow = false;
				levelGoalsGrid.AllowRemove = false;
				levelGoalsGrid.AllowRemoveAll = true;
				levelGoalsGrid.MaxItems = 2147483647;
				levelGoalsGrid.ShowSelectionWhenFocussedOnly = false;
				levelGoalsGrid.AlwaysSelection = false;
				this._90404 = levelGoalsGrid;
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition levelGoalsLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				levelGoalsLayout.VariableId = 90402;
				levelGoalsLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[1];
				levelGoalsLayout.Controls[0] = this._90404;
				levelGoalsLayout.LeftMargin = -1;
				levelGoalsLayout.ShowErrorsAfter = false;
				levelGoalsLayout.AnchorToBottom = false;
				this._90402 = levelGoalsLayout;
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition hypothesizedContentLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				hypothesizedContentLayout.VariableId = 90376;
				hypothesizedContentLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[2];
				// _90378 is read here and must be set before this method runs. It comes before the
				// level goals layout because children are stored in array order.
				hypothesizedContentLayout.Controls[0] = this._90378;
				hypothesizedContentLayout.Controls[1] = this._90402;
				hypothesizedContentLayout.LeftMargin = -1;
				hypothesizedContentLayout.ShowErrorsAfter = false;
				hypothesizedContentLayout.AnchorToBottom = false;
				this._90376 = hypothesizedContentLayout;
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition hypothesizedLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				// Only the outermost of the three nested vertical layouts carries a ValueBinding
				// ("Hypothesized"). The two inner layouts have none.
				hypothesizedLayout.ValueBinding = "Hypothesized";
				hypothesizedLayout.VariableId = 90374;
				hypothesizedLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[1];
				hypothesizedLayout.Controls[0] = this._90376;
				hypothesizedLayout.LeftMargin = -1;
				hypothesizedLayout.ShowErrorsAfter = false;
				hypothesizedLayout.AnchorToBottom = false;
				this._90374 = hypothesizedLayout;
			}
			
			/// <summary>
			/// Creates the parts of the significance row: a small separator without a rule, the
			/// significance level edit with its tooltip, and the familywise check box with its
			/// tooltip. Nothing is assembled here. Part42 reads _90422, _90426 and _90430, so this
			/// method must run before it.
			/// </summary>
			internal void Part41()
			{
				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition separator = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
				separator.VariableId = 90422;
				separator.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small;
				separator.Rule = false;
				this._90422 = separator;
				// Each tooltip text is stored in its own field (_90428, _90432) and then attached
				// through SuperTip. It therefore has to exist before the control that refers to
				// it.
				this._90428 = new IxmeRa.Stdlib.FormattedStringDefinition();
				this._90428.StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it" +
					" is true. Typical significance levels are 5% for statistically significant, and" +
					" 1% for highly statistically significant. ";
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition significanceLevelEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
				significanceLevelEdit.VariableId = 90426;
				// Uses the percent number type, matching the tooltip, which speaks of levels such
				// as 5% and 1%.
				significanceLevelEdit.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percent;
				significanceLevelEdit.Label = "Significance level";
				significanceLevelEdit.SuperTip = this._90428;
				significanceLevelEdit.Width = 50;
				significanceLevelEdit.ValueBinding = "SignificanceLevel";
				this._90426 = significanceLevelEdit;
				this._90432 = new IxmeRa.Stdlib.FormattedStringDefinition();
				this._90432.StringOnly = "Adjust the significance level to achieve the desired familywise significance le" +
					"vel across all hypothesis tests.";
				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition familywiseCheckBox = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
				familywiseCheckBox.Label = "Familywise error rate";
				familywiseCheckBox.SuperTip = this._90432;
				// The label and tooltip speak of a familywise error rate, while the bound value is
				// named "BonferroniCorrection". The binding name, not the label, links the check
				// box to its value.
				familywiseCheckBox.ValueBinding = "BonferroniCorrection";
				familywiseCheckBox.VariableId = 90430;
				this._90430 = familywiseCheckBox;
			}
			
			/// <summary>
			/// Assembles the significance row and the whole "HypothesisTest" layout, then starts
			/// the allowable imprecision section with a large ruled separator and the first radio
			/// button. It reads _90426 and _90430 from Part41, _90374 from Part40 and _90422 from
			/// Part41. It also reads _90356, _90364 and _90370, which must already be set.
			/// </summary>
			internal void Part42()
			{
				IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition significanceLayout = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
				significanceLayout.VariableId = 90424;
				significanceLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[2];
				significanceLayout.Controls[0] = this._90426;
				significanceLayout.Controls[1] = this._90430;
				// A gap of 10 separates the edit from the check box. LeftMargin 120 and
				// ShowErrorsAfter true differ from the vertical layouts in this file, which use
				// LeftMargin -1 and ShowErrorsAfter false.
				significanceLayout.Gap = 10;
				significanceLayout.LeftMargin = 120;
				significanceLayout.ShowErrorsAfter = true;
				significanceLayout.AnchorToBottom = false;
				this._90424 = significanceLayout;
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition hypothesisTestLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				hypothesisTestLayout.ValueBinding = "HypothesisTest";
				hypothesisTestLayout.VariableId = 90354;
				// Holds six children in a fixed order: three earlier sections, the hypothesized
				// block from Part40, the small separator, and the significance row built just
				// above. The array size has to change together with the number of assignments.
				hypothesisTestLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[6];
				hypothesisTestLayout.Controls[0] = this._90356;
				hypothesisTestLayout.Controls[1] = this._90364;
				hypothesisTestLayout.Controls[2] = this._90370;
				hypothesisTestLayout.Controls[3] = this._90374;
				hypothesisTestLayout.Controls[4] = this._90422;
				hypothesisTestLayout.Controls[5] = this._90424;
				hypothesisTestLayout.LeftMargin = -1;
				hypothesisTestLayout.ShowErrorsAfter = false;
				hypothesisTestLayout.AnchorToBottom = false;
				this._90354 = hypothesisTestLayout;
				// This separator is large and drawn with a rule, unlike the small unruled
				// separator placed in the hypothesis test layout.
				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition ruleSeparator = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
				ruleSeparator.VariableId = 90434;
				ruleSeparator.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Large;
				ruleSeparator.Rule = true;
				this._90434 = ruleSeparator;
				this._90442 = new IxmeRa.Stdlib.FormattedStringDefinition();
				this._90442.StringOnly = "Do not compare against an allowable imprecision SD / CV.";
				// The first of three radio buttons that Part43 groups under "Allowable
				// imprecision". It is stored in _90440 for that step.
				IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition notSpecifiedButton = new IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition();
				notSpecifiedButton.VariableId = 90440;
				notSpecifiedButton.Label = "Not specified";
				notSpecifiedButton.SuperTip = this._90442;
				this._90440 = notSpecifiedButton;
			}
			
			/// <summary>
			/// Builds the other two radio buttons with their tooltips and the horizontal layout
			/// that groups all three. Position in the Controls array sets their order: Not
			/// specified, Across measuring interval, Each level.
			/// </summary>
			internal void Part43()
			{
				this._90446 = new IxmeRa.Stdlib.FormattedStringDefinition();
				this._90446.StringOnly = "Use the same allowable imprecision SD / CV across the entire measuring interval" +
					".";
				IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition acrossIntervalButton = new IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition();
				acrossIntervalButton.VariableId = 90444;
				acrossIntervalButton.Label = "Across measuring interval";
				acrossIntervalButton.SuperTip = this._90446;
				this._90444 = acrossIntervalButton;
				this._90450 = new IxmeRa.Stdlib.FormattedStringDefinition();
				this._90450.StringOnly = "Use a different allowable imprecision SD / CV for each discrete level of measur" +
					"ement.";
				IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition eachLevelButton = new IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition();
				eachLevelButton.VariableId = 90448;
				eachLevelButton.Label = "Each level";
				eachLevelButton.SuperTip = this._90450;
				this._90448 = eachLevelButton;
				IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition allowableImprecisionLayout = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
				allowableImprecisionLayout.VariableId = 90438;
				allowableImprecisionLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[3];
				allowableImprecisionLayout.Controls[0] = this._90440;
				allowableImprecisionLayout.Controls[1] = this._90444;
				allowableImprecisionLayout.Controls[2] = this._90448;
				allowableImprecisionLayout.Label = "Allowable imprecision";
				// The "Type" binding sits on the layout rather than on the buttons. Each button
				// here sets only VariableId, Label and SuperTip.
				allowableImprecisionLayout.ValueBinding = "Type";
				allowableImprecisionLayout.LeftMargin = 0;
				allowableImprecisionLayout.ShowErrorsAfter = true;
				allowableImprecisionLayout.AnchorToBottom = false;
				this._90438 = allowableImprecisionLayout;
			}
			
			/// <summary>
			/// Builds the inputs for the two non-default choices. One is a single SD / CV edit
			/// bound to "Goal.Value" inside a layout with LeftMargin 60. The other is a two-column
			/// grid bound to "LevelGoals", with a read-only level column and an editable goal
			/// column. The layout and grid are stored in _90454 and _90460, and this method does
			/// not place either in a parent.
			/// </summary>
			internal void Part44()
			{
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition goalEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
				goalEdit.VariableId = 90456;
				goalEdit.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.NumericOrPercent;
				goalEdit.Label = "SD / CV";
				goalEdit.Width = 50;
				// The binding path "Goal.Value" is dotted, unlike the grid columns, which use
				// plain names such as "Goal".
				goalEdit.ValueBinding = "Goal.Value";
				this._90456 = goalEdit;
				IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition goalLayout = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
				goalLayout.VariableId = 90454;
				goalLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[1];
				goalLayout.Controls[0] = this._90456;
				goalLayout.LeftMargin = 60;
				goalLayout.ShowErrorsAfter = true;
				goalLayout.AnchorToBottom = false;
				this._90454 = goalLayout;
				IxmeRa.UI.Windows.XML.Elements.GridDefinition.TextGridColumnDefinition levelColumn = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.TextGridColumnDefinition();
				levelColumn.FillWeight = 0;
				levelColumn.VariableId = 90462;
				levelColumn.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Text;
				levelColumn.Title = "Level";
				levelColumn.Fixed = false;
				levelColumn.Required = false;
				// Width is 0 here, while the numeric columns use 120. FillWeight stays 0, as on
				// every column in this file.
				levelColumn.Width = 0;
				levelColumn.MinWidth = 20;
				levelColumn.MaxLength = 255;
				levelColumn.AllowNegative = true;
				levelColumn.Value = "ID";
				// This is the only read-only column in the file. It shows the row's "ID" value,
				// while the SD / CV column next to it stays editable.
				levelColumn.ReadOnly = true;
				this._90462 = levelColumn;
				IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericOrPercentGridColumnDefinition goalColumn = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericOrPercentGridColumnDefinition();
				goalColumn.FillWeight = 0;
				goalColumn.VariableId = 90464;
				goalColumn.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.NumericOrPercent;
				goalColumn.Title = "SD / CV";
				goalColumn.Fixed = false;
				goalColumn.Required = false;
				goalColumn.Width = 120;
				goalColumn.MinWidth = 20;
				goalColumn.MaxLength = 255;
				goalColumn.AllowNegative = true;
				goalColumn.Value = "Goal";
				goalColumn.ReadOnly = false;
				this._90464 = goalColumn;
				IxmeRa.UI.Windows.XML.Elements.GridDefinition eachLevelGrid = new IxmeRa.UI.Windows.XML.Elements.GridDefinition();
				// Uses the same "LevelGoals" binding as the eight-column grid in Part40. Both
				// grids name the same value, but this one shows only the level and a single goal
				// column.
				eachLevelGrid.ValueBinding = "LevelGoals";
				eachLevelGrid.VariableId = 90460;
				eachLevelGrid.ColumnsDefinition = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition[2];
				eachLevelGrid.ColumnsDefinition[0] = this._90462;
				eachLevelGrid.ColumnsDefinition[1] = this._90464;
				eachLevelGrid.Height = 0;
				eachLevelGrid.MaxHeight = 2147483647;
				eachLevelGrid.HeightScale = IxmeRa.UI.Windows.XML.Elements.HeightScale.None;
				eachLevelGrid.AllowAdd = false;
				eachLevelGrid.DeleteRemovesRow = false;
				eachLevelGrid.AllowRemove = false;
				eachLevelGrid.AllowRemoveAll = true;
				eachLevelGrid.MaxItems = 2147483647;
				eachLevelGrid.ShowSelectionWhenFocussedOnly = false;
				eachLevelGrid.AlwaysSelection = false;
				this._90460 = eachLevelGrid;
			}
		}
	}
}
