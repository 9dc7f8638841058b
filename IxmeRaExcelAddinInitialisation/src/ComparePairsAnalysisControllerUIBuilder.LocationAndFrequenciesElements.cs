/*
 * Builds one stretch of a dialog's element tree. It creates binding expressions over data objects,
 * hands them to numeric-edit, checkbox, dropdown, button and separator elements, and groups those
 * into horizontal and vertical layouts and collapsible panels. Each PartNNN method stores what it
 * builds in builder fields that later methods read, so the methods must run in ascending order:
 * Part142 places _31753 and _31760 from Part141, and Part145 starts from _31805, which is set at
 * the end of Part144. Expressions form chains, each PropertyExpression taking a parent expression.
 * Layouts and panels take as their last argument the expression their children's bindings are
 * built from, as with _31509 in Part142.
 */
using System;

namespace IxmeRa.ExcelAddin.Initialisation
{
    using IxmeRa.UI.Windows;

    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class ComparePairsAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Creates three numeric editors whose bindings all hang off _31509, ready for Part142
            /// to place them. Only _31728 also receives expressions in its second and fourth slots,
            /// _31731 and _31747, which must already be assigned when this runs.
            /// </summary>
            internal void Part141()
            {
                _31728 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_30594, (IxmeRa.Stdlib.Expression)_31731, null, (IxmeRa.Stdlib.Expression)_31747, null);
                // Each PropertyExpression pairs a parent expression with a member field; _31756
                // and _31763 share parent _31509 and differ only in member, _31758 versus _31765.
                _31756 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31509, _31758);
                _31753 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_30600, null, null, (IxmeRa.Stdlib.Expression)_31756, null);
                _31763 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31509, _31765);
                _31760 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_30604, null, null, (IxmeRa.Stdlib.Expression)_31763, null);
            }

            internal void Part142()
            {
                // The horizontal row is built from the two editors of Part141, so calling this
                // before Part141 would read those fields before they are assigned.
                var horizontalLayoutElement = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_30598, (IxmeRa.Stdlib.Expression)_31742, null, (IxmeRa.Stdlib.Expression)_31509);
                horizontalLayoutElement._ChildElements = new Element[] { _31753, _31760 };
                // The row must be stored in _31751 before the vertical layout below, because that
                // layout's child array reads the field, not the local.
                _31751 = horizontalLayoutElement;
                _31770 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31509, _31772);
                _31767 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_30608, null, null, (IxmeRa.Stdlib.Expression)_31770, null);
                var verticalLayoutElement = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_30592, null, null, (IxmeRa.Stdlib.Expression)_31509);
                // Three children in listed order: the editor _31728, the row _31751 and the editor
                // _31767 just created.
                verticalLayoutElement._ChildElements = new Element[] { _31728, _31751, _31767 };
                _31726 = verticalLayoutElement;
                // The local is reused only after the inner layout is safely stored in _31726; the
                // outer layout then nests it as the third child after _31707 and _31714.
                verticalLayoutElement = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_30558, null, null, (IxmeRa.Stdlib.Expression)_31509);
                verticalLayoutElement._ChildElements = new Element[] { _31707, _31714, _31726 };
                _31705 = verticalLayoutElement;
            }

            internal void Part143()
            {
                _31774 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_30612, null);
                // _31779 is created here but first used in Part144, as the second argument of
                // _31776; _31788 and _31795 are siblings under _31498.
                _31779 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31498, _31781);
                _31788 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31498, _31790);
                _31785 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_30618, null, null, (IxmeRa.Stdlib.Expression)_31788, null);
                _31795 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31498, _31797);
            }

            internal void Part144()
            {
                _31792 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_30622, null, null, (IxmeRa.Stdlib.Expression)_31795, null);
                // The two editors under _31498 are grouped first, then wrapped again in _31776,
                // which alone gets _31779 in its second slot.
                var verticalLayoutElement = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_30616, null, null, (IxmeRa.Stdlib.Expression)_31498);
                verticalLayoutElement._ChildElements = new Element[] { _31785, _31792 };
                _31783 = verticalLayoutElement;
                verticalLayoutElement = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_30614, (IxmeRa.Stdlib.Expression)_31779, null, (IxmeRa.Stdlib.Expression)_31498);
                verticalLayoutElement._ChildElements = new Element[] { _31783 };
                _31776 = verticalLayoutElement;
                // The panel gathers six children: _31589, _31695 and _31697, set before Part141,
                // plus _31705 from Part142, _31774 from Part143 and _31776 from this method. Every
                // earlier part must therefore have run.
                var collapsiblePanelElement = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement(_30454, null, null, (IxmeRa.Stdlib.Expression)_31498);
                collapsiblePanelElement._ChildElements = new Element[] { _31589, _31695, _31697, _31705, _31774, _31776 };
                _31587 = collapsiblePanelElement;
                // Reads the member named AnalysisCategorical from _30838, declared as
                // CategoricalAnalysis. All property and method expressions in Parts 145 to 160
                // descend from it, through _31802, _31930 or _31944.
                _31805 = new IxmeRa.Stdlib.DynamicMemberExpression((IxmeRa.Stdlib.Expression)_30838, "AnalysisCategorical", typeof(IxmeRa.Analyses.ComparePairs.Tasks.CategoricalAnalysis));
            }

            internal void Part145()
            {
                _31802 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31805, _31807);
                _31814 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31802, _31816);
                // _31814 is used twice, as this checkbox's binding and as the button's third
                // argument, so both elements read the same property.
                _31811 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30632, null, null, null, (IxmeRa.Stdlib.Expression)_31814);
                // Method expression on _31802 with member _31825, handed to the button as its
                // fourth argument.
                _31823 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_31802, _31825);
                _31820 = new IxmeRa.UI.Windows.Elements.ButtonElement(_30638, null, (IxmeRa.Stdlib.Expression)_31814, _31823, null, null);
            }

            internal void Part146()
            {
                // The button is wrapped alone in a horizontal layout, and that wrapper becomes the
                // second child of the left-right layout, after checkbox _31811.
                var horizontalLayoutElement = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_30636, null, null, (IxmeRa.Stdlib.Expression)_31802);
                horizontalLayoutElement._ChildElements = new Element[] { _31820 };
                _31818 = horizontalLayoutElement;
                var horizontalLeftRightAlignLayoutElement = new IxmeRa.UI.Windows.Layouts.HorizontalLeftRightAlignLayoutElement(_30630, null, null, (IxmeRa.Stdlib.Expression)_31802);
                horizontalLeftRightAlignLayoutElement._ChildElements = new Element[] { _31811, _31818 };
                _31809 = horizontalLeftRightAlignLayoutElement;
                _31827 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_30640, null);
                _31835 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31802, _31837);
                // Combines _31814 and _31835 with Or, passing _31802 as the first argument.
                // Part148 gives the result to vertical layout _31829 as its second argument, so
                // that value is true when either property is.
                _31832 = new IxmeRa.Stdlib.BinaryOperatorExpression(
                    (IxmeRa.Stdlib.Expression)_31802,
                    IxmeRa.Stdlib.Expression.Operators.Or,
                    (IxmeRa.Stdlib.Expression)_31814,
                    (IxmeRa.Stdlib.Expression)_31835
                );
            }

            internal void Part147()
            {
                _31842 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31802, _31844);
                // The checkbox, separator and dropdown made here become the first three children
                // of _31829 in Part148.
                _31839 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30644, null, null, null, (IxmeRa.Stdlib.Expression)_31842);
                _31846 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_30648, null);
                _31851 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31802, _31853);
                _31848 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30650, null, null, (IxmeRa.Stdlib.Expression)_31851, null);
            }

            internal void Part148()
            {
                _31860 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31802, _31862);
                // _31857 sits alone in vertical layout _31855, which is stored before the local is
                // reused for _31829.
                _31857 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30668, null, null, null, (IxmeRa.Stdlib.Expression)_31860);
                var verticalLayoutElement = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_30666, null, null, (IxmeRa.Stdlib.Expression)_31802);
                verticalLayoutElement._ChildElements = new Element[] { _31857 };
                _31855 = verticalLayoutElement;
                // _31829 takes the Or expression _31832 from Part146 in its second slot and four
                // children built in Parts 147 and 148.
                verticalLayoutElement = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_30642, (IxmeRa.Stdlib.Expression)_31832, null, (IxmeRa.Stdlib.Expression)_31802);
                verticalLayoutElement._ChildElements = new Element[] { _31839, _31846, _31848, _31855 };
                _31829 = verticalLayoutElement;
                // In Part153's panel this separator lies between _31829 and the button group
                // _31866.
                _31864 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_30672, null);
            }

            internal void Part149()
            {
                _31873 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_31802, _31875);
                // This button receives _31835 in its second slot, while the Part145 button
                // receives _31814 in its third; each is one operand of the Or in _31832.
                _31870 = new IxmeRa.UI.Windows.Elements.ButtonElement(_30678, (IxmeRa.Stdlib.Expression)_31835, null, _31873, null, null);
                // The button ends up two layouts deep: a right-aligned horizontal layout inside
                // vertical layout _31866.
                var horizontalRightAlignLayoutElement = new IxmeRa.UI.Windows.Layouts.HorizontalRightAlignLayoutElement(_30676, null, null, (IxmeRa.Stdlib.Expression)_31802);
                horizontalRightAlignLayoutElement._ChildElements = new Element[] { _31870 };
                _31868 = horizontalRightAlignLayoutElement;
                var verticalLayoutElement = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_30674, null, null, (IxmeRa.Stdlib.Expression)_31802);
                verticalLayoutElement._ChildElements = new Element[] { _31868 };
                _31866 = verticalLayoutElement;
                _31877 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_30680, null);
            }

            internal void Part150()
            {
                // _31882 is both this checkbox's binding and the parent of the dropdown bindings
                // below. Part152 passes it as the last argument of the vertical layout _31886 that
                // holds those dropdowns.
                _31882 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31802, _31884);
                _31879 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30682, null, null, null, (IxmeRa.Stdlib.Expression)_31882);
                _31891 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31882, _31893);
                _31888 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30686, null, null, (IxmeRa.Stdlib.Expression)_31891, null);
                _31898 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31882, _31900);
            }

            internal void Part151()
            {
                // Dropdown bound to _31898, made in Part150, the second sibling property under
                // _31882.
                _31895 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30702, null, null, (IxmeRa.Stdlib.Expression)_31898, null);
                _31902 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_30710, null);
                // _31909 and _31916 feed the pair of dropdowns that Part152 places side by side in
                // _31904.
                _31909 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31882, _31911);
                _31906 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30714, null, null, (IxmeRa.Stdlib.Expression)_31909, null);
                _31916 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31882, _31918);
            }

            internal void Part152()
            {
                _31913 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30726, null, null, (IxmeRa.Stdlib.Expression)_31916, null);
                // The horizontal pair _31904 becomes the fourth of the five children of _31886,
                // after two dropdowns and a separator.
                var horizontalLayoutElement = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_30712, null, null, (IxmeRa.Stdlib.Expression)_31882);
                horizontalLayoutElement._ChildElements = new Element[] { _31906, _31913 };
                _31904 = horizontalLayoutElement;
                _31923 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31882, _31925);
                // Checkbox bound to another property of _31882; it is the last child of _31886.
                _31920 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30734, null, null, null, (IxmeRa.Stdlib.Expression)_31923);
                var verticalLayoutElement = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_30684, null, null, (IxmeRa.Stdlib.Expression)_31882);
                verticalLayoutElement._ChildElements = new Element[] { _31888, _31895, _31902, _31904, _31920 };
                _31886 = verticalLayoutElement;
            }

            internal void Part153()
            {
                // Eight children from Parts 146 to 152 in listed order; this panel closes the
                // group under _31802.
                var collapsiblePanelElement = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement(_30628, null, null, (IxmeRa.Stdlib.Expression)_31802);
                collapsiblePanelElement._ChildElements = new Element[] { _31809, _31827, _31829, _31864, _31866, _31877, _31879, _31886 };
                _31799 = collapsiblePanelElement;
                // _31930 and _31944 both read from _31805. _31937 goes one level below _31930, and
                // _31949 one below that; _31949 is the value compared with Wald in Parts 154 and
                // 156.
                _31930 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31805, _31932);
                _31937 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31930, _31939);
                _31944 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31805, _31946);
                _31949 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31937, _31951);
            }

            internal void Part154()
            {
                // The only dropdown in these parts with a third argument, _31944; its fourth is
                // _31949, the value the Wald tests read.
                _31941 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30742, null, (IxmeRa.Stdlib.Expression)_31944, (IxmeRa.Stdlib.Expression)_31949, null);
                // Constant holding the Wald member of ProportionsTask.Estimators, with null as its
                // first argument.
                _31959 = new IxmeRa.Stdlib.ValueExpression(null, IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.Estimators.Wald);
                // True when _31949 equals Wald. Part155 passes it to row _31953, and Part156
                // builds the NotEqual counterpart for row _31985, so for any value of _31949
                // exactly one of the two tests holds.
                _31956 = new IxmeRa.Stdlib.BinaryOperatorExpression(
                    (IxmeRa.Stdlib.Expression)_31937,
                    IxmeRa.Stdlib.Expression.Operators.Equal,
                    (IxmeRa.Stdlib.Expression)_31949,
                    (IxmeRa.Stdlib.Expression)_31959
                );
                // _31964 and _31969 are each shared by two dropdowns, one in row _31953 and one in
                // row _31985, in the fourth and fifth slots.
                _31964 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31937, _31966);
                _31969 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31937, _31971);
            }

            internal void Part155()
            {
                _31961 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30756, null, null, (IxmeRa.Stdlib.Expression)_31964, (IxmeRa.Stdlib.Expression)_31969);
                _31976 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31937, _31978);
                _31981 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31937, _31983);
                _31973 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30758, null, null, (IxmeRa.Stdlib.Expression)_31976, (IxmeRa.Stdlib.Expression)_31981);
                // Row _31953 carries the Equal-Wald test in its second slot and _31937 as its last
                // argument.
                var horizontalLayoutElement = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_30754, (IxmeRa.Stdlib.Expression)_31956, null, (IxmeRa.Stdlib.Expression)_31937);
                horizontalLayoutElement._ChildElements = new Element[] { _31961, _31973 };
                _31953 = horizontalLayoutElement;
            }

            internal void Part156()
            {
                // A separate constant with the same Wald value, so _31988 does not share the
                // object made in Part154.
                _31991 = new IxmeRa.Stdlib.ValueExpression(null, IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.Estimators.Wald);
                _31988 = new IxmeRa.Stdlib.BinaryOperatorExpression(
                    (IxmeRa.Stdlib.Expression)_31937,
                    IxmeRa.Stdlib.Expression.Operators.NotEqual,
                    (IxmeRa.Stdlib.Expression)_31949,
                    (IxmeRa.Stdlib.Expression)_31991
                );
                // These two dropdowns reuse the bindings of _31961 and _31973. They differ from
                // them only in their first argument and in which row condition applies.
                _31993 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30764, null, null, (IxmeRa.Stdlib.Expression)_31964, (IxmeRa.Stdlib.Expression)_31969);
                _31995 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30766, null, null, (IxmeRa.Stdlib.Expression)_31976, (IxmeRa.Stdlib.Expression)_31981);
                var horizontalLayoutElement = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_30762, (IxmeRa.Stdlib.Expression)_31988, null, (IxmeRa.Stdlib.Expression)_31937);
                horizontalLayoutElement._ChildElements = new Element[] { _31993, _31995 };
                _31985 = horizontalLayoutElement;
            }

            internal void Part157()
            {
                // Separator between the two Wald rows and the numeric row _31999 in layout _31934.
                _31997 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_30770, null);
                _32004 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31937, _32006);
                _32001 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_30774, null, null, (IxmeRa.Stdlib.Expression)_32004, null);
                // _32011 reads member _31636, a field not assigned in these methods, from the
                // numeric binding _32004. The dropdown built in Part158 thus takes, in its second
                // slot, a value derived from what _32001 edits.
                _32011 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_32004, _31636);
                _32014 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31937, _32016);
            }

            internal void Part158()
            {
                // _32014 and _32019 fill the fourth and fifth slots of _32008, the same pattern as
                // the shared Wald-row bindings.
                _32019 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31937, _32021);
                _32008 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30778, (IxmeRa.Stdlib.Expression)_32011, null, (IxmeRa.Stdlib.Expression)_32014, (IxmeRa.Stdlib.Expression)_32019);
                // Row _31999 places the numeric editor _32001 before dropdown _32008.
                var horizontalLayoutElement = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_30772, null, null, (IxmeRa.Stdlib.Expression)_31937);
                horizontalLayoutElement._ChildElements = new Element[] { _32001, _32008 };
                _31999 = horizontalLayoutElement;
                _32028 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31937, _32030);
                // Dropdown under _31937 that Part159 wraps alone in vertical layout _32023.
                _32025 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30784, null, null, (IxmeRa.Stdlib.Expression)_32028, null);
            }

            internal void Part159()
            {
                // The inner layout is stored in _32023 before the local is reused for _31934.
                var verticalLayoutElement = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_30782, null, null, (IxmeRa.Stdlib.Expression)_31937);
                verticalLayoutElement._ChildElements = new Element[] { _32025 };
                _32023 = verticalLayoutElement;
                verticalLayoutElement = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_30740, null, null, (IxmeRa.Stdlib.Expression)_31937);
                // _31934 gathers six children under _31937, including both Wald rows; the rows'
                // own conditions, not their membership, tell them apart.
                verticalLayoutElement._ChildElements = new Element[] { _31941, _31953, _31985, _31997, _31999, _32023 };
                _31934 = verticalLayoutElement;
                _32032 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_30804, null);
                // Null constant; the (Type) cast fixes which constructor overload a null argument
                // binds to.
                _32040 = new IxmeRa.Stdlib.ValueExpression(null, (Type)null);
                // Tests _31937 against null, with _31930 as the first argument; Part160 passes the
                // result as the second argument of checkbox _32034.
                _32037 = new IxmeRa.Stdlib.BinaryOperatorExpression(
                    (IxmeRa.Stdlib.Expression)_31930,
                    IxmeRa.Stdlib.Expression.Operators.NotEqual,
                    (IxmeRa.Stdlib.Expression)_31937,
                    (IxmeRa.Stdlib.Expression)_32040
                );
            }

            internal void Part160()
            {
                // _32043 is both checkbox _32034's binding and the parent of _32052 and _32059,
                // the same pattern as _31882 in Part150.
                _32043 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_31930, _32045);
                _32034 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30806, (IxmeRa.Stdlib.Expression)_32037, null, null, (IxmeRa.Stdlib.Expression)_32043);
                _32052 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_32043, _32054);
                // Dropdown bound to _32052, one level below the checkbox binding _32043.
                _32049 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30810, null, null, (IxmeRa.Stdlib.Expression)_32052, null);
                _32059 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_32043, _32061);
            }
        }
    }
}
