/*
 * Builds, in numbered steps, a declarative tree of form elements for measurement-system analysis
 * settings: numeric edit boxes, checkboxes, radio buttons, a dropdown, grids and separators,
 * nested in vertical and horizontal layouts and closed by a collapsible panel. Bindings are
 * PropertyExpression chains over context expressions such as _91850, _91781, _91668 and _92050.
 * Conditions are BinaryOperatorExpression trees that compare a bound value with a ValueExpression
 * constant, sometimes joined with And. Every step only assigns fields of the shared builder, and
 * later steps read fields set by earlier ones, so Part157 through Part174 must run in ascending
 * order.
 */
using IxmeRa.Analyses.Common;
using IxmeRa.Analyses.MSA;
using IxmeRa.Analyses.MSA.Tasks.Quantitative;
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
        private sealed partial class MeasurementSystemAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Finishes the condition for the first terminology variant and starts its first
            /// numeric editor.
            /// </summary>
            internal void Part157()
            {
                // The Equals test compares _91762 with the constant _91876. Every terminology test
                // in this file is built the same way, with only the constant changing (X, R and,
                // further down, Standard).
                _91873 = new BinaryOperatorExpression((Expression)_91850, Expression.Operators.Equals, (Expression)_91762, (Expression)_91876);
                // Joining with And means the variant condition can hold only when _91867 also
                // holds. The X and R variants reuse _91867 in the same way.
                _91864 = new BinaryOperatorExpression((Expression)_91850, Expression.Operators.And, (Expression)_91867, (Expression)_91873);
                // Two-step property path, _91850._91886._91888. The resulting _91881 is reused by
                // the X and R editors in Part159 and Part160, so all three variants edit the same
                // value.
                _91884 = new PropertyExpression((Expression)_91850, _91886);
                _91881 = new PropertyExpression((Expression)_91884, _91888);
                // Only the first and fourth constructor arguments are set: the element id _90382
                // and the bound value _91881.
                _91878 = new EditNumericElement(_90382, (Expression)null, (Expression)null, (Expression)_91881, (Expression)null);
            }

            /// <summary>
            /// Builds the second shared binding, then assembles the first variant layout from both
            /// editors.
            /// </summary>
            internal void Part158()
            {
                // Second path, _91850._91898._91888. It ends in the same member _91888 as the
                // first path but goes through a different intermediate property.
                _91896 = new PropertyExpression((Expression)_91850, _91898);
                _91893 = new PropertyExpression((Expression)_91896, _91888);
                _91890 = new EditNumericElement(_90384, (Expression)null, (Expression)null, (Expression)_91893, (Expression)null);
                // The second argument is the variant condition _91864 and the fourth is the
                // context _91850. This is the pattern followed by every conditioned layout here.
                VerticalLayoutElement layout = new VerticalLayoutElement(_90380, (Expression)_91864, (Expression)null, (Expression)_91850);
                ((LayoutElement)layout)._ChildElements = new Element[2]
                {
                _91878, _91890 };
                // The layout is stored only after its children are attached, so _91861 is already
                // complete when Part162 places it in a parent.
                _91861 = layout;
                // Created here but first read in Part159, which is one reason the steps must keep
                // their order.
                _91909 = new ValueExpression((Expression)null, (object)PrecisionTask.Terminologies.X);
            }

            /// <summary>
            /// X variant: same two bindings as the first variant, new element ids, and its own
            /// condition.
            /// </summary>
            internal void Part159()
            {
                _91906 = new BinaryOperatorExpression((Expression)_91850, Expression.Operators.Equals, (Expression)_91762, (Expression)_91909);
                _91903 = new BinaryOperatorExpression((Expression)_91850, Expression.Operators.And, (Expression)_91867, (Expression)_91906);
                // The editors bind to _91881 and _91893 from Part157 and Part158 rather than to
                // new paths.
                _91911 = new EditNumericElement(_90388, (Expression)null, (Expression)null, (Expression)_91881, (Expression)null);
                _91913 = new EditNumericElement(_90390, (Expression)null, (Expression)null, (Expression)_91893, (Expression)null);
                VerticalLayoutElement layout = new VerticalLayoutElement(_90386, (Expression)_91903, (Expression)null, (Expression)_91850);
                ((LayoutElement)layout)._ChildElements = new Element[2]
                {
                _91911, _91913 };
                // _91903 is kept because Part163 reuses it as the condition of two grid columns.
                _91900 = layout;
            }

            /// <summary>
            /// R variant condition and editors. Its layout is assembled in Part161 from _91918,
            /// _91926 and _91928.
            /// </summary>
            internal void Part160()
            {
                // Same structure as the X test in Part159, with the constant swapped for R.
                _91924 = new ValueExpression((Expression)null, (object)PrecisionTask.Terminologies.R);
                _91921 = new BinaryOperatorExpression((Expression)_91850, Expression.Operators.Equals, (Expression)_91762, (Expression)_91924);
                _91918 = new BinaryOperatorExpression((Expression)_91850, Expression.Operators.And, (Expression)_91867, (Expression)_91921);
                _91926 = new EditNumericElement(_90394, (Expression)null, (Expression)null, (Expression)_91881, (Expression)null);
                _91928 = new EditNumericElement(_90396, (Expression)null, (Expression)null, (Expression)_91893, (Expression)null);
            }

            /// <summary>
            /// Closes the R variant and adds a fourth block that tests the model type instead of
            /// the terminology.
            /// </summary>
            internal void Part161()
            {
                VerticalLayoutElement layout = new VerticalLayoutElement(_90392, (Expression)_91918, (Expression)null, (Expression)_91850);
                ((LayoutElement)layout)._ChildElements = new Element[2]
                {
                _91926, _91928 };
                _91915 = layout;
                // This test reads _91188 rather than _91762, so the block depends on the model
                // type and not on the terminology.
                _91936 = new ValueExpression((Expression)null, (object)MeasurementSystemAnalysisController.ModelTypes.Crossed);
                _91933 = new BinaryOperatorExpression((Expression)_91850, Expression.Operators.Equals, (Expression)_91188, (Expression)_91936);
                // Only the second binding _91893 gets an editor in the Crossed block.
                _91938 = new EditNumericElement(_90400, (Expression)null, (Expression)null, (Expression)_91893, (Expression)null);
                layout = new VerticalLayoutElement(_90398, (Expression)_91933, (Expression)null, (Expression)_91850);
                ((LayoutElement)layout)._ChildElements = new Element[1]
                {
                _91938 };
                // The same local variable is reused for the second layout. The first layout is
                // already held in _91915, so it is not lost.
                _91930 = layout;
            }

            /// <summary>
            /// Groups the four conditional blocks and starts the column definitions of the grid
            /// below them.
            /// </summary>
            internal void Part162()
            {
                // Has its own condition _91859, so none of the four blocks can show as true unless
                // the group's condition also holds.
                VerticalLayoutElement layout = new VerticalLayoutElement(_90378, (Expression)_91859, (Expression)null, (Expression)_91850);
                ((LayoutElement)layout)._ChildElements = new Element[4]
                {
                _91861, _91900, _91915, _91930 };
                _91856 = layout;
                // The grid source is member _91947 of the context. Part169 uses the same member on
                // _91988 for the goal grid.
                _91945 = new PropertyExpression((Expression)_91850, _91947);
                // The first column has no condition. Each later column reuses a block condition,
                // so the columns follow the same cases as the editor blocks above.
                _91949 = new GridElement.ColumnDefinition(_90406, (Expression)null, (Expression)null);
                _91951 = new GridElement.ColumnDefinition(_90408, (Expression)_91933, (Expression)null);
                _91953 = new GridElement.ColumnDefinition(_90410, (Expression)_91864, (Expression)null);
            }

            /// <summary>
            /// Remaining columns: two on the first-variant condition _91864, two on X (_91903) and
            /// two on R (_91918).
            /// </summary>
            internal void Part163()
            {
                _91955 = new GridElement.ColumnDefinition(_90412, (Expression)_91864, (Expression)null);
                _91957 = new GridElement.ColumnDefinition(_90414, (Expression)_91903, (Expression)null);
                _91959 = new GridElement.ColumnDefinition(_90416, (Expression)_91903, (Expression)null);
                _91961 = new GridElement.ColumnDefinition(_90418, (Expression)_91918, (Expression)null);
                _91963 = new GridElement.ColumnDefinition(_90420, (Expression)_91918, (Expression)null);
            }

            /// <summary>
            /// Builds the grid from the eight columns and wraps it, together with the earlier
            /// groups, in successive layouts.
            /// </summary>
            internal void Part164()
            {
                // The fourth argument is the row source _91945. All method-expression arguments
                // are left null.
                GridElement grid = new GridElement(_90404, (Expression)null, (Expression)null, (Expression)_91945, (Expression)null, (Expression)null, (MethodExpression)null, (MethodExpression)null, (MethodExpression)null, (Expression)null);
                // The array order sets the column order: unconditioned, Crossed, first variant ×2,
                // X ×2, R ×2.
                grid.Columns = new GridElement.ColumnDefinition[8]
                {
                _91949, _91951, _91953, _91955, _91957, _91959, _91961, _91963 };
                _91942 = grid;
                // The grid sits inside a layout conditioned on _91447. The same condition is
                // reused by the checkbox in Part165.
                VerticalLayoutElement layout = new VerticalLayoutElement(_90402, (Expression)_91447, (Expression)null, (Expression)_91850);
                ((LayoutElement)layout)._ChildElements = new Element[1]
                {
                _91942 };
                _91940 = layout;
                // Unconditioned container that pairs the editor group _91856 with the grid layout
                // _91940.
                layout = new VerticalLayoutElement(_90376, (Expression)null, (Expression)null, (Expression)_91850);
                ((LayoutElement)layout)._ChildElements = new Element[2]
                {
                _91856, _91940 };
                _91854 = layout;
                // The outer wrapper carries the condition _91839, which therefore applies to the
                // whole precision subtree.
                layout = new VerticalLayoutElement(_90374, (Expression)_91839, (Expression)null, (Expression)_91850);
                ((LayoutElement)layout)._ChildElements = new Element[1]
                {
                _91854 };
                _91836 = layout;
                _91965 = new SeparatorElement(_90422, (Expression)null);
            }

            /// <summary>
            /// Builds a horizontal row under the context _91781 with one numeric editor and one
            /// checkbox.
            /// </summary>
            internal void Part165()
            {
                _91972 = new PropertyExpression((Expression)_91781, _91974);
                _91969 = new EditNumericElement(_90426, (Expression)null, (Expression)null, (Expression)_91972, (Expression)null);
                _91979 = new PropertyExpression((Expression)_91781, _91981);
                // The checkbox passes _91447 as its second argument, the same condition used on
                // the grid layout in Part164.
                _91976 = new CheckBoxElement(_90430, (Expression)_91447, (Expression)null, (MethodExpression)null, (Expression)_91979);
                HorizontalLayoutElement layout = new HorizontalLayoutElement(_90424, (Expression)null, (Expression)null, (Expression)_91781);
                ((LayoutElement)layout)._ChildElements = new Element[2]
                {
                _91969, _91976 };
                _91967 = layout;
            }

            /// <summary>
            /// Closes the section for _91781 and begins the goal section under _91668.
            /// </summary>
            internal void Part166()
            {
                // Six children in order. _91836, _91965 and _91967 come from Parts 164 and 165;
                // the other three were set before Part157.
                VerticalLayoutElement layout = new VerticalLayoutElement(_90354, (Expression)null, (Expression)null, (Expression)_91781);
                ((LayoutElement)layout)._ChildElements = new Element[6]
                {
                _91808, _91815, _91824, _91836, _91965, _91967 };
                _91806 = layout;
                _91983 = new SeparatorElement(_90434, (Expression)null);
                // _91988 is the goal object, _91668._91990. _91995 is its member _91997, which the
                // radio buttons edit.
                _91988 = new PropertyExpression((Expression)_91668, _91990);
                _91995 = new PropertyExpression((Expression)_91988, _91997);
                // Each radio button binds to _91995 and carries the GoalTypes value it stands for.
                _91999 = new RadioButtonElement(_90440, (Expression)null, (Expression)null, (Expression)_91995, (object)GoalTypes.None);
            }

            /// <summary>
            /// Adds the remaining goal radio buttons, their row, and the condition for the Value
            /// case.
            /// </summary>
            internal void Part167()
            {
                _92001 = new RadioButtonElement(_90444, (Expression)null, (Expression)null, (Expression)_91995, (object)GoalTypes.Value);
                _92003 = new RadioButtonElement(_90448, (Expression)null, (Expression)null, (Expression)_91995, (object)GoalTypes.Range);
                // The row's fourth argument is _91995 itself, not the goal object _91988.
                HorizontalLayoutElement layout = new HorizontalLayoutElement(_90438, (Expression)null, (Expression)null, (Expression)_91995);
                ((LayoutElement)layout)._ChildElements = new Element[3]
                {
                _91999, _92001, _92003 };
                _91992 = layout;
                _92013 = new ValueExpression((Expression)null, (object)GoalTypes.Value);
                // Holds when the value bound by the radio buttons equals GoalTypes.Value.
                _92010 = new BinaryOperatorExpression((Expression)_91988, Expression.Operators.Equals, (Expression)_91995, (Expression)_92013);
            }

            /// <summary>
            /// Value case: a single numeric editor bound to _91988._91898._91888, the same member
            /// chain used under _91850 in Part158.
            /// </summary>
            internal void Part168()
            {
                _92021 = new PropertyExpression((Expression)_91988, _91898);
                _92018 = new PropertyExpression((Expression)_92021, _91888);
                _92015 = new EditNumericElement(_90456, (Expression)null, (Expression)null, (Expression)_92018, (Expression)null);
                // The row is conditioned on _92010, so the editor depends on the Value choice.
                HorizontalLayoutElement layout = new HorizontalLayoutElement(_90454, (Expression)_92010, (Expression)null, (Expression)_91988);
                ((LayoutElement)layout)._ChildElements = new Element[1]
                {
                _92015 };
                _92007 = layout;
                // Constant for the Range case. Part169 compares it with _91995.
                _92029 = new ValueExpression((Expression)null, (object)GoalTypes.Range);
            }

            /// <summary>
            /// Range case: a condition plus a two-column grid whose rows come from _91988._91947.
            /// </summary>
            internal void Part169()
            {
                _92026 = new BinaryOperatorExpression((Expression)_91988, Expression.Operators.Equals, (Expression)_91995, (Expression)_92029);
                _92034 = new PropertyExpression((Expression)_91988, _91947);
                _92036 = new GridElement.ColumnDefinition(_90462, (Expression)null, (Expression)null);
                _92038 = new GridElement.ColumnDefinition(_90464, (Expression)null, (Expression)null);
                // Neither column has a condition, unlike the precision grid in Part164.
                GridElement grid = new GridElement(_90460, (Expression)null, (Expression)null, (Expression)_92034, (Expression)null, (Expression)null, (MethodExpression)null, (MethodExpression)null, (MethodExpression)null, (Expression)null);
                grid.Columns = new GridElement.ColumnDefinition[2]
                {
                _92036, _92038 };
                _92031 = grid;
            }

            /// <summary>
            /// Nests the goal blocks and closes the whole section in a collapsible panel.
            /// </summary>
            internal void Part170()
            {
                // The Range grid appears only under _92026, mirroring the Value row under _92010.
                VerticalLayoutElement layout = new VerticalLayoutElement(_90458, (Expression)_92026, (Expression)null, (Expression)_91988);
                ((LayoutElement)layout)._ChildElements = new Element[1]
                {
                _92031 };
                _92023 = layout;
                layout = new VerticalLayoutElement(_90452, (Expression)null, (Expression)null, (Expression)_91988);
                ((LayoutElement)layout)._ChildElements = new Element[2]
                {
                _92007, _92023 };
                _92005 = layout;
                // Puts the radio row above the two conditional blocks.
                layout = new VerticalLayoutElement(_90436, (Expression)null, (Expression)null, (Expression)_91988);
                ((LayoutElement)layout)._ChildElements = new Element[2]
                {
                _91992, _92005 };
                _91985 = layout;
                // Top-level layout under _91668. It gathers the children built before Part157
                // together with _91806, _91983 and _91985 from this file.
                layout = new VerticalLayoutElement(_90250, (Expression)null, (Expression)null, (Expression)_91668);
                ((LayoutElement)layout)._ChildElements = new Element[6]
                {
                _91674, _91802, _91804, _91806, _91983, _91985 };
                _91672 = layout;
                // The panel takes one child, the layout just built. The result is stored in
                // _91665.
                CollapsiblePanelElement panel = new CollapsiblePanelElement(_90248, (Expression)null, (Expression)null, (Expression)_91668);
                ((LayoutElement)panel)._ChildElements = new Element[1]
                {
                _91672 };
                _91665 = panel;
            }

            /// <summary>
            /// Starts a new section rooted at _91385 with a three-step property path and a dropdown
            /// bound to its end.
            /// </summary>
            internal void Part171()
            {
                // The path is _91385._92045._92052._92059. The middle link _92050 becomes the
                // context for the following conditions and checkboxes.
                _92043 = new PropertyExpression((Expression)_91385, _92045);
                _92050 = new PropertyExpression((Expression)_92043, _92052);
                _92057 = new PropertyExpression((Expression)_92050, _92059);
                _92054 = new DropdownElement(_90470, (Expression)null, (Expression)null, (Expression)_92057, (Expression)null);
                _92061 = new SeparatorElement(_90490, (Expression)null);
            }

            /// <summary>
            /// Builds further comparisons under the context _92050 and the first checkbox binding.
            /// </summary>
            internal void Part172()
            {
                // Compares the model type _91188 with Nested. Part161 made the Crossed test
                // against the same _91188.
                _92069 = new ValueExpression((Expression)null, (object)MeasurementSystemAnalysisController.ModelTypes.Nested);
                _92066 = new BinaryOperatorExpression((Expression)_92050, Expression.Operators.Equals, (Expression)_91188, (Expression)_92069);
                // Compares the terminology _91762 with Standard.
                _92077 = new ValueExpression((Expression)null, (object)PrecisionTask.Terminologies.Standard);
                _92074 = new BinaryOperatorExpression((Expression)_92050, Expression.Operators.Equals, (Expression)_91762, (Expression)_92077);
                _92082 = new PropertyExpression((Expression)_92050, _92084);
            }

            /// <summary>
            /// Standard row: two checkboxes bound to members _92084 and _92091 of _92050.
            /// </summary>
            internal void Part173()
            {
                _92079 = new CheckBoxElement(_90496, (Expression)null, (Expression)null, (MethodExpression)null, (Expression)_92082);
                _92089 = new PropertyExpression((Expression)_92050, _92091);
                _92086 = new CheckBoxElement(_90498, (Expression)null, (Expression)null, (MethodExpression)null, (Expression)_92089);
                // The row is conditioned on _92074, so it depends on the Standard terminology.
                HorizontalLayoutElement layout = new HorizontalLayoutElement(_90494, (Expression)_92074, (Expression)null, (Expression)_92050);
                ((LayoutElement)layout)._ChildElements = new Element[2]
                {
                _92079, _92086 };
                _92071 = layout;
                // X constant for the next row, read in Part174.
                _92099 = new ValueExpression((Expression)null, (object)PrecisionTask.Terminologies.X);
            }

            /// <summary>
            /// X row: two new checkboxes on the same two bindings as the Standard row, with only
            /// the ids and the condition different.
            /// </summary>
            internal void Part174()
            {
                _92096 = new BinaryOperatorExpression((Expression)_92050, Expression.Operators.Equals, (Expression)_91762, (Expression)_92099);
                // Reuses _92082 and _92089 from Part173, so the Standard and X checkboxes edit the
                // same two values.
                _92101 = new CheckBoxElement(_90502, (Expression)null, (Expression)null, (MethodExpression)null, (Expression)_92082);
                _92103 = new CheckBoxElement(_90504, (Expression)null, (Expression)null, (MethodExpression)null, (Expression)_92089);
                HorizontalLayoutElement layout = new HorizontalLayoutElement(_90500, (Expression)_92096, (Expression)null, (Expression)_92050);
                ((LayoutElement)layout)._ChildElements = new Element[2]
                {
                _92101, _92103 };
                _92093 = layout;
                // Holds PrecisionTask.Terminologies.R as a ValueExpression, in the same form as
                // the X and Standard constants above.
                _92111 = new ValueExpression((Expression)null, (object)PrecisionTask.Terminologies.R);
            }
        }
    }
}
