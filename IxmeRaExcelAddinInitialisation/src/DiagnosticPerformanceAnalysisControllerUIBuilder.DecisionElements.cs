/*
 * Builds, field by field, a tree of UI element objects for the diagnostic performance analysis
 * controller. The tree is made of expression objects that read properties off parent expressions,
 * input controls that take those expressions, and layout and collapsible panel containers whose
 * child arrays list those controls. Each PartN method reads fields written by earlier PartN
 * methods and writes new ones, so the methods must run in ascending order. A child array built
 * before its fields are filled holds nulls. Part140 closes one collapsible panel, Part141 to
 * Part151 build and close a second panel (_101764), and Part152 onward start a third group rooted
 * at _101008.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation
		: Addin.IInitialisation
	{
		private sealed partial class DiagnosticPerformanceAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Finishes the panel stored in _101606 by wrapping one checkbox in a vertical layout
			/// and adding that layout as the last of eight children.
			/// </summary>
			internal void Part140() {
				// Operator code 2080 combines _100959 and _101755. The first argument, _101609, is
				// the same expression passed as the last argument of the layout and panel built
				// below, and every operator expression in this file follows that pattern.
				_101752 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_101609, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_100959, (IxmeRa.Stdlib.Expression)_101755);
				_101760 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101471, _101762);
				// Unlike the checkboxes in Part142 and Part143, this one takes null as its second
				// argument, so its only expression is _101760, which reads member _101762 from
				// _101471.
				_101757 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_100440, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101760);
				Initialisation.DiagnosticPerformanceAnalysisControllerUIBuilder layoutTarget = this;
				// The combined expression _101752 goes in as the layout's second argument, so it
				// is attached to this layout rather than to the checkbox inside it.
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100438, (IxmeRa.Stdlib.Expression)_101752, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101609);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101757};
				// The child array is assigned before the layout is stored in _101749, so the field
				// never holds a layout without children.
				layoutTarget._101749 = layout;
				Initialisation.DiagnosticPerformanceAnalysisControllerUIBuilder panelTarget = this;
				IxmeRa.UI.Windows.Panels.CollapsiblePanelElement panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100360, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101609);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)panel)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101613, _101620, _101640, _101682, _101684, _101691, _101747, _101749};
				// The other seven children are read from their fields at the moment the array is
				// built. The array copies the current references, so a field that is still null
				// stays null inside the panel even if it is set later.
				panelTarget._101606 = panel;
			}

			/// <summary>
			/// Starts the second panel. _101769 reads member _101771 from _101323, and _101776
			/// reads _101778 from that result, giving a two-step property path.
			/// </summary>
			internal void Part141() {
				_101769 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101323, _101771);
				_101776 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101769, _101778);
				// The dropdown takes _101776 as its fourth argument, and Part142 compares that
				// same expression against constant Types values.
				_101773 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100448, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101776, (IxmeRa.Stdlib.Expression)null);
				_101780 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100468, (IxmeRa.Stdlib.Expression)null);
				// Wraps DecisionPlotTask.Types value 0 as a constant with no parent expression,
				// for the comparison in Part142, which builds value 1 itself.
				_101790 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)(IxmeRa.Analyses.DiagnosticPerformance.ROC.DecisionTask.DecisionPlotTask.Types)0);
			}

			/// <summary>
			/// Pairs each checkbox of this group with one enum value. _101787 compares _101776
			/// against Types value 0, and _101800 compares it against value 1, both with operator
			/// code 2080.
			/// </summary>
			internal void Part142() {
				_101787 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_101769, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_101776, (IxmeRa.Stdlib.Expression)_101790);
				_101793 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101769, _101795);
				// This checkbox takes _101787 as its second argument and _101793 as its last. The
				// second checkbox in Part143 takes _101800 and the same _101793, so the two differ
				// only in which Types value their comparison uses.
				_101784 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_100472, (IxmeRa.Stdlib.Expression)_101787, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101793);
				_101803 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)(IxmeRa.Analyses.DiagnosticPerformance.ROC.DecisionTask.DecisionPlotTask.Types)1);
				_101800 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_101769, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_101776, (IxmeRa.Stdlib.Expression)_101803);
			}

			/// <summary>
			/// Builds the second checkbox and nests both checkboxes in a vertical layout (_101782).
			/// That layout is then placed after the dropdown and separator inside the outer layout
			/// _101766.
			/// </summary>
			internal void Part143() {
				_101797 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_100476, (IxmeRa.Stdlib.Expression)_101800, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101793);
				Initialisation.DiagnosticPerformanceAnalysisControllerUIBuilder innerTarget = this;
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100470, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101769);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101784, _101797};
				innerTarget._101782 = layout;
				Initialisation.DiagnosticPerformanceAnalysisControllerUIBuilder outerTarget = this;
				// The local is reused. The first layout stays reachable through _101782, which the
				// array below lists as the third child.
				layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100446, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101769);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101773, _101780, _101782};
				outerTarget._101766 = layout;
				_101805 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100480, (IxmeRa.Stdlib.Expression)null);
				// This checkbox's last argument is _101348 itself, the expression from which
				// Part144 then reads _101816 and _101831.
				_101807 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_100482, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101348);
			}

			/// <summary>
			/// Repeats the pattern of Part141 and Part142 with PredictTask.ComputationMethods.
			/// _101814 is the property given to dropdown _101811, and _101823 compares it against
			/// ComputationMethods value 0.
			/// </summary>
			internal void Part144() {
				_101814 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101348, _101816);
				_101811 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100488, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101814, (IxmeRa.Stdlib.Expression)null);
				_101826 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)(IxmeRa.Analyses.DiagnosticPerformance.ROC.DecisionTask.PredictTask.ComputationMethods)0);
				_101823 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_101348, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_101814, (IxmeRa.Stdlib.Expression)_101826);
				// _101829 is shared. All three numeric editors in Part145 and Part146 pass it as
				// their fourth argument, so they differ only in the comparison given as their
				// second argument.
				_101829 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101348, _101831);
			}

			/// <summary>
			/// Builds the numeric editors for ComputationMethods values 0 and 1, plus the constant
			/// for value 2; Part146 depends on that constant, _101847, from this method.
			/// </summary>
			internal void Part145() {
				_101820 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100506, (IxmeRa.Stdlib.Expression)_101823, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101829, (IxmeRa.Stdlib.Expression)null);
				_101839 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)(IxmeRa.Analyses.DiagnosticPerformance.ROC.DecisionTask.PredictTask.ComputationMethods)1);
				_101836 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_101348, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_101814, (IxmeRa.Stdlib.Expression)_101839);
				_101833 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100510, (IxmeRa.Stdlib.Expression)_101836, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101829, (IxmeRa.Stdlib.Expression)null);
				_101847 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)(IxmeRa.Analyses.DiagnosticPerformance.ROC.DecisionTask.PredictTask.ComputationMethods)2);
			}

			/// <summary>
			/// Completes the third comparison, groups the three editors in vertical layout _101818,
			/// and nests it after dropdown _101811 in _101809. The dropdown therefore sits directly
			/// above the editors whose comparisons use its property.
			/// </summary>
			internal void Part146() {
				_101844 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_101348, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_101814, (IxmeRa.Stdlib.Expression)_101847);
				_101841 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100514, (IxmeRa.Stdlib.Expression)_101844, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101829, (IxmeRa.Stdlib.Expression)null);
				Initialisation.DiagnosticPerformanceAnalysisControllerUIBuilder innerTarget = this;
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100504, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101348);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101820, _101833, _101841};
				innerTarget._101818 = layout;
				Initialisation.DiagnosticPerformanceAnalysisControllerUIBuilder outerTarget = this;
				layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100486, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101348);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101811, _101818};
				outerTarget._101809 = layout;
				_101849 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100518, (IxmeRa.Stdlib.Expression)null);
			}

			/// <summary>
			/// Builds a checkbox over _101337 and a dropdown over its member _101860. Only the
			/// dropdown goes into layout _101853; the checkbox is listed separately as a panel
			/// child in Part151.
			/// </summary>
			internal void Part147() {
				_101851 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_100520, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101337);
				_101858 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101337, _101860);
				_101855 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100526, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101858, (IxmeRa.Stdlib.Expression)null);
				Initialisation.DiagnosticPerformanceAnalysisControllerUIBuilder layoutTarget = this;
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100524, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101337);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101855};
				layoutTarget._101853 = layout;
				_101862 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100534, (IxmeRa.Stdlib.Expression)null);
			}

			/// <summary>
			/// Reads two members of _101323, _101872 and _101877, and combines them with operator
			/// code 544 into _101867. Part151 gives _101867 to the outermost layout _101864, and
			/// gives _101870 alone to the inner column and vertical layouts.
			/// </summary>
			internal void Part148() {
				_101870 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101323, _101872);
				_101875 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101323, _101877);
				_101867 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_101323, (IxmeRa.Stdlib.Expression.Operators)544, (IxmeRa.Stdlib.Expression)_101870, (IxmeRa.Stdlib.Expression)_101875);
				// The editor's fourth argument is _101252 rather than a property of _101323,
				// although the horizontal layout holding it takes _101323 as its last argument.
				_101883 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100542, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101252, (IxmeRa.Stdlib.Expression)null);
				Initialisation.DiagnosticPerformanceAnalysisControllerUIBuilder layoutTarget = this;
				IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100540, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101323);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101883};
				layoutTarget._101881 = layout;
			}

			/// <summary>
			/// Builds a separator and two numeric editors, each given its own member of _101323 as
			/// its fourth argument. Together with Part150's two editors, they form the children of
			/// the column layout.
			/// </summary>
			internal void Part149() {
				_101885 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100546, (IxmeRa.Stdlib.Expression)null);
				_101894 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101323, _101896);
				_101891 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100556, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101894, (IxmeRa.Stdlib.Expression)null);
				_101901 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101323, _101903);
				_101898 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100560, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101901, (IxmeRa.Stdlib.Expression)null);
			}

			internal void Part150() {
				// The break element sits between the two editor pairs in the column layout's child
				// order: _101891, _101898, _101905, _101907, _101914.
				_101905 = new IxmeRa.UI.Windows.Elements.BreakElement(_100564);
				_101910 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101323, _101912);
				_101907 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100566, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101910, (IxmeRa.Stdlib.Expression)null);
				_101917 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101323, _101919);
				_101914 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100570, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101917, (IxmeRa.Stdlib.Expression)null);
			}

			/// <summary>
			/// Assembles the second panel from the inside out: columns _101889, then vertical
			/// _101887, then _101879 with the horizontal row and separator, then _101864, and
			/// finally panel _101764. Each container is stored in its field before the next
			/// container lists it.
			/// </summary>
			internal void Part151() {
				Initialisation.DiagnosticPerformanceAnalysisControllerUIBuilder columnTarget = this;
				// The column layout and the vertical layout around it both take _101870 as their
				// second argument, while the outermost layout below takes the combined _101867.
				IxmeRa.UI.Windows.Layouts.ColumnLayoutElement columns = new IxmeRa.UI.Windows.Layouts.ColumnLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100550, (IxmeRa.Stdlib.Expression)_101870, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101323);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)columns)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101891, _101898, _101905, _101907, _101914};
				columnTarget._101889 = columns;
				Initialisation.DiagnosticPerformanceAnalysisControllerUIBuilder innerTarget = this;
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100548, (IxmeRa.Stdlib.Expression)_101870, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101323);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101889};
				innerTarget._101887 = layout;
				Initialisation.DiagnosticPerformanceAnalysisControllerUIBuilder middleTarget = this;
				layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100538, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101323);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101881, _101885, _101887};
				middleTarget._101879 = layout;
				Initialisation.DiagnosticPerformanceAnalysisControllerUIBuilder outerTarget = this;
				layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100536, (IxmeRa.Stdlib.Expression)_101867, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101323);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101879};
				outerTarget._101864 = layout;
				Initialisation.DiagnosticPerformanceAnalysisControllerUIBuilder panelTarget = this;
				// The nine children follow build order from Part143 to this method, and every one
				// of those fields must be set by this point.
				IxmeRa.UI.Windows.Panels.CollapsiblePanelElement panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100444, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101323);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)panel)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101766, _101805, _101807, _101809, _101849, _101851, _101853, _101862, _101864};
				panelTarget._101764 = panel;
			}

			/// <summary>
			/// Opens the third group. _101924 reads _101926 from _101008 and is the parent of most
			/// expressions up to Part159. _102010, _102017, _102031 and the button's method are
			/// read from _101008 directly.
			/// </summary>
			internal void Part152() {
				_101924 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101008, _101926);
				_101933 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101924, _101935);
				_101930 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_100580, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101933);
				_101937 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100584, (IxmeRa.Stdlib.Expression)null);
				_101942 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101924, _101944);
			}

			/// <summary>
			/// The checkbox takes _101942 as its last argument, and Part154 passes the same _101942
			/// as the second argument of layout _101946.
			/// </summary>
			internal void Part153() {
				_101939 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_100586, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101942);
				_101951 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101924, _101953);
				_101948 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100592, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101951, (IxmeRa.Stdlib.Expression)null);
				// _101958 reads member _101539 from the editor's property _101951 and becomes the
				// second argument of dropdown _101955. Part155 and Part159 read _101539 the same
				// way, giving three editor and dropdown pairs built alike.
				_101958 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101951, _101539);
				_101961 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101924, _101963);
			}

			/// <summary>
			/// Layout _101946 takes _101942, the checkbox property from Part153, as its second
			/// argument, which attaches that property to the editor and dropdown below it.
			/// </summary>
			internal void Part154() {
				_101955 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100596, (IxmeRa.Stdlib.Expression)_101958, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101961, (IxmeRa.Stdlib.Expression)null);
				Initialisation.DiagnosticPerformanceAnalysisControllerUIBuilder layoutTarget = this;
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100590, (IxmeRa.Stdlib.Expression)_101942, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101924);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101948, _101955};
				layoutTarget._101946 = layout;
				_101965 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100608, (IxmeRa.Stdlib.Expression)null);
				_101970 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101924, _101972);
				_101967 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_100610, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101970);
			}

			/// <summary>
			/// Builds the second editor and dropdown pair. _101976 takes _101979, and dropdown
			/// _101983 takes _101979's member _101539 as its second argument and _101989 as its
			/// fourth.
			/// </summary>
			internal void Part155() {
				_101979 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101924, _101981);
				_101976 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100616, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101979, (IxmeRa.Stdlib.Expression)null);
				_101986 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101979, _101539);
				_101989 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101924, _101991);
				_101983 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100620, (IxmeRa.Stdlib.Expression)_101986, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101989, (IxmeRa.Stdlib.Expression)null);
			}

			/// <summary>
			/// Layout _101974 takes _101970, the property of checkbox _101967 from Part154, as its
			/// second argument, matching how _101946 uses _101942.
			/// </summary>
			internal void Part156() {
				Initialisation.DiagnosticPerformanceAnalysisControllerUIBuilder layoutTarget = this;
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100614, (IxmeRa.Stdlib.Expression)_101970, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101924);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_101976, _101983};
				layoutTarget._101974 = layout;
				_101993 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100628, (IxmeRa.Stdlib.Expression)null);
				_101998 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101924, _102000);
				_101995 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_100630, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101998);
				// _102010 is read from _101008, not from _101924, although Part157 applies an
				// operator to it with _101924 as the parent.
				_102010 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101008, _102012);
			}

			/// <summary>
			/// Operator code 3600 is applied to _102010 alone, giving _102007 for the horizontal
			/// layout in Part158. The grid in Part158 takes _102010 itself, so the two containers
			/// depend on one property through different expressions.
			/// </summary>
			internal void Part157() {
				_102007 = new IxmeRa.Stdlib.UnaryOperatorExpression((IxmeRa.Stdlib.Expression)_101924, (IxmeRa.Stdlib.Expression.Operators)3600, (IxmeRa.Stdlib.Expression)_102010);
				_102017 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101008, _102019);
				_102014 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100638, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102017, (IxmeRa.Stdlib.Expression)null);
				// The button's fourth argument is a method expression on _101008 with member
				// _102026. Its other expression arguments and its object argument are null.
				_102024 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_101008, _102026);
				_102021 = new IxmeRa.UI.Windows.Elements.ButtonElement(_100642, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _102024, (System.Object)null, (IxmeRa.Stdlib.Expression)null);
			}

			/// <summary>
			/// Builds the horizontal row of editor and button (_102004) and the grid _102028 with
			/// two column definitions.
			/// </summary>
			internal void Part158() {
				Initialisation.DiagnosticPerformanceAnalysisControllerUIBuilder layoutTarget = this;
				IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100636, (IxmeRa.Stdlib.Expression)_102007, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101924);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_102014, _102021};
				layoutTarget._102004 = layout;
				_102031 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101008, _102033);
				_102035 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition((IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition)_100646, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null);
				_102037 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition((IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition)_100648, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null);
				Initialisation.DiagnosticPerformanceAnalysisControllerUIBuilder gridTarget = this;
				// The grid's fourth argument is _102031, another property of _101008. Its three
				// method-expression slots and its remaining expression slots are null.
				IxmeRa.UI.Windows.Elements.GridElement grid = new IxmeRa.UI.Windows.Elements.GridElement(_100644, (IxmeRa.Stdlib.Expression)_102010, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102031, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)null);
				// Columns are assigned after construction, in the order _102035 then _102037,
				// which follows the definitions _100646 and _100648.
				grid.Columns = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition[]{_102035, _102037};
				gridTarget._102028 = grid;
			}

			/// <summary>
			/// Builds the third editor and dropdown pair, like those in Part153 to Part155. The
			/// editor takes _102042, and the dropdown takes _102042's member _101539 as its second
			/// argument and _102052 as its fourth.
			/// </summary>
			internal void Part159() {
				_102042 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101924, _102044);
				_102039 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100652, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102042, (IxmeRa.Stdlib.Expression)null);
				_102049 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102042, _101539);
				_102052 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101924, _102054);
				_102046 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100656, (IxmeRa.Stdlib.Expression)_102049, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102052, (IxmeRa.Stdlib.Expression)null);
			}
		}
	}
}
