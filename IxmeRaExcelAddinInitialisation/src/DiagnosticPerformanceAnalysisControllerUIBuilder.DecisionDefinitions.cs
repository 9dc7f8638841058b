/*
 * Builds the element definitions for a collapsible "Decision" panel and stores each one in a
 * numbered field of the builder. The panel holds check boxes, dropdowns, numeric edits, separators
 * and layouts. Each PartNN method creates a batch of elements, and later methods place the fields
 * filled by earlier ones into arrays, so Part46 through Part56 must run in ascending order. Some
 * methods also create the tooltip text used by the next method, such as _100492 in Part47 and
 * _100512 in Part49. Part56 finishes by putting the finished panel, together with three other
 * panels already held in fields, into the task list stored in _100120.
 */
using static IxmeRa.ExcelAddin.Addin;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : IInitialisation
	{
		sealed partial class DiagnosticPerformanceAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Builds the two check boxes for the decision-plot indices and stacks them in one
			/// vertical layout. The layout array reads _100472 and _100476, so both must be
			/// assigned before it is built.
			/// </summary>
			internal void Part46()
			{
				// Tooltip text is created before its check box because the check box stores a
				// reference to it in SuperTip.
				_100474 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Show Youden’s index on the decision plot."
				};
				// The local is only another name for this, so the assignment below writes into the
				// builder's own field; the same pattern repeats for every element in this file.
				DiagnosticPerformanceAnalysisControllerUIBuilder youdenOwner = this;
				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition youdenCheckBox = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
				youdenCheckBox.Label = "Youden's index";
				youdenCheckBox.SuperTip = _100474;
				youdenCheckBox.ValueBinding = "ShowCombinedIndex";
				// Each element's VariableId equals the numeric suffix of the field it is stored
				// in, here 100472 and _100472. Keep the two in step when adding or renumbering
				// elements.
				youdenCheckBox.VariableId = 100472;
				youdenOwner._100472 = youdenCheckBox;
				_100478 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Show the diagnostic odds-ratio on the decision plot."
				};
				DiagnosticPerformanceAnalysisControllerUIBuilder oddsRatioOwner = this;
				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition oddsRatioCheckBox = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
				oddsRatioCheckBox.Label = "Odds ratio";
				oddsRatioCheckBox.SuperTip = _100478;
				oddsRatioCheckBox.ValueBinding = "ShowCombinedIndex";
				oddsRatioCheckBox.VariableId = 100476;
				oddsRatioOwner._100476 = oddsRatioCheckBox;
				DiagnosticPerformanceAnalysisControllerUIBuilder indexLayoutOwner = this;
				// The Controls array copies the current field values when it is built. If a field
				// were reassigned later, this layout would keep the old element, and a field still
				// null here would stay null in the array.
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition indexLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				indexLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{			_100472,			_100476};
				// LeftMargin 0 differs from the -1 used by the enclosing layouts in this panel.
				indexLayout.VariableId = 100470;
				indexLayout.LeftMargin = 0;
				indexLayout.ShowErrorsAfter = false;
				indexLayout.AnchorToBottom = false;
				indexLayoutOwner._100470 = indexLayout;
			}
			/// <summary>
			/// Wraps the plot options into the "DecisionPlot" layout, adds a ruled separator, and
			/// starts the prediction section. It ends by creating the tooltip that Part48 needs.
			/// </summary>
			internal void Part47()
			{
				DiagnosticPerformanceAnalysisControllerUIBuilder decisionPlotOwner = this;
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition decisionPlotLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				// _100448 and _100468 are not assigned by any method here, so they must already
				// hold their elements when Part47 runs. _100470 comes from Part46.
				decisionPlotLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {			_100448,			_100468,			_100470};
				decisionPlotLayout.ValueBinding = "DecisionPlot";
				decisionPlotLayout.VariableId = 100446;
				decisionPlotLayout.LeftMargin = -1;
				decisionPlotLayout.ShowErrorsAfter = false;
				decisionPlotLayout.AnchorToBottom = false;
				decisionPlotOwner._100446 = decisionPlotLayout;
				// This is a thin ruled separator (Tiny size, Rule true). The same settings are
				// reused for _100518 and _100534 to divide the panel's sections.
				DiagnosticPerformanceAnalysisControllerUIBuilder separatorOwner = this;
				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition separator = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
				separator.VariableId = 100480;
				separator.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Tiny;
				separator.Rule = true;
				separatorOwner._100480 = separator;
				_100484 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Predict the decision threshold to achieve a given prior sensitivity or false positive fraction (1-specificity)."
				};
				DiagnosticPerformanceAnalysisControllerUIBuilder predictionOwner = this;
				// This check box binds to "Prediction", the same binding name that Part50 gives
				// the layout holding the prediction dropdown and values.
				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition predictionCheckBox = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
				predictionCheckBox.Label = "Prediction Threshold";
				predictionCheckBox.SuperTip = _100484;
				predictionCheckBox.ValueBinding = "Prediction";
				predictionCheckBox.VariableId = 100482;
				predictionOwner._100482 = predictionCheckBox;
				// This tooltip is assigned here but first used in Part48 by the first dropdown
				// item, which is why Part47 must run before Part48.
				_100492 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "TPF (sensitivity) at a prior fixed false positive fraction (1-specificity)."
				};
			}
			/// <summary>
			/// Creates the three items of the prediction dropdown. Each item pairs a label and
			/// tooltip with one ComputationMethods enum value, and the items carry no VariableId.
			/// </summary>
			internal void Part48()
			{
				// First item: TPFAtFixedFPF, which Part50 pairs with the fixed FPF edit _100506.
				DiagnosticPerformanceAnalysisControllerUIBuilder sensitivityItemOwner = this;
				IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item sensitivityItem = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				sensitivityItem.Label = "Sensitivity at a fixed FPF";
				sensitivityItem.SuperTip = _100492;
				sensitivityItem._enumValue = IxmeRa.Analyses.DiagnosticPerformance.ROC.DecisionTask.PredictTask.ComputationMethods.TPFAtFixedFPF;
				sensitivityItemOwner._100490 = sensitivityItem;
				_100496 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "FPF (1-specificity) at a prior fixed sensitivity (TPF)."
				};
				// Second item: FPFAtFixedTPF, the counterpart of the fixed TPF edit _100510.
				DiagnosticPerformanceAnalysisControllerUIBuilder fpfItemOwner = this;
				IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item fpfItem = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				fpfItem.Label = "FPF at a fixed Sensitivity";
				fpfItem.SuperTip = _100496;
				fpfItem._enumValue = IxmeRa.Analyses.DiagnosticPerformance.ROC.DecisionTask.PredictTask.ComputationMethods.FPFAtFixedTPF;
				fpfItemOwner._100494 = fpfItem;
				_100500 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "TPF (sensitivity) and FPF (1-specificity) at a given prior threshold."
				};
				// Third item: AtFixedThreshold, matching the threshold edit _100514.
				DiagnosticPerformanceAnalysisControllerUIBuilder thresholdItemOwner = this;
				IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item thresholdItem = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				thresholdItem.Label = "Sensitivity/FPF at a fixed threshold";
				thresholdItem.SuperTip = _100500;
				thresholdItem._enumValue = IxmeRa.Analyses.DiagnosticPerformance.ROC.DecisionTask.PredictTask.ComputationMethods.AtFixedThreshold;
				thresholdItemOwner._100498 = thresholdItem;
			}
			/// <summary>
			/// Builds the "Prediction" dropdown from the three Part48 items and the fixed-FPF edit.
			/// It ends by creating the tooltip that Part50's fixed-TPF edit needs.
			/// </summary>
			internal void Part49()
			{
				_100502 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Parameter to predict."
				};
				DiagnosticPerformanceAnalysisControllerUIBuilder predictionDropdownOwner = this;
				IxmeRa.UI.Windows.XML.Elements.DropdownDefinition predictionDropdown = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
				predictionDropdown.VariableId = 100488;
				predictionDropdown.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Small;
				// Item order in this array is the order the choices are listed: TPF at fixed FPF,
				// then FPF at fixed TPF, then fixed threshold.
				predictionDropdown.Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]{			_100490,			_100494,			_100498};
				predictionDropdown.Label = "Prediction";
				predictionDropdown.SuperTip = _100502;
				// The dropdown's selected enum value is bound through the name "At".
				predictionDropdown.ValueBinding = "At";
				predictionDropdownOwner._100488 = predictionDropdown;
				_100508 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Prior fixed false positive fraction (1-specificity)"
				};
				DiagnosticPerformanceAnalysisControllerUIBuilder fixedFpfOwner = this;
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition fixedFpfEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
				fixedFpfEdit.VariableId = 100506;
				// NumberTypes.Fractions is used by every numeric edit in this file, including the
				// threshold edit and the cost edits.
				fixedFpfEdit.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Fractions;
				fixedFpfEdit.Label = "Fixed FPF (1-Specificity)";
				fixedFpfEdit.SuperTip = _100508;
				// All three numeric edits in the prediction section bind to "Value", so they share
				// one bound name.
				fixedFpfEdit.ValueBinding = "Value";
				fixedFpfOwner._100506 = fixedFpfEdit;
				_100512 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Prior fixed sensitivity (TPF)"
				};
			}
			/// <summary>
			/// Completes the three numeric edits and nests them under the dropdown. The result is a
			/// two-level layout stored in _100486.
			/// </summary>
			internal void Part50()
			{
				DiagnosticPerformanceAnalysisControllerUIBuilder fixedTpfOwner = this;
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition fixedTpfEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
				fixedTpfEdit.VariableId = 100510;
				fixedTpfEdit.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Fractions;
				fixedTpfEdit.Label = "Fixed TPF (Sensitivity)";
				fixedTpfEdit.SuperTip = _100512;
				fixedTpfEdit.ValueBinding = "Value";
				fixedTpfOwner._100510 = fixedTpfEdit;
				_100516 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Decision threshold"
				};
				// The threshold edit has the same binding and number type as the two fraction
				// edits, so the three differ only in label, tooltip and id.
				DiagnosticPerformanceAnalysisControllerUIBuilder thresholdOwner = this;
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition thresholdEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
				thresholdEdit.VariableId = 100514;
				thresholdEdit.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Fractions;
				thresholdEdit.Label = "Threshold";
				thresholdEdit.SuperTip = _100516;
				thresholdEdit.ValueBinding = "Value";
				thresholdOwner._100514 = thresholdEdit;
				DiagnosticPerformanceAnalysisControllerUIBuilder valuesLayoutOwner = this;
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition valuesLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				// The order is fixed FPF, fixed TPF, then threshold, which is the same order as
				// the dropdown items in Part48.
				valuesLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{			_100506,			_100510,			_100514};
				valuesLayout.VariableId = 100504;
				// LeftMargin 160 offsets the value edits inside the prediction layout, whose own
				// margin is -1.
				valuesLayout.LeftMargin = 160;
				valuesLayout.ShowErrorsAfter = false;
				valuesLayout.AnchorToBottom = false;
				valuesLayoutOwner._100504 = valuesLayout;
				DiagnosticPerformanceAnalysisControllerUIBuilder predictionLayoutOwner = this;
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition predictionLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				// The dropdown comes first and the value edits second. This layout, not the
				// individual controls, is what Part56 puts into the panel.
				predictionLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{			_100488,			_100504};
				predictionLayout.ValueBinding = "Prediction";
				predictionLayout.VariableId = 100486;
				predictionLayout.LeftMargin = -1;
				predictionLayout.ShowErrorsAfter = false;
				predictionLayout.AnchorToBottom = false;
				predictionLayoutOwner._100486 = predictionLayout;
			}
			/// <summary>
			/// Starts the optimal-threshold section: a ruled separator, the "OptimalThreshold"
			/// check box, and the single "Cost" criteria item used by Part52.
			/// </summary>
			internal void Part51()
			{
				DiagnosticPerformanceAnalysisControllerUIBuilder separatorOwner = this;
				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition separator = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
				separator.VariableId = 100518;
				separator.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Tiny;
				separator.Rule = true;
				separatorOwner._100518 = separator;
				_100522 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Find the optimal decision threshold that minimizes the relative costs of correct and incorrect decisions."
				};
				DiagnosticPerformanceAnalysisControllerUIBuilder optimalOwner = this;
				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition optimalCheckBox = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
				optimalCheckBox.Label = "Optimal Threshold";
				optimalCheckBox.SuperTip = _100522;
				// The same binding name "OptimalThreshold" is given to the criteria layout in
				// Part52.
				optimalCheckBox.ValueBinding = "OptimalThreshold";
				optimalCheckBox.VariableId = 100520;
				optimalOwner._100520 = optimalCheckBox;
				_100530 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Minimize cost function."
				};
				DiagnosticPerformanceAnalysisControllerUIBuilder costItemOwner = this;
				IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item costItem = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item();
				costItem.Label = "Cost";
				costItem.SuperTip = _100530;
				// Cost is the only Criterias value offered, so the criteria dropdown in Part52 has
				// exactly one item.
				costItem._enumValue = IxmeRa.Analyses.DiagnosticPerformance.ROC.DecisionTask.OptimalDecisionThresholdTask.Criterias.Cost;
				costItemOwner._100528 = costItem;
			}
			/// <summary>
			/// Builds the criteria dropdown and its layout, adds the third separator, and creates
			/// the prior-probability tooltip used in Part53.
			/// </summary>
			internal void Part52()
			{
				_100532 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Criteria to minimize for optimal decision threshold."
				};
				DiagnosticPerformanceAnalysisControllerUIBuilder criteriaOwner = this;
				IxmeRa.UI.Windows.XML.Elements.DropdownDefinition criteriaDropdown = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
				criteriaDropdown.VariableId = 100526;
				criteriaDropdown.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Small;
				// The one-element item array holds the Cost item from Part51, so _100528 must
				// already be assigned.
				criteriaDropdown.Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {_100528};
				criteriaDropdown.Label = "Criteria";
				criteriaDropdown.SuperTip = _100532;
				criteriaDropdown.ValueBinding = "Criteria";
				criteriaOwner._100526 = criteriaDropdown;
				DiagnosticPerformanceAnalysisControllerUIBuilder criteriaLayoutOwner = this;
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition criteriaLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				criteriaLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{			_100526};
				criteriaLayout.ValueBinding = "OptimalThreshold";
				criteriaLayout.VariableId = 100524;
				criteriaLayout.LeftMargin = -1;
				criteriaLayout.ShowErrorsAfter = false;
				criteriaLayout.AnchorToBottom = false;
				criteriaLayoutOwner._100524 = criteriaLayout;
				// The same Tiny ruled separator settings appear at 100480 and 100518.
				DiagnosticPerformanceAnalysisControllerUIBuilder separatorOwner = this;
				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition separator = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
				separator.VariableId = 100534;
				separator.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Tiny;
				separator.Rule = true;
				separatorOwner._100534 = separator;
				// The three sentences are joined with blank lines ("\r\n\r\n") into a single
				// tooltip string.
				_100544 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = ("Probability of a subject having the condition prior to the test result.\r\n\r\n" + "In the absence of any other information the prior probability is usually the prevalence of the condition in the population.\r\n\r\n" + "An unspecified value uses the prevalence of the condition in the sample.")
				};
			}
			/// <summary>
			/// Builds the prior-probability edit and its row, a spacer, and the two column
			/// positions that Part55's cost grid uses.
			/// </summary>
			internal void Part53()
			{
				DiagnosticPerformanceAnalysisControllerUIBuilder priorOwner = this;
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition priorEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
				priorEdit.VariableId = 100542;
				priorEdit.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Fractions;
				priorEdit.Label = "Prior probability";
				priorEdit.SuperTip = _100544;
				// Width 50 is shared with the four cost edits, so the prior and cost fields line
				// up at equal width.
				priorEdit.Width = 50;
				priorEdit.ValueBinding = "PriorProbability";
				priorOwner._100542 = priorEdit;
				DiagnosticPerformanceAnalysisControllerUIBuilder priorLayoutOwner = this;
				// A horizontal layout with one control, a gap of 2 and a left margin of 100.
				IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition priorLayout = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
				priorLayout.VariableId = 100540;
				priorLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {			_100542};
				priorLayout.Gap = 2;
				priorLayout.LeftMargin = 100;
				// This is the only layout in this file with ShowErrorsAfter set to true.
				priorLayout.ShowErrorsAfter = true;
				priorLayout.AnchorToBottom = false;
				priorLayoutOwner._100540 = priorLayout;
				DiagnosticPerformanceAnalysisControllerUIBuilder spacerOwner = this;
				// Unlike the ruled separators, this one is Medium with Rule false, giving plain
				// space between the prior row and the costs block.
				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition spacer = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
				spacer.VariableId = 100546;
				spacer.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Medium;
				spacer.Rule = false;
				spacerOwner._100546 = spacer;
				// The two column positions, at 100 and 180, are kept in fields until Part55 puts
				// them into the cost ColumnLayoutDefinition.
				_100552 = new IxmeRa.UI.Windows.XML.Elements.ColumnLayoutDefinition.ColumnDefinition
				{
					At = 100
				};
				_100554 = new IxmeRa.UI.Windows.XML.Elements.ColumnLayoutDefinition.ColumnDefinition
				{
					At = 180
				};
			}
			/// <summary>
			/// Creates the TP and FP cost edits and the break that follows them in the cost grid.
			/// </summary>
			internal void Part54()
			{
				_100558 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Cost of a correct positive decision."
				};
				DiagnosticPerformanceAnalysisControllerUIBuilder costTpOwner = this;
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition costTpEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
				costTpEdit.VariableId = 100556;
				costTpEdit.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Fractions;
				costTpEdit.Label = "TP";
				costTpEdit.SuperTip = _100558;
				costTpEdit.Width = 50;
				// The four cost edits bind to CostTP, CostFP, CostTN and CostFN, one name for each
				// outcome.
				costTpEdit.ValueBinding = "CostTP";
				costTpOwner._100556 = costTpEdit;
				_100562 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Cost of an incorrect positive decision."
				};
				DiagnosticPerformanceAnalysisControllerUIBuilder costFpOwner = this;
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition costFpEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
				costFpEdit.VariableId = 100560;
				costFpEdit.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Fractions;
				costFpEdit.Label = "FP";
				costFpEdit.SuperTip = _100562;
				costFpEdit.Width = 50;
				costFpEdit.ValueBinding = "CostFP";
				costFpOwner._100560 = costFpEdit;
				// The break is an element with only an id, and it takes a position in the cost
				// grid's control list.
				DiagnosticPerformanceAnalysisControllerUIBuilder breakOwner = this;
				IxmeRa.UI.Windows.XML.Elements.BreakDefinition lineBreak = new IxmeRa.UI.Windows.XML.Elements.BreakDefinition();
				lineBreak.VariableId = 100564;
				breakOwner._100564 = lineBreak;
			}
			/// <summary>
			/// Creates the TN and FN cost edits and places all cost controls into a column layout.
			/// </summary>
			internal void Part55()
			{
				_100568 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Cost of a correct negative decision."
				};
				DiagnosticPerformanceAnalysisControllerUIBuilder costTnOwner = this;
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition costTnEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
				costTnEdit.VariableId = 100566;
				costTnEdit.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Fractions;
				costTnEdit.Label = "TN";
				costTnEdit.SuperTip = _100568;
				costTnEdit.Width = 50;
				costTnEdit.ValueBinding = "CostTN";
				costTnOwner._100566 = costTnEdit;
				_100572 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Cost of an incorrect negative decision."
				};
				DiagnosticPerformanceAnalysisControllerUIBuilder costFnOwner = this;
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition costFnEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
				costFnEdit.VariableId = 100570;
				costFnEdit.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Fractions;
				costFnEdit.Label = "FN";
				costFnEdit.SuperTip = _100572;
				costFnEdit.Width = 50;
				costFnEdit.ValueBinding = "CostFN";
				costFnOwner._100570 = costFnEdit;
				DiagnosticPerformanceAnalysisControllerUIBuilder costColumnsOwner = this;
				IxmeRa.UI.Windows.XML.Elements.ColumnLayoutDefinition costColumns = new IxmeRa.UI.Windows.XML.Elements.ColumnLayoutDefinition();
				costColumns.VariableId = 100550;
				costColumns.Columns = new IxmeRa.UI.Windows.XML.Elements.ColumnLayoutDefinition.ColumnDefinition[]{			_100552,			_100554};
				// The control order is TP, FP, the break, then TN and FN, laid against the two
				// column positions at 100 and 180. Changing this order changes where each edit
				// sits.
				costColumns.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{			_100556,			_100560,			_100564,			_100566,			_100570};
				costColumns.LeftMargin = -1;
				costColumns.ShowErrorsAfter = false;
				costColumns.AnchorToBottom = false;
				costColumnsOwner._100550 = costColumns;
			}
			/// <summary>
			/// Nests the cost grid and prior row into layers of layouts, assembles the Decision
			/// panel, and registers the task panels.
			/// </summary>
			internal void Part56()
			{
				// The same local variable is reused for three layouts. Each one is stored in its
				// field before the local is reassigned, so reassignment does not affect the stored
				// element.
				DiagnosticPerformanceAnalysisControllerUIBuilder costsOwner = this;
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition layout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				layout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {			_100550};
				layout.Label = "Costs";
				layout.VariableId = 100548;
				layout.LeftMargin = -1;
				layout.ShowErrorsAfter = false;
				layout.AnchorToBottom = false;
				costsOwner._100548 = layout;
				DiagnosticPerformanceAnalysisControllerUIBuilder optimalSettingsOwner = this;
				layout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				// The optimal-threshold settings group holds the prior row, the spacer and the
				// "Costs" block in that order. It is indented with LeftMargin 60.
				layout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{			_100540,			_100546,			_100548};
				layout.VariableId = 100538;
				layout.LeftMargin = 60;
				layout.ShowErrorsAfter = false;
				layout.AnchorToBottom = false;
				optimalSettingsOwner._100538 = layout;
				DiagnosticPerformanceAnalysisControllerUIBuilder optimalOuterOwner = this;
				// This outer layout wraps only _100538, so the settings group sits in the panel at
				// margin -1.
				layout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
				layout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {			_100538};
				layout.VariableId = 100536;
				layout.LeftMargin = -1;
				layout.ShowErrorsAfter = false;
				layout.AnchorToBottom = false;
				optimalOuterOwner._100536 = layout;
				DiagnosticPerformanceAnalysisControllerUIBuilder panelOwner = this;
				IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition decisionPanel = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition();
				decisionPanel.Caption = "Decision";
				// The panel's nine children follow this order: plot options, separator, prediction
				// check box, prediction layout, separator, optimal check box, criteria layout,
				// separator, optimal settings. Every one of them must already be set.
				decisionPanel.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{			_100446,			_100480,			_100482,			_100486,			_100518,			_100520,			_100524,			_100534,			_100536};
				decisionPanel.ValueBinding = "Decision";
				decisionPanel.VariableId = 100444;
				decisionPanel.LeftMargin = -1;
				decisionPanel.ShowErrorsAfter = false;
				decisionPanel.AnchorToBottom = false;
				panelOwner._100444 = decisionPanel;
				DiagnosticPerformanceAnalysisControllerUIBuilder tasksOwner = this;
				IxmeRa.UI.Windows.XML.UIDefinition._Tasks tasks = new IxmeRa.UI.Windows.XML.UIDefinition._Tasks();
				// The Decision panel is the last of four panels, and the other three fields must
				// already be assigned when this array is built.
				tasks.CollapsiblePanels = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition[]{			_100122,			_100266,			_100360,			_100444};
				tasksOwner._100120 = tasks;
			}
		}
	}
}
