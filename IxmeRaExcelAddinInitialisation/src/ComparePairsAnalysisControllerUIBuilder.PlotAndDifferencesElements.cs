/*
 * Builds, one step per method, a tree of settings-panel elements and the expression objects they
 * are bound to, keeping every node in a field of the enclosing builder. Property paths are chains
 * of PropertyExpression objects, and conditions are BinaryOperatorExpression and
 * UnaryOperatorExpression trees over those paths and ValueExpression constants. The Part methods
 * share state only through these fields and read fields written by earlier steps, so each must run
 * after the ones it depends on: Part121 reads _31424 and _31429 from Part120, Part126 reads _31509
 * from Part125, and Part132 reuses _31466 and _31471 from Part123.
 */
using IxmeRa.Analyses.ComparePairs.Tasks.Quantitative;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
  public partial class Initialisation : Addin.IInitialisation
  {
    private sealed partial class ComparePairsAnalysisControllerUIBuilder
    {
      /// <summary>
      /// The child array of _31367 also holds _31369, _31376 and _31395, which must already be
      /// assigned, because an array initializer copies the references current at that moment; a
      /// field that is still null here stays null in the array.
      /// </summary>
      internal void Part120()
      {
        _31418 = new PropertyExpression(_31363, _31420);
        _31403 = new CheckBoxElement(_30368, _31398, _31406, null, _31418);
        var _ = this;
        // Assigning through the local `_` sets the same field as writing this._31367 directly.
        _._31367 = new VerticalLayoutElement(_30318, null, null, _31363)
        {
          _ChildElements = new Element[] { _31369, _31376, _31395, _31403 }
        };
        _31424 = new SeparatorElement(_30374, null);
        // _31429 is stored for the checkbox _31426 that Part121 creates first.
        _31429 = new PropertyExpression(_31271, _31431);
      }
      internal void Part121()
      {
        _31426 = new CheckBoxElement(_30376, null, null, null, _31429);
        _31436 = new PropertyExpression(_31271, _31438);
        _31433 = new CheckBoxElement(_30380, null, null, null, _31436);
        var _ = this;
        _._31422 = new VerticalLayoutElement(_30372, null, null, _31271)
        {
          _ChildElements = new Element[] { _31424, _31426, _31433 }
        };
        _ = this;
        // _31268 collects nine children, among them _31367 from Part120 and _31422 from just
        // above; Part122 then places it in the collapsible panel _31037.
        _._31268 = new VerticalLayoutElement(_30200, null, null, _31271)
        {
          _ChildElements = new Element[] { _31275, _31282, _31307, _31309, _31316, _31358, _31360, _31367, _31422 }
        };
      }
      internal void Part122()
      {
        var _ = this;
        _._31037 = new CollapsiblePanelElement(_30058, null, null, _31040)
        {
          _ChildElements = new Element[] { _31047, _31266, _31268 }
        };
        // These three lines form a three-level property path: _31450 takes _31443 as its base and
        // _31457 takes _31450, so each PropertyExpression must exist before the one chained onto
        // it.
        _31443 = new PropertyExpression(_31043, _31445);
        _31450 = new PropertyExpression(_31443, _31452);
        _31457 = new PropertyExpression(_31450, _31459);
        _31454 = new DropdownElement(_30388, null, null, _31457, null);
      }
      internal void Part123()
      {
        var _ = this;
        _._31447 = new VerticalLayoutElement(_30386, null, null, _31450)
        {
          _ChildElements = new Element[] { _31454 }
        };
        // _31466 and _31471 are kept in fields because Part132 passes the same pair to a second
        // dropdown, _31618.
        _31466 = new PropertyExpression(_31043, _31468);
        _31471 = new PropertyExpression(_31043, _31473);
        _31463 = new DropdownElement(_30398, null, null, _31466, _31471);
        _ = this;
        _._31461 = new VerticalLayoutElement(_30396, null, null, _31443)
        {
          _ChildElements = new Element[] { _31463 }
        };
      }
      internal void Part124()
      {
        _31475 = new SeparatorElement(_30400, null);
        _31482 = new PropertyExpression(_31450, _31484);
        _31479 = new CheckBoxElement(_30404, null, null, null, _31482);
        _31498 = new PropertyExpression(_31043, _31500);
        // This ValueExpression carries null as its value argument, the constant that Part125
        // compares _31498 against.
        _31503 = new ValueExpression(null, null);
      }
      internal void Part125()
      {
        // _31509 is a property of _31498, and the same object is reused in Parts 126, 138, 139 and
        // 140.
        _31495 = new BinaryOperatorExpression(_31450, Expression.Operators.Equality, _31498, _31503);
        _31509 = new PropertyExpression(_31498, _31511);
        _31514 = new ValueExpression(null, null);
        _31506 = new BinaryOperatorExpression(_31450, Expression.Operators.Equality, _31509, _31514);
        _31492 = new BinaryOperatorExpression(_31450, Expression.Operators.And, _31495, _31506);
      }
      internal void Part126()
      {
        _31520 = new PropertyExpression(_31509, _31522);
        // The result _31489 composes to ((_31498 == null) And (_31509 == null)) And (_31520 != 3).
        // Part127 passes it as the second argument of checkbox _31486, while the other checkboxes
        // here get null in that slot.
        _31525 = new ValueExpression(null, (object)3); _31517 = new BinaryOperatorExpression(_31450, Expression.Operators.NotEqual, _31520, _31525); _31489 = new BinaryOperatorExpression(_31450, Expression.Operators.And, _31492, _31517);
        _31528 = new PropertyExpression(_31450, _31530);
      }
      internal void Part127()
      {
        _31486 = new CheckBoxElement(_30408, _31489, null, null, _31528);
        var _ = this;
        _._31477 = new VerticalLayoutElement(_30402, null, null, _31450)
        {
          _ChildElements = new Element[] { _31479, _31486 }
        };
        _31532 = new SeparatorElement(_30412, null);
        _31539 = new PropertyExpression(_31443, _31541);
        _31536 = new CheckBoxElement(_30416, null, null, null, _31539);
      }
      internal void Part128()
      {
        _31546 = new PropertyExpression(_31443, _31548);
        _31543 = new CheckBoxElement(_30420, null, null, null, _31546);
        var _ = this;
        _._31534 = new VerticalLayoutElement(_30414, null, null, _31443)
        {
          _ChildElements = new Element[] { _31536, _31543 }
        };
        _31550 = new SeparatorElement(_30424, null);
        _31555 = new PropertyExpression(_31443, _31557);
      }
      internal void Part129()
      {
        // _31562, _31569, _31574 and _31583 are all properties of _31555, and Part130 passes that
        // same _31555 as the last argument to both layouts holding their elements.
        _31562 = new PropertyExpression(_31555, _31564);
        _31559 = new DropdownElement(_30428, null, null, _31562, null);
        _31569 = new PropertyExpression(_31555, _31571);
        _31574 = new PropertyExpression(_31555, _31576);
        _31566 = new DropdownElement(_30444, null, null, _31569, _31574);
      }
      internal void Part130()
      {
        _31583 = new PropertyExpression(_31555, _31585);
        _31580 = new EditNumericElement(_30450, null, null, _31583, null);
        var _ = this;
        _._31578 = new VerticalLayoutElement(_30448, null, null, _31555)
        {
          _ChildElements = new Element[] { _31580 }
        };
        _ = this;
        _._31552 = new VerticalLayoutElement(_30426, null, null, _31555)
        {
          _ChildElements = new Element[] { _31559, _31566, _31578 }
        };
        _ = this;
        // _31440 holds eight children built from Part123 to Part130, in display order, so all of
        // them must be assigned before this line.
        _._31440 = new CollapsiblePanelElement(_30384, null, null, _31443)
        {
          _ChildElements = new Element[] { _31447, _31461, _31475, _31477, _31532, _31534, _31550, _31552 }
        };
      }
      internal void Part131()
      {
        _31592 = new PropertyExpression(_31498, _31594);
        _31599 = new PropertyExpression(_31592, _31601);
        _31596 = new DropdownElement(_30458, null, null, _31599, null);
        // _31608 compares _31599, the value bound to dropdown _31596, with one estimator constant
        // using NotEqual. It is the second argument of dropdown _31605 and of layout _31674 in
        // Part136.
        _31611 = new ValueExpression(null, LocationTask.Estimators.HodgesLehmannHodgesLehmann98);
        _31608 = new BinaryOperatorExpression(_31592, Expression.Operators.NotEqual, _31599, _31611);
      }
      internal void Part132()
      {
        _31614 = new PropertyExpression(_31592, _31616);
        _31605 = new DropdownElement(_30480, _31608, null, _31614, null);
        // This dropdown takes exactly the same two paths as _31463 in Part123.
        _31618 = new DropdownElement(_30492, null, null, _31466, _31471);
        var _ = this;
        _._31603 = new VerticalLayoutElement(_30478, null, null, _31592)
        {
          _ChildElements = new Element[] { _31605, _31618 }
        };
        _31620 = new SeparatorElement(_30496, null);
      }
      internal void Part133()
      {
        _31627 = new PropertyExpression(_31592, _31629);
        _31624 = new EditNumericElement(_30500, null, null, _31627, null);
        // _31634 is a property of the numeric field's own path _31627, not of _31592. It becomes
        // the second argument of dropdown _31631 and of layout _31648.
        _31634 = new PropertyExpression(_31627, _31636);
        _31639 = new PropertyExpression(_31592, _31641);
        _31644 = new PropertyExpression(_31592, _31646);
      }
      internal void Part134()
      {
        _31631 = new DropdownElement(_30504, _31634, null, _31639, _31644);
        var _ = this;
        _._31622 = new HorizontalLayoutElement(_30498, null, null, _31592)
        {
          _ChildElements = new Element[] { _31624, _31631 }
        };
        // Parts 134 to 136 repeat the _31608 pattern for HodgesLehmannZeroOne, HodgesLehmannMean
        // and HodgesLehmannMedian, giving _31650, _31658 and _31666 each their own NotEqual test
        // against _31599.
        _31656 = new ValueExpression(null, LocationTask.Estimators.HodgesLehmannZeroOne);
        _31653 = new BinaryOperatorExpression(_31592, Expression.Operators.NotEqual, _31599, _31656);
        _31650 = new DropdownElement(_30510, _31653, null, _31599, null);
      }
      internal void Part135()
      {
        _31664 = new ValueExpression(null, LocationTask.Estimators.HodgesLehmannMean);
        _31661 = new BinaryOperatorExpression(_31592, Expression.Operators.NotEqual, _31599, _31664);
        _31658 = new DropdownElement(_30518, _31661, null, _31599, null);
        _31672 = new ValueExpression(null, LocationTask.Estimators.HodgesLehmannMedian);
        _31669 = new BinaryOperatorExpression(_31592, Expression.Operators.NotEqual, _31599, _31672);
      }
      internal void Part136()
      {
        // _31666 is bound to _31614, the same path as _31605, while _31650, _31658 and _31676 are
        // bound to _31599.
        _31666 = new DropdownElement(_30524, _31669, null, _31614, null);
        _31676 = new DropdownElement(_30538, null, null, _31599, null);
        var _ = this;
        _._31674 = new VerticalLayoutElement(_30536, _31608, null, _31592)
        {
          _ChildElements = new Element[] { _31676 }
        };
        _ = this;
        _._31648 = new VerticalLayoutElement(_30508, _31634, null, _31592)
        {
          _ChildElements = new Element[] { _31650, _31658, _31666, _31674 }
        };
        _31684 = new ValueExpression(null, null);
      }
      internal void Part137()
      {
        // Unlike the neighbouring tests, _31681 compares _31443, the root of the second panel's
        // paths, with the null constant _31684, while passing _31592 as its first argument.
        _31681 = new BinaryOperatorExpression(_31592, Expression.Operators.Equality, _31443, _31684);
        _31686 = new SeparatorElement(_30548, null);
        _31691 = new PropertyExpression(_31592, _31693);
        _31688 = new CheckBoxElement(_30550, null, null, null, _31691);
        var _ = this;
        _._31678 = new VerticalLayoutElement(_30546, _31681, null, _31592)
        {
          _ChildElements = new Element[] { _31686, _31688 }
        };
      }
      internal void Part138()
      {
        var _ = this;
        // The six children come from Parts 131 to 137, so this step must follow all of them.
        _._31589 = new VerticalLayoutElement(_30456, null, null, _31592)
        {
          _ChildElements = new Element[] { _31596, _31603, _31620, _31622, _31648, _31678 }
        };
        _31695 = new SeparatorElement(_30554, null);
        _31703 = new ValueExpression(null, null);
        // _31700 tests _31592 against null with _31498 as its first argument. Checkbox _31697
        // receives it as its second argument and is bound to _31509 itself, not to a property of
        // it.
        _31700 = new BinaryOperatorExpression(_31498, Expression.Operators.Equality, _31592, _31703);
        _31697 = new CheckBoxElement(_30556, _31700, null, null, _31509);
      }
      internal void Part139()
      {
        _31710 = new PropertyExpression(_31509, _31712);
        _31707 = new DropdownElement(_30560, null, null, _31710, null);
        _31717 = new PropertyExpression(_31509, _31719);
        _31722 = new PropertyExpression(_31509, _31724);
        _31714 = new DropdownElement(_30588, null, null, _31717, _31722);
      }
      internal void Part140()
      {
        _31734 = new PropertyExpression(_31509, _31736);
        _31742 = new PropertyExpression(_31509, _31744);
        // _31731 composes to _31734 And (Not _31742), where both operands are properties of
        // _31509. _31747 is created alongside it and kept in a field.
        _31739 = new UnaryOperatorExpression(_31509, Expression.Operators.Not, _31742);
        _31731 = new BinaryOperatorExpression(_31509, Expression.Operators.And, _31734, _31739);
        _31747 = new PropertyExpression(_31509, _31749);
      }
    }
  }
}
