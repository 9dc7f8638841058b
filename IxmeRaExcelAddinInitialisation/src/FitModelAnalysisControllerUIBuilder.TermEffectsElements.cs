/*
 * Builds a fixed tree of form elements: dropdowns, numeric edit boxes, check boxes, separators, a
 * grid, and horizontal and vertical layouts inside collapsible panels. Each element is bound to a
 * PropertyExpression chained from a parent expression such as _52393, _51608 or one derived from
 * them. Every Part method stores what it creates in builder fields, and later Parts read those
 * fields to build comparisons, column lists or layout child arrays. Each such read refers back to
 * an earlier or the same Part, so running Part202 through Part223 in ascending order has every
 * referenced field assigned first. Layouts and panels are constructed empty and given their
 * children afterwards through a cast to LayoutElement.
 */
using static IxmeRa.ExcelAddin.Addin;

namespace IxmeRa.ExcelAddin.Initialisation
{
    /// <summary>
    /// Initialises the add-in.
    /// </summary>
    public partial class Initialisation : IInitialisation
    {
        #region FitModelAnalysisControllerUIBuilder

        /// <summary>
        /// Builds the UI for the fit model analysis controller.
        /// </summary>
        private sealed partial class FitModelAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part202()
            {
                // Path read from _52393 through _52402. The same object becomes the dropdown's
                // bound value below and the left operand of the comparison in Part203, so it must
                // be assigned before that method runs.
                _52400 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52393, _52402);

                // The bound expression goes in the fourth argument. The fifth is null here,
                // whereas _52404 below passes a second path from the same source in that slot.
                _52397 =
 new global::IxmeRa.UI.Windows.Elements.DropdownElement(_50466, null, null, _52400, null
                    );

                // _52407 and _52412 both hang off _52393. The first fills _52404's fourth argument
                // and the second its fifth, the same pairing later used by _52515, _52632, _52697
                // and _52723.
                _52407 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52393, _52409);

