/*
 * Builds the Transference options of a reference interval analysis as UI definition objects, then
 * the runtime elements and expression bindings for a fixed variable area and the first task
 * controls. Each definition sets a VariableId equal to the numeric suffix of the field it is
 * stored in. Later methods read those fields to nest children into layouts, so the methods must
 * run in ascending order: for example, Part57 reads _110580 and _110586 from Part56, and Part61
 * reads _110028 from Part60. From Part61 on, Stdlib expression chains rooted at app, the analysis
 * controller and the analysis connect the runtime elements to controller properties and methods.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class ReferenceIntervalAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Ends the block that finishes with a small separator, then creates the Constant
            /// editor of the linear transformation and the supertip text that Part57 attaches to
            /// the Proportional editor.
            /// </summary>
            internal void Part56()
            {
                // This separator has Rule false and size code 1; the one in Part58 has Rule true
                // and code 3.
                IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition separator = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)separator).VariableId = 110572;
                separator.Size = (IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes)1;
                separator.Rule = false;
                // Assign the field before the next array is built: the array initializer copies
                // the field's current reference, so a later assignment would leave null in
                // Controls.
                _110572 = separator;
                // Vertical block 110556 holds _110558, _110562 and this separator in that order;
                // its LeftMargin of 120 matches the transformation row and the significance-level
                // block.
                IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition layout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_110558, _110562, _110572};
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)layout).VariableId = 110556;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).LeftMargin = 120;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).ShowErrorsAfter = false;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).AnchorToBottom = false;
                _110556 = layout;
                // StringOnly keeps the text verbatim, including leading spaces, CRLF pairs and
                // trailing indentation; it differs from _110586 only in the intercept versus slope
                // sentence.
                _110582 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "                  Optional.  Linear function to transform the existing limits to the new measurement procedure.\r\n\r\n                  Typically, the intercept parameter from a method comparison study of the existing and proposed measurement procedures.\r\n\r\n                "};
                // Numeric editor bound to TransformConstant, 50 wide, NumberType code 1; the
                // Proportional editor uses the same width and code.
                IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition constantEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)constantEdit).VariableId = 110580;
                constantEdit.NumberType = (IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes)1;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)constantEdit).Label = "Constant";
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)constantEdit).SuperTip = _110582;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)constantEdit).Width = 50;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)constantEdit).ValueBinding = "TransformConstant";
                _110580 = constantEdit;
                // Created here but consumed by the Proportional editor in Part57, which is one
                // reason Part56 must run first.
                _110586 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "                  Optional. Linear function to transform the existing limits to the new measurement procedure.\r\n\r\n                  Typically, the slope parameter from a method comparison study of the existing and proposed measurement procedures.\r\n\r\n                "};
            }
            /// <summary>
            /// Places the Constant and Proportional editors side by side, wraps that row in a block
            /// labelled Linear transformation, and pairs it with an empty layout inside block
            /// 110574, which Part60 lists second in the panel.
            /// </summary>
            internal void Part57()
            {
                // Bound to TransformProportional; it mirrors the Constant editor so both sit as
                // equal-width fields in one row.
                IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition proportionalEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)proportionalEdit).VariableId = 110584;
                proportionalEdit.NumberType = (IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes)1;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)proportionalEdit).Label = "Proportional";
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)proportionalEdit).SuperTip = _110586;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)proportionalEdit).Width = 50;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)proportionalEdit).ValueBinding = "TransformProportional";
                _110584 = proportionalEdit;
                // The row order is Constant, then Proportional, the same order as the intercept
                // and slope supertips.
                IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition transformRow = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)transformRow).VariableId = 110578;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)transformRow).Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_110580, _110584};
                // Gap of 2 between the two editors; among the layouts in this document, only this
                // row sets ShowErrorsAfter to true.
                transformRow.Gap = 2;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)transformRow).LeftMargin = 120;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)transformRow).ShowErrorsAfter = true;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)transformRow).AnchorToBottom = false;
                _110578 = transformRow;
                // The Label is set on the layout rather than on a control, so the Linear
                // transformation heading belongs to the block around the row.
                IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition layout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_110578};
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)layout).Label = "Linear transformation";
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)layout).VariableId = 110576;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).LeftMargin = -1;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).ShowErrorsAfter = false;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).AnchorToBottom = false;
                _110576 = layout;
                // No Controls are assigned; this layout sits after the transformation block as the
                // second child of block 110574.
                IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition emptyLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)emptyLayout).VariableId = 110588;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)emptyLayout).LeftMargin = -1;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)emptyLayout).ShowErrorsAfter = false;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)emptyLayout).AnchorToBottom = false;
                _110588 = emptyLayout;
                // The local variable is reused for the outer block, so the labelled block stays
                // reachable only through _110576.
                layout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_110576, _110588};
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)layout).VariableId = 110574;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).LeftMargin = 4;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).ShowErrorsAfter = false;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).AnchorToBottom = false;
                _110574 = layout;
            }
            /// <summary>
            /// Starts the hypothesis test section. It builds a ruled separator, the Hypothesis test
            /// check box, and the single Binomial item and supertip that Part59 places in the Test
            /// dropdown.
            /// </summary>
            internal void Part58()
            {
                IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition separator = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)separator).VariableId = 110590;
                // In the list Part60 builds, this separator comes between the transformation block
                // 110574 and the Hypothesis test check box.
                separator.Size = (IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes)3;
                separator.Rule = true;
                _110590 = separator;
                _110594 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Test a hypothesis about the proportion of reference values inside the reference interval."};
                // Check box bound to HypothesisTest; the options layout 110596 in Part60 carries
                // the same ValueBinding.
                IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition hypothesisCheck = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)hypothesisCheck).Label = "Hypothesis test";
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)hypothesisCheck).SuperTip = _110594;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)hypothesisCheck).ValueBinding = "HypothesisTest";
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)hypothesisCheck).VariableId = 110592;
                _110592 = hypothesisCheck;
                // This is the only dropdown item in the document: its value is TestIds value 0,
                // boxed to object.
                _110600 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item(){Label = "Binomial", _enumValue = (object)(IxmeRa.Analyses.ReferenceInterval.Tasks.TransferenceTask.TestIds)0};
                _110602 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Hypothesis test to test if the distribution of reference values is as expected."};
            }
            /// <summary>
            /// Builds the three hypothesis option controls in display order: the Test dropdown, the
            /// Hypotheses dropdown and the Significance level editor.
            /// </summary>
            internal void Part59()
            {
                IxmeRa.UI.Windows.XML.Elements.DropdownDefinition testDropdown = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)testDropdown).VariableId = 110598;
                testDropdown.ItemSize = (IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes)0;
                // Items comes from Part58's _110600, so that method must already have run; with
                // one entry, Binomial is the only choice.
                testDropdown.Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]{_110600};
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)testDropdown).Label = "Test";
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)testDropdown).SuperTip = _110602;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)testDropdown).ValueBinding = "TestId";
                _110598 = testDropdown;
                _110606 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."};
                // Unlike the Test dropdown, no fixed Items array is set here; ItemLabel and
                // ItemSupertip are given the strings H0H1Symbolic and H0H1Statements instead.
                IxmeRa.UI.Windows.XML.Elements.DropdownDefinition hypothesesDropdown = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)hypothesesDropdown).VariableId = 110604;
                hypothesesDropdown.ItemLabel = "H0H1Symbolic";
                hypothesesDropdown.ItemSupertip = "H0H1Statements";
                hypothesesDropdown.ItemSize = (IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes)0;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)hypothesesDropdown).Label = "Hypotheses";
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)hypothesesDropdown).SuperTip = _110606;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)hypothesesDropdown).ValueBinding = "Hypotheses";
                _110604 = hypothesesDropdown;
                _110612 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant."};
                // The significance editor uses NumberType code 2 rather than the code 1 of the
                // transformation editors; Part60 wraps it in its own layout with LeftMargin 120.
                IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition significanceEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)significanceEdit).VariableId = 110610;
                significanceEdit.NumberType = (IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes)2;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)significanceEdit).Label = "Significance level";
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)significanceEdit).SuperTip = _110612;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)significanceEdit).Width = 50;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)significanceEdit).ValueBinding = "SignificanceLevel";
                _110610 = significanceEdit;
            }
            /// <summary>
            /// Assembles the hypothesis options block, the whole Transference content and its
            /// collapsible panel, then lists that panel last of five in the task set stored in
            /// _110028.
            /// </summary>
            internal void Part60()
            {
                IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition layout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_110610};
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)layout).VariableId = 110608;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).LeftMargin = 120;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).ShowErrorsAfter = false;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).AnchorToBottom = false;
                _110608 = layout;
                // The options block shares the HypothesisTest binding with the check box and lists
                // Test, Hypotheses and the significance block in that order.
                layout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_110598, _110604, _110608};
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)layout).ValueBinding = "HypothesisTest";
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)layout).VariableId = 110596;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).LeftMargin = -1;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).ShowErrorsAfter = false;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).AnchorToBottom = false;
                _110596 = layout;
                // Top-level content in display order: block 110556 from Part56, transformation
                // block 110574, the ruled separator, the Hypothesis test check box, then the
                // options block.
                layout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_110556, _110574, _110590, _110592, _110596};
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)layout).VariableId = 110554;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).LeftMargin = -1;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).ShowErrorsAfter = false;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).AnchorToBottom = false;
                _110554 = layout;
                // Collapsible panel captioned Transference and bound to the Transference value;
                // its only child is the content layout _110554.
                IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition panel = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition();
                panel.Caption = "Transference";
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)panel).Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_110554};
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)panel).ValueBinding = "Transference";
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)panel).VariableId = 110552;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)panel).LeftMargin = -1;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)panel).ShowErrorsAfter = false;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)panel).AnchorToBottom = false;
                _110552 = panel;
                IxmeRa.UI.Windows.XML.UIDefinition._Tasks tasks = new IxmeRa.UI.Windows.XML.UIDefinition._Tasks();
                // _110030, _110248, _110328 and _110392 are read from their fields at this point,
                // so they must already be assigned, or the array would hold nulls.
                tasks.CollapsiblePanels = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition[]{_110030, _110248, _110328, _110392, _110552};
                // Part61 reads this field, so Part60 must finish before Part61 runs.
                _110028 = tasks;
            }
            /// <summary>
            /// Completes the definition tree as one UIDefinition, then starts the runtime
            /// expression chain with app at the root, the analysis controller below it and the
            /// analysis below that.
            /// </summary>
            internal void Part61()
            {
                IxmeRa.UI.Windows.XML.UIDefinition definition = new IxmeRa.UI.Windows.XML.UIDefinition();
                // _110004 is the same object that Part67 passes to the FixedPanelElement, so the
                // definition tree and the runtime panel share it.
                definition.Fixed = _110004;
                // Tasks holds a single _Tasks set, the one Part60 filled with five collapsible
                // panels.
                definition.Tasks = new IxmeRa.UI.Windows.XML.UIDefinition._Tasks[]{_110028};
                ((IxmeRa.Stdlib.XMLDefinitionWithModified)definition).LastModified = 0L;
                _110002 = definition;
                // Root of the chain: a ValueExpression with no parent whose value is app.
                _110623 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)app);
                // Controller node whose parent is the app node; its value is read through the
                // generic Analysis base cast. Most later property, method and dynamic member
                // expressions hang off this node.
                _110620 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)_110623, (object)((IxmeRa.Analyses.Analysis<IxmeRa.Analyses.ReferenceInterval.ReferenceIntervalAnalysisController>)analysis).Controller);
                // Analysis node below the controller; the layout and panel elements built later
                // receive it as their last constructor argument.
                _110617 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)_110620, (object)analysis);
                // Property expression on the controller using the member held in _110632; Part64
                // passes it to the menu button.
                _110630 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_110620, _110632);
            }
            /// <summary>
            /// Builds the first button menu entry, a Y item whose action is a method expression on
            /// the controller, plus the definition for the separator that Part63 wraps.
            /// </summary>
            internal void Part62()
            {
                _110638 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Analyze Y."};
                _110636 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition(){Label = "Y", SuperTip = _110638};
                _110641 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_110620, _110643);
                // The definition and the action are passed, with null in the two slots after the
                // definition.
                _110634 = new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_110636, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _110641);
                _110647 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.SeparatorMenuItemDefinition();
            }
            /// <summary>
            /// Wraps the separator and builds the Partition Factor(s) check menu item, whose state
            /// comes from a controller property through _110656.
            /// </summary>
            internal void Part63()
            {
                _110645 = new IxmeRa.UI.Windows.Elements.ButtonElement.SeparatorMenuItem(_110647, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null);
                _110653 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Show partition factor(s) selector."};
                _110651 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.CheckMenuItemDefinition(){Label = "Partition Factor(s)", SuperTip = _110653};
                // This expression object is reused: the variables list in Part66 gets it as its
                // second argument, and the binary expression _110700 uses it as an operand.
                _110656 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_110620, _110658);
                _110649 = new IxmeRa.UI.Windows.Elements.ButtonElement.CheckMenuItem(_110651, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_110656);
            }
            /// <summary>
            /// Creates the runtime menu button and its row, then the expressions that the variable
            /// dropdown in Part65 needs.
            /// </summary>
            internal void Part64()
            {
                // The button wraps definition _110008 and receives _110630 from Part61 as its last
                // argument; the method expression and object slots are null.
                IxmeRa.UI.Windows.Elements.ButtonElement button = new IxmeRa.UI.Windows.Elements.ButtonElement(_110008, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (object)null, (IxmeRa.Stdlib.Expression)_110630);
                // Menu order is Y, separator, Partition Factor(s); all three entries come from
                // Part62 and Part63.
                button.MenuItems = new IxmeRa.UI.Windows.Elements.ButtonElement.MenuItem[]{_110634, _110645, _110649};
                _110627 = button;
                // The row wraps layout definition _110006 and takes the analysis node _110617
                // last; its only child is the button.
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement row = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_110006, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_110617);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)row)._ChildElements = new IxmeRa.UI.Windows.Element[]{_110627};
                _110625 = row;
                _110665 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_110620, _110667);
                // _Tasks is found by name on the controller node at run time, declared as
                // ReferenceIntervalAnalysisController.Analysis; the name is a string, so renaming
                // the member is not checked at compile time.
                _110673 = new IxmeRa.Stdlib.DynamicMemberExpression((IxmeRa.Stdlib.Expression)_110620, "_Tasks", typeof(IxmeRa.Analyses.ReferenceInterval.ReferenceIntervalAnalysisController.Analysis));
                _110670 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_110673, _110675);
            }
            /// <summary>
            /// Builds the variable dropdown from three controller-based expressions and prepares
            /// the variables list's expressions, including a field read from the
            /// AllowedMeasurementScales type.
            /// </summary>
            internal void Part65()
            {
                // _110678 is shared: it goes in the sixth position of both the variable dropdown
                // and the variables list.
                _110678 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_110620, _110680);
                // The fourth argument reads from the controller and the fifth goes through the
                // dynamically resolved _Tasks member; the menu item array and the last two
                // expressions are null.
                _110662 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_110012, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_110665, (IxmeRa.Stdlib.Expression)_110670, (IxmeRa.Stdlib.Expression)_110678, (IxmeRa.UI.Windows.Elements.VariableDropdownElement.VariableMenuItem[])null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null);
                _110685 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_110620, _110687);
                // The value is the Type object itself, not an instance, so the field expression
                // that follows reads _110695 through the AllowedMeasurementScales type.
                _110693 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Core.AllowedMeasurementScales));
                _110690 = new IxmeRa.Stdlib.FieldExpression((IxmeRa.Stdlib.Expression)_110693, _110695);
            }
            /// <summary>
            /// Builds the variables list, the combined expression passed to the grid, and two more
            /// property expressions for the grid: one on the controller and one on app.
            /// </summary>
            internal void Part66()
            {
                // Unlike the other element constructors here, the second argument is not null: it
                // is the Partition Factor(s) expression _110656. The fifth argument is the
                // AllowedMeasurementScales field expression.
                _110682 = new IxmeRa.UI.Windows.Elements.VariablesListElement(_110016, (IxmeRa.Stdlib.Expression)_110656, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_110685, (IxmeRa.Stdlib.Expression)_110690, (IxmeRa.Stdlib.Expression)_110678, (IxmeRa.UI.Windows.Elements.VariableDropdownElement.VariableMenuItem[])null);
                _110703 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_110620, _110705);
                // The operator is passed as the cast code 545; the operands are _110656 and
                // _110703, with the analysis node _110617 as the first argument.
                _110700 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_110617, (IxmeRa.Stdlib.Expression.Operators)545, (IxmeRa.Stdlib.Expression)_110656, (IxmeRa.Stdlib.Expression)_110703);
                _110708 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_110620, _110710);
                // _110713 hangs off the app node _110623 rather than off the controller node.
                _110713 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_110623, _110715);
            }
            /// <summary>
            /// Builds the grid and closes the fixed area: the variable dropdown, variables list and
            /// grid stack vertically under the button row inside a FixedPanelElement.
            /// </summary>
            internal void Part67()
            {
                // Column wrappers for _110022 and _110024, cast to GridColumnDefinition; the grid
                // receives them in this order.
                _110717 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition((IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition)_110022, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null);
                _110719 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition((IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition)_110024, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null);
                // The grid gets _110700 in the second slot, _110708 in the fourth and _110713
                // last; all three method expression slots are null.
                IxmeRa.UI.Windows.Elements.GridElement grid = new IxmeRa.UI.Windows.Elements.GridElement(_110020, (IxmeRa.Stdlib.Expression)_110700, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_110708, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_110713);
                grid.Columns = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition[]{_110717, _110719};
                _110697 = grid;
                // Children in order are the dropdown _110662, the list _110682 and the grid
                // _110697; all three must be assigned before this array is created.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_110010, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_110617);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_110662, _110682, _110697};
                _110660 = layout;
                // The panel wraps _110004, the same Fixed definition placed in the UIDefinition in
                // Part61, and holds the button row above the variables layout.
                IxmeRa.UI.Windows.Panels.FixedPanelElement panel = new IxmeRa.UI.Windows.Panels.FixedPanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_110004, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_110617, (IxmeRa.Stdlib.Expression)null);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)panel)._ChildElements = new IxmeRa.UI.Windows.Element[]{_110625, _110660};
                _110614 = panel;
            }
            /// <summary>
            /// Starts the controls of a task reached by name through the controller's
            /// ReferenceIntervalAnalysis member. It builds an expression for that task, a check box
            /// bound to one of its properties and a separator.
            /// </summary>
            internal void Part68()
            {
                // Resolved from the string ReferenceIntervalAnalysis with the declared type
                // Tasks.ReferenceIntervalAnalysis, so a rename is not checked at compile time.
                _110727 = new IxmeRa.Stdlib.DynamicMemberExpression((IxmeRa.Stdlib.Expression)_110620, "ReferenceIntervalAnalysis", typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis));
                // Every later expression in Part68 to Part70 builds on _110724, either directly or
                // through _110754 and _110761.
                _110724 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_110727, _110729);
                _110736 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_110724, _110738);
                // The check box wraps _110034 and reads its state through _110736, a property of
                // the _110724 value.
                _110733 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_110034, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_110736);
                _110740 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_110038, (IxmeRa.Stdlib.Expression)null);
            }
            /// <summary>
            /// Adds a second check box and groups both check boxes and the separator in a vertical
            /// layout whose context is _110724. It also prepares the next separator and a nested
            /// property expression.
            /// </summary>
            internal void Part69()
            {
                _110745 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_110724, _110747);
                _110742 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_110040, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_110745);
                // The fixed-area layouts take the analysis node last, but this layout takes
                // _110724 as its last argument.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_110032, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_110724);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_110733, _110740, _110742};
                _110731 = layout;
                _110749 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_110044, (IxmeRa.Stdlib.Expression)null);
                // _110754 is a property of _110724 and becomes the base of _110761 in Part70.
                _110754 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_110724, _110756);
            }
            /// <summary>
            /// Goes one level deeper: a check box bound to a property of _110754, plus a dropdown
            /// expression and another expression read from that property's value.
            /// </summary>
            internal void Part70()
            {
                // The chain is now controller, ReferenceIntervalAnalysis member, _110724, _110754,
                // _110761; this code adds no null check at any step.
                _110761 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_110754, _110763);
                _110758 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_110048, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_110761);
                _110770 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_110761, _110772);
                // The dropdown wraps _110054 with _110770 in its fourth slot; its last slot is
                // null.
                _110767 = new IxmeRa.UI.Windows.Elements.DropdownElement(_110054, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_110770, (IxmeRa.Stdlib.Expression)null);
                // _110777 shares the base _110761 with the dropdown's expression _110770.
                _110777 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_110761, _110779);
            }
        }
    }
}
