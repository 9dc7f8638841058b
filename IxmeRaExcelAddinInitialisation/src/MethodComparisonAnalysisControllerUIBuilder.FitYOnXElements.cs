/*
 * Builds, in steps Part150 to Part169, nested UI elements and layouts whose second constructor
 * argument is often an expression tree made of PropertyExpression, ValueExpression,
 * UnaryOperatorExpression and BinaryOperatorExpression nodes. Each step stores its results in
 * fields that later steps read, so the steps must run in ascending order: Part151 needs _81777 and
 * _81779 from Part150, and Part165 needs _81858, _81885 and the rest to fill _81856. Shared
 * sub-expressions such as _81791, _81842 and _81930 are built once and reused by several elements.
 * Most nodes take _81438 as their first argument, while _81768 reads from _81050.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
	using IxmeRa.Core;
	using IxmeRa.Analyses;
	using IxmeRa.Analyses.MethodComparison;
	using UI = IxmeRa.UI.Windows.Elements;
	using UIL = IxmeRa.UI.Windows.Layouts;

	using Stdlib;
	using IxmeRa.Analyses.MethodComparison.Tasks.Quantitative;


	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class MethodComparisonAnalysisControllerUIBuilder
		{
			internal void Part150()
			{
				// _81768 reads _81770 from _81050 rather than _81438, and _81760 on the next line
				// holds only when both _81763 and _81768 hold.
				_81768 = new PropertyExpression(_81050, _81770);
				_81760 = new BinaryOperatorExpression(_81438, Expression.Operators.LogicalAnd, _81763, _81768);
				_81773 = new PropertyExpression(_81438, _81775);
				// Both radio buttons bind to the same property expression _81773 and differ only
				// in the enum value they carry: Estimated versus Specified.
				_81777 = new UI.RadioButtonElement(_80390, null, null, _81773, YonXFitTask.ImprecisionSpecifications.Estimated);
				_81779 = new UI.RadioButtonElement(_80394, null, null, _81773, YonXFitTask.ImprecisionSpecifications.Specified);
			}
			internal void Part151()
			{
				// Unlike the other layouts here, this one passes _81773 rather than _81438 as its
				// fourth argument, and _81760 as its second.
				_81757 = new UIL.HorizontalLayoutElement(_80388, _81760, null, _81773) { _ChildElements = new IxmeRa.UI.Windows.Element[] { _81777, _81779 } };
				_81794 = new ValueExpression(null, YonXFitTask.ImprecisionSpecifications.Specified);
				_81791 = new BinaryOperatorExpression(_81438, Expression.Operators.Equality, _81773, _81794);
				_81797 = new UnaryOperatorExpression(_81438, Expression.Operators.Negation, _81763);
				// _81788 holds when _81773 equals Specified and _81763 is false. For example,
				// Specified with _81763 true gives true AND NOT true, which is false.
				_81788 = new BinaryOperatorExpression(_81438, Expression.Operators.LogicalAnd, _81791, _81797);
			}
			internal void Part152()
			{
				_81800 = new PropertyExpression(_81438, _81802);
				// _81785 and _81819 (Part153) share both the condition _81788 and the bound
				// property _81800. Likewise, _81804 and _81821 share _81807 and _81813.
				_81785 = new UI.EditNumericElement(_80402, _81788, null, _81800, null);
				_81810 = new UnaryOperatorExpression(_81438, Expression.Operators.Negation, _81768);
				// Mirrors _81788 but excludes _81768 instead of _81763.
				_81807 = new BinaryOperatorExpression(_81438, Expression.Operators.LogicalAnd, _81791, _81810);
				_81813 = new PropertyExpression(_81438, _81815);
			}
			internal void Part153()
			{
				_81804 = new UI.EditNumericElement(_80406, _81807, null, _81813, null);
				// The two row layouts take _81752 and _81739 as their conditions, and Part160
				// combines the same two into _81930.
				_81783 = new UIL.HorizontalLayoutElement(_80400, _81752, null, _81438) { _ChildElements = new IxmeRa.UI.Windows.Element[] { _81785, _81804 } };
				_81819 = new UI.EditNumericElement(_80412, _81788, null, _81800, null);
				_81821 = new UI.EditNumericElement(_80416, _81807, null, _81813, null);
				_81817 = new UIL.HorizontalLayoutElement(_80410, _81739, null, _81438) { _ChildElements = new IxmeRa.UI.Windows.Element[] { _81819, _81821 } };
			}
			internal void Part154()
			{
				_81832 = new BinaryOperatorExpression(_81438, Expression.Operators.LogicalOr, _81763, _81768);
				_81829 = new UnaryOperatorExpression(_81438, Expression.Operators.Negation, _81832);
				// _81826 is Specified AND NOT(_81763 OR _81768), so it needs both flags false.
				// Tracing _81763 false and _81768 true: the OR gives true, the negation gives
				// false, and the whole expression is false.
				_81826 = new BinaryOperatorExpression(_81438, Expression.Operators.LogicalAnd, _81791, _81829);
				_81835 = new PropertyExpression(_81438, _81837);
				_81823 = new UI.EditNumericElement(_80420, _81826, null, _81835, null);
			}
			internal void Part155()
			{
				// _81746 nests the radio row _81757 above this vertical group of two rows plus
				// _81823.
				_81781 = new UIL.VerticalLayoutElement(_80398, null, null, _81438) { _ChildElements = new IxmeRa.UI.Windows.Element[] { _81783, _81817, _81823 } };
				_81746 = new UIL.VerticalLayoutElement(_80386, _81749, null, _81438) { _ChildElements = new IxmeRa.UI.Windows.Element[] { _81757, _81781 } };
				_81845 = new ValueExpression(null, YonXFitTask.FitTypes.QuadraticLeastSquares);
				// _81842 tests _81720 for QuadraticLeastSquares. Part156 builds _81861 from a
				// separate ValueExpression of the same constant using Inequality, so _81839 and
				// _81858 take opposite conditions on the same _81720.
				_81842 = new BinaryOperatorExpression(_81438, Expression.Operators.Equality, _81720, _81845);
				_81850 = new PropertyExpression(_81438, _81852);
			}
			internal void Part156()
			{
				_81847 = new UI.DropdownElement(_80426, null, null, _81850, null);
				_81839 = new UIL.VerticalLayoutElement(_80424, _81842, null, _81438) { _ChildElements = new IxmeRa.UI.Windows.Element[] { _81847 } };
				_81864 = new ValueExpression(null, YonXFitTask.FitTypes.QuadraticLeastSquares);
				_81861 = new BinaryOperatorExpression(_81438, Expression.Operators.Inequality, _81720, _81864);
				_81869 = new PropertyExpression(_81438, _81871);
			}
			internal void Part157()
			{
				_81866 = new UI.EditNumericElement(_80444, null, null, _81869, null);
				// _81876 reads _81878 from the value of _81869, the same expression that the
				// numeric field _81866 binds to. Part162 applies _81878 to _81935 the same way.
				_81876 = new PropertyExpression(_81869, _81878);
				_81881 = new PropertyExpression(_81438, _81883);
				// The CheckBoxElement calls here fill different slots: this one uses the third
				// argument, _81939 the second, and _82010 neither.
				_81873 = new UI.CheckBoxElement(_80448, null, _81876, null, _81881);
				_81858 = new UIL.HorizontalLayoutElement(_80442, _81861, null, _81438) { _ChildElements = new IxmeRa.UI.Windows.Element[] { _81866, _81873 } };
			}
			internal void Part158()
			{
				_81887 = new UI.EditNumericElement(_80454, null, null, _81869, null);
				_81892 = new PropertyExpression(_81438, _81894);
				_81897 = new MethodExpression(_81438, _81899);
				// _81892 is the button's second argument and also feeds _81911 in Part159. _81897
				// wraps _81899 in a MethodExpression.
				_81889 = new UI.ButtonElement(_80458, _81892, null, _81897, null, null);
				// Reuses _81842, so this row shares its condition with _81839.
				_81885 = new UIL.HorizontalLeftRightAlignLayoutElement(_80452, _81842, null, _81438) { _ChildElements = new IxmeRa.UI.Windows.Element[] { _81887, _81889 } };
			}
			internal void Part159()
			{
				_81904 = new PropertyExpression(_81438, _81906);
				_81901 = new UI.SeparatorElement(_80460, _81904);
				// _81904 serves both as the separator's second argument and as an operand of
				// _81911.
				_81911 = new BinaryOperatorExpression(_81438, Expression.Operators.LogicalOr, _81892, _81904);
				_81916 = new PropertyExpression(_81438, _81918);
				_81913 = new UI.EditNumericElement(_80464, null, null, _81916, null);
			}
			internal void Part160()
			{
				_81923 = new PropertyExpression(_81438, _81925);
				_81920 = new UI.EditNumericElement(_80468, null, null, _81923, null);
				_81908 = new UIL.HorizontalLayoutElement(_80462, _81911, null, _81438) { _ChildElements = new IxmeRa.UI.Windows.Element[] { _81913, _81920 } };
				// _81930 holds only when both _81752 and _81739 hold, and it is reused by _81952,
				// _81979 and _82035.
				_81930 = new BinaryOperatorExpression(_81438, Expression.Operators.LogicalAnd, _81752, _81739);
				_81935 = new PropertyExpression(_81438, _81937);
			}
			internal void Part161()
			{
				_81932 = new UI.EditNumericElement(_80474, null, null, _81935, null);
				_81942 = new PropertyExpression(_81438, _81944);
				_81939 = new UI.CheckBoxElement(_80478, _81262, null, null, _81942);
				_81927 = new UIL.HorizontalLayoutElement(_80472, _81930, null, _81438) { _ChildElements = new IxmeRa.UI.Windows.Element[] { _81932, _81939 } };
				_81961 = new ValueExpression(null, MethodComparisonAnalysisController.ReplicateMethods._No);
			}
			internal void Part162()
			{
				_81958 = new BinaryOperatorExpression(_81438, Expression.Operators.Equality, _81225, _81961);
				_81955 = new BinaryOperatorExpression(_81438, Expression.Operators.LogicalOr, _81262, _81958);
				// _81949 is built left to right as ((_81262 OR _81225 == _No) OR _81930) OR
				// _81964, so any one true operand makes it true.
				_81952 = new BinaryOperatorExpression(_81438, Expression.Operators.LogicalOr, _81955, _81930);
				_81964 = new PropertyExpression(_81935, _81878);
				_81949 = new BinaryOperatorExpression(_81438, Expression.Operators.LogicalOr, _81952, _81964);
			}
			internal void Part163()
			{
				_81969 = new PropertyExpression(_81438, _81971);
				_81966 = new UI.DropdownElement(_80484, null, null, _81969, null);
				_81946 = new UIL.VerticalLayoutElement(_80482, _81949, null, _81438) { _ChildElements = new IxmeRa.UI.Windows.Element[] { _81966 } };
				_81988 = new UnaryOperatorExpression(_81438, Expression.Operators.Negation, _81262);
				// _81985 holds when _81262 is false or _81220 is true.
				_81985 = new BinaryOperatorExpression(_81438, Expression.Operators.LogicalOr, _81988, _81220);
			}
			internal void Part164()
			{
				_81997 = new ValueExpression(null, MethodComparisonAnalysisController.ReplicateMethods._Quintuplicates);
				_81994 = new BinaryOperatorExpression(_81438, Expression.Operators.Equality, _81225, _81997);
				// _81225 is compared with both _No and _Quintuplicates. _81991 holds when either
				// comparison holds.
				_81991 = new BinaryOperatorExpression(_81438, Expression.Operators.LogicalOr, _81958, _81994);
				_81982 = new BinaryOperatorExpression(_81438, Expression.Operators.LogicalOr, _81985, _81991);
				_81979 = new BinaryOperatorExpression(_81438, Expression.Operators.LogicalOr, _81982, _81930);
			}
			internal void Part165()
			{
				// _81976 is _81985 OR _81991 OR _81930 OR _81964. For example, _81262 true, _81220
				// false, _81225 neither _No nor _Quintuplicates, and _81930 and _81964 false give
				// false.
				_81976 = new BinaryOperatorExpression(_81438, Expression.Operators.LogicalOr, _81979, _81964);
				_82002 = new PropertyExpression(_81438, _82004);
				_81999 = new UI.DropdownElement(_80498, null, null, _82002, null);
				_81973 = new UIL.VerticalLayoutElement(_80496, _81976, null, _81438) { _ChildElements = new IxmeRa.UI.Windows.Element[] { _81999 } };
				_81856 = new UIL.VerticalLayoutElement(_80440, null, null, _81438) { _ChildElements = new IxmeRa.UI.Windows.Element[] { _81858, _81885, _81901, _81908, _81927, _81946, _81973 } };
			}
			internal void Part166()
			{
				_81854 = new UIL.VerticalLayoutElement(_80438, null, null, _81438) { _ChildElements = new IxmeRa.UI.Windows.Element[] { _81856 } };
				_82008 = new UI.SeparatorElement(_80520, null);
				_82013 = new PropertyExpression(_81438, _82015);
				_82010 = new UI.CheckBoxElement(_80522, null, null, null, _82013);
				_82024 = new PropertyExpression(_81438, _82026);
			}
			internal void Part167()
			{
				_82021 = new UI.EditNumericElement(_80530, null, null, _82024, null);
				_82031 = new PropertyExpression(_81438, _82033);
				// _82028, _82035 and _82037 all bind _82031 and differ only in their conditions:
				// _81842, _81930 and _82040.
				_82028 = new UI.DropdownElement(_80534, _81842, null, _82031, null);
				_82035 = new UI.DropdownElement(_80542, _81930, null, _82031, null);
				_82046 = new ValueExpression(null, YonXFitTask.FitTypes.OrdinaryLeastSquares);
			}
			internal void Part168()
			{
				_82043 = new BinaryOperatorExpression(_81438, Expression.Operators.Equality, _81720, _82046);
				// _82040 requires _81720 to be OrdinaryLeastSquares and _81729 to hold.
				_82040 = new BinaryOperatorExpression(_81438, Expression.Operators.LogicalAnd, _82043, _81729);
				_82037 = new UI.DropdownElement(_80550, _82040, null, _82031, null);
				_82019 = new UIL.VerticalLayoutElement(_80528, null, null, _81438) { _ChildElements = new IxmeRa.UI.Windows.Element[] { _82021, _82028, _82035, _82037 } };
				_82048 = new UI.SeparatorElement(_80556, null);
			}
			internal void Part169()
			{
				_82056 = new BinaryOperatorExpression(_81438, Expression.Operators.LogicalAnd, _82040, _81752);
				// _82053 is _82040 AND _81752 AND _81739, which equals _82040 AND _81930 in value
				// but is built from separate nodes.
				_82053 = new BinaryOperatorExpression(_81438, Expression.Operators.LogicalAnd, _82056, _81739);
				_82059 = new PropertyExpression(_81438, _82061);
				_82050 = new UI.CheckBoxElement(_80558, null, _82053, null, _82059);
				// _82068 reads _82070 from the value of _82059, the property that the checkbox
				// _82050 binds.
				_82068 = new PropertyExpression(_82059, _82070);
			}
		}
	}
}
