/*
 * Builds, step by step, the declarative definitions of the "Trueness" panel: a parameter-estimate
 * block, a bias hypothesis-test block and an allowable-bias block. Each step creates element
 * objects, sets their labels, tooltips and ValueBinding names, and stores each one in the field
 * whose number matches its VariableId. Child elements are built first, and later steps read those
 * fields to assemble layouts, so Part66 through Part74 must run in ascending order. Arrays of
 * controls copy the field references present when they are built, so a field still unassigned at
 * that moment stays null inside the array even if it is set afterwards.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
  
    public partial class Initialisation : Addin.IInitialisation
    {
		
		private sealed partial class MeasurementSystemAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Finishes the estimation-method row and creates the separator and difference-plot
			/// check box that Part67 places into the parameter-estimate layout.
			/// </summary>
			internal void Part66()
			{
				IxmeRa.UI.Windows.XML.Elements.DropdownDefinition methodDropdown = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
				
				methodDropdown.VariableId = 90668;
				methodDropdown.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal;
				// The dropdown offers a single item, _90670, which must already be assigned when
				// this runs; otherwise the array holds a null entry.
				methodDropdown.Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
					_90670
				};
				methodDropdown.Label = "Method";
				methodDropdown.SuperTip = _90672;
				// Bound to "ComputationMethod"; the selected item's enum value is the one the
				// bound property receives.
				methodDropdown.ValueBinding = "ComputationMethod";
				_90668 = methodDropdown;
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition methodLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				
				// Pairs the control in _90664, assigned before this method, with the dropdown just
				// stored in _90668; swapping the two statements above would capture a stale or
				// null _90668.
				methodLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_90664,
					_90668
				};
				methodLayout.VariableId = 90662;
				// Indents the row by 120, the same margin the significance-level row uses in
				// Part70.
				methodLayout.LeftMargin = 120;
				methodLayout.ShowErrorsAfter = false;
				methodLayout.AnchorToBottom = false;
				_90662 = methodLayout;
				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition differencePlotSeparator = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
				
				differencePlotSeparator.VariableId = 90674;
				differencePlotSeparator.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Medium;
				// A medium gap with Rule false. The separators that open the hypothesis-test and
				// allowable-bias sections use Large with Rule true instead.
				differencePlotSeparator.Rule = false;
				_90674 = differencePlotSeparator;
				// The supertip is created before the check box so that setting SuperTip reads a
				// non-null field.
				_90678 = new IxmeRa.Stdlib.FormattedStringDefinition() {
					StringOnly = "Plot the difference (mean of measured value - known value) against the known values."
				};
				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition differencePlotCheckBox = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
				
				differencePlotCheckBox.Label = "Difference plot";
				differencePlotCheckBox.SuperTip = _90678;
				differencePlotCheckBox.ValueBinding = "DifferencePlot";
				differencePlotCheckBox.VariableId = 90676;
				_90676 = differencePlotCheckBox;
			}

			/// <summary>
			/// Assembles the parameter-estimate layout from controls stored earlier, then starts
			/// the hypothesis-test section: its separator, its toggle check box and the t-test item
			/// that Part68 puts in a dropdown.
			/// </summary>
			internal void Part67()
			{
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition parameterEstimateLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				
				// Child order is display order. _90642, _90650 and _90652 come from earlier steps,
				// while _90662, _90674 and _90676 come from Part66.
				parameterEstimateLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_90642,
					_90650,
					_90652,
					_90662,
					_90674,
					_90676
				};
				parameterEstimateLayout.ValueBinding = "ParameterEstimate";
				parameterEstimateLayout.VariableId = 90640;
				parameterEstimateLayout.LeftMargin = -1;
				parameterEstimateLayout.ShowErrorsAfter = false;
				parameterEstimateLayout.AnchorToBottom = false;
				// _90640 later becomes the first control of the Trueness panel in Part74.
				_90640 = parameterEstimateLayout;
				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition hypothesisTestSeparator = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
				
				hypothesisTestSeparator.VariableId = 90680;
				hypothesisTestSeparator.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Large;
				hypothesisTestSeparator.Rule = true;
				_90680 = hypothesisTestSeparator;
				_90684 = new IxmeRa.Stdlib.FormattedStringDefinition() {
					StringOnly = "Test a hypothesis about the bias."
				};
				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition hypothesisTestCheckBox = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
				
				hypothesisTestCheckBox.Label = "Hypothesis test";
				hypothesisTestCheckBox.SuperTip = _90684;
				// The check box and the layout built in Part70 (_90686) both carry the binding
				// name "HypothesisTest".
				hypothesisTestCheckBox.ValueBinding = "HypothesisTest";
				hypothesisTestCheckBox.VariableId = 90682;
				_90682 = hypothesisTestCheckBox;
				// The item maps its label to BiasTask.TestIds.TTest; it is stored now and only
				// read when Part68 builds the test dropdown.
				_90690 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
					Label = "Student's t-test",
					_enumValue = Analyses.MSA.Tasks.Quantitative.BiasTask.TestIds.TTest
				};
			}

			/// <summary>
			/// Builds the test-selection dropdown and a one-control layout holding the
			/// detailed-statistics check box; both are placed into the hypothesis-test layout in
			/// Part70.
			/// </summary>
			internal void Part68()
			{
				_90692 = new IxmeRa.Stdlib.FormattedStringDefinition() {
					StringOnly = "Hypothesis test."
				};
				IxmeRa.UI.Windows.XML.Elements.DropdownDefinition testDropdown = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
				
				testDropdown.VariableId = 90688;
				testDropdown.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal;
				// As with the method dropdown, the list has exactly one entry, the t-test item
				// from Part67.
				testDropdown.Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
					_90690
				};
				testDropdown.Label = "Test";
				testDropdown.SuperTip = _90692;
				testDropdown.ValueBinding = "TestId";
				_90688 = testDropdown;
				_90698 = new IxmeRa.Stdlib.FormattedStringDefinition() {
					StringOnly = "Show detailed statistics for the hypothesis test."
				};
				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition showDetailCheckBox = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
				
				showDetailCheckBox.Label = "Detailed test statistics";
				showDetailCheckBox.SuperTip = _90698;
				showDetailCheckBox.ValueBinding = "ShowDetail";
				showDetailCheckBox.VariableId = 90696;
				_90696 = showDetailCheckBox;
				// Wrapping the single check box in its own vertical layout lets it be placed as
				// one element (_90694) among the hypothesis-test controls.
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition showDetailLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				
				showDetailLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_90696
				};
				showDetailLayout.VariableId = 90694;
				showDetailLayout.LeftMargin = -1;
				showDetailLayout.ShowErrorsAfter = false;
				showDetailLayout.AnchorToBottom = false;
				_90694 = showDetailLayout;
			}

			/// <summary>
			/// Creates the hypotheses dropdown and the significance-level field, plus the
			/// familywise tooltip that Part70 needs.
			/// </summary>
			internal void Part69()
			{
				_90702 = new IxmeRa.Stdlib.FormattedStringDefinition() {
					StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."
				};
				IxmeRa.UI.Windows.XML.Elements.DropdownDefinition hypothesesDropdown = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
				
				hypothesesDropdown.VariableId = 90700;
				// Unlike the other two dropdowns, this one gets no Items array. Instead it names
				// "H0H1Symbolic" and "H0H1Statements" as ItemLabel and ItemSupertip.
				hypothesesDropdown.ItemLabel = "H0H1Symbolic";
				hypothesesDropdown.ItemSupertip = "H0H1Statements";
				hypothesesDropdown.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal;
				hypothesesDropdown.Label = "Hypotheses";
				hypothesesDropdown.SuperTip = _90702;
				hypothesesDropdown.ValueBinding = "Hypotheses";
				_90700 = hypothesesDropdown;
				_90708 = new IxmeRa.Stdlib.FormattedStringDefinition() {
					StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. "
				};
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition significanceLevelEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
				
				significanceLevelEdit.VariableId = 90706;
				// Percent number type. The tooltip suggests 5% and 1% as typical inputs.
				significanceLevelEdit.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percent;
				significanceLevelEdit.Label = "Significance level";
				significanceLevelEdit.SuperTip = _90708;
				significanceLevelEdit.Width = 50;
				significanceLevelEdit.ValueBinding = "SignificanceLevel";
				_90706 = significanceLevelEdit;
				// _90712 is assigned here but consumed in Part70, so this method must run first.
				_90712 = new IxmeRa.Stdlib.FormattedStringDefinition() {
					StringOnly = "Adjust the significance level to achieve the desired familywise significance level across all hypothesis tests."
				};
			}

			/// <summary>
			/// Completes the hypothesis-test block and opens the allowable-bias section with its
			/// separator and first tooltip.
			/// </summary>
			internal void Part70()
			{
				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition familywiseCheckBox = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
				
				familywiseCheckBox.Label = "Familywise error rate";
				familywiseCheckBox.SuperTip = _90712;
				// The visible label reads "Familywise error rate", but the bound property is
				// "BonferroniCorrection".
				familywiseCheckBox.ValueBinding = "BonferroniCorrection";
				familywiseCheckBox.VariableId = 90710;
				_90710 = familywiseCheckBox;
				IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition significanceLayout = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
				
				significanceLayout.VariableId = 90704;
				// Horizontal row: significance-level field, then the familywise check box, spaced
				// by Gap 10.
				significanceLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_90706,
					_90710
				};
				significanceLayout.Gap = 10;
				significanceLayout.LeftMargin = 120;
				// This row sets ShowErrorsAfter to true, whereas the enclosing vertical layouts
				// set it to false.
				significanceLayout.ShowErrorsAfter = true;
				significanceLayout.AnchorToBottom = false;
				_90704 = significanceLayout;
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition hypothesisTestLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				
				// Display order is test dropdown, detail check box, hypotheses dropdown, then the
				// significance row.
				hypothesisTestLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_90688,
					_90694,
					_90700,
					_90704
				};
				hypothesisTestLayout.ValueBinding = "HypothesisTest";
				hypothesisTestLayout.VariableId = 90686;
				hypothesisTestLayout.LeftMargin = -1;
				hypothesisTestLayout.ShowErrorsAfter = false;
				hypothesisTestLayout.AnchorToBottom = false;
				_90686 = hypothesisTestLayout;
				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition allowableSeparator = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
				
				allowableSeparator.VariableId = 90714;
				allowableSeparator.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Large;
				allowableSeparator.Rule = true;
				_90714 = allowableSeparator;
				// Tooltip for the "Not specified" radio button created in Part71.
				_90722 = new IxmeRa.Stdlib.FormattedStringDefinition() {
					StringOnly = "Do not compare against an allowable bias."
				};
			}

			/// <summary>
			/// Builds the three radio buttons for the allowable-bias type. Part72 groups them into
			/// one horizontal layout.
			/// </summary>
			internal void Part71()
			{
				// None of the radio buttons sets a ValueBinding; the binding "Type" is placed on
				// the layout that contains them.
				IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition notSpecifiedRadio = new IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition();
				
				notSpecifiedRadio.VariableId = 90720;
				notSpecifiedRadio.Label = "Not specified";
				notSpecifiedRadio.SuperTip = _90722;
				_90720 = notSpecifiedRadio;
				_90726 = new IxmeRa.Stdlib.FormattedStringDefinition() {
					StringOnly = "Use the same allowable bias across the entire measuring interval."
				};
				IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition acrossIntervalRadio = new IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition();
				
				acrossIntervalRadio.VariableId = 90724;
				acrossIntervalRadio.Label = "Across measuring interval";
				acrossIntervalRadio.SuperTip = _90726;
				_90724 = acrossIntervalRadio;
				_90730 = new IxmeRa.Stdlib.FormattedStringDefinition() {
					StringOnly = "Use a different allowable bias each discrete level of measurement."
				};
				IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition eachLevelRadio = new IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition();
				
				eachLevelRadio.VariableId = 90728;
				eachLevelRadio.Label = "Each level";
				eachLevelRadio.SuperTip = _90730;
				_90728 = eachLevelRadio;
			}

			/// <summary>
			/// Groups the radio buttons and builds the absolute and relative bias fields that
			/// Part73 places on one row.
			/// </summary>
			internal void Part72()
			{
				IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition allowableTypeLayout = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
				
				allowableTypeLayout.VariableId = 90718;
				allowableTypeLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_90720,
					_90724,
					_90728
				};
				allowableTypeLayout.Label = "Allowable bias";
				allowableTypeLayout.ValueBinding = "Type";
				allowableTypeLayout.LeftMargin = 0;
				allowableTypeLayout.ShowErrorsAfter = true;
				allowableTypeLayout.AnchorToBottom = false;
				_90718 = allowableTypeLayout;
				_90736 = new IxmeRa.Stdlib.FormattedStringDefinition() {
					StringOnly = "Allowable bias in absolute measurement units."
				};
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition absoluteEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
				
				absoluteEdit.VariableId = 90734;
				absoluteEdit.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Numeric;
				// Negative input is disallowed for both the absolute field and the relative field.
				absoluteEdit.AllowNegative = false;
				absoluteEdit.Label = "Absolute";
				absoluteEdit.SuperTip = _90736;
				absoluteEdit.Width = 50;
				absoluteEdit.ValueBinding = "Absolute";
				_90734 = absoluteEdit;
				_90740 = new IxmeRa.Stdlib.FormattedStringDefinition() {
					StringOnly = "Allowable bias in relative units."
				};
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition relativeEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
				
				relativeEdit.VariableId = 90738;
				// Relative bias is entered as a percent; absolute bias uses the plain Numeric
				// type.
				relativeEdit.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percent;
				relativeEdit.AllowNegative = false;
				relativeEdit.Label = "Relative";
				relativeEdit.SuperTip = _90740;
				relativeEdit.Width = 50;
				relativeEdit.ValueBinding = "Relative";
				_90738 = relativeEdit;
			}

			/// <summary>
			/// Builds the single-goal row and a per-level grid of goals, each wrapped so Part74 can
			/// add them to the allowable-bias layout.
			/// </summary>
			internal void Part73()
			{
				IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition goalLayout = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
				
				goalLayout.VariableId = 90732;
				goalLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_90734,
					_90738
				};
				// The absolute and relative fields sit under the binding name "Goal", offset by a
				// left margin of 60.
				goalLayout.ValueBinding = "Goal";
				goalLayout.LeftMargin = 60;
				goalLayout.ShowErrorsAfter = true;
				goalLayout.AnchorToBottom = false;
				_90732 = goalLayout;
				IxmeRa.UI.Windows.XML.Elements.GridDefinition.TextGridColumnDefinition levelColumn = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.TextGridColumnDefinition();
				
				levelColumn.VariableId = 90746;
				levelColumn.Title = "Level";
				levelColumn.Fixed = false;
				levelColumn.Required = false;
				levelColumn.Width = 0;
				levelColumn.MinWidth = 20;
				levelColumn.MaxLength = 255;
				levelColumn.FillWeight = 0;
				levelColumn.AllowNegative = true;
				// The level column shows the "ID" value of each row, is read-only and is typed as
				// a numeric label.
				levelColumn.Value = "ID";
				levelColumn.ReadOnly = true;
				levelColumn.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.NumericLabel;
				_90746 = levelColumn;
				IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericOrPercentGridColumnDefinition goalColumn = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericOrPercentGridColumnDefinition();
				
				goalColumn.VariableId = 90748;
				// The goal column accepts either a number or a percent in one cell, rejects
				// negatives and is editable.
				goalColumn.Title = "Absolute / Relative";
				goalColumn.Fixed = false;
				goalColumn.Required = false;
				goalColumn.Width = 120;
				goalColumn.MinWidth = 20;
				goalColumn.MaxLength = 255;
				goalColumn.FillWeight = 0;
				goalColumn.AllowNegative = false;
				goalColumn.Value = "Goal";
				goalColumn.ReadOnly = false;
				goalColumn.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.NumericOrPercent;
				_90748 = goalColumn;
				IxmeRa.UI.Windows.XML.Elements.GridDefinition levelGoalsGrid = new IxmeRa.UI.Windows.XML.Elements.GridDefinition();
				
				levelGoalsGrid.ColumnsDefinition = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition[] {
					_90746,
					_90748
				};
				// Height 0 with MaxHeight set to int.MaxValue (2147483647); MaxItems uses the same
				// value.
				levelGoalsGrid.Height = 0;
				levelGoalsGrid.MaxHeight = 2147483647;
				levelGoalsGrid.HeightScale = IxmeRa.UI.Windows.XML.Elements.HeightScale.None;
				// Rows cannot be added or removed one by one, but AllowRemoveAll is true.
				levelGoalsGrid.AllowAdd = false;
				levelGoalsGrid.DeleteRemovesRow = false;
				levelGoalsGrid.AllowRemove = false;
				levelGoalsGrid.AllowRemoveAll = true;
				levelGoalsGrid.MaxItems = 2147483647;
				// The grid's rows come from the "LevelGoals" binding.
				levelGoalsGrid.ValueBinding = "LevelGoals";
				levelGoalsGrid.VariableId = 90744;
				levelGoalsGrid.ShowSelectionWhenFocussedOnly = false;
				levelGoalsGrid.AlwaysSelection = false;
				_90744 = levelGoalsGrid;
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition levelGoalsLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				
				levelGoalsLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_90744
				};
				levelGoalsLayout.VariableId = 90742;
				levelGoalsLayout.LeftMargin = -1;
				levelGoalsLayout.ShowErrorsAfter = false;
				levelGoalsLayout.AnchorToBottom = false;
				_90742 = levelGoalsLayout;
			}

			/// <summary>
			/// Assembles the allowable-bias layout and the Trueness collapsible panel, then creates
			/// a linear-difference estimator item and two tooltips.
			/// </summary>
			internal void Part74()
			{
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition allowableLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				
				// Type selector, single-goal row, then the per-level grid, all built in Part72 and
				// Part73.
				allowableLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_90718,
					_90732,
					_90742
				};
				allowableLayout.ValueBinding = "Allowable";
				allowableLayout.VariableId = 90716;
				allowableLayout.LeftMargin = -1;
				allowableLayout.ShowErrorsAfter = false;
				allowableLayout.AnchorToBottom = false;
				_90716 = allowableLayout;
				IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition truenessPanel = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition();
				
				truenessPanel.Caption = "Trueness";
				// The panel stacks the six section pieces in this order: parameter estimate,
				// separator, hypothesis-test check box, hypothesis-test layout, separator,
				// allowable bias.
				truenessPanel.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
					_90640,
					_90680,
					_90682,
					_90686,
					_90714,
					_90716
				};
				truenessPanel.ValueBinding = "Trueness";
				truenessPanel.VariableId = 90638;
				truenessPanel.LeftMargin = -1;
				truenessPanel.ShowErrorsAfter = false;
				truenessPanel.AnchorToBottom = false;
				_90638 = truenessPanel;
				_90758 = new IxmeRa.Stdlib.FormattedStringDefinition() {
					StringOnly = "Difference between the mean measured value and linear fit."
				};
				// The item maps its label to BiasTask.Estimators.LinearDifference and uses _90758,
				// created just above, as its tooltip. No method here places it in a dropdown.
				_90756 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
					Label = "Fit difference (Y@sub@mean@/sub@ - Y@sub@linear@/sub@)",
					SuperTip = _90758,
					_enumValue = Analyses.MSA.Tasks.Quantitative.BiasTask.Estimators.LinearDifference
				};
				// Assigned here but not read by any of Part66 to Part74.
				_90760 = new IxmeRa.Stdlib.FormattedStringDefinition() {
					StringOnly = "Estimator of linearity"
				};
			}
		}
	}
}
