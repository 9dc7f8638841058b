/*
 * Builds a tree of UI elements (checkboxes, dropdowns, numeric edits and separators) together with
 * the expressions they are constructed with: property paths chained from root expressions,
 * constant value expressions, and operator expressions that combine them. Each Part method assigns
 * shared fields that later Parts read, so the methods have to run in ascending order. Leaf
 * elements are created first, and layouts then gather them into _ChildElements arrays. Part144 and
 * Part145 nest those layouts into a vertical layout inside a collapsible panel, and from Part145
 * on a second section is rooted at __Tmp91385. Some operator expressions are built once and passed
 * to several elements.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
  public partial class Initialisation
  {
    private sealed partial class MeasurementSystemAnalysisControllerUIBuilder
    {
      internal void Part135()
      {
        // __Tmp91516 must already be assigned by an earlier Part, because the checkbox takes it as
        // its last argument at construction time.
        __Tmp91513 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(__Tmp90144, null, null, null, __Tmp91516);
        __Tmp91500 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(__Tmp90142, __Tmp91503, null, __Tmp91382);
        // An array initializer copies the current field values. If a child field were still null
        // because its Part had not run yet, the array would hold null in that slot, which is why
        // creation order matters.
        __Tmp91500._ChildElements = new global::IxmeRa.UI.Windows.Element[] { __Tmp91513 };
        __Tmp91467 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(__Tmp90130, __Tmp91470, null, __Tmp91382);
        __Tmp91467._ChildElements = new global::IxmeRa.UI.Windows.Element[] { __Tmp91484, __Tmp91486, __Tmp91493, __Tmp91500 };
        __Tmp91520 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(__Tmp90148, null);
        __Tmp91444 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(__Tmp90118, __Tmp91447, null, __Tmp91382);
        // __Tmp91444 holds __Tmp91467, which holds __Tmp91500, giving three nested layout levels.
        // Part144 later places __Tmp91444 inside __Tmp91389.
        __Tmp91444._ChildElements = new global::IxmeRa.UI.Windows.Element[] { __Tmp91451, __Tmp91467, __Tmp91520 };
      }

      internal void Part136()
      {
        // __Tmp91525 extends the path from __Tmp91382 and becomes the root for the expressions in
        // Parts 136–141. It is also the first argument of every operator expression in those
        // Parts.
        __Tmp91525 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91382, __Tmp91527);
        __Tmp91522 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(__Tmp90150, null, null, null, __Tmp91525);
        // Passing a PropertyExpression as the first argument chains the path one step further.
        // Here __Tmp91534 reads a member of whatever __Tmp91525 yields.
        __Tmp91534 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91525, __Tmp91536);
        __Tmp91531 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(__Tmp90156, null, null, __Tmp91534, null);
        __Tmp91538 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(__Tmp90168, null);
      }

      internal void Part137()
      {
        __Tmp91543 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91525, __Tmp91545);
        __Tmp91540 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(__Tmp90170, null, null, __Tmp91543, null);
        // The enum constants are wrapped in ValueExpression so that operator expressions can
        // compare them with __Tmp91188.
        __Tmp91556 = new global::IxmeRa.Stdlib.ValueExpression(null, global::IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController.ModelTypes.Process);
        __Tmp91553 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(__Tmp91525, global::IxmeRa.Stdlib.Expression.Operators.Equal, __Tmp91188, __Tmp91556);
        __Tmp91562 = new global::IxmeRa.Stdlib.ValueExpression(null, global::IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController.ModelTypes.Mixed);
      }

      internal void Part138()
      {
        __Tmp91559 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(__Tmp91525, global::IxmeRa.Stdlib.Expression.Operators.Equal, __Tmp91188, __Tmp91562);
        __Tmp91550 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(__Tmp91525, global::IxmeRa.Stdlib.Expression.Operators.LogicalOr, __Tmp91553, __Tmp91559);
        __Tmp91565 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91525, __Tmp91567);
        // The combined condition goes into the second constructor slot, and the property path
        // __Tmp91565 goes last, as in the other checkboxes here.
        __Tmp91547 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(__Tmp90182, __Tmp91550, null, null, __Tmp91565);
        __Tmp91578 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91382, __Tmp91580);
      }

      internal void Part139()
      {
        // A ValueExpression holding null serves as the right operand, so the NotEqual below tests
        // that __Tmp91578 yields a non-null value.
        __Tmp91583 = new global::IxmeRa.Stdlib.ValueExpression(null, null);
        __Tmp91575 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(__Tmp91525, global::IxmeRa.Stdlib.Expression.Operators.NotEqual, __Tmp91578, __Tmp91583);
        __Tmp91586 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91578, __Tmp91588);
        // This is true only when __Tmp91578 is non-null and the member path __Tmp91586 beneath it
        // is also true. __Tmp91586 is later bound to its own checkbox in Part144.
        __Tmp91572 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(__Tmp91525, global::IxmeRa.Stdlib.Expression.Operators.LogicalAnd, __Tmp91575, __Tmp91586);
        __Tmp91591 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91525, __Tmp91593);
      }

      internal void Part140()
      {
        __Tmp91569 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(__Tmp90186, __Tmp91572, null, null, __Tmp91591);
        __Tmp91595 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(__Tmp90190, null);
        __Tmp91603 = new global::IxmeRa.Stdlib.ValueExpression(null, global::IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController.ModelTypes.None);
        // This is true for every model type except None, and it becomes the second argument of the
        // checkbox in Part141.
        __Tmp91600 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(__Tmp91525, global::IxmeRa.Stdlib.Expression.Operators.NotEqual, __Tmp91188, __Tmp91603);
        __Tmp91606 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91525, __Tmp91608);
      }

      internal void Part141()
      {
        __Tmp91597 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(__Tmp90192, __Tmp91600, null, null, __Tmp91606);
        __Tmp91613 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91525, __Tmp91615);
        // This checkbox shares the same __Tmp91550 instance as the one in Part138, so both receive
        // one condition object.
        __Tmp91610 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(__Tmp90196, __Tmp91550, null, null, __Tmp91613);
        __Tmp91620 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91525, __Tmp91622);
        __Tmp91617 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(__Tmp90200, null, null, null, __Tmp91620);
      }

      internal void Part142()
      {
        // The layout takes __Tmp91525 as its last argument, the same root that its children's
        // property paths start from.
        __Tmp91529 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(__Tmp90154, null, null, __Tmp91525);
        // The array order fixes the order of the children. All nine were created in Parts 136–141,
        // so those Parts must run first.
        __Tmp91529._ChildElements = new global::IxmeRa.UI.Windows.Element[] { __Tmp91531, __Tmp91538, __Tmp91540, __Tmp91547, __Tmp91569, __Tmp91595, __Tmp91597, __Tmp91610, __Tmp91617 };
        // This checkbox is bound directly to __Tmp91578. The dropdowns and numeric edits that
        // follow read sub-members of that same path.
        __Tmp91626 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(__Tmp90206, null, null, null, __Tmp91578);
        __Tmp91633 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91578, __Tmp91635);
        __Tmp91630 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(__Tmp90212, null, null, __Tmp91633, null);
        __Tmp91640 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91578, __Tmp91642);
      }

      internal void Part143()
      {
        __Tmp91645 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91578, __Tmp91647);
        // This dropdown uses both the fourth and fifth slots, each with its own path under
        // __Tmp91578, unlike the dropdowns that pass null last.
        __Tmp91637 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(__Tmp90232, null, null, __Tmp91640, __Tmp91645);
        __Tmp91652 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91578, __Tmp91654);
        __Tmp91649 = new global::IxmeRa.UI.Windows.Elements.EditNumericElement(__Tmp90236, null, null, __Tmp91652, null);
        __Tmp91659 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91578, __Tmp91661);
      }

      internal void Part144()
      {
        __Tmp91656 = new global::IxmeRa.UI.Windows.Elements.EditNumericElement(__Tmp90240, null, null, __Tmp91659, null);
        // This reuses __Tmp91586, the same expression object that is the right operand of the
        // LogicalAnd in Part139.
        __Tmp91663 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(__Tmp90244, null, null, null, __Tmp91586);
        __Tmp91628 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(__Tmp90210, null, null, __Tmp91578);
        __Tmp91628._ChildElements = new global::IxmeRa.UI.Windows.Element[] { __Tmp91630, __Tmp91637, __Tmp91649, __Tmp91656, __Tmp91663 };
        __Tmp91624 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(__Tmp90204, null, null, __Tmp91382);
        // The checkbox bound to __Tmp91578 comes first, followed by the layout holding the
        // controls for that path's sub-members.
        __Tmp91624._ChildElements = new global::IxmeRa.UI.Windows.Element[] { __Tmp91626, __Tmp91628 };
        __Tmp91389 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(__Tmp90096, null, null, __Tmp91382);
        // __Tmp91391, __Tmp91398 and __Tmp91442 are assigned before this method. The seven
        // children here collect every first-section layout built so far.
        __Tmp91389._ChildElements = new global::IxmeRa.UI.Windows.Element[] { __Tmp91391, __Tmp91398, __Tmp91442, __Tmp91444, __Tmp91522, __Tmp91529, __Tmp91624 };
      }

      internal void Part145()
      {
        // The panel's only child is __Tmp91389, so this panel is the top of the first section's
        // tree.
        __Tmp91379 = new global::IxmeRa.UI.Windows.Panels.CollapsiblePanelElement(__Tmp90094, null, null, __Tmp91382);
        __Tmp91379._ChildElements = new global::IxmeRa.UI.Windows.Element[] { __Tmp91389 };
        // The second section roots its paths at __Tmp91385 instead of __Tmp91382. __Tmp91668,
        // __Tmp91677 and __Tmp91684 chain three steps down from there.
        __Tmp91668 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91385, __Tmp91670);
        __Tmp91677 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91668, __Tmp91679);
        __Tmp91684 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91677, __Tmp91686);
        __Tmp91681 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(__Tmp90254, null, null, __Tmp91684, null);
      }

      internal void Part146()
      {
        __Tmp91688 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(__Tmp90270, null);
        __Tmp91695 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91677, __Tmp91697);
        __Tmp91692 = new global::IxmeRa.UI.Windows.Elements.EditNumericElement(__Tmp90274, null, null, __Tmp91695, null);
        __Tmp91702 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91695, __Tmp91704);
        __Tmp91707 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91677, __Tmp91709);
      }

      internal void Part147()
      {
        __Tmp91712 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91677, __Tmp91714);
        __Tmp91699 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(__Tmp90278, __Tmp91702, null, __Tmp91707, __Tmp91712);
        // A horizontal layout places the numeric edit and its dropdown side by side, both built
        // under the path __Tmp91677.
        __Tmp91690 = new global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(__Tmp90272, null, null, __Tmp91677);
        __Tmp91690._ChildElements = new global::IxmeRa.UI.Windows.Element[] { __Tmp91692, __Tmp91699 };
        __Tmp91721 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91677, __Tmp91723);
        // This reuses __Tmp91447, which Part135 passes in the same slot of its layout __Tmp91444.
        __Tmp91718 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(__Tmp90284, __Tmp91447, null, null, __Tmp91721);
      }

      internal void Part148()
      {
        __Tmp91731 = new global::IxmeRa.Stdlib.ValueExpression(null, global::IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController.ModelTypes.None);
        // This pairs with the NotEqual None test in Part149. Because the two use the same operands
        // with opposite operators, the conditions given to __Tmp91725 and __Tmp91740 are
        // complements.
        __Tmp91728 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(__Tmp91677, global::IxmeRa.Stdlib.Expression.Operators.Equal, __Tmp91188, __Tmp91731);
        __Tmp91736 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91677, __Tmp91738);
        __Tmp91733 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(__Tmp90290, null, null, __Tmp91736, null);
        __Tmp91725 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(__Tmp90288, __Tmp91728, null, __Tmp91677);
        __Tmp91725._ChildElements = new global::IxmeRa.UI.Windows.Element[] { __Tmp91733 };
      }

      internal void Part149()
      {
        __Tmp91746 = new global::IxmeRa.Stdlib.ValueExpression(null, global::IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController.ModelTypes.None);
        // __Tmp91743 is reused later by the dropdown in Part150 and the checkbox in Part152.
        __Tmp91743 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(__Tmp91677, global::IxmeRa.Stdlib.Expression.Operators.NotEqual, __Tmp91188, __Tmp91746);
        __Tmp91751 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91677, __Tmp91753);
        __Tmp91748 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(__Tmp90300, null, null, __Tmp91751, null);
        __Tmp91740 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(__Tmp90298, __Tmp91743, null, __Tmp91677);
        __Tmp91740._ChildElements = new global::IxmeRa.UI.Windows.Element[] { __Tmp91748 };
      }

      internal void Part150()
      {
        __Tmp91716 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(__Tmp90282, __Tmp91702, null, __Tmp91677);
        // The layout's second argument is __Tmp91702, the same path the dropdown in Part147
        // receives.
        __Tmp91716._ChildElements = new global::IxmeRa.UI.Windows.Element[] { __Tmp91718, __Tmp91725, __Tmp91740 };
        __Tmp91757 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(__Tmp90314, null);
        __Tmp91762 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91668, __Tmp91764);
        // This reuses the NotEqual None condition from Part149 rather than building a new one.
        __Tmp91759 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(__Tmp90316, __Tmp91743, null, __Tmp91762, null);
        __Tmp91771 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91668, __Tmp91773);
      }

      internal void Part151()
      {
        __Tmp91768 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(__Tmp90334, null, null, null, __Tmp91771);
        __Tmp91781 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91668, __Tmp91783);
        __Tmp91786 = new global::IxmeRa.Stdlib.ValueExpression(null, null);
        // This compares __Tmp91781 with a null constant using Equal. Part152 passes the result in
        // the third constructor slot, not the second slot that the other conditions use.
        __Tmp91778 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(__Tmp91677, global::IxmeRa.Stdlib.Expression.Operators.Equal, __Tmp91781, __Tmp91786);
        __Tmp91789 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91668, __Tmp91791);
      }

      internal void Part152()
      {
        // This is the only checkbox here with an argument in the third slot, namely the null test
        // from Part151.
        __Tmp91775 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(__Tmp90338, null, __Tmp91778, null, __Tmp91789);
        __Tmp91766 = new global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(__Tmp90332, null, null, __Tmp91677);
        __Tmp91766._ChildElements = new global::IxmeRa.UI.Windows.Element[] { __Tmp91768, __Tmp91775 };
        __Tmp91793 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(__Tmp90342, null);
        __Tmp91798 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91668, __Tmp91800);
        __Tmp91795 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(__Tmp90344, __Tmp91743, null, null, __Tmp91798);
      }

      internal void Part153()
      {
        __Tmp91755 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(__Tmp90312, null, null, __Tmp91677);
        // The array gathers the separator, dropdown, horizontal pair, second separator and
        // checkbox, in that order, from Parts 150–152.
        __Tmp91755._ChildElements = new global::IxmeRa.UI.Windows.Element[] { __Tmp91757, __Tmp91759, __Tmp91766, __Tmp91793, __Tmp91795 };
        __Tmp91674 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(__Tmp90252, null, null, __Tmp91677);
        // __Tmp91674 collects the second section's top-level pieces, built in Parts 145–153.
        __Tmp91674._ChildElements = new global::IxmeRa.UI.Windows.Element[] { __Tmp91681, __Tmp91688, __Tmp91690, __Tmp91716, __Tmp91755 };
        __Tmp91802 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(__Tmp90348, null);
        // This checkbox is bound to __Tmp91781, the same path that Part151 tests against null.
        __Tmp91804 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(__Tmp90350, null, null, null, __Tmp91781);
        __Tmp91811 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91781, __Tmp91813);
      }

      internal void Part154()
      {
        __Tmp91808 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(__Tmp90356, null, null, __Tmp91811, null);
        __Tmp91820 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91781, __Tmp91822);
        __Tmp91817 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(__Tmp90366, null, null, null, __Tmp91820);
        __Tmp91815 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(__Tmp90364, null, null, __Tmp91781);
        // This layout's last argument is __Tmp91781, matching the root of its only child's path.
        __Tmp91815._ChildElements = new global::IxmeRa.UI.Windows.Element[] { __Tmp91817 };
        __Tmp91827 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91781, __Tmp91829);
      }

      internal void Part155()
      {
        __Tmp91832 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91781, __Tmp91834);
        // As in Part143, this dropdown receives two sibling paths under one root in its fourth and
        // fifth slots.
        __Tmp91824 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(__Tmp90370, null, null, __Tmp91827, __Tmp91832);
        __Tmp91842 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91781, __Tmp91844);
        // The constant zero wrapped here lets the Equal below test whether __Tmp91842 yields 0.
        __Tmp91847 = new global::IxmeRa.Stdlib.ValueExpression(null, 0);
        __Tmp91839 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(__Tmp91781, global::IxmeRa.Stdlib.Expression.Operators.Equal, __Tmp91842, __Tmp91847);
      }

      internal void Part156()
      {
        __Tmp91850 = new global::IxmeRa.Stdlib.PropertyExpression(__Tmp91668, __Tmp91852);
        // This negates __Tmp91447, the same expression that Part135 and Part147 pass directly.
        __Tmp91859 = new global::IxmeRa.Stdlib.UnaryOperatorExpression(__Tmp91850, global::IxmeRa.Stdlib.Expression.Operators.LogicalNot, __Tmp91447);
        __Tmp91870 = new global::IxmeRa.Stdlib.ValueExpression(null, global::IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController.ModelTypes.None);
        // This repeats the NotEqual None test against __Tmp91188 with a new constant object
        // instead of reusing __Tmp91746.
        __Tmp91867 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(__Tmp91850, global::IxmeRa.Stdlib.Expression.Operators.NotEqual, __Tmp91188, __Tmp91870);
        // Unlike the ModelTypes constants above, this value comes from
        // PrecisionTask.Terminologies.
        __Tmp91876 = new global::IxmeRa.Stdlib.ValueExpression(null, global::IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.Terminologies.IterationStudy);
      }
    }
  }
}
