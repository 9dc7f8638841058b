/*
 * Builds part of a settings interface as a tree of element objects kept in fields, with each
 * element bound to an expression tree that starts at _61226 or, once, at _61298. Each
 * PropertyExpression takes a parent expression, so the chains nest; for example, _62359 reads a
 * value two steps below _61226 by way of _62352. Leaf elements are built first, then the vertical,
 * horizontal and collapsible containers that list them, because each child array copies the field
 * references as they are when the array is created. Each method reads fields set by an earlier
 * one, so the methods must run in the order they appear, or null would end up in child arrays and
 * expressions.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using IxmeRa.Stdlib;
    using IxmeRa.UI.Windows;
    using IxmeRa.UI.Windows.Elements;
    using IxmeRa.UI.Windows.Panels;
    using IxmeRa.UI.Windows.Layouts;

    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class ProcessControlAnalysisControllerUIBuilder
        {
            internal void Part198()
            {
                // Finishes the panel built over _62242: the checkbox gets its own layout, and that
                // layout becomes the last child of collapsible panel _62239.
                _62342 = new CheckBoxElement(_60668, null, null, null, _62345);
                _62340 = new VerticalLayoutElement(_60666, _61278, null, _62242)
                {
                    _ChildElements = new Element[] { _62342 }
                };
                _62239 = new CollapsiblePanelElement(_60598, null, null, _62242)
                {
                    _ChildElements = new Element[] { _62246, _62273, _62290, _62292, _62294, _62338, _62340 }
                };

                // _62352 roots the next panel. It is the parent of _62359 and of every property
                // the numeric editors below bind to, and it is the last argument of every
                // container in that panel.
                _62352 = new PropertyExpression(_61226, _62354);
                _62359 = new PropertyExpression(_62352, _62361);
            }

            internal void Part201()
            {
                // _62381 combines _62384 and _62390 with Or. Those same two fields are the
                // conditions on the layouts built in Part202, so this expression holds when either
                // of those sections shows.
                _62381 = new BinaryOperatorExpression(_62352, Expression.Operators.Or, _62384, _62390);
                // Both editors bind to sibling properties under _62352, and Part202 puts them in
                // one layout.
                _62400 = new PropertyExpression(_62352, _62402);
                _62397 = new EditNumericElement(_60712, null, null, _62400, null);
                _62407 = new PropertyExpression(_62352, _62409);
                _62404 = new EditNumericElement(_60716, null, null, _62407, null);
            }

            internal void Part202()
            {
                _62395 = new VerticalLayoutElement(_60710, _62384, null, _62352)
                {
                    _ChildElements = new Element[] { _62397, _62404 }
                };
                // Part204 binds the same _62416 again through _62441, so two numeric editors edit
                // one property.
                _62416 = new PropertyExpression(_62352, _62418);
                _62413 = new EditNumericElement(_60722, null, null, _62416, null);
                _62411 = new VerticalLayoutElement(_60720, _62390, null, _62352)
                {
                    _ChildElements = new Element[] { _62413 }
                };
                _62426 = new ValueExpression(null, null);
            }

            internal void Part204()
            {
                // This holds when the nested value _62359 equals _62439. Part205 uses it as the
                // condition of layout _62433, so that group of two editors and a button depends on
                // one value under _62352.
                _62436 = new BinaryOperatorExpression(_62352, Expression.Operators.EqualTo, _62359, _62439);
                _62441 = new EditNumericElement(_60732, null, null, _62416, null);
                _62446 = new PropertyExpression(_62352, _62448);
                _62443 = new EditNumericElement(_60736, null, null, _62446, null);
                _62450 = new ButtonElement(_60740, null, _62423, _62429, null, null);
            }

            internal void Part205()
            {
                _62433 = new VerticalLayoutElement(_60730, _62436, null, _62352)
                {
                    _ChildElements = new Element[] { _62441, _62443, _62450 }
                };
                // This closes the _62352 panel. _62433 is built just above because it must exist
                // before this array copies it.
                _62349 = new CollapsiblePanelElement(_60672, null, null, _62352)
                {
                    _ChildElements = new Element[] { _62356, _62363, _62378, _62433 }
                };

                // _62455 is a further property of _61226, and every element through Part222 binds
                // below it.
                _62455 = new PropertyExpression(_61226, _62457);
                _62464 = new PropertyExpression(_62455, _62466);
                _62461 = new CheckBoxElement(_60748, null, null, null, _62464);
            }

            internal void Part206()
            {
                _62468 = new SeparatorElement(_60752, null);
                _62473 = new PropertyExpression(_62455, _62475);
                _62470 = new CheckBoxElement(_60754, null, null, null, _62473);
                _62459 = new VerticalLayoutElement(_60746, null, null, _62455)
                {
                    _ChildElements = new Element[] { _62461, _62468, _62470 }
                };
                _62477 = new SeparatorElement(_60758, null);
            }

            internal void Part207()
            {
                // This is a three-level chain: _62482 under _62455, _62489 under _62482, and
                // _62498 under _62489. Checkbox _62486 binds _62489 itself, while the dropdown
                // binds a child of it.
                _62482 = new PropertyExpression(_62455, _62484);
                _62489 = new PropertyExpression(_62482, _62491);
                _62486 = new CheckBoxElement(_60762, null, null, null, _62489);
                _62498 = new PropertyExpression(_62489, _62500);
                _62495 = new DropdownElement(_60768, null, null, _62498, null);
            }

            internal void Part208()
            {
                // Checkbox _62502 binds _62505, and Part213 also reads _62505 in a condition, so
                // ticking this box changes whether _62578 holds.
                _62505 = new PropertyExpression(_62489, _62507);
                _62502 = new CheckBoxElement(_60784, null, null, null, _62505);
                _62493 = new VerticalLayoutElement(_60766, null, null, _62489)
                {
                    _ChildElements = new Element[] { _62495, _62502 }
                };
                _62509 = new SeparatorElement(_60788, null);
                _62514 = new PropertyExpression(_62482, _62516);
            }

            internal void Part210()
            {
                _62536 = new PropertyExpression(_62514, _62538);
                // Of the dropdowns here, _62527 is the only one given a second argument (_62530).
                _62527 = new DropdownElement(_60808, _62530, null, _62536, null);
                _62540 = new SeparatorElement(_60818, null);
                _62545 = new PropertyExpression(_62514, _62547);
                _62542 = new DropdownElement(_60820, null, null, _62545, null);
            }

            internal void Part211()
            {
                // Children are listed in display order, and _62520 must already be set when this
                // array is built.
                _62518 = new VerticalLayoutElement(_60794, null, null, _62514)
                {
                    _ChildElements = new Element[] { _62520, _62527, _62540, _62542 }
                };
                _62549 = new SeparatorElement(_60840, null);
                _62554 = new PropertyExpression(_62482, _62556);
                _62551 = new CheckBoxElement(_60842, null, null, null, _62554);
                _62563 = new PropertyExpression(_62554, _62565);
            }

            internal void Part213()
            {
                // _62578 negates (_62489 != _62587) Or _62505, so it holds only when _62489 equals
                // _62587 and _62505 is false. If _62505 is true, _62578 is false whatever _62489
                // holds.
                _62584 = new BinaryOperatorExpression(_62554, Expression.Operators.NotEqualTo, _62489, _62587);
                _62581 = new BinaryOperatorExpression(_62554, Expression.Operators.Or, _62584, _62505);
                _62578 = new UnaryOperatorExpression(_62554, Expression.Operators.Not, _62581);
                _62590 = new PropertyExpression(_62554, _62592);
                // The negated expression goes in the third slot, after _62570. The binding _62590
                // is another property under _62554.
                _62575 = new CheckBoxElement(_60862, _62570, _62578, null, _62590);
            }

            internal void Part214()
            {
                _62558 = new VerticalLayoutElement(_60846, null, null, _62554)
                {
                    _ChildElements = new Element[] { _62560, _62567, _62575 }
                };
                // _62479 gathers every group under _62482 in display order. _62511 must be set
                // before this runs, or the array holds null in its place.
                _62479 = new VerticalLayoutElement(_60760, null, null, _62482)
                {
                    _ChildElements = new Element[] { _62486, _62493, _62509, _62511, _62518, _62549, _62551, _62558 }
                };
                _62594 = new SeparatorElement(_60866, null);
                // _62601 roots the last group in this panel. The Not expression, both method
                // expressions and the nested layouts below all hang off it.
                _62601 = new PropertyExpression(_62455, _62603);
                _62598 = new CheckBoxElement(_60870, null, null, null, _62601);
            }

            internal void Part215()
            {
                _62610 = new PropertyExpression(_62601, _62612);
                _62617 = new PropertyExpression(_62610, _62619);
                _62614 = new DropdownElement(_60876, null, null, _62617, null);
                _62624 = new PropertyExpression(_62610, _62626);
                _62621 = new CheckBoxElement(_60896, null, null, null, _62624);
            }

            internal void Part216()
            {
                _62631 = new PropertyExpression(_62610, _62633);
                _62628 = new CheckBoxElement(_60900, null, null, null, _62631);
                _62635 = new SeparatorElement(_60904, null);
                // Checkbox _62637 binds _62640, and Part217 negates it to build a layout
                // condition.
                _62640 = new PropertyExpression(_62601, _62642);
                _62637 = new CheckBoxElement(_60906, null, null, null, _62640);
            }

            internal void Part217()
            {
                _62607 = new VerticalLayoutElement(_60874, null, null, _62610)
                {
                    _ChildElements = new Element[] { _62614, _62621, _62628, _62635, _62637 }
                };
                // This inverts the value of checkbox _62637. Part221 uses it as the condition of
                // layout _62644, so that condition is false while the box is ticked.
                _62647 = new UnaryOperatorExpression(_62601, Expression.Operators.Not, _62640);
                _62652 = new PropertyExpression(_62601, _62654);
                // _62659, _62668 and _62684 are FieldExpressions on _62652, while _62691 is a
                // PropertyExpression, so the first three read fields and the last reads a property
                // of the same object.
                _62659 = new FieldExpression(_62652, _62661);
                _62656 = new EditNumericElement(_60912, null, null, _62659, null);
            }

            internal void Part218()
            {
                _62668 = new FieldExpression(_62652, _62670);
                // The spin editor gets three separate constant expressions after its binding
                // _62668, in the order 1, 1000, 1.
                _62673 = new ValueExpression(null, 1);
                _62676 = new ValueExpression(null, 1000);
                _62679 = new ValueExpression(null, 1);
                _62665 = new EditNumericSpinElement(_60918, null, null, _62668, _62673, _62676, _62679);
            }

            internal void Part219()
            {
                _62684 = new FieldExpression(_62652, _62686);
                _62681 = new EditNumericElement(_60922, null, null, _62684, null);
                // The spin editor and the numeric editor share one horizontal row under _62652.
                _62663 = new HorizontalLayoutElement(_60916, null, null, _62652)
                {
                    _ChildElements = new Element[] { _62665, _62681 }
                };
                _62691 = new PropertyExpression(_62652, _62693);
                _62688 = new EditNumericElement(_60926, null, null, _62691, null);
            }

            internal void Part220()
            {
                _62649 = new VerticalLayoutElement(_60910, null, null, _62652)
                {
                    _ChildElements = new Element[] { _62656, _62663, _62688 }
                };
                // Button _62697 gets a MethodExpression on _62601 in the slot where the other
                // buttons also take an expression, not a property binding.
                _62700 = new MethodExpression(_62601, _62702);
                _62697 = new ButtonElement(_60932, null, null, _62700, null, null);
                // _62710 starts from _61298, not _61226, so button _62704 in Part221 is tied to a
                // value outside this panel's tree.
                _62710 = new PropertyExpression(_61298, _62712);
                _62707 = new PropertyExpression(_62710, _62714);
            }

            internal void Part221()
            {
                _62717 = new MethodExpression(_62601, _62719);
                _62704 = new ButtonElement(_60936, null, _62707, _62717, null, null);
                _62695 = new HorizontalLayoutElement(_60930, null, null, _62601)
                {
                    _ChildElements = new Element[] { _62697, _62704 }
                };
                // _62644 nests the _62652 settings and the two-button row under the condition
                // _62647 built in Part217.
                _62644 = new VerticalLayoutElement(_60908, _62647, null, _62601)
                {
                    _ChildElements = new Element[] { _62649, _62695 }
                };
                // _62605 pairs the _62610 options with _62644, and Part222 places it after
                // checkbox _62598 in _62596.
                _62605 = new VerticalLayoutElement(_60872, null, null, _62601)
                {
                    _ChildElements = new Element[] { _62607, _62644 }
                };
            }

            internal void Part222()
            {
                _62596 = new VerticalLayoutElement(_60868, null, null, _62455)
                {
                    _ChildElements = new Element[] { _62598, _62605 }
                };
                // This closes the _62455 panel with its five children in display order.
                _62452 = new CollapsiblePanelElement(_60744, null, null, _62455)
                {
                    _ChildElements = new Element[] { _62459, _62477, _62479, _62594, _62596 }
                };

                // These are only leaf elements for the subtree under _62724. Any container that
                // lists them has to be built after them.
                _62724 = new PropertyExpression(_61226, _62726);
                _62733 = new PropertyExpression(_62724, _62735);
                _62730 = new CheckBoxElement(_60944, null, null, null, _62733);
            }

            internal void Part223()
            {
                // _62742 and _62751 both hang off _62733, which checkbox _62730 binds. As in the
                // earlier groups, a checkbox's property is also the parent of the settings beneath
                // it.
                _62742 = new PropertyExpression(_62733, _62744);
                _62739 = new DropdownElement(_60948, null, null, _62742, null);
                _62751 = new PropertyExpression(_62733, _62753);
                _62748 = new CheckBoxElement(_60958, null, null, null, _62751);
                _62755 = new SeparatorElement(_60962, null);
            }
        }
    }
}
