/*
 * Builds part of the method comparison settings UI as a tree of element objects kept in builder
 * fields, one small PartNNN method at a time. Each part first makes expressions (property paths,
 * constant values, binary comparisons) and then the checkboxes, numeric edits, dropdowns, radio
 * buttons, separators, grids and layouts that take those expressions as constructor arguments.
 * Containers take child arrays read from fields set in the same or earlier parts, so the parts
 * must run in ascending order, Part190 through Part207. Part206 closes one collapsible panel, and
 * the rest of Part206 and all of Part207 start the subtree rooted at the TasksQualitative member.
 */
using System;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.Analyses.Common;
using IxmeRa.Analyses.MethodComparison.Tasks;
using IxmeRa.Analyses.MethodComparison.Tasks.Quantitative;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        #region MethodComparisonAnalysisController

        private sealed partial class MethodComparisonAnalysisControllerUIBuilder
        {
            internal void Part190()
            {
                // Steps run bottom-up: each array initializer reads the child fields when it runs,
                // so a child not yet assigned would go into the array as null.
                _82370 = new EditNumericElement(_80778, null, null, _82292, null);
                _82359 = new VerticalLayoutElement(_80776, _82362, null, _81593){_ChildElements = new Element[]{_82370}};
                _82298 = new VerticalLayoutElement(_80738, _81612, null, _81593){_ChildElements = new Element[]{_82300, _82302, _82350, _82359}};
                // Closes the panel begun in earlier parts; _82298, built on the line above, is its
                // last child.
                _82187 = new CollapsiblePanelElement(_80654, null, null, _81593){_ChildElements = new Element[]{_82189, _82276, _82278, _82296, _82298}};
                // _82375 is created last here because Part191 onward uses it both as a comparison
                // operand and as the base of nested property expressions such as _82413, _82437
                // and _82464.
                _82375 = new PropertyExpression(_81121, _82377);
            }

            internal void Part191()
            {
                // The cast to Type makes overload resolution pick the constructor whose second
                // parameter is a Type, which a bare null could not select on its own.
                _82385 = new ValueExpression(null, (Type)null);
                // This Ne comparison against the null-typed value becomes the condition argument
                // of layout _82379, built in Part196.
                _82382 = new BinaryOperatorExpression(_82375, Expression.Operators.Ne, _81438, _82385);
                _82392 = new PropertyExpression(_81401, _82394);
                _82396 = new GridElement.ColumnDefinition(_80790, null, null);
                _82398 = new GridElement.ColumnDefinition(_80792, null, null);
            }

            internal void Part192()
            {
                // The constant here is compared against _81398 (the property the radio buttons in
                // Part199–200 bind) to give the third grid column its condition.
                _82406 = new ValueExpression(null, GoalTypes.interval);
                _82403 = new BinaryOperatorExpression(_81401, Expression.Operators.Eq, _81398, _82406);
                _82400 = new GridElement.ColumnDefinition(_80794, _82403, null);
                // Column order in the array is the grid's column order: the two plain columns come
                // first and the conditional one, _82400, comes last.
                _82389 = new GridElement(_80788, null, null, _82392, null, null, null, null, null, null){Columns = new GridElement.ColumnDefinition[]{_82396, _82398, _82400}};
                _82387 = new VerticalLayoutElement(_80786, null, null, _81401){_ChildElements = new Element[]{_82389}};
            }

            internal void Part193()
            {
                _82408 = new SeparatorElement(_80798, null);
                _82413 = new PropertyExpression(_82375, _82415);
                // _82413 serves twice: the checkbox binds it, and layout _82417 in Part194 takes
                // it as its condition argument.
                _82410 = new CheckBoxElement(_80800, null, null, null, _82413);
                _82422 = new PropertyExpression(_82375, _82424);
                _82419 = new EditNumericElement(_80806, null, null, _82422, null);
            }

            internal void Part194()
            {
                _82417 = new VerticalLayoutElement(_80804, _82413, null, _82375){_ChildElements = new Element[]{_82419}};
                _82426 = new SeparatorElement(_80810, null);
                _82434 = new ValueExpression(null, YonXFitTask.FitTypes.Deming);
                // Compares the fit type property _81720 with the Deming constant; the result is
                // used alone for checkbox _82428 and combined with LAnd for layout _82441.
                _82431 = new BinaryOperatorExpression(_82375, Expression.Operators.Eq, _81720, _82434);
                _82437 = new PropertyExpression(_82375, _82439);
            }

            internal void Part195()
            {
                _82428 = new CheckBoxElement(_80812, _82431, null, null, _82437);
                // Joins the checkbox's own property _82437 with the Deming test, so the numeric
                // edit's layout depends on both at once.
                _82444 = new BinaryOperatorExpression(_82375, Expression.Operators.LAnd, _82437, _82431);
                _82449 = new PropertyExpression(_82375, _82451);
                _82446 = new EditNumericElement(_80818, null, null, _82449, null);
                _82441 = new VerticalLayoutElement(_80816, _82444, null, _82375){_ChildElements = new Element[]{_82446}};
            }

            internal void Part196()
            {
                // Gathers the elements built in Part192–195 into one layout, so this line needs
                // those parts to have run first; its condition argument is _82382 from Part191.
                _82379 = new VerticalLayoutElement(_80784, _82382, null, _82375){_ChildElements = new Element[]{_82387, _82408, _82410, _82417, _82426, _82428, _82441}};
                _82453 = new SeparatorElement(_80822, null);
                _82461 = new ValueExpression(null, YonXFitTask.FitTypes.ConstrainedM1);
                _82458 = new BinaryOperatorExpression(_82375, Expression.Operators.Ne, _81720, _82461);
                _82464 = new PropertyExpression(_82375, _82466);
            }

            internal void Part197()
            {
                _82455 = new CheckBoxElement(_80824, null, _82458, null, _82464);
                // Every property expression from here to Part199 is based on _82464, the path the
                // checkbox above binds, so the controls below all read and write beneath that one
                // object.
                _82473 = new PropertyExpression(_82464, _82475);
                _82470 = new DropdownElement(_80828, null, null, _82473, null);
                _82482 = new PropertyExpression(_82464, _82484);
                _82479 = new CheckBoxElement(_80836, null, null, null, _82482);
            }

            internal void Part198()
            {
                _82477 = new VerticalLayoutElement(_80834, null, null, _82464){_ChildElements = new Element[]{_82479}};
                _82489 = new PropertyExpression(_82464, _82491);
                _82494 = new PropertyExpression(_82464, _82496);
                // This dropdown is the only one here given a fifth argument, a second property
                // path (_82494) under the same base.
                _82486 = new DropdownElement(_80840, null, null, _82489, _82494);
                _82503 = new PropertyExpression(_82464, _82505);
            }

            internal void Part199()
            {
                _82500 = new EditNumericElement(_80846, null, null, _82503, null);
                _82498 = new VerticalLayoutElement(_80844, null, null, _82464){_ChildElements = new Element[]{_82500}};
                _82468 = new VerticalLayoutElement(_80826, null, null, _82464){_ChildElements = new Element[]{_82470, _82477, _82486, _82498}};
                _82507 = new SeparatorElement(_80850, null);
                // All three radio buttons bind _81398, each with its own GoalTypes value:
                // tolerance, change, and interval (the last also gets condition _82520).
                _82513 = new RadioButtonElement(_80856, null, null, _81398, GoalTypes.tolerance);
            }

            internal void Part200()
            {
                _82515 = new RadioButtonElement(_80860, null, null, _81398, GoalTypes.change);
                _82523 = new ValueExpression(null, (Type)null);
                _82520 = new BinaryOperatorExpression(_81398, Expression.Operators.Ne, _81438, _82523);
                _82517 = new RadioButtonElement(_80864, _82520, null, _81398, GoalTypes.interval);
                _82511 = new HorizontalLayoutElement(_80854, null, null, _81398){_ChildElements = new Element[]{_82513, _82515, _82517}};
            }

            internal void Part201()
            {
                _82525 = new SeparatorElement(_80868, null);
                _82536 = new ValueExpression(null, (Type)null);
                _82533 = new BinaryOperatorExpression(_81401, Expression.Operators.Ne, _81438, _82536);
                _82542 = new ValueExpression(null, GoalTypes.tolerance);
                _82539 = new BinaryOperatorExpression(_81401, Expression.Operators.Ne, _81398, _82542);
            }

            internal void Part202()
            {
                _82530 = new BinaryOperatorExpression(_81401, Expression.Operators.LAnd, _82533, _82539);
                _82550 = new ValueExpression(null, GoalTypes.change);
                _82547 = new BinaryOperatorExpression(_81401, Expression.Operators.Eq, _81398, _82550);
                // These two edits bind _81418 and _81425; Part204–205 binds the same two
                // properties again in a second layout with a different condition.
                _82552 = new EditNumericElement(_80874, null, null, _81418, null);
                _82554 = new EditNumericElement(_80878, null, null, _81425, null);
            }

            internal void Part203()
            {
                // The horizontal layouts at this line and in Part205 both take _82547, the Eq test
                // of _81398 against change, as their condition argument.
                _82544 = new HorizontalLayoutElement(_80872, _82547, null, _81411){_ChildElements = new Element[]{_82552, _82554}};
                _82527 = new VerticalLayoutElement(_80870, _82530, null, _81401){_ChildElements = new Element[]{_82544}};
                _82565 = new ValueExpression(null, (Type)null);
                _82562 = new BinaryOperatorExpression(_81401, Expression.Operators.Ne, _81593, _82565);
                _82559 = new BinaryOperatorExpression(_81401, Expression.Operators.LAnd, _82562, _82539);
            }

            internal void Part204()
            {
                _82575 = new ValueExpression(null, DescriptivesTask.DifferencePlotTask.YAxes.poa);
                // Each numeric edit in this pair gets its own YAxes test on _82196: the first edit
                // only poa, the second rer or cr joined by LOr in Part205.
                _82572 = new BinaryOperatorExpression(_81411, Expression.Operators.Eq, _82196, _82575);
                _82569 = new EditNumericElement(_80886, _82572, null, _81418, null);
                _82586 = new ValueExpression(null, DescriptivesTask.DifferencePlotTask.YAxes.rer);
                _82583 = new BinaryOperatorExpression(_81411, Expression.Operators.Eq, _82196, _82586);
            }

            internal void Part205()
            {
                _82592 = new ValueExpression(null, DescriptivesTask.DifferencePlotTask.YAxes.cr);
                _82589 = new BinaryOperatorExpression(_81411, Expression.Operators.Eq, _82196, _82592);
                _82580 = new BinaryOperatorExpression(_81411, Expression.Operators.LOr, _82583, _82589);
                _82577 = new EditNumericElement(_80890, _82580, null, _81425, null);
                _82567 = new HorizontalLayoutElement(_80884, _82547, null, _81411){_ChildElements = new Element[]{_82569, _82577}};
            }

            internal void Part206()
            {
                _82556 = new VerticalLayoutElement(_80882, _82559, null, _81401){_ChildElements = new Element[]{_82567}};
                _82509 = new VerticalLayoutElement(_80852, null, null, _81401){_ChildElements = new Element[]{_82511, _82525, _82527, _82556}};
                // Ends the subtree based on _82375 with six children, built from Part190 through
                // this method.
                _82372 = new CollapsiblePanelElement(_80782, null, null, _82375){_ChildElements = new Element[]{_82379, _82453, _82455, _82468, _82507, _82509}};
                // The member is looked up by the name string and declared type given here, and the
                // following property expressions chain from it (_82600 to _82597 to _82607 and
                // _82620).
                _82600 = new DynamicMemberExpression(_81050, "TasksQualitative", typeof(QualitativeAnalysis));
                _82597 = new PropertyExpression(_82600, _82602);
            }

            internal void Part207()
            {
                _82607 = new PropertyExpression(_82597, _82609);
                _82604 = new CheckBoxElement(_80898, null, null, null, _82607);
                _82611 = new SeparatorElement(_80902, null);
                _82620 = new PropertyExpression(_82597, _82622);
                _82617 = new CheckBoxElement(_80908, null, null, null, _82620);
            }
        }
        #endregion
    }
}
