/*
 * Builds part of a diagnostic-performance settings view as a tree of UI elements, with each
 * PartNNN method handling one slice. Each method chains property expressions from a parent
 * expression and binds check boxes, dropdowns, numeric edits and separators to them. It then wraps
 * finished elements into horizontal, vertical and collapsible layouts by assigning their
 * _ChildElements arrays. All state lives in builder fields, and a field is written by one Part and
 * read by the same or a later Part, so the methods must run in ascending order. Part120 to Part122
 * close a panel tied to _101207, Part122 to Part131 build a panel under _101471, and Part131
 * onward starts a section under _101609.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{

  public partial class Initialisation : Addin.IInitialisation
  {
    #region DiagnosticPerformanceAnalysisControllerUIBuilder

    private sealed partial class DiagnosticPerformanceAnalysisControllerUIBuilder
    {
      /// <summary>
      /// Completes four nested layouts from the inside out: the horizontal row goes into _101412,
      /// that goes into the vertical _101360, then into _101289, then into _101274. Each child
      /// array copies the field values at the moment it is built, so doing these steps in another
      /// order would leave null entries in the arrays.
      /// </summary>
      internal void Part120()
      {
        IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement horizontal = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100228, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101285);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)horizontal)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101414, _101421};
        _101412 = horizontal;
        // The local variable vertical is reused for three layouts below; each instance is stored
        // in its field before the variable is reassigned, so none is lost.
        IxmeRa.UI.Windows.Layouts.VerticalLayoutElement vertical = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100202, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101285);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)vertical)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101362, _101364, _101412};
        _101360 = vertical;
        vertical = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100172, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101285);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)vertical)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101291, _101360};
        _101289 = vertical;
        // The outer layout takes _101207 rather than _101285, the same expression the collapsible
        // panel in Part122 receives.
        vertical = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100166, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101207);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)vertical)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101276, _101289};
        _101274 = vertical;
        // Starts the property chain for the next group: _101446 is a member of _101207, and
        // Part121 derives _101443 from it, so this line must run before Part121.
        _101446 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101207, _101448);
      }
      /// <summary>
      /// Binds a check box and a dropdown under _101443, two property levels below _101207.
      /// </summary>
      internal void Part121()
      {
        _101443 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101446, _101450);
        // Unlike the other check boxes here, this one also receives _101279 in its third slot; its
        // method-expression slot stays null.
        _101440 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_100240, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101279, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101443);
        _101457 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101443, _101459);
        // A dropdown with only its fourth slot filled; the second, third and fifth slots are null.
        _101454 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100246, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101457, (IxmeRa.Stdlib.Expression)null);
        _101464 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101443, _101466);
      }
      /// <summary>
      /// Finishes the group started in Part121 and closes the collapsible panel tied to _101207.
      /// </summary>
      internal void Part122()
      {
        _101461 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_100262, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101464);
        // Groups the dropdown and the second check box under _101443; that group is then placed
        // below the check box _101440 in _101438.
        IxmeRa.UI.Windows.Layouts.VerticalLayoutElement vertical = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100244, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101443);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)vertical)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101454, _101461};
        _101452 = vertical;
        vertical = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100238, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101207);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)vertical)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101440, _101452};
        _101438 = vertical;
        IxmeRa.UI.Windows.Panels.CollapsiblePanelElement panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100122, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101207);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)panel)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101211, _101272, _101274, _101438};
        _101204 = panel;
        // Begins the next section under _100849; every property expression from here to the end of
        // the file traces back to _101471.
        _101471 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_100849, _101473);
      }
      /// <summary>
      /// Builds two dropdowns bound to members of _101478, which is itself a member of _101471.
      /// </summary>
      internal void Part123()
      {
        _101478 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101471, _101480);
        _101485 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101478, _101487);
        // The fourth slot receives _101485, two property levels below _101471.
        _101482 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100270, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101485, (IxmeRa.Stdlib.Expression)null);
        _101494 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101478, _101496);
        _101491 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100280, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101494, (IxmeRa.Stdlib.Expression)null);
      }
      /// <summary>
      /// Adds a separator and a check box, then nests the Part123 dropdown above a vertical holding
      /// the second dropdown, the separator and the check box.
      /// </summary>
      internal void Part124()
      {
        // Separators take only a definition and a null expression.
        _101498 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100292, (IxmeRa.Stdlib.Expression)null);
        _101503 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101478, _101505);
        _101500 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_100294, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101503);
        // The inner vertical is built first and stored in _101489 so the outer vertical can list
        // it.
        IxmeRa.UI.Windows.Layouts.VerticalLayoutElement vertical = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100278, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101478);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)vertical)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101491, _101498, _101500};
        _101489 = vertical;
        // _101475 becomes the first child of the collapsible panel built in Part131.
        vertical = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100268, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101478);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)vertical)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101482, _101489};
        _101475 = vertical;
      }
      /// <summary>
      /// Opens the _101512 subgroup, a sibling of _101478 under _101471.
      /// </summary>
      internal void Part125()
      {
        // _101507 separates _101475 from _101509 in the Part131 panel.
        _101507 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100298, (IxmeRa.Stdlib.Expression)null);
        _101512 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101471, _101514);
        _101519 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101512, _101521);
        _101516 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100302, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101519, (IxmeRa.Stdlib.Expression)null);
        // _101523 sits between the dropdown _101516 and the horizontal row _101525 in Part128.
        _101523 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100310, (IxmeRa.Stdlib.Expression)null);
      }
      /// <summary>
      /// Derives the properties needed by the numeric edit and its paired dropdown in Part127.
      /// </summary>
      internal void Part126()
      {
        _101530 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101512, _101532);
        _101527 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100314, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101530, (IxmeRa.Stdlib.Expression)null);
        // _101537 is a member of the numeric value _101530, not of _101512. Part127 passes it in
        // the second slot of both the paired dropdown and the vertical _101551, so both share one
        // expression. The same member key _101539 is applied again in Part133 to a different
        // numeric value.
        _101537 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101530, _101539);
        // _101542 and _101547 fill the fourth and fifth slots of the dropdown in Part127.
        _101542 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101512, _101544);
        _101547 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101512, _101549);
      }
      /// <summary>
      /// Pairs the numeric edit with a dropdown in one horizontal row and builds a vertical that
      /// also carries _101537.
      /// </summary>
      internal void Part127()
      {
        // This dropdown has its second slot (_101537), fourth slot (_101542) and fifth slot
        // (_101547) all filled; Part134 repeats this shape with _101661, _101664 and _101669.
        _101534 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100318, (IxmeRa.Stdlib.Expression)_101537, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101542, (IxmeRa.Stdlib.Expression)_101547);
        // The row order is numeric edit first, then dropdown.
        IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement horizontal = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100312, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101512);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)horizontal)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101527, _101534};
        _101525 = horizontal;
        _101556 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101512, _101558);
        _101553 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100324, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101556, (IxmeRa.Stdlib.Expression)null);
        IxmeRa.UI.Windows.Layouts.VerticalLayoutElement vertical = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100322, (IxmeRa.Stdlib.Expression)_101537, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101512);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)vertical)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101553};
        _101551 = vertical;
      }
      /// <summary>
      /// Collects the _101512 subgroup into _101509 and starts the _101565 subgroup.
      /// </summary>
      internal void Part128()
      {
        // Children are ordered dropdown, separator, horizontal row, then vertical; _101525 and
        // _101551 come from Part127.
        IxmeRa.UI.Windows.Layouts.VerticalLayoutElement vertical = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100300, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101512);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)vertical)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101516, _101523, _101525, _101551};
        _101509 = vertical;
        // _101560 separates _101509 from the check box _101562 in the Part131 panel.
        _101560 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100332, (IxmeRa.Stdlib.Expression)null);
        _101565 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101471, _101567);
        // This check box is bound directly to _101565, while the controls in Part129 and Part130
        // are bound to members of _101565.
        _101562 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_100334, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101565);
        _101574 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101565, _101576);
      }
      /// <summary>
      /// Builds two dropdowns bound to members of _101565; the second also receives _101586 in its
      /// fifth slot.
      /// </summary>
      internal void Part129()
      {
        _101571 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100340, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101574, (IxmeRa.Stdlib.Expression)null);
        _101581 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101565, _101583);
        _101586 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101565, _101588);
        _101578 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100346, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101581, (IxmeRa.Stdlib.Expression)_101586);
        // _101595 is the value for the first numeric edit in Part130.
        _101595 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101565, _101597);
      }
      /// <summary>
      /// Builds two numeric edits and nests them: _101590 holds the edits, and _101569 places the
      /// two Part129 dropdowns above _101590.
      /// </summary>
      internal void Part130()
      {
        _101592 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100352, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101595, (IxmeRa.Stdlib.Expression)null);
        _101602 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101565, _101604);
        _101599 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100356, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101602, (IxmeRa.Stdlib.Expression)null);
        IxmeRa.UI.Windows.Layouts.VerticalLayoutElement vertical = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100350, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101565);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)vertical)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101592, _101599};
        _101590 = vertical;
        // _101569 becomes the last child of the Part131 panel.
        vertical = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100338, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101565);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)vertical)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101571, _101578, _101590};
        _101569 = vertical;
      }
      /// <summary>
      /// Closes the _101471 panel and starts the _101609 subgroup.
      /// </summary>
      internal void Part131()
      {
        // Panel children follow creation order: _101475, _101507, _101509, _101560, _101562,
        // _101569, built from Part124 through Part130.
        IxmeRa.UI.Windows.Panels.CollapsiblePanelElement panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100266, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101471);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)panel)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101475, _101507, _101509, _101560, _101562, _101569};
        _101468 = panel;
        _101609 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101471, _101611);
        _101616 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101609, _101618);
        // This dropdown is bound to _101616, and Part132 compares the same _101616 with a
        // constant.
        _101613 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100362, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101616, (IxmeRa.Stdlib.Expression)null);
        // This is the constant operand for that comparison: a ValueExpression holding a Contrasts
        // enum value, with a null first slot.
        _101626 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)(IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask.ComparisonTask.Contrasts)1);
      }
      /// <summary>
      /// Builds the vertical _101620, which receives a comparison in its second slot.
      /// </summary>
      internal void Part132()
      {
        _101623 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_101609, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_101616, (IxmeRa.Stdlib.Expression)_101626);
        _101631 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101609, _101633);
        _101636 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101609, _101638);
        // This dropdown is the vertical's only child and also receives _101636 in its fifth slot.
        _101628 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100376, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101631, (IxmeRa.Stdlib.Expression)_101636);
        IxmeRa.UI.Windows.Layouts.VerticalLayoutElement vertical = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100374, (IxmeRa.Stdlib.Expression)_101623, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101609);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)vertical)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101628};
        _101620 = vertical;
      }
      /// <summary>
      /// Derives _101643 from _101609 and starts a numeric-edit row with the same shape as Part126
      /// and Part127.
      /// </summary>
      internal void Part133()
      {
        _101643 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101609, _101645);
        // _101647 heads _101640 in Part135.
        _101647 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100382, (IxmeRa.Stdlib.Expression)null);
        _101654 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101643, _101656);
        _101651 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100386, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101654, (IxmeRa.Stdlib.Expression)null);
        // Uses the same member key _101539 as _101537 in Part126, here applied to the numeric
        // value _101654; Part134 and Part135 pass _101661 in the second slot of a dropdown and of
        // a vertical.
        _101661 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101654, _101539);
      }
      internal void Part134()
      {
        _101664 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101643, _101666);
        _101669 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101643, _101671);
        // The second slot gets _101661, the fourth gets _101664 and the fifth gets _101669,
        // matching the shape of _101534.
        _101658 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100390, (IxmeRa.Stdlib.Expression)_101661, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101664, (IxmeRa.Stdlib.Expression)_101669);
        // This row holds the numeric edit _101651 first, then the dropdown _101658.
        IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement horizontal = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100384, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101643);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)horizontal)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101651, _101658};
        _101649 = horizontal;
        // _101678 feeds the dropdown built in Part135.
        _101678 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101643, _101680);
      }
      internal void Part135()
      {
        _101675 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100396, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101678, (IxmeRa.Stdlib.Expression)null);
        // This vertical gets _101661, the expression also given to the dropdown _101658.
        IxmeRa.UI.Windows.Layouts.VerticalLayoutElement vertical = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100394, (IxmeRa.Stdlib.Expression)_101661, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101643);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)vertical)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101675};
        _101673 = vertical;
        // _101640 stacks the separator, the row and the vertical, all built in Part133 to Part135.
        vertical = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100380, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101643);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)vertical)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101647, _101649, _101673};
        _101640 = vertical;
        _101682 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100404, (IxmeRa.Stdlib.Expression)null);
        // _101687 is the parent of every property expression used in Part136 to Part139.
        _101687 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101609, _101689);
      }
      /// <summary>
      /// Adds a check box bound to _101687 and derives the properties for two dropdowns under it.
      /// </summary>
      internal void Part136()
      {
        _101684 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_100406, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101687);
        _101696 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101687, _101698);
        _101693 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100412, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101696, (IxmeRa.Stdlib.Expression)null);
        _101703 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101687, _101705);
        // _101703 and _101708 fill the fourth and fifth slots of _101700 in Part137.
        _101708 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101687, _101710);
      }
      /// <summary>
      /// Builds the first of two comparisons on _101720.
      /// </summary>
      internal void Part137()
      {
        _101700 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100418, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101703, (IxmeRa.Stdlib.Expression)_101708);
        _101720 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101687, _101722);
        // This constant is a plain integer 2, without the enum cast used for _101626.
        _101725 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)2);
        // Uses the same operator code 2080 as _101623, applied to _101720 and the constant 2; the
        // result goes into the second slot of the numeric edit _101714.
        _101717 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_101687, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_101720, (IxmeRa.Stdlib.Expression)_101725);
        // _101728 is the bound value of both numeric edits built in Part138.
        _101728 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101687, _101730);
      }
      /// <summary>
      /// Builds two numeric edits bound to the same _101728, each with its own comparison in the
      /// second slot.
      /// </summary>
      internal void Part138()
      {
        _101714 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100424, (IxmeRa.Stdlib.Expression)_101717, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101728, (IxmeRa.Stdlib.Expression)null);
        // The second constant is 1, so _101735 differs from _101717 only in this operand: _101714
        // gets _101720 compared with 2, and _101732 gets _101720 compared with 1.
        _101738 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)1);
        _101735 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_101687, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_101720, (IxmeRa.Stdlib.Expression)_101738);
        _101732 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100428, (IxmeRa.Stdlib.Expression)_101735, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101728, (IxmeRa.Stdlib.Expression)null);
        // _101743 is the bound value of the third numeric edit in Part139.
        _101743 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101687, _101745);
      }
      /// <summary>
      /// Stacks the three numeric edits into _101712, then places that group under the two
      /// dropdowns in _101691.
      /// </summary>
      internal void Part139()
      {
        _101740 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100432, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101743, (IxmeRa.Stdlib.Expression)null);
        // The order _101714, _101732, _101740 follows creation order.
        IxmeRa.UI.Windows.Layouts.VerticalLayoutElement vertical = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100422, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101687);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)vertical)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101714, _101732, _101740};
        _101712 = vertical;
        vertical = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100410, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101687);
        ((IxmeRa.UI.Windows.Layouts.LayoutElement)vertical)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101693, _101700, _101712};
        _101691 = vertical;
        _101747 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100436, (IxmeRa.Stdlib.Expression)null);
        // Built the same way as _101626, with a null first slot, but it holds a ModelTypes enum
        // value.
        _101755 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController.ModelTypes)1);
      }
    }
    #endregion
  }
}
