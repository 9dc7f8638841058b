/*
 * Builds a tree of form elements (grids, vertical and horizontal layouts, dropdowns, numeric edit
 * and spin boxes, checkboxes, separators and collapsible panels) and binds each input to a
 * PropertyExpression path that starts at a shared root expression such as _91506 or _92828. Some
 * elements and layouts also receive comparisons against FitTask and DetectionCapabilityTask enum
 * values. The Part methods share state only through instance fields: each one stores the elements
 * it creates, and later parts read those fields. Running them out of order would pass null or
 * stale references to constructors and child arrays. Part231 gathers seven collapsible panels into
 * the UIContainer in _90000, and the static constructor resolves controller members by name into
 * static fields.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using System;
    using System.Reflection;
    using IxmeRa.Core;
    using IxmeRa.Stdlib;
    using IxmeRa.UI.Windows;
    using IxmeRa.UI.Windows.Layouts;
    using IxmeRa.UI.Windows.XML.Elements;
    using IxmeRa.UI.Windows.Elements;
    using IxmeRa.UI.Windows.Panels;
    using IxmeRa.Analyses;
    using IxmeRa.Analyses.MSA;
    using IxmeRa.Analyses.MSA.Tasks.Quantitative;

    public partial class Initialisation : ExcelAddin.Addin.IInitialisation
    {
        private sealed partial class MeasurementSystemAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Completes a two-column grid and makes it the only child of a vertical layout. It
            /// reads _92646, _91947, _92685 and the column and layout definitions, so these fields
            /// must be set before this runs.
            /// </summary>
            internal void Part215()
            {
                // Reads member _91947 from the expression in _92646. The grid receives this path
                // as its fourth constructor argument.
                _92693 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_92646, _91947);
                // Both column definitions wrap a grid column definition and pass null for their
                // two expression arguments.
                _92695 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition((IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition)_90862, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null);
                _92697 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition((IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition)_90864, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null);
                MeasurementSystemAnalysisControllerUIBuilder gridTarget = this;
                IxmeRa.UI.Windows.Elements.GridElement grid = new IxmeRa.UI.Windows.Elements.GridElement(_90860, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92693, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)null);
                // The order of this array sets the grid's column order, with _92695 first. The
                // array copies the field values as they are now, so both columns must be built
                // above.
                grid.Columns = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition[] { _92695, _92697 };
                // The field receives the grid only after its columns are assigned, so _92690 never
                // holds a grid without columns.
                gridTarget._92690 = grid;
                MeasurementSystemAnalysisControllerUIBuilder layoutTarget = this;
                // _92685 goes in the second slot and _92646 in the last. The same _92646 also
                // roots the grid's binding. The next line copies _92690 into the child array,
                // which is why the grid is stored first.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_90858, (IxmeRa.Stdlib.Expression)_92685, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92646);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[] { _92690 };
                layoutTarget._92682 = layout;
            }
            /// <summary>
            /// Closes two nested containers. First it builds a vertical layout that holds _92650,
            /// _92661 and the Part215 layout, then a collapsible panel whose six children end with
            /// that layout. After that it begins the next section with two dropdowns.
            /// </summary>
            internal void Part216()
            {
                MeasurementSystemAnalysisControllerUIBuilder layoutTarget = this;
                // The child array made on the next line copies _92682 as it stands, so Part215
                // must already have run. Otherwise this slot would be null.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_90832, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92646);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[] { _92650, _92661, _92682 };
                layoutTarget._92643 = layout;
                MeasurementSystemAnalysisControllerUIBuilder panelTarget = this;
                // This panel is rooted at _92506, not at _92646, which the inner layouts use.
                IxmeRa.UI.Windows.Panels.CollapsiblePanelElement panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_90750, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92506);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)panel)._ChildElements = new IxmeRa.UI.Windows.Element[] { _92510, _92582, _92584, _92597, _92641, _92643 };
                // _92503 is the fifth of the seven panels that Part231 passes to the UIContainer.
                panelTarget._92503 = panel;
                // The dropdown binds directly to _92523. That same expression object is the left
                // operand of the FitTypes comparisons built in Part219 and Part222.
                _92703 = new IxmeRa.UI.Windows.Elements.DropdownElement(_90870, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92523, (IxmeRa.Stdlib.Expression)null);
                // Reads member _92712 from _91506; the dropdown created next binds to it.
                _92710 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_91506, _92712);
                _92707 = new IxmeRa.UI.Windows.Elements.DropdownElement(_90892, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92710, (IxmeRa.Stdlib.Expression)null);
            }
            /// <summary>
            /// Builds two dropdowns, bound to members _92712 and _92719 of _91506, and places them
            /// side by side in a horizontal layout. It then starts a third dropdown bound to
            /// _92728.
            /// </summary>
            internal void Part217()
            {
                _92717 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_91506, _92719);
                _92714 = new IxmeRa.UI.Windows.Elements.DropdownElement(_90908, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92717, (IxmeRa.Stdlib.Expression)null);
                MeasurementSystemAnalysisControllerUIBuilder target = this;
                // A horizontal layout, unlike the vertical layouts around it; its children are the
                // two dropdowns in the order _92707, _92714.
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_90890, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_91506);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[] { _92707, _92714 };
                target._92705 = layout;
                // _92726 is reused in Part218 as the left operand of the comparison with
                // Weights.Predicted. The value this dropdown binds to is therefore the one that
                // comparison reads.
                _92726 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_91506, _92728);
                _92723 = new IxmeRa.UI.Windows.Elements.DropdownElement(_90922, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92726, (IxmeRa.Stdlib.Expression)null);
            }
            /// <summary>
            /// Prepares the inputs for the spin element in Part219: a comparison of _92726 with
            /// FitTask.Weights.Predicted, a binding to member _92741, and the constants 3 and 5.
            /// </summary>
            internal void Part218()
            {
                // A ValueExpression wraps a fixed object with no parent expression; the enum value
                // is boxed to object here.
                _92736 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)IxmeRa.Analyses.MSA.Tasks.Quantitative.FitTask.Weights.Predicted);
                // Operator code 2080 appears in every enum comparison in this file. Its operands
                // are the dropdown binding _92726 on the left and the constant on the right, with
                // _91506 as the root.
                _92733 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_91506, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_92726, (IxmeRa.Stdlib.Expression)_92736);
                _92739 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_91506, _92741);
                // The constants 3 and 5 here and 1 in Part219 become the last three arguments of
                // the spin element, in that order.
                _92744 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)3);
                _92747 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)5);
            }
            /// <summary>
            /// Creates the first spin element and wraps it, together with dropdown _92723, in a
            /// vertical layout. It then starts the FitTypes.Linear comparison that Part221 needs.
            /// </summary>
            internal void Part219()
            {
                _92750 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)1);
                // The Predicted comparison from Part218 goes in the second slot and the binding
                // _92739 in the fourth, followed by the constants 3, 5 and 1.
                _92730 = new IxmeRa.UI.Windows.Elements.EditNumericSpinElement(_90942, (IxmeRa.Stdlib.Expression)_92733, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92739, (IxmeRa.Stdlib.Expression)_92744, (IxmeRa.Stdlib.Expression)_92747, (IxmeRa.Stdlib.Expression)_92750);
                MeasurementSystemAnalysisControllerUIBuilder target = this;
                // The child array on the next line lists dropdown _92723 before spin element
                // _92730, so the dropdown comes first in the layout.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_90920, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_91506);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[] { _92723, _92730 };
                target._92721 = layout;
                _92758 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)IxmeRa.Analyses.MSA.Tasks.Quantitative.FitTask.FitTypes.Linear);
                // Compares the dropdown value _92523 with FitTypes.Linear. Part221 passes the
                // result to the layout that holds the spin element from Part220.
                _92755 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_91506, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_92523, (IxmeRa.Stdlib.Expression)_92758);
            }
            /// <summary>
            /// Creates a second spin element bound to member _92765, with the constants 2, 5 and 1.
            /// Its second slot is null, so unlike _92730 it receives no comparison.
            /// </summary>
            internal void Part220()
            {
                _92763 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_91506, _92765);
                // These three constants follow the binding in the same positions that 3, 5 and 1
                // take for _92730.
                _92768 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)2);
                _92771 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)5);
                _92774 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)1);
                _92760 = new IxmeRa.UI.Windows.Elements.EditNumericSpinElement(_90948, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92763, (IxmeRa.Stdlib.Expression)_92768, (IxmeRa.Stdlib.Expression)_92771, (IxmeRa.Stdlib.Expression)_92774);
            }
            /// <summary>
            /// Wraps spin element _92760 in a layout that carries the Linear comparison, then wraps
            /// checkbox _92778 in a second layout. Finally it prepares the Curvilinear value that
            /// Part222 needs.
            /// </summary>
            internal void Part221()
            {
                MeasurementSystemAnalysisControllerUIBuilder target = this;
                // The Linear comparison _92755 goes to this layout, not to the spin element inside
                // it.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_90946, (IxmeRa.Stdlib.Expression)_92755, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_91506);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[] { _92760 };
                target._92752 = layout;
                _92781 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_91506, _92783);
                // The checkbox binding is its fifth argument, and its MethodExpression slot is
                // left null.
                _92778 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_90954, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_92781);
                MeasurementSystemAnalysisControllerUIBuilder nextTarget = this;
                // The local variable is reused. The first layout is already stored in _92752, so
                // overwriting the local does not affect that layout.
                layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_90952, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_91506);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[] { _92778 };
                nextTarget._92776 = layout;
                _92796 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)IxmeRa.Analyses.MSA.Tasks.Quantitative.FitTask.FitTypes.Curvilinear);
            }
            /// <summary>
            /// Compares _92523 with FitTypes.Curvilinear and with FitTypes.LinearPassThroughOrigin,
            /// then joins the two results into _92790.
            /// </summary>
            internal void Part222()
            {
                _92793 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_91506, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_92523, (IxmeRa.Stdlib.Expression)_92796);
                _92802 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)IxmeRa.Analyses.MSA.Tasks.Quantitative.FitTask.FitTypes.LinearPassThroughOrigin);
                _92799 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_91506, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_92523, (IxmeRa.Stdlib.Expression)_92802);
                // Operator code 544 joins two comparisons. This makes _92790 the only expression
                // in this section whose operands are themselves binary expressions.
                _92790 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_91506, (IxmeRa.Stdlib.Expression.Operators)544, (IxmeRa.Stdlib.Expression)_92793, (IxmeRa.Stdlib.Expression)_92799);
                // Reads member _92807 from _91506; the numeric edit in Part223 binds to it.
                _92805 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_91506, _92807);
            }
            /// <summary>
            /// Creates a numeric edit that carries the combined fit-type condition and wraps it in
            /// a layout. It then adds a separator and the first of two checkboxes.
            /// </summary>
            internal void Part223()
            {
                // _92790 goes in the second slot, as the single comparisons do for the spin
                // element and the layouts.
                _92787 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_90960, (IxmeRa.Stdlib.Expression)_92790, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92805, (IxmeRa.Stdlib.Expression)null);
                MeasurementSystemAnalysisControllerUIBuilder target = this;
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_90958, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_91506);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[] { _92787 };
                target._92785 = layout;
                // The separator takes only its definition and a null expression, and it has no
                // binding.
                _92809 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_90964, (IxmeRa.Stdlib.Expression)null);
                _92814 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_91506, _92816);
                _92811 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_90966, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_92814);
            }
            /// <summary>
            /// Adds the second checkbox, then gathers this section's nine elements into a vertical
            /// layout and a collapsible panel. Last, it starts the final section's root path from
            /// _91385.
            /// </summary>
            internal void Part224()
            {
                _92821 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_91506, _92823);
                _92818 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_90970, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_92821);
                MeasurementSystemAnalysisControllerUIBuilder layoutTarget = this;
                // The child array on the next line copies the nine fields built in Part216 through
                // Part224, so any part not yet run leaves a null slot. The order runs: dropdown,
                // horizontal layout, the three fit-type layouts, checkbox layout, numeric layout,
                // separator, then two checkboxes.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_90868, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_91506);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[] { _92703, _92705, _92721, _92752, _92776, _92785, _92809, _92811, _92818 };
                layoutTarget._92701 = layout;
                MeasurementSystemAnalysisControllerUIBuilder panelTarget = this;
                IxmeRa.UI.Windows.Panels.CollapsiblePanelElement panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_90866, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_91506);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)panel)._ChildElements = new IxmeRa.UI.Windows.Element[] { _92701 };
                // _92699 is the sixth panel in the container array.
                panelTarget._92699 = panel;
                // _92828 roots the last section, and the nested paths _92837 and _92892 are built
                // from it.
                _92828 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_91385, _92830);
            }
            /// <summary>
            /// Starts a nested group. A checkbox binds to _92837, a dropdown binds to _92846 one
            /// level further down, and the HarmonicMean value is prepared.
            /// </summary>
            internal void Part225()
            {
                // The path chain runs _91385 → _92830 gives _92828 → _92839 gives _92837 → _92848
                // gives _92846. The dropdown's binding is therefore three members deep from
                // _91385.
                _92837 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_92828, _92839);
                // The checkbox binds to _92837, the same expression that roots the dropdown path
                // and the layouts built in Part226 and Part228.
                _92834 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_90978, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_92837);
                _92846 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_92837, _92848);
                _92843 = new IxmeRa.UI.Windows.Elements.DropdownElement(_90984, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92846, (IxmeRa.Stdlib.Expression)null);
                _92856 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoBEstimators.HarmonicMean);
            }
            internal void Part226()
            {
                // This comparison is rooted at _92837 instead of _91506, matching the layout it is
                // passed to.
                _92853 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_92837, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_92846, (IxmeRa.Stdlib.Expression)_92856);
                // _92858 binds to the same _92846 as dropdown _92843, so the two dropdowns share
                // one binding expression.
                _92858 = new IxmeRa.UI.Windows.Elements.DropdownElement(_91002, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92846, (IxmeRa.Stdlib.Expression)null);
                _92863 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_92837, _92865);
                _92860 = new IxmeRa.UI.Windows.Elements.DropdownElement(_91008, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92863, (IxmeRa.Stdlib.Expression)null);
                MeasurementSystemAnalysisControllerUIBuilder target = this;
                // The HarmonicMean comparison goes to this layout, which contains _92858 and
                // _92860.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_91000, (IxmeRa.Stdlib.Expression)_92853, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92837);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[] { _92858, _92860 };
                target._92850 = layout;
            }
            /// <summary>
            /// Attaches the LoBEstimators.Simple comparison to numeric edit _92867 and prepares the
            /// binding for a second numeric edit.
            /// </summary>
            internal void Part227()
            {
                _92873 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoBEstimators.Simple);
                // Uses the same left operand _92846 as the HarmonicMean comparison, so both
                // comparisons test that one bound value.
                _92870 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_92837, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_92846, (IxmeRa.Stdlib.Expression)_92873);
                _92876 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_92837, _92878);
                _92867 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_91024, (IxmeRa.Stdlib.Expression)_92870, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92876, (IxmeRa.Stdlib.Expression)null);
                _92883 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_92837, _92885);
            }
            /// <summary>
            /// Finishes the _92837 group with a numeric edit that has no comparison, then collects
            /// the group into a layout. It then adds a separator and a checkbox that starts the
            /// _92892 group.
            /// </summary>
            internal void Part228()
            {
                _92880 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_91028, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92883, (IxmeRa.Stdlib.Expression)null);
                MeasurementSystemAnalysisControllerUIBuilder target = this;
                // The four children, in order, are the dropdown, the HarmonicMean layout and the
                // two numeric edits. All of them must be assigned before the array on the next
                // line copies them.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_90982, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92837);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[] { _92843, _92850, _92867, _92880 };
                target._92841 = layout;
                _92887 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_91032, (IxmeRa.Stdlib.Expression)null);
                // _92892 hangs directly off _92828, beside _92837 rather than beneath it.
                _92892 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_92828, _92894);
                _92889 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_91034, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_92892);
            }
            /// <summary>
            /// Builds two dropdowns and one binding, all on members of _92892, for the group that
            /// Part230 closes.
            /// </summary>
            internal void Part229()
            {
                _92901 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_92892, _92903);
                _92898 = new IxmeRa.UI.Windows.Elements.DropdownElement(_91040, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92901, (IxmeRa.Stdlib.Expression)null);
                _92908 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_92892, _92910);
                _92905 = new IxmeRa.UI.Windows.Elements.DropdownElement(_91046, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92908, (IxmeRa.Stdlib.Expression)null);
                _92915 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_92892, _92917);
            }
            /// <summary>
            /// Closes the _92892 group and then the outer layout that holds both nested groups.
            /// </summary>
            internal void Part230()
            {
                _92912 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_91058, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92915, (IxmeRa.Stdlib.Expression)null);
                MeasurementSystemAnalysisControllerUIBuilder target = this;
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_91038, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92892);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[] { _92898, _92905, _92912 };
                target._92896 = layout;
                MeasurementSystemAnalysisControllerUIBuilder nextTarget = this;
                // The outer layout's children include _92896, assigned just above. Swapping these
                // two blocks would put a stale or null reference in that slot.
                layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_90976, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92828);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[] { _92834, _92841, _92887, _92889, _92896 };
                nextTarget._92832 = layout;
                _92919 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_91062, (IxmeRa.Stdlib.Expression)null);
                // The checkbox created in Part231 binds to this path.
                _92924 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_92828, _92926);
            }
            /// <summary>
            /// Creates the last checkbox and panel, then builds the UIContainer from all seven
            /// panels.
            /// </summary>
            internal void Part231()
            {
                _92921 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_91064, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_92924);
                MeasurementSystemAnalysisControllerUIBuilder target = this;
                // The panel's children are the outer layout _92832, separator _92919 and checkbox
                // _92921, in that order.
                IxmeRa.UI.Windows.Panels.CollapsiblePanelElement panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_90974, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_92828);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)panel)._ChildElements = new IxmeRa.UI.Windows.Element[] { _92832, _92919, _92921 };
                target._92825 = panel;
                // The array copies the seven panel fields as they are now; _92503, _92699 and
                // _92825 are set in Part216, Part224 and just above. _90002, _91068 and _91071 are
                // passed through unchanged.
                _90000 = new IxmeRa.UI.Windows.UIContainer(_90002, _91068, new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement[] { _91379, _91665, _92040, _92314, _92503, _92699, _92825 }, (IxmeRa.Stdlib.Expression)_91071);
            }
            /// <summary>
            /// The runtime runs this once, before the first instance is created or any static
            /// member is used. An exception thrown here makes the type unusable for the rest of the
            /// process.
            /// </summary>
            static MeasurementSystemAnalysisControllerUIBuilder()
            {
                InitialiseStatics();
            }
            /// <summary>
            /// Looks up the ModelName property and four Select methods on
            /// MeasurementSystemAnalysisController by string name and stores them in static fields.
            /// The names are not checked by the compiler, so a rename in the controller only fails
            /// at run time.
            /// </summary>
            private static void InitialiseStatics_0_0()
            {
                _91086 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "ModelName");
                _91097 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "SelectY", (System.Type[])null);
                _91112 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "SelectY1Factor", (System.Type[])null);
                _91123 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "SelectY2Factors", (System.Type[])null);
                _91134 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "SelectY3Factors", (System.Type[])null);
            }
            /// <summary>
            /// Resolves the ShowBy, Y, Variables and ModelType properties. Quantitative is looked
            /// up with GetField on AllowedMeasurementScales, so changing it into a property would
            /// break that lookup.
            /// </summary>
            private static void InitialiseStatics_0_1()
            {
                _91149 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "ShowBy");
                _91158 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "Y");
                _91166 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.Core.AllowedMeasurementScales), "Quantitative");
                _91171 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "Variables");
                _91190 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "ModelType");
            }
            /// <summary>
            /// Resolves the X, X2, X3 and By properties, and the field Any on
            /// AllowedMeasurementScales, using the same field lookup as Quantitative.
            /// </summary>
            private static void InitialiseStatics_0_2()
            {
                _91210 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "X");
                _91218 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.Core.AllowedMeasurementScales), "Any");
                _91228 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "X2");
                _91241 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "X3");
                _91254 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "By");
            }
            /// <summary>
            /// Resolves five more controller properties by name, from ByMeasurementScale through
            /// RequiresUncertaintyValues.
            /// </summary>
            private static void InitialiseStatics_0_3()
            {
                _91259 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "ByMeasurementScale");
                _91266 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "ByValue");
                _91279 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "ShowLevels");
                _91286 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "Levels");
                _91314 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "RequiresUncertaintyValues");
            }
            /// <summary>
            /// Resolves the RelativeValue, measuring-interval and ShowBy2 properties. As with the
            /// other lookups, a misspelled name only surfaces when this runs.
            /// </summary>
            private static void InitialiseStatics_0_4()
            {
                _91326 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "RelativeValue");
                _91343 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "ShowMeasuringInterval");
                _91352 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "MeasuringIntervalLower");
                _91359 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "MeasuringIntervalUpper");
                _91366 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "ShowBy2");
            }
        }
    }
}