                _52412 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52393, _52414);

                _52404 =
 new global::IxmeRa.UI.Windows.Elements.DropdownElement(_50472, null, null, _52407, _52412
                    );
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part203()
            {
                // Wraps the enum member TestIds.None as a constant expression, with null as the
                // first argument, so it can sit as an operand beside property expressions.
                _52424 =
 new global::IxmeRa.Stdlib.ValueExpression(null, (object)global::IxmeRa.Analyses.FitModel.Tasks.Linear.LackOfFitTask.TestIds.None
                    );

                // Not-equal comparison between the value read through _52400, the first dropdown's
                // bound path, and the None constant. It is not placed in any layout's children;
                // Part204 passes it as the horizontal row's second argument instead.
                _52421 =
 new global::IxmeRa.Stdlib.BinaryOperatorExpression(_52393, global::IxmeRa.Stdlib.Expression.Operators.Ne, _52400, _52424
                    );

                // Path for the numeric edit box that becomes the first child of the horizontal row
                // _52418.
                _52429 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52393, _52431);

                _52426 =
 new global::IxmeRa.UI.Windows.Elements.EditNumericElement(_50480, null, null, _52429, null
                    );

                // _52436 is created here but only consumed in Part204 by _52433, so that dropdown
                // depends on this method having run.
                _52436 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52393, _52438);
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part204()
            {
                _52433 =
 new global::IxmeRa.UI.Windows.Elements.DropdownElement(_50484, null, null, _52436, null
                    );

                // builder is the same instance as this, so assigning builder._52418 sets this
                // builder's own field, which the vertical layout below reads a few statements
                // later.
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.FitModelAnalysisControllerUIBuilder
                    builder = this;

                // Unlike the other layouts here, this row's second argument is the comparison
                // _52421 rather than null. Its children are assigned after construction in array
                // order: edit box first, then dropdown.
                global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement
                    layout = new global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_50478, _52421, null, _52393);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new global::IxmeRa.UI.Windows.Element[]{_52426, _52433};
                builder._52418 =
 layout;

                _52443 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52393, _52445);

                // The second numeric edit box sits below the row in the same vertical layout
                // rather than inside it.
                _52440 =
 new global::IxmeRa.UI.Windows.Elements.EditNumericElement(_50492, null, null, _52443, null
                    );

                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.FitModelAnalysisControllerUIBuilder
                    owner = this;

                // _52418 and _52440 must already be set. A reference field read before its Part
                // ran would still be null and would land in the children array as null.
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                    verticalLayout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_50476, null, null, _52393);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)verticalLayout)._ChildElements = new global::IxmeRa.UI.Windows.Element[]{_52418, _52440};
                owner._52416 =
 verticalLayout;
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part205()
            {
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.FitModelAnalysisControllerUIBuilder
                    builder = this;

                // Gathers the two dropdowns from Part202 and the vertical group from Part204, in
                // that order, into one vertical layout. All three, like this layout, use _52393 as
                // their source.
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                    layout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_50464, null, null, _52393);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new global::IxmeRa.UI.Windows.Element[]{_52397, _52404, _52416};
                builder._52390 =
 layout;

                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.FitModelAnalysisControllerUIBuilder
                    owner = this;

                // The panel's fourth argument is _52386, not _52393, while its only child _52390
                // uses _52393. The cast to LayoutElement for assigning children requires
                // CollapsiblePanelElement to derive from LayoutElement, otherwise the cast throws
                // InvalidCastException.
                global::IxmeRa.UI.Windows.Panels.CollapsiblePanelElement
                    panel = new global::IxmeRa.UI.Windows.Panels.CollapsiblePanelElement(_50462, null, null, _52386);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)panel)._ChildElements = new global::IxmeRa.UI.Windows.Element[]{_52390};
                owner._52383 =
 panel;

                // Starts a three-level chain: _52450 from _51608, _52457 from _52450, then _52464
                // from _52457. Most of the second panel binds to _52457 or to _52502, both
                // children of _52450.
                _52450 =
 new global::IxmeRa.Stdlib.PropertyExpression(_51608, _52452);

                _52457 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52450, _52459);

                _52464 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52457, _52466);
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part206()
            {
                // Dropdown bound to the third level of the chain, _52464. It becomes the first
                // child of _52454.
                _52461 =
 new global::IxmeRa.UI.Windows.Elements.DropdownElement(_50500, null, null, _52464, null
                    );

                // Separators take only a first argument and null, with no bound expression.
                _52468 =
 new global::IxmeRa.UI.Windows.Elements.SeparatorElement(_50508, null);

                _52475 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52457, _52477);

                // Check boxes carry their bound expression in the fifth argument with the second
                // to fourth null, whereas dropdowns and edit boxes use the fourth.
                _52472 =
 new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(_50512, null, null, null, _52475
                    );

                _52479 =
 new global::IxmeRa.UI.Windows.Elements.SeparatorElement(_50516, null);
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part207()
            {
                _52484 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52457, _52486);

                // Second check box of the _52470 group, bound like the first through a path from
                // _52457.
                _52481 =
 new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(_50518, null, null, null, _52484
                    );

                _52493 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52457, _52495);

                // This edit box ends up as the only child of _52488, which Part208 nests as the
                // last item of _52470.
                _52490 =
 new global::IxmeRa.UI.Windows.Elements.EditNumericElement(_50524, null, null, _52493, null
                    );

                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.FitModelAnalysisControllerUIBuilder
                    builder = this;

                // A one-child vertical layout sourced from _52457. It wraps the edit box so the
                // box can be nested as a single item of _52470.
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                    layout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_50522, null, null, _52457);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new global::IxmeRa.UI.Windows.Element[]{_52490};
                builder._52488 =
 layout;
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part208()
            {
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.FitModelAnalysisControllerUIBuilder
                    builder = this;

                // Array order sets the sequence: check box, separator, check box, then the nested
                // layout holding the numeric edit.
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                    layout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_50510, null, null, _52457);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new global::IxmeRa.UI.Windows.Element[]{_52472, _52479, _52481, _52488};
                builder._52470 =
 layout;

                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.FitModelAnalysisControllerUIBuilder
                    owner = this;

                // The local layout is reused. The first instance is already stored in _52470, so
                // reassigning the variable leaves that field and its children intact.
                layout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_50498, null, null, _52457);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new global::IxmeRa.UI.Windows.Element[]{_52461, _52468, _52470};
                owner._52454 =
 layout;

                _52497 =
 new global::IxmeRa.UI.Windows.Elements.SeparatorElement(_50528, null);

                // _52502 branches from _52450, not from _52457. It is the source for the dropdowns
                // and the edit box built in Part209 and Part210.
                _52502 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52450, _52504);

                // The only check box here with a non-null second argument, _52457. It binds
                // through _52502 in the fifth slot, the same path that parents the _52506 group.
                _52499 =
 new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(_50530, _52457, null, null, _52502
                    );
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part209()
            {
                // _52511 and _52508 start the _52506 group: a dropdown bound to a child path of
                // _52502.
                _52511 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52502, _52513);

                _52508 =
 new global::IxmeRa.UI.Windows.Elements.DropdownElement(_50536, null, null, _52511, null
                    );

                _52518 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52502, _52520);

                // _52518 and _52523 fill the fourth and fifth slots of _52515, following the same
                // two-path pattern as _52404.
                _52523 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52502, _52525);

                _52515 =
 new global::IxmeRa.UI.Windows.Elements.DropdownElement(_50548, null, null, _52518, _52523
                    );
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part210()
            {
                _52532 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52502, _52534);

                // Numeric edit bound through _52532, then wrapped alone in _52527 so it can be
                // nested as the group's last item.
                _52529 =
 new global::IxmeRa.UI.Windows.Elements.EditNumericElement(_50554, null, null, _52532, null
                    );

                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.FitModelAnalysisControllerUIBuilder
                    builder = this;

                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                    layout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_50552, null, null, _52502);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new global::IxmeRa.UI.Windows.Element[]{_52529};
                builder._52527 =
 layout;

                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.FitModelAnalysisControllerUIBuilder
                    owner = this;

                // Reuses the local as in Part208. _52527 still holds the first instance. Children
                // run dropdown, dropdown, then the nested edit layout.
                layout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_50534, null, null, _52502);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new global::IxmeRa.UI.Windows.Element[]{_52508, _52515, _52527};
                owner._52506 =
 layout;

                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.FitModelAnalysisControllerUIBuilder
                    host = this;

                // Collects the second panel's four parts in order: the _52457 group, a separator,
                // the check box bound through _52502, and the _52502 group. The panel is sourced
                // from _52450, the parent of both groups.
                global::IxmeRa.UI.Windows.Panels.CollapsiblePanelElement
                    panel = new global::IxmeRa.UI.Windows.Panels.CollapsiblePanelElement(_50496, null, null, _52450);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)panel)._ChildElements = new global::IxmeRa.UI.Windows.Element[]{_52454, _52497, _52499, _52506};
                host._52447 =
 panel;
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part211()
            {
                // A third branch starts again from _51608, via _52541. Every bound expression from
                // here to the end is derived from _52539 or one of its children.
                _52539 =
 new global::IxmeRa.Stdlib.PropertyExpression(_51608, _52541);

                _52548 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52539, _52550);

                // Two check boxes bound directly to children of _52539, built before any layout
                // that could hold them.
                _52545 =
 new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(_50562, null, null, null, _52548
                    );

                _52555 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52539, _52557);

                _52552 =
 new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(_50564, null, null, null, _52555
                    );
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part212()
            {
                _52559 =
 new global::IxmeRa.UI.Windows.Elements.SeparatorElement(_50566, null);

                // _52564 is a child of _52539 and _52571 a child of _52564. _52571 goes into the
                // grid's fourth argument.
                _52564 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52539, _52566);

                _52571 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52564, _52573);

                // _52576 is another child of _52539. It is the grid's last argument and the source
                // for most elements up to Part219.
                _52576 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52539, _52578);

                // The two column definitions are built in separate methods, _52580 here and _52582
                // in Part213. Both must exist before the grid's Columns array is set.
                _52580 =
 new global::IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(_50572, null, null);
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part213()
            {
                _52582 =
 new global::IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(_50574, null, null);

                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.FitModelAnalysisControllerUIBuilder
                    builder = this;

                // Of the grid's ten arguments, only the first, fourth (_52571) and tenth (_52576)
                // are non-null.
                global::IxmeRa.UI.Windows.Elements.GridElement
                    grid = new global::IxmeRa.UI.Windows.Elements.GridElement(_50570, null, null, _52571, null, null, null, null, null, _52576);
                // Columns is assigned after construction, like layout children. Its array order is
                // the column order: _52580, then _52582.
                grid.Columns = new global::IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition[]{_52580, _52582};
                builder._52568 =
 grid;

                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.FitModelAnalysisControllerUIBuilder
                    owner = this;

                // A vertical layout whose only child is the grid, sourced from _52564, the parent
                // of the grid's _52571 path.
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                    layout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_50568, null, null, _52564);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new global::IxmeRa.UI.Windows.Element[]{_52568};
                owner._52561 =
 layout;

                _52584 =
 new global::IxmeRa.UI.Windows.Elements.SeparatorElement(_50576, null);

                _52589 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52576, _52591);
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part214()
            {
                _52596 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52539, _52598);

                // Two more check boxes bound to direct children of _52539, followed by a
                // separator.
                _52593 =
 new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(_50580, null, null, null, _52596
                    );

                _52603 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52539, _52605);

                _52600 =
 new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(_50582, null, null, null, _52603
                    );

                _52607 =
 new global::IxmeRa.UI.Windows.Elements.SeparatorElement(_50584, null);
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part215()
            {
                _52612 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52576, _52614);

                _52617 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52576, _52619);

                // This check box takes two paths from _52576: _52612 in its second argument and
                // _52617 as its bound fifth argument.
                _52609 =
 new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(_50586, _52612, null, null, _52617
                    );

                _52628 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52576, _52630);

                // _52628 is this dropdown's bound value and also the left operand of the
                // comparisons built in Part216 and Part217.
                _52625 =
 new global::IxmeRa.UI.Windows.Elements.DropdownElement(_50592, null, null, _52628, null
                    );
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part216()
            {
                // Constant operand for the comparison below. Part217 builds its counterpart from
                // the Esd2des member of the same enum.
                _52638 =
 new global::IxmeRa.Stdlib.ValueExpression(null, (object)global::IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.IndividualTermDetails.Types.Tsd2des
                    );

                // Not-equal comparison of _52628 against the Tsd2des constant, with _52576 as
                // first argument, shaped like _52421 in Part203. It is passed as _52632's second
                // argument.
                _52635 =
 new global::IxmeRa.Stdlib.BinaryOperatorExpression(_52576, global::IxmeRa.Stdlib.Expression.Operators.Ne, _52628, _52638
                    );

                _52641 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52576, _52643);

                _52646 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52576, _52648);

                // Like _52697 later, this dropdown fills the comparison slot plus both the fourth
                // and fifth expression slots.
                _52632 =
 new global::IxmeRa.UI.Windows.Elements.DropdownElement(_50616, _52635, null, _52641, _52646
                    );
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part217()
            {
                _52656 =
 new global::IxmeRa.Stdlib.ValueExpression(null, (object)global::IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.IndividualTermDetails.Types.Esd2des
                    );

                // Same shape as Part216 but against Esd2des. Both comparisons share the left
                // operand _52628, so both dropdowns reference the value bound by _52625.
                _52653 =
 new global::IxmeRa.Stdlib.BinaryOperatorExpression(_52576, global::IxmeRa.Stdlib.Expression.Operators.Ne, _52628, _52656
                    );

                _52659 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52576, _52661);

                // Takes its comparison in the second slot but, unlike _52632, no fifth expression.
                _52650 =
 new global::IxmeRa.UI.Windows.Elements.DropdownElement(_50620, _52653, null, _52659, null
                    );

                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.FitModelAnalysisControllerUIBuilder
                    builder = this;

                // Row order: _52625, whose bound path feeds both comparisons, first, then the two
                // dropdowns that carry those comparisons.
                global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement
                    layout = new global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_50590, null, null, _52576);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new global::IxmeRa.UI.Windows.Element[]{_52625, _52632, _52650};
                builder._52623 =
 layout;
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part218()
            {
                _52668 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52576, _52670);

                // First of three children of _52663: check box, separator, dropdown.
                _52665 =
 new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(_50634, null, null, null, _52668
                    );

                _52672 =
 new global::IxmeRa.UI.Windows.Elements.SeparatorElement(_50638, null);

                _52677 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52576, _52679);

                _52674 =
 new global::IxmeRa.UI.Windows.Elements.DropdownElement(_50640, null, null, _52677, null
                    );
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part219()
            {
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.FitModelAnalysisControllerUIBuilder
                    builder = this;

                // Vertical group sourced from _52576 like its three children, assembled only after
                // Part218 has built them.
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                    layout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_50632, null, null, _52576);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new global::IxmeRa.UI.Windows.Element[]{_52665, _52672, _52674};
                builder._52663 =
 layout;

                _52681 =
 new global::IxmeRa.UI.Windows.Elements.SeparatorElement(_50664, null);

                // _52686 hangs off _52539 and _52693 off _52686. _52693 is both the edit box's
                // binding and, in Part220, the parent of _52700.
                _52686 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52539, _52688);

                _52693 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52686, _52695);

                _52690 =
 new global::IxmeRa.UI.Windows.Elements.EditNumericElement(_50668, null, null, _52693, null
                    );
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part220()
            {
                // _52700 reads _52228 starting from _52693, the numeric edit's bound path, and
                // goes into the following dropdown's second argument.
                _52700 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52693, _52228);

                _52703 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52686, _52705);

                _52708 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52686, _52710);

                // Dropdown with all three expression slots set: _52700 second, _52703 fourth,
                // _52708 fifth, the last two from _52686.
                _52697 =
 new global::IxmeRa.UI.Windows.Elements.DropdownElement(_50672, _52700, null, _52703, _52708
                    );

                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.FitModelAnalysisControllerUIBuilder
                    builder = this;

                // Row sourced from _52686, holding the edit box first and the dropdown second.
                global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement
                    layout = new global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_50666, null, null, _52686);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new global::IxmeRa.UI.Windows.Element[]{_52690, _52697};
                builder._52683 =
 layout;
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part221()
            {
                _52712 =
 new global::IxmeRa.UI.Windows.Elements.SeparatorElement(_50676, null);

                // _52717 is both this check box's bound value and the parent of the paths used by
                // _52723 and _52737.
                _52717 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52539, _52719);

                _52714 =
 new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(_50678, null, null, null, _52717
                    );

                // _52726 and _52731 become _52723's fourth and fifth arguments in Part222, so they
                // must be assigned here first.
                _52726 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52717, _52728);

                _52731 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52717, _52733);
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part222()
            {
                _52723 =
 new global::IxmeRa.UI.Windows.Elements.DropdownElement(_50682, null, null, _52726, _52731
                    );

                _52740 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52717, _52742);

                // Numeric edit bound to a child of _52717, then wrapped alone in _52735 for
                // nesting.
                _52737 =
 new global::IxmeRa.UI.Windows.Elements.EditNumericElement(_50688, null, null, _52740, null
                    );

                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.FitModelAnalysisControllerUIBuilder
                    builder = this;

                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                    layout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_50686, null, null, _52717);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new global::IxmeRa.UI.Windows.Element[]{_52737};
                builder._52735 =
 layout;

                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.FitModelAnalysisControllerUIBuilder
                    owner = this;

                // Reuses the local again; _52735 keeps the first instance. Children: the dropdown,
                // then the nested edit layout.
                layout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_50680, null, null, _52717);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new global::IxmeRa.UI.Windows.Element[]{_52723, _52735};
                owner._52721 =
 layout;
            }

            /// <summary>
            /// Constructs the UI elements.
            /// </summary>
            internal void Part223()
            {
                _52744 =
 new global::IxmeRa.UI.Windows.Elements.SeparatorElement(_50692, null);

                // _52749 is both the check box's binding and the parent of _52758.
                _52749 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52539, _52751);

                _52746 =
 new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(_50694, null, null, null, _52749
                    );

                _52758 =
 new global::IxmeRa.Stdlib.PropertyExpression(_52749, _52760);

                // Dropdown bound to _52758, a child path of _52749, with no second or fifth
                // expression.
                _52755 =
 new global::IxmeRa.UI.Windows.Elements.DropdownElement(_50700, null, null, _52758, null
                    );
            }
        }
        #endregion
    }
}
