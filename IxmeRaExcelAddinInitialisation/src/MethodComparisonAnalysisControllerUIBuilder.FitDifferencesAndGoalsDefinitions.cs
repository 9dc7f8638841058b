/*
 * Builds part of a declarative window layout for a method-comparison analysis. Each method creates
 * element definitions and stores each one in a field whose name matches its VariableId: check
 * boxes, numeric edits, grid columns, dropdowns, separators and layouts. Containers take their
 * children by reading those fields, so the methods must run in order. Part77 and Part78 build the
 * Decision level grid, Part79 to Part81 build the mean and prediction rows and the section that
 * gathers them, and Part81 to Part84 build the hypothesis-test options. A field read before it is
 * assigned puts null into the child array.
 */
using System;
using IxmeRa.Analyses.MethodComparison.Tasks.Quantitative;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa {
    namespace ExcelAddin.Initialisation {
        public partial class Initialisation : Addin.IInitialisation {
            private sealed partial class MethodComparisonAnalysisControllerUIBuilder {
                internal void Part77() {
                    // Every *Owner local is simply this, so assigning through it sets the
                    // builder's own field; the same pattern repeats in every method.
                    MethodComparisonAnalysisControllerUIBuilder innerLayoutOwner = this;
                    // Inner layout, indented by 130, around the single element _80778. The array
                    // copies the field's current value, so _80778 must already be assigned when
                    // Part77 runs.
                    IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition 
                        layout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {
                            Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                                _80778}, VariableId = 80776, LeftMargin = 130, ShowErrorsAfter = false, AnchorToBottom = false};
                    innerLayoutOwner._80776 = layout;
                    MethodComparisonAnalysisControllerUIBuilder outerLayoutOwner = this;
                    // The local is reused for the outer layout, which nests the inner one after
                    // _80740, _80752 and _80770. Assigning _80776 on the line above is what lets
                    // this array hold the inner layout rather than null.
                    layout = new VerticalLayoutDefinition() {Controls = new ElementDefinition[] {
                        _80740, _80752, _80770, _80776}, VariableId = 80738, LeftMargin = 130, ShowErrorsAfter = false, AnchorToBottom = false};
                    outerLayoutOwner._80738 = layout;
                    MethodComparisonAnalysisControllerUIBuilder panelOwner = this;
                    // Collapsible panel captioned Fit Differences, with its value bound to
                    // DonZFit. It takes the outer layout _80738 as its last child, so both layouts
                    // above must be built first. Its LeftMargin is -1, while the nested layouts
                    // use 130.
                    CollapsiblePanelDefinition panel = new CollapsiblePanelDefinition() {Caption = "Fit Differences", Controls = new ElementDefinition[] {
                        _80656, _80714, _80716, _80736, _80738}, ValueBinding = "DonZFit", VariableId = 80654, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
                    panelOwner._80654 = panel;
                    MethodComparisonAnalysisControllerUIBuilder idColumnOwner = this;
                    // First column of the grid that Part78 builds: free text bound to ID, with
                    // width 0 and fill weight 0, at least 20 wide and up to 255 characters.
                    GridDefinition.TextGridColumnDefinition idColumn = new GridDefinition.TextGridColumnDefinition() {VariableId = 80790, Title = "ID", Fixed = false, Required = false, Width = 0, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "ID", ReadOnly = false, Type = GridDefinition.GridColumnDefinition.Types.Text};
                    idColumnOwner._80790 = idColumn;
                    MethodComparisonAnalysisControllerUIBuilder valueColumnOwner = this;
                    // Numeric column titled Value but bound to Level, 80 wide. It and the ID
                    // column must exist before Part78 builds the grid, because the grid reads
                    // _80790 and _80792.
                    GridDefinition.NumericGridColumnDefinition valueColumn = new GridDefinition.NumericGridColumnDefinition() {VariableId = 80792, Title = "Value", Fixed = false, Required = false, Width = 80, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "Level", ReadOnly = false, Type = GridDefinition.GridColumnDefinition.Types.Numeric};
                    valueColumnOwner._80792 = valueColumn;
                }

                internal void Part78() {
                    MethodComparisonAnalysisControllerUIBuilder goalColumnOwner = this;
                    // Third grid column, bound to Goal. It accepts a number or a percentage and,
                    // unlike the other two columns, sets AllowNegative to false.
                    GridDefinition.NumericOrPercentGridColumnDefinition 
                        goalColumn = new GridDefinition.NumericOrPercentGridColumnDefinition() {VariableId = 80794, Title = "Allowable difference", Fixed = false, Required = false, Width = 120, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = false, Value = "Goal", ReadOnly = false, Type = GridDefinition.GridColumnDefinition.Types.NumericOrPercent};
                    goalColumnOwner._80794 = goalColumn;
                    // Super tip text for the grid, assigned before the grid so that SuperTip does
                    // not capture null.
                    _80796 = new FormattedStringDefinition() {StringOnly = "Decision limit, reference limit, or other important values to estimate the difference at."};
                    MethodComparisonAnalysisControllerUIBuilder gridOwner = this;
                    // Grid bound to LevelGoals, with columns in the order ID, Value, Allowable
                    // difference. MaxItems and MaxHeight are Int32.MaxValue, so no row or height
                    // cap is set here. Rows can be added, removed one at a time or removed all at
                    // once.
                    GridDefinition grid = new GridDefinition() {ColumnsDefinition = new GridDefinition.GridColumnDefinition[] {
                        _80790, _80792, _80794}, Height = 0, MaxHeight = Int32.MaxValue, HeightScale = HeightScale.Visible, AllowAdd = true, DeleteRemovesRow = false, AllowRemove = true, AllowRemoveAll = true, MaxItems = Int32.MaxValue, Label = "Decision level", SuperTip = _80796, ValueBinding = "LevelGoals", VariableId = 80788, ShowSelectionWhenFocussedOnly = false, AlwaysSelection = false};
                    gridOwner._80788 = grid;
                    MethodComparisonAnalysisControllerUIBuilder goalsLayoutOwner = this;
                    // The wrapper carries the Goals binding, while the grid inside it carries
                    // LevelGoals.
                    VerticalLayoutDefinition goalsLayout = new VerticalLayoutDefinition() {Controls = new ElementDefinition[] {
                        _80788}, ValueBinding = "Goals", VariableId = 80786, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
                    goalsLayoutOwner._80786 = goalsLayout;
                    MethodComparisonAnalysisControllerUIBuilder separatorOwner = this;
                    // Medium separator without a rule. It sits between the grid wrapper and the
                    // Mean check box in the section Part81 builds.
                    SeparatorDefinition separator = new SeparatorDefinition() {VariableId = 80798, Size = SeparatorDefinition.Sizes.Medium, Rule = false};
                    separatorOwner._80798 = separator;
                }

                internal void Part79() {
                    // Tips and controls are created in pairs: each FormattedStringDefinition is
                    // stored before the control that reads it as SuperTip.
                    _80802 = new FormattedStringDefinition() {StringOnly = "Show the mean."};
                    MethodComparisonAnalysisControllerUIBuilder meanCheckOwner = this;
                    CheckBoxDefinition meanCheck = new CheckBoxDefinition() {Label = "Mean", SuperTip = _80802, ValueBinding = "ShowMean", VariableId = 80800};
                    meanCheckOwner._80800 = meanCheck;
                    _80808 = new FormattedStringDefinition() {StringOnly = "Optional. Compute a confidence interval for the mean."};
                    MethodComparisonAnalysisControllerUIBuilder confidenceOwner = this;
                    // Confidence level for the mean, entered as a ConfidencePercent in a 50-wide
                    // box and bound to MeanConfidenceLevel.
                    EditNumericDefinition confidenceEdit = new EditNumericDefinition() {VariableId = 80806, NumberType = EditNumericDefinition.NumberTypes.ConfidencePercent, Label = "Confidence interval", SuperTip = _80808, Width = 50, ValueBinding = "MeanConfidenceLevel"};
                    confidenceOwner._80806 = confidenceEdit;
                    MethodComparisonAnalysisControllerUIBuilder layoutOwner = this;
                    // Indents the confidence box by 140. Part81 places _80800 and this wrapper
                    // _80804 next to each other.
                    VerticalLayoutDefinition layout = new VerticalLayoutDefinition() {Controls = new ElementDefinition[] {
                        _80806}, VariableId = 80804, LeftMargin = 140, ShowErrorsAfter = false, AnchorToBottom = false};
                    layoutOwner._80804 = layout;
                }

                internal void Part80() {
                    MethodComparisonAnalysisControllerUIBuilder separatorOwner = this;
                    // Small separator without a rule, placed between the mean rows and the
                    // Individual rows.
                    SeparatorDefinition separator = new SeparatorDefinition() {VariableId = 80810, Size = SeparatorDefinition.Sizes.Small, Rule = false};
                    separatorOwner._80810 = separator;
                    _80814 = new FormattedStringDefinition() {StringOnly = "Show the prediction interval for a future observation Y given a theoretical X."};
                    MethodComparisonAnalysisControllerUIBuilder individualCheckOwner = this;
                    CheckBoxDefinition individualCheck = new CheckBoxDefinition() {Label = "Individual", SuperTip = _80814, ValueBinding = "ShowIndividual", VariableId = 80812};
                    individualCheckOwner._80812 = individualCheck;
                    _80820 = new FormattedStringDefinition() {StringOnly = "Confidence level of prediction interval for a future observation."};
                    MethodComparisonAnalysisControllerUIBuilder predictionOwner = this;
                    // Same shape as the mean's confidence box, but bound to
                    // IndividualConfidenceLevel. Its 140-indented wrapper is only built in Part81,
                    // so Part80 must run first.
                    EditNumericDefinition predictionEdit = new EditNumericDefinition() {VariableId = 80818, NumberType = EditNumericDefinition.NumberTypes.ConfidencePercent, Label = "Prediction interval", SuperTip = _80820, Width = 50, ValueBinding = "IndividualConfidenceLevel"};
                    predictionOwner._80818 = predictionEdit;
                }

                internal void Part81() {
                    MethodComparisonAnalysisControllerUIBuilder predictionLayoutOwner = this;
                    // Wraps the prediction-interval box from Part80 with the same 140 indent used
                    // for the mean's box.
                    VerticalLayoutDefinition 
                        layout = new VerticalLayoutDefinition() {
                            Controls = new ElementDefinition[] {
                                _80818}, VariableId = 80816, LeftMargin = 140, ShowErrorsAfter = false, AnchorToBottom = false};
                    predictionLayoutOwner._80816 = layout;
                    MethodComparisonAnalysisControllerUIBuilder 
                        goalsSectionOwner = 
                            this;
                    // Gathers, in this order: the goals grid wrapper, the medium separator, the
                    // Mean check box and its indented box, the small separator, and the Individual
                    // check box and its indented box. Fields from Part78 through this method must
                    // all be set before this line.
                    layout = 
                        new VerticalLayoutDefinition() {Controls = new ElementDefinition[] {
                            _80786, _80798, _80800, _80804, _80810, _80812, _80816}, VariableId = 80784, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
                    goalsSectionOwner._80784 = 
                        layout;
                    MethodComparisonAnalysisControllerUIBuilder separatorOwner = this;
                    // Large separator with a rule, the first of two. Part84 adds another with the
                    // same settings after the hypothesis-test layout.
                    SeparatorDefinition separator = new SeparatorDefinition() {VariableId = 80822, Size = SeparatorDefinition.Sizes.Large, Rule = true};
                    separatorOwner._80822 = separator;
                    MethodComparisonAnalysisControllerUIBuilder testCheckOwner = this;
                    // Check box bound to HypothesisTest, the same binding name that Part84 gives
                    // the layout holding the test options. Unlike the other check boxes here, it
                    // has no super tip.
                    CheckBoxDefinition testCheck = new CheckBoxDefinition() {Label = "Hypothesis test", ValueBinding = "HypothesisTest", VariableId = 80824};
                    testCheckOwner._80824 = testCheck;
                    // The only item of the test dropdown, pairing the label with
                    // PredictTask.TestIds.StudentsT. Part82 reads it into the Items array, so
                    // Part81 must run first.
                    _80830 = new DropdownDefinition.Item() {Label = "Student's t", _enumValue = PredictTask.TestIds.StudentsT};
                }

                internal void Part82() {
                    _80832 = new FormattedStringDefinition() {StringOnly = "Hypothesis test."};
                    MethodComparisonAnalysisControllerUIBuilder 
                        testDropdownOwner = 
                        this;
                    // Test dropdown with one small item, bound to TestId. It needs _80830 from
                    // Part81 and its tip _80832 from the line above.
                    DropdownDefinition testDropdown = new DropdownDefinition() {VariableId = 80828, ItemSize = DropdownDefinition.ItemSizes.Small, Items = new DropdownDefinition.Item[] {_80830}, Label = "Test", SuperTip = _80832, ValueBinding = "TestId"};
                    testDropdownOwner._80828 = testDropdown;
                    _80838 = new FormattedStringDefinition() {StringOnly = "Show detailed statistics for the hypothesis test."};
                    MethodComparisonAnalysisControllerUIBuilder detailCheckOwner = this;
                    CheckBoxDefinition detailCheck = new CheckBoxDefinition() {Label = "Detailed test statistics", SuperTip = _80838, ValueBinding = "ShowDetail", VariableId = 80836};
                    detailCheckOwner._80836 = detailCheck;
                    MethodComparisonAnalysisControllerUIBuilder layoutOwner = this;
                    // The detail check box gets its own layout with LeftMargin -1, unlike the edit
                    // wrappers indented by 140.
                    VerticalLayoutDefinition layout = new VerticalLayoutDefinition() {Controls = new ElementDefinition[] {
                        _80836}, VariableId = 80834, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
                    layoutOwner._80834 = layout;
                }

                internal void Part83() {
                    _80842 = new FormattedStringDefinition() {StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."};
                    MethodComparisonAnalysisControllerUIBuilder 
                        hypothesesOwner = 
                        this;
                    // Unlike the test dropdown, this one sets no Items array. Instead it names
                    // H0H1Symbolic as ItemLabel and H0H1Statements as ItemSupertip, and it binds
                    // to Hypotheses.
                    DropdownDefinition 
                        hypothesesDropdown = new DropdownDefinition() {VariableId = 80840, ItemLabel = "H0H1Symbolic", ItemSupertip = "H0H1Statements", ItemSize = DropdownDefinition.ItemSizes.Small, Label = "Hypotheses", SuperTip = _80842, ValueBinding = "Hypotheses"};
                    hypothesesOwner._80840 
                        = hypothesesDropdown;
                    _80848 = new FormattedStringDefinition() {StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. "};
                    MethodComparisonAnalysisControllerUIBuilder significanceOwner = this;
                    // Significance level typed as UnitsProbabilityProportion rather than
                    // ConfidencePercent, 50 wide and bound to SignificanceLevel. Its tip marks the
                    // value as optional.
                    EditNumericDefinition significanceEdit = new EditNumericDefinition() {VariableId = 80846, NumberType = EditNumericDefinition.NumberTypes.UnitsProbabilityProportion, Label = "Significance level", SuperTip = _80848, Width = 50, ValueBinding = "SignificanceLevel"};
                    significanceOwner._80846 = significanceEdit;
                    MethodComparisonAnalysisControllerUIBuilder layoutOwner = this;
                    VerticalLayoutDefinition layout = new VerticalLayoutDefinition() {Controls = new ElementDefinition[] {
                        _80846}, VariableId = 80844, LeftMargin = 140, ShowErrorsAfter = false, AnchorToBottom = false};
                    layoutOwner._80844 = layout;
                }

                internal void Part84() {
                    MethodComparisonAnalysisControllerUIBuilder 
                        testLayoutOwner = 
                        this;
                    // Groups the test dropdown, the detail layout, the hypotheses dropdown and the
                    // indented significance box. It reads fields set in Part82 and Part83, so both
                    // must run before Part84.
                    VerticalLayoutDefinition 
                        testLayout = new VerticalLayoutDefinition() {Controls = new ElementDefinition[] {
                            _80828, _80834, _80840, _80844}, ValueBinding = "HypothesisTest", VariableId = 80826, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
                    testLayoutOwner._80826 = testLayout;
                    MethodComparisonAnalysisControllerUIBuilder separatorOwner = this;
                    SeparatorDefinition separator = new SeparatorDefinition() {VariableId = 80850, Size = SeparatorDefinition.Sizes.Large, Rule = true};
                    separatorOwner._80850 = separator;
                    _80858 = new FormattedStringDefinition() {StringOnly = ""};
                    MethodComparisonAnalysisControllerUIBuilder radioOwner = this;
                    // Radio button labelled Not specified, whose super tip is the _80858
                    // definition assigned just above.
                    RadioGroupDefinition.RadioButtonDefinition 
                        notSpecifiedRadio = new RadioGroupDefinition.RadioButtonDefinition() {VariableId = 80856, Label = "Not specified", SuperTip = _80858};
                    radioOwner._80856 = notSpecifiedRadio;
                    // Stored the same way as _80858, as a separate FormattedStringDefinition
                    // instance.
                    _80862 = new FormattedStringDefinition() {StringOnly = ""};
                }
            }
        }
    }
}
