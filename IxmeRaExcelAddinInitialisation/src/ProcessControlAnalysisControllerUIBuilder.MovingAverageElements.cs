/*
 * Builds part of the process-control analysis dialog as a tree of UI elements, one numbered Part
 * method at a time, and keeps every element and expression in a field of the builder so that later
 * parts can nest it. Leaf elements are made first. They are then wrapped in horizontal, vertical,
 * grid or panel containers, and each container's _ChildElements array fixes the order of its
 * children. Conditions are built from Stdlib expressions: PropertyExpression reads a property from
 * a source expression, ValueExpression holds a constant, and BinaryOperatorExpression compares two
 * expressions, so containers and grids can depend on model values. The Part methods must run in
 * ascending order, because each one reads fields that earlier ones assign.
 */
using IxmeRa.Analyses;
using IxmeRa.Analyses.ProcessControl;
using IxmeRa.Analyses.ProcessControl.Tasks;
using IxmeRa.Analyses.ProcessControl.Tasks.Quantitative;
using IxmeRa.UI.Windows;

namespace IxmeRa.ExcelAddin.Initialisation
{
    /// <summary>
    /// Initialisation of the Excel Add-in
    /// </summary>
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class ProcessControlAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Finishes the row that pairs _61693 with the new dropdown _61700, then closes the
            /// vertical group _61631, whose six children in array order end with that row. _61633
            /// through _61693 must already be assigned, because each array copies the field
            /// references at this moment; a field set later would leave a null child.
            /// </summary>
            internal void Part152()
            {
                _61700 = new IxmeRa.UI.Windows.Elements.DropdownElement(_60220, _61696, null, _61703, null);
                // builder1 is simply this, so the assignment below stores the row in this
                // builder's field _61674. The same pattern recurs in every Part method.
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder1 = this;
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement horizontalLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_60214, _61677, null, _61487);
                horizontalLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {
				_61693,
				_61700
			};
                builder1._61674 = horizontalLayout;
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder2 = this;
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement verticalLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_60172, null, null, _61487);
                verticalLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {
				_61633,
				_61635,
				_61642,
				_61660,
				_61667,
				_61674
			};
                builder2._61631 = verticalLayout;
                // Two separators are created here but placed later: _61707 goes straight into
                // panel _61484 in Part167, and _61711 heads the outer layout _61709 in Part161.
                _61707 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_60234, null);
                _61711 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_60238, null);
            }
            internal void Part153()
            {
                // _61718 reads a property from _61487 and is used in three places. Checkbox _61715
                // binds it. In Part156 and Part161, the rules button _61724 and the rules layout
                // _61770 take it as their condition argument, so this one checkbox drives both.
                _61718 = new IxmeRa.Stdlib.PropertyExpression(_61487, _61720);
                _61715 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_60242, null, null, null, _61718);
                // Tooltip text is a plain string, wrapped in a FormattedStringDefinition through
                // StringOnly.
                _61730 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Apply Western Electric CO rules." };
                _61728 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition {
                    Label = "WECO", SuperTip = _61730 };
                // Each rule-set menu item gets its own MethodExpression on _61487; _61733 is
                // attached to the WECO item in Part154.
                _61733 = new IxmeRa.Stdlib.MethodExpression(_61487, _61735);
            }
            internal void Part154()
            {
                // Every menu item constructor takes the definition first and the method expression
                // last, and all four items leave the two middle arguments null.
                _61726 = new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_61728, null, null, _61733);
                _61741 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Apply Nelson rules that are more sensitive to smaller shifts in the process average." };
                _61739 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition {
                    Label = "Nelson", SuperTip = _61741 };
                _61744 = new IxmeRa.Stdlib.MethodExpression(_61487, _61746);
                _61737 = new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_61739, null, null, _61744);
            }
            internal void Part155()
            {
                _61752 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Apply Montgomery rules which are similar to the Nelson rules with slightly different values for run lengths." };
                _61750 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition {
                    Label = "Montgomery", SuperTip = _61752 };
                _61755 = new IxmeRa.Stdlib.MethodExpression(_61487, _61757);
                _61748 = new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_61750, null, null, _61755);
                // The Custom tooltip is made here, but its definition and menu item are finished
                // at the start of Part156, so the two methods must run in that order.
                _61763 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Apply a custom set of rules." };
            }
            internal void Part156()
            {
                _61761 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition {
                    Label = "Custom", SuperTip = _61763 };
                _61766 = new IxmeRa.Stdlib.MethodExpression(_61487, _61768);
                _61759 = new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_61761, null, null, _61766);
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder1 = this;
                // The drop-down button takes _61718 as its condition, so it follows the same
                // checkbox as _61715. Its MenuItems array fixes the order WECO, Nelson,
                // Montgomery, Custom.
                IxmeRa.UI.Windows.Elements.ButtonElement button = new IxmeRa.UI.Windows.Elements.ButtonElement(_60248, _61718, null, null, null, null);
                button.MenuItems = new IxmeRa.UI.Windows.Elements.ButtonElement.MenuItem[] {
				_61726,
				_61737,
				_61748,
				_61759
			};
                builder1._61724 = button;
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder2 = this;
                // The single-child row _61722 only wraps the button so that it can sit beside
                // checkbox _61715 in the left/right aligned layout built in Part157.
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement horizontalLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_60246, null, null, _61487);
                horizontalLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {
				_61724
			};
                builder2._61722 = horizontalLayout;
            }
            internal void Part157()
            {
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder = this;
                // The aligned layout _61713 has exactly two children: checkbox _61715 and the
                // button row _61722.
                IxmeRa.UI.Windows.Layouts.HorizontalLeftRightAlignLayoutElement alignLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLeftRightAlignLayoutElement(_60240, null, null, _61487);
                alignLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {
				_61715,
				_61722
			};
                builder._61713 = alignLayout;
                _61772 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_60254, null);
                // _61780 is built once and reused. Part159 compares it with Custom a second time
                // using IsNot, so both rules grids depend on this same property.
                _61780 = new IxmeRa.Stdlib.PropertyExpression(_61487, _61782);
                _61785 = new IxmeRa.Stdlib.ValueExpression(null, ShewhartPlotRulesTypes.Custom);
                // This condition shows the first rules grid only when the property read through
                // _61780 equals Custom; the grid built in Part159 takes it as its
                // visibility condition.
                _61777 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.Equals, _61780, _61785);
            }
            internal void Part158()
            {
                // _61788 is passed as the fourth argument to both rules grids. The Custom and
                // non-Custom grids therefore share it and differ only in their condition and their
                // columns.
                _61788 = new IxmeRa.Stdlib.PropertyExpression(_61487, _61790);
                // Columns are created ahead of their grid. Four are made here, and the fifth,
                // _61800, is made at the start of Part159 before the Columns array is filled.
                _61792 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(_60258, null, null);
                _61794 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(_60260, null, null);
                _61796 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(_60262, null, null);
                _61798 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(_60264, null, null);
            }
            internal void Part159()
            {
                _61800 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(_60266, null, null);
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder = this;
                // Of the ten constructor arguments, only the first, second and fourth are set; the
                // rest stay null, as in the other grids of this section.
                IxmeRa.UI.Windows.Elements.GridElement grid = new IxmeRa.UI.Windows.Elements.GridElement(_60256, _61777, null, _61788, null, null, null, null, null, null);
                grid.Columns = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition[] {
				_61792,
				_61794,
				_61796,
				_61798,
				_61800
			};
                builder._61774 = grid;
                // A fresh Custom ValueExpression is made instead of reusing _61785. Because of
                // IsNot, _61805 is the opposite of _61777: when the value is Custom the first
                // grid's condition holds and this one fails, and for any other value it is the
                // reverse.
                _61808 = new IxmeRa.Stdlib.ValueExpression(null, ShewhartPlotRulesTypes.Custom);
                _61805 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.IsNot, _61780, _61808);
                _61810 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(_60270, null, null);
            }
            internal void Part160()
            {
                _61812 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(_60272, null, null);
                _61814 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(_60274, null, null);
                _61816 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(_60276, null, null);
                _61818 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(_60278, null, null);
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder = this;
                // Mirrors the grid in Part159, with columns _61810 to _61818, but is gated by
                // _61805 instead of _61777.
                IxmeRa.UI.Windows.Elements.GridElement grid = new IxmeRa.UI.Windows.Elements.GridElement(_60268, _61805, null, _61788, null, null, null, null, null, null);
                grid.Columns = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition[] {
				_61810,
				_61812,
				_61814,
				_61816,
				_61818
			};
                builder._61802 = grid;
            }
            internal void Part161()
            {
                _61823 = new IxmeRa.Stdlib.PropertyExpression(_61487, _61825);
                // Checkbox _61820 is the last child of the rules layout. It binds _61823 and has
                // no condition of its own, so it depends only on the layout's condition _61718.
                _61820 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_60280, null, null, null, _61823);
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder1 = this;
                // The rules layout _61770 stacks separator _61772, both grids and checkbox _61820,
                // and its condition _61718 applies to all four at once.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement verticalLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_60252, _61718, null, _61487);
                verticalLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {
				_61772,
				_61774,
				_61802,
				_61820
			};
                builder1._61770 = verticalLayout;
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder2 = this;
                // The outer layout _61709 gathers separator _61711, the aligned row _61713 and the
                // rules layout _61770 under condition _61603.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement outerLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_60236, _61603, null, _61487);
                outerLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {
				_61711,
				_61713,
				_61770
			};
                builder2._61709 = outerLayout;
                _61827 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_60284, null);
            }
            internal void Part162()
            {
                // From here on, property expressions read from _61490 instead of _61487, although
                // the layouts still pass _61487 as their last argument.
                _61834 = new IxmeRa.Stdlib.PropertyExpression(_61490, _61836);
                _61831 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_60288, null, null, null, _61834);
                _61841 = new IxmeRa.Stdlib.PropertyExpression(_61490, _61843);
                _61838 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_60292, null, null, null, _61841);
                _61845 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_60296, null);
            }
            internal void Part163()
            {
                _61850 = new IxmeRa.Stdlib.PropertyExpression(_61490, _61852);
                _61847 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_60298, null, null, null, _61850);
                _61854 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_60302, null);
                // _61859 combines the property behind checkbox _61847 with _61278 using And, so it
                // holds only when both operands do.
                _61859 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.And, _61850, _61278);
                _61862 = new IxmeRa.Stdlib.PropertyExpression(_61490, _61864);
            }
            internal void Part165()
            {
                _61881 = new IxmeRa.Stdlib.PropertyExpression(_61490, _61883);
                _61878 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_60316, null, null, _61881, null);
                _61888 = new IxmeRa.Stdlib.PropertyExpression(_61490, _61890);
                _61885 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_60320, null, null, _61888, null);
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder = this;
                // Row _61870 pairs the two numeric fields bound to _61881 and _61888 and applies
                // condition _61873 to both of them.
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement horizontalLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_60314, _61873, null, _61487);
                horizontalLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {
				_61878,
				_61885
			};
                builder._61870 = horizontalLayout;
            }
            internal void Part167()
            {
                _61909 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(_60330, null, null);
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder1 = this;
                // Grid _61892 takes _61895 as its condition and _61901 in the fourth slot. Its
                // three columns include _61905 and _61907, which must be assigned before this line
                // runs.
                IxmeRa.UI.Windows.Elements.GridElement grid = new IxmeRa.UI.Windows.Elements.GridElement(_60324, _61895, null, _61901, null, null, null, null, null, null);
                grid.Columns = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition[] {
				_61905,
				_61907,
				_61909
			};
                builder1._61892 = grid;
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder2 = this;
                // The option group _61829 lists eight children in order, with _61856 and row
                // _61870 placed between the second separator and grid _61892.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement verticalLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_60286, null, null, _61487);
                verticalLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {
				_61831,
				_61838,
				_61845,
				_61847,
				_61854,
				_61856,
				_61870,
				_61892
			};
                builder2._61829 = verticalLayout;
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder3 = this;
                // The collapsible panel _61484 holds, in array order, the groups and separators
                // built for this section: _61631, separator _61707, the outer layout _61709,
                // separator _61827 and the option group _61829, among eight children in all.
                IxmeRa.UI.Windows.Panels.CollapsiblePanelElement panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement(_60094, null, null, _61487);
                panel._ChildElements = new IxmeRa.UI.Windows.Element[] {
				_61496,
				_61505,
				_61563,
				_61631,
				_61707,
				_61709,
				_61827,
				_61829
			};
                builder3._61484 = panel;
                // _61914 is a nested source: it reads a property from _61490, and every
                // moving-average expression below reads through _61914 rather than from _61490
                // directly.
                _61914 = new IxmeRa.Stdlib.PropertyExpression(_61490, _61916);
            }
            internal void Part168()
            {
                // Dropdown _61920 binds the moving-average type read through _61923, and the
                // Simple and Exponential conditions below compare that same expression.
                _61923 = new IxmeRa.Stdlib.PropertyExpression(_61914, _61925);
                _61920 = new IxmeRa.UI.Windows.Elements.DropdownElement(_60336, null, null, _61923, null);
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder = this;
                // The moving-average layouts pass _61914 as their last argument, where the earlier
                // layouts pass _61487.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement verticalLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_60334, null, null, _61914);
                verticalLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {
				_61920
			};
                builder._61918 = verticalLayout;
                _61935 = new IxmeRa.Stdlib.ValueExpression(null, VariableControlChartTask.MovingAverageTask.Types.Simple);
                // _61932 holds when the type equals Simple, and it gates layout _61929 in Part170.
                _61932 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61914, IxmeRa.Stdlib.Expression.Operators.Equals, _61923, _61935);
            }
            internal void Part169()
            {
                _61940 = new IxmeRa.Stdlib.PropertyExpression(_61914, _61942);
                // The constants 2, 1000 and 1 are fixed ValueExpressions with no source, passed in
                // that order after the bound property _61940.
                _61945 = new IxmeRa.Stdlib.ValueExpression(null, 2);
                _61948 = new IxmeRa.Stdlib.ValueExpression(null, 1000);
                _61951 = new IxmeRa.Stdlib.ValueExpression(null, 1);
                _61937 = new IxmeRa.UI.Windows.Elements.EditNumericSpinElement(_60352, null, null, _61940, _61945, _61948, _61951);
            }
            internal void Part170()
            {
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder = this;
                // Group _61929 holds only the spin element and is conditioned on _61932, the
                // Simple comparison.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement verticalLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_60350, _61932, null, _61914);
                verticalLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {
				_61937
			};
                builder._61929 = verticalLayout;
                _61959 = new IxmeRa.Stdlib.ValueExpression(null, VariableControlChartTask.MovingAverageTask.Types.Exponential);
                // _61956 compares the same type expression _61923 with Exponential and gates group
                // _61953 in Part172. For a Simple type it fails while _61932 holds, so only the
                // Simple group applies.
                _61956 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61914, IxmeRa.Stdlib.Expression.Operators.Equals, _61923, _61959);
                _61966 = new IxmeRa.Stdlib.PropertyExpression(_61914, _61968);
                _61963 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_60360, null, null, _61966, null);
            }
            internal void Part171()
            {
                _61973 = new IxmeRa.Stdlib.PropertyExpression(_61914, _61975);
                // Checkbox _61970 binds _61973, and Part172 reuses _61973 as the condition of row
                // _61977, so the two numeric fields in that row follow this checkbox.
                _61970 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_60364, null, null, null, _61973);
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder = this;
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement horizontalLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_60358, null, null, _61914);
                horizontalLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {
				_61963,
				_61970
			};
                builder._61961 = horizontalLayout;
                _61982 = new IxmeRa.Stdlib.PropertyExpression(_61914, _61984);
                _61979 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_60370, null, null, _61982, null);
            }
            internal void Part172()
            {
                _61989 = new IxmeRa.Stdlib.PropertyExpression(_61914, _61991);
                _61986 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_60374, null, null, _61989, null);
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder1 = this;
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement horizontalLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_60368, _61973, null, _61914);
                horizontalLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {
				_61979,
				_61986
			};
                builder1._61977 = horizontalLayout;
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder2 = this;
                // The Exponential group _61953 stacks row _61961 above the checkbox-gated row
                // _61977.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement verticalLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_60356, _61956, null, _61914);
                verticalLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {
				_61961,
				_61977
			};
                builder2._61953 = verticalLayout;
                // _61998 is created here so that Part173 can bind numeric field _61995 to it.
                _61998 = new IxmeRa.Stdlib.PropertyExpression(_61914, _62000);
            }
            internal void Part173()
            {
                _61995 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_60380, null, null, _61998, null);
                _62005 = new IxmeRa.Stdlib.PropertyExpression(_61914, _62007);
                _62002 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_60384, null, null, null, _62005);
                global::IxmeRa.ExcelAddin.Initialisation.Initialisation.ProcessControlAnalysisControllerUIBuilder builder = this;
                // Group _61993 has no condition and pairs field _61995 with checkbox _62002, both
                // bound through _61914.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement verticalLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_60378, null, null, _61914);
                verticalLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {
				_61995,
				_62002
			};
                builder._61993 = verticalLayout;
                // Separator _62009 is the last element made here, and at this point it is not a
                // child of any container.
                _62009 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_60388, null);
            }
        }
    }
}
