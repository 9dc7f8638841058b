/*
 * Builds part of a biplot options UI tree: each PartNNN method creates checkbox, numeric-edit,
 * dropdown, separator, grid and layout elements, plus Stdlib expression objects that combine
 * property lookups and enum constants with Equality, Inequality, BooleanAnd, BooleanOr and
 * BooleanNot. The methods share state only through fields, and later methods read fields that
 * earlier ones assign. For example, Part125 reads _41551 from Part124, and Part127 nests _41526
 * and _41572 from Part126, so the methods must run in ascending order. Layouts are assembled
 * bottom-up, after their children exist, ending in _41417 in Part131 and _41659 in Part139.
 */
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;

namespace IxmeRa.ExcelAddin.Initialisation
{
  public partial class Initialisation : Addin.IInitialisation
  {
    private sealed partial class CorrelationAnalysisControllerUIBuilder
    {
      /// <summary>
      /// Starts the chain that ends in _41545. _41551 compares _41263 with the constant true, so it
      /// is true only when _41263 evaluates to true.
      /// </summary>
      internal void Part124() {
        _41528 = new CheckBoxElement(_40466, null, null, null,
          _41531
        );
        _41538 = new Stdlib.PropertyExpression(_41413,
          _41540
        );
        _41535 = new CheckBoxElement(_40470, null, null, null,
          _41538
        );
        _41554 = new Stdlib.ValueExpression(null, true
        );
        _41551 = new Stdlib.BinaryOperatorExpression(_41413,
          Stdlib.Expression.Operators.Equality, _41263, _41554
        );
      }
      /// <summary>
      /// Must follow Part124 because _41548 reads _41551.
      /// </summary>
      internal void Part125() {
        _41557 = new Stdlib.PropertyExpression(_41413,
          _41559
        );
        _41548 = new Stdlib.BinaryOperatorExpression(_41413,
          Stdlib.Expression.Operators.BooleanAnd, _41551, _41557
        );
        // _41562 is false whenever _41422 equals ObservationsOnly.
        _41565 = new Stdlib.ValueExpression(null, Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.PlotTypes.ObservationsOnly
        );
        _41562 = new Stdlib.BinaryOperatorExpression(_41413,
          Stdlib.Expression.Operators.Inequality, _41422, _41565
        );
        // _41545 is (_41263 == true) AND _41557 AND (_41422 != ObservationsOnly). With _41263
        // true, _41557 true and _41422 set to ObservationsOnly, the last operand is false, so the
        // whole result is false.
        _41545 = new Stdlib.BinaryOperatorExpression(_41413,
          Stdlib.Expression.Operators.BooleanAnd, _41548, _41562
        );
      }
      internal void Part126() {
        _41568 = new Stdlib.PropertyExpression(_41413,
          _41570
        );
        // Unlike its siblings _41528 and _41535, this checkbox gets the compound expression _41545
        // as its second argument instead of null.
        _41542 = new CheckBoxElement(_40474, _41545, null, null,
          _41568
        );
        // The row's children are three checkboxes, so all three must be assigned before this line
        // runs.
        _41526 = new HorizontalLayoutElement(_40464, null, null, _41413
        ) { _ChildElements = new Element[] { _41528, _41535, _41542 }};
        _41575 = new Stdlib.PropertyExpression(_41413,
          _41577
        );
        _41572 = new CheckBoxElement(_40478, null, null, null,
          _41575
        );
      }
      internal void Part127() {
        // Needs _41526 and _41572 from Part126. It also needs _41481, _41497 and _41524 to hold
        // elements before this runs.
        _41479 = new VerticalLayoutElement(_40412, null, null, _41413
        ) { _ChildElements = new Element[] { _41481, _41497, _41524, _41526, _41572 }};
        _41579 = new SeparatorElement(_40482,
          null
        );
        _41586 = new Stdlib.PropertyExpression(_41413,
          _41588
        );
        _41583 = new CheckBoxElement(_40486, null, null, null,
          _41586
        );
        _41597 = new Stdlib.PropertyExpression(_41413,
          _41599
        );
      }
      internal void Part128() {
        _41594 = new CheckBoxElement(_40494, null, null, null,
          _41597
        );
        _41604 = new Stdlib.PropertyExpression(_41413,
          _41606
        );
        // The numeric edit receives _41597, the same expression bound to checkbox _41594 on the
        // previous line, as its second argument and gets its own property _41604.
        _41601 = new EditNumericElement(_40498, _41597, null,
          _41604 , null
        );
        _41592 = new HorizontalLayoutElement(_40492, null, null, _41413
        ) { _ChildElements = new Element[] { _41594, _41601 }};
        _41611 = new Stdlib.PropertyExpression(_41413,
          _41613
        );
      }
      internal void Part129() {
        _41608 = new CheckBoxElement(_40502, null, null, null,
          _41611
        );
        _41618 = new Stdlib.PropertyExpression(_41413,
          _41620
        );
        _41615 = new CheckBoxElement(_40506, null, null, null,
          _41618
        );
        // Of the layouts in this method group, _41590 takes a property expression (_41586) as its
        // second argument. That expression is also the binding of checkbox _41583.
        _41590 = new VerticalLayoutElement(_40490, _41586, null, _41413
        ) { _ChildElements = new Element[] { _41592, _41608, _41615 }};
        _41627 = new Stdlib.PropertyExpression(_41413,
          _41629
        );
      }
      internal void Part130() {
        _41624 = new CheckBoxElement(_40512, null, null, null,
          _41627
        );
        _41634 = new Stdlib.PropertyExpression(_41413,
          _41636
        );
        _41631 = new CheckBoxElement(_40516, null, null, null,
          _41634
        );
        _41622 = new VerticalLayoutElement(_40510, null, null, _41413
        ) { _ChildElements = new Element[] { _41624, _41631 }};
        // Nests _41590 from Part129 and _41622 from the line above, so it must come last in this
        // method.
        _41581 = new VerticalLayoutElement(_40484, null, null, _41413
        ) { _ChildElements = new Element[] { _41583, _41590, _41622 }};
      }
      internal void Part131() {
        // The outermost layout of this group collects seven children. _41479, _41579 and _41581
        // come from Part127 and Part130.
        _41417 = new VerticalLayoutElement(_40370, null, null, _41413
        ) { _ChildElements = new Element[] { _41419, _41426, _41428, _41477, _41479, _41579, _41581 }};
        _41641 = new Stdlib.PropertyExpression(_41413, _41643
        );
        _41646 = new Stdlib.ValueExpression(null, false
        );
        _41648 = new GridElement.ColumnDefinition(_40522, null, null
        );
        _41653 = new Stdlib.PropertyExpression(_40842,
          _41655
        );
      }
      internal void Part132() {
        _41650 = new GridElement.ColumnDefinition(_40524, null, _41653
        );
        // The grid reuses _41634, which Part130 built for checkbox _41631, as its second argument.
        // Its column _41650 takes an expression on _40842 rather than _41413.
        _41638 = new GridElement(_40520, _41634, null, _41641, _41646, null, null, null, null, null
        ) { Columns = new [] { _41648, _41650}};
        _41657 = new SeparatorElement(_40528,
          null
        );
        // This checkbox is bound to _41557, the same expression that feeds _41548 in Part125 and
        // gates layout _41663 in Part139.
        _41661 = new CheckBoxElement(_40532, null, null, null,
          _41557
        );
        _41668 = new Stdlib.PropertyExpression(_41413,
          _41670
        );
      }
      internal void Part133() {
        _41665 = new DropdownElement(_40538, null, null, _41668, null
        );
        _41678 = new Stdlib.ValueExpression(null, Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.VariablePlotStyles.None
        );
        // _41675 compares _41668, which is also the dropdown's property, with
        // VariablePlotStyles.None. It becomes the second argument of layout _41672 in Part135.
        _41675 = new Stdlib.BinaryOperatorExpression(_41413,
          Stdlib.Expression.Operators.Equality, _41668, _41678
        );
        _41683 = new Stdlib.PropertyExpression(_41413,
          _41685
        );
        _41680 = new CheckBoxElement(_40552, null, null, null,
          _41683
        );
      }
      internal void Part134() {
        _41690 = new Stdlib.PropertyExpression(_41413,
          _41692
        );
        _41687 = new CheckBoxElement(_40556, null, null, null,
          _41690
        );
        _41699 = new Stdlib.PropertyExpression(_41413,
          _41701
        );
        _41696 = new CheckBoxElement(_40562, null, null, null,
          _41699
        );
        _41706 = new Stdlib.PropertyExpression(_41413,
          _41708
        );
      }
      internal void Part135() {
        // Shares _41699 with checkbox _41696, as in Part128. Part141 later passes the same _41699
        // and _41706 pair again.
        _41703 = new EditNumericElement(_40566, _41699, null,
          _41706 , null
        );
        _41694 = new HorizontalLayoutElement(_40560, null, null, _41413
        ) { _ChildElements = new Element[] { _41696, _41703 }};
        _41713 = new Stdlib.PropertyExpression(_41413,
          _41715
        );
        _41710 = new CheckBoxElement(_40570, null, null, null,
          _41713
        );
        // The layout gets _41675, so its second argument depends on whether _41668 equals
        // VariablePlotStyles.None.
        _41672 = new VerticalLayoutElement(_40550, _41675, null, _41413
        ) { _ChildElements = new Element[] { _41680, _41687, _41694, _41710 }};
      }
      internal void Part136() {
        // _41720 is the AdjacentPairs counterpart of _41675 and is used for layout _41717 in
        // Part139.
        _41723 = new Stdlib.ValueExpression(null, Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.VariablePlotStyles.AdjacentPairs
        );
        _41720 = new Stdlib.BinaryOperatorExpression(_41413,
          Stdlib.Expression.Operators.Equality, _41668, _41723
        );
        _41731 = new Stdlib.PropertyExpression(_41413,
          _41733
        );
        // _41728 is the negation of _41731. _41731 itself becomes the binding of checkbox _41812
        // in Part142.
        _41728 = new Stdlib.UnaryOperatorExpression(_41413,
          Stdlib.Expression.Operators.BooleanNot, _41731
        );
        _41736 = new Stdlib.PropertyExpression(_41413,
          _41738
        );
      }
      internal void Part137() {
        _41725 = new CheckBoxElement(_40576, _41728, null, null,
          _41736
        );
        // _41746 is true unless _41422 equals VariablesOnly.
        _41749 = new Stdlib.ValueExpression(null, Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.PlotTypes.VariablesOnly
        );
        _41746 = new Stdlib.BinaryOperatorExpression(_41413,
          Stdlib.Expression.Operators.Inequality, _41422, _41749
        );
        _41755 = new Stdlib.PropertyExpression(_41413,
          _41757
        );
        _41752 = new Stdlib.UnaryOperatorExpression(_41413,
          Stdlib.Expression.Operators.BooleanNot, _41755
        );
      }
      internal void Part138() {
        // _41743 is (_41422 != VariablesOnly) AND NOT _41755. For example, with _41422 at
        // VariablesOnly the result is false whatever _41755 is.
        _41743 = new Stdlib.BinaryOperatorExpression(_41413,
          Stdlib.Expression.Operators.BooleanAnd, _41746, _41752
        );
        _41762 = new Stdlib.PropertyExpression(_41413,
          _41764
        );
        _41759 = new DropdownElement(_40582, null, null, _41762, null
        );
        _41740 = new VerticalLayoutElement(_40580, _41743, null, _41413
        ) { _ChildElements = new Element[] { _41759 }};
        // Binds the same expression _41713 as checkbox _41710 in Part135.
        _41766 = new CheckBoxElement(_40594, null, null, null,
          _41713
        );
      }
      internal void Part139() {
        // Three sibling layouts get expressions over _41668: _41672 (== None), _41717 (==
        // AdjacentPairs) and, one level up, _41663 (== _41557).
        _41717 = new VerticalLayoutElement(_40574, _41720, null, _41413
        ) { _ChildElements = new Element[] { _41725, _41740, _41766 }};
        _41663 = new VerticalLayoutElement(_40536, _41557, null, _41413
        ) { _ChildElements = new Element[] { _41665, _41672, _41717 }};
        _41659 = new VerticalLayoutElement(_40530, null, null, _41413
        ) { _ChildElements = new Element[] { _41661, _41663 }};
        // Both expressions use _40756 rather than _41413 as their first argument and feed the
        // variables list in Part140.
        _41771 = new Stdlib.PropertyExpression(_40756, _41773
        );
        _41776 = new Stdlib.PropertyExpression(_40756, _41778
        );
      }
      internal void Part140() {
        _41768 = new VariablesListElement(_40598, _41771, null, _41776, null, _40815, null
        );
        _41795 = new Stdlib.ValueExpression(null, Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.PlotTypes.VariablesOnly
        );
        _41792 = new Stdlib.BinaryOperatorExpression(_41413,
          Stdlib.Expression.Operators.Equality, _41422, _41795
        );
        _41801 = new Stdlib.ValueExpression(null, Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.CalibratedAxesTypes.None
        );
        // _41798 is reused as the condition argument of columns _41829 and _41831 in Part143.
        _41798 = new Stdlib.BinaryOperatorExpression(_41413,
          Stdlib.Expression.Operators.Equality, _41762, _41801
        );
      }
      internal void Part141() {
        // _41789 is true if either comparison holds. For example, with _41422 at VariablesOnly and
        // _41762 at Manual, the first operand alone makes it true.
        _41789 = new Stdlib.BinaryOperatorExpression(_41413,
          Stdlib.Expression.Operators.BooleanOr, _41792, _41798
        );
        _41803 = new CheckBoxElement(_40610, null, null, null,
          _41699
        );
        // Repeats the _41699 and _41706 pairing used by _41703 in Part135, so this edit and _41703
        // share both expressions.
        _41805 = new EditNumericElement(_40614, _41699, null,
          _41706 , null
        );
        _41786 = new HorizontalLayoutElement(_40608, _41789, null, _41413
        ) { _ChildElements = new Element[] { _41803, _41805 }};
        _41810 = new Stdlib.BinaryOperatorExpression(_41413,
          Stdlib.Expression.Operators.BooleanAnd, _41743, _41448
        );
      }
      internal void Part142() {
        _41812 = new CheckBoxElement(_40620, null, null, null,
          _41731
        );
        _41816 = new SeparatorElement(_40626,
          null
        );
        _41821 = new Stdlib.PropertyExpression(_41413,
          _41823
        );
        _41825 = new GridElement.ColumnDefinition(_40630, null, null
        );
        _41827 = new GridElement.ColumnDefinition(_40632, null, null
        );
      }
      internal void Part143() {
        // Columns _41829 and _41831 share _41798 (_41762 == None), while _41833 uses _41836
        // (_41762 == Manual). Because they compare the same _41762 against different constants,
        // they cannot both be true at once.
        _41829 = new GridElement.ColumnDefinition(_40634, _41798, null
        );
        _41831 = new GridElement.ColumnDefinition(_40636, _41798, null
        );
        _41839 = new Stdlib.ValueExpression(null, Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.CalibratedAxesTypes.Manual
        );
        _41836 = new Stdlib.BinaryOperatorExpression(_41413,
          Stdlib.Expression.Operators.Equality, _41762, _41839
        );
        _41833 = new GridElement.ColumnDefinition(_40638, _41836, null
        );
      }
    }
  }
}
