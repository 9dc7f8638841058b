using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.XML.Elements;

using Transforms = IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ProcessControl.Tasks.ProcessVariableAnalysis>.Transforms;
using MeanPlotSubTask = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.DistributionTask>.MeanPlotSubTask;
using BoxPlotTypes = IxmeRa.Statistics.Plots.UnivariatePlot.BoxPlot.Types;
using NormalityTask = IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.NormalityTask;
using ShewhartPlotTypes = IxmeRa.Analyses.ProcessControl.Tasks.Categorical.AttributeControlChartTask.ShewhartPlotTask.Types;
using ProcessParameterTypes = IxmeRa.Analyses.ProcessControl.ProcessParameterTypes;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		/// <summary>
		/// The parts of the Process Control dialog that GetUI calls and no other file holds: the end of
		/// the Capability panel and the transforms, the mean and box plot options of the univariate plot,
		/// the Distribution panel, the normal plot and normality tests, and the elements of the known
		/// process parameters (Shewhart, moving average, CUSUM, attribute), the transform parameters and
		/// the univariate plot. Each field gets the object its readers (layout Controls arrays, element
		/// constructors, later conditions) take, and each element the definition with its number's place
		/// in the definition tree. Labels and tooltips come from the same option elsewhere in this dialog,
		/// in the other analyses' dialogs and in this analysis' ribbon (the transforms, the normality
		/// tests); where nothing names an item, the name of its value stands for its label and it has no
		/// tooltip.
		/// </summary>
		private sealed partial class ProcessControlAnalysisControllerUIBuilder
		{
			internal void Part66()
			{
				// Capability by phase; the tooltip _60670 comes from Part65. The element _62340 (Part198)
				// shows it only while the phases are shown.
				_60668 = new CheckBoxDefinition { Label = "ShowDetail", SuperTip = _60670, ValueBinding = "ShowDetail", VariableId = 60668 };
				_60666 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { _60668 }, VariableId = 60666, LeftMargin = 0, ShowErrorsAfter = false, AnchorToBottom = false };
				// The Capability panel holds what its element _62239 (Part198) holds.
				_60598 = new CollapsiblePanelDefinition
				{
					Caption = "Capability",
					Controls = new ElementDefinition[] { _60600, _60618, _60634, _60636, _60638, _60664, _60666 },
					ValueBinding = "Capability",
					VariableId = 60598,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				// The transforms, read by the Transform dropdown _60674 in Part69: the items of this
				// analysis' ribbon Transform menu, with its labels and tooltips.
				_60678 = new FormattedStringDefinition { StringOnly = "No transformation." };
				_60676 = new DropdownDefinition.Item { Label = "None", SuperTip = _60678, _enumValue = Transforms.None };
			}

			internal void Part67()
			{
				_60682 = new FormattedStringDefinition { StringOnly = "Transform x to 1/x, a very strong transformation with a drastic effect on distribution shape. Note that the reciprocal reverses order among values of the same sign (largest becomes smallest).\r\n\r\nIt cannot be applied to zero values, and although it can be applied to negative values it is not useful unless all values are the same sign." };
				_60680 = new DropdownDefinition.Item { Label = "Reciprocal", SuperTip = _60682, _enumValue = Transforms.Reciprocal };
				_60686 = new FormattedStringDefinition { StringOnly = "Transform x to log base of x, a strong transformation with a major effect on distribution shape used for reducing right skewness. One unit on a logarithmic scale means a multiplication by the base of logarithm being used.\r\n\r\nIt cannot be applied to zero or negative values." };
				_60684 = new DropdownDefinition.Item { Label = "Logarithm", SuperTip = _60686, _enumValue = Transforms.Log };
				_60690 = new FormattedStringDefinition { StringOnly = "Transform x to x^(1/3), a fairly strong transformation with a substantial effect on distribution shape (although it is weaker than the logarithm) used for reducing right skewness." };
			}

			internal void Part68()
			{
				_60688 = new DropdownDefinition.Item { Label = "Cube root", SuperTip = _60690, _enumValue = Transforms.Cubert };
				_60694 = new FormattedStringDefinition { StringOnly = "Transform x to x^(1/2) = sqrt(x), a transformation with a moderate effect on distribution shape (it is weaker than the logarithm and the cube root) used for reducing right skewness.\r\n\r\nIt cannot be applied to negative values." };
				_60692 = new DropdownDefinition.Item { Label = "Square root", SuperTip = _60694, _enumValue = Transforms.Sqrt };
				_60698 = new FormattedStringDefinition { StringOnly = "Transform x to x^lambda, a family of power transformations used for reducing left or right skewness with the effect on distribution shape dependent on the lambda parameter.\r\n\r\nIt cannot be applied to zero or negative values." };
				_60696 = new DropdownDefinition.Item { Label = "Box-Cox power function", SuperTip = _60698, _enumValue = Transforms.Power };
			}

			internal void Part78()
			{
				// ui - mean plot, bound like the dot plot (_60762) and box plot (_60842) check boxes.
				_60792 = new FormattedStringDefinition { StringOnly = "Plot the mean and standard deviation of the distribution." };
				_60790 = new CheckBoxDefinition { Label = "Mean plot", SuperTip = _60792, ValueBinding = "MeanPlot", VariableId = 60790 };
				// Mean plot types: the error bar / band shows SDs standard deviations or the standard
				// error (no confidence level here, unlike the other dialogs' mean plots).
				_60798 = new DropdownDefinition.Item { Label = "SD", _enumValue = MeanPlotSubTask.Types.SD };
				_60802 = new DropdownDefinition.Item { Label = "SE", _enumValue = MeanPlotSubTask.Types.SE };
				_60806 = new FormattedStringDefinition { StringOnly = "Type of mean plot." };
			}

			internal void Part79()
			{
				_60796 = new DropdownDefinition
				{
					VariableId = 60796,
					ItemSize = DropdownDefinition.ItemSizes.Normal,
					Items = new[] { _60798, _60802 },
					Label = "Plot",
					SuperTip = _60806,
					ValueBinding = "Type"
				};
				// The number of standard deviations.
				_60810 = new DropdownDefinition.Item { Label = "1", _enumValue = 1 };
				_60812 = new DropdownDefinition.Item { Label = "2", _enumValue = 2 };
				_60814 = new DropdownDefinition.Item { Label = "3", _enumValue = 3 };
				_60816 = new FormattedStringDefinition { StringOnly = "Number of standard deviations for error bar / band." };
			}

			internal void Part80()
			{
				// The element _62527 (Part210) shows it only while the mean plot's Type is SD.
				_60808 = new DropdownDefinition
				{
					VariableId = 60808,
					ItemSize = DropdownDefinition.ItemSizes.Normal,
					Items = new[] { _60810, _60812, _60814 },
					Label = "SDs",
					SuperTip = _60816,
					ValueBinding = "SDs"
				};
				_60818 = new SeparatorDefinition { VariableId = 60818, Size = SeparatorDefinition.Sizes.Small, Rule = false };
				// Mean plot styles.
				_60824 = new FormattedStringDefinition { StringOnly = "Plot the mean as a dot." };
				_60822 = new DropdownDefinition.Item { Label = "Dot", SuperTip = _60824, _enumValue = MeanPlotSubTask.Styles.Dot };
				_60826 = new DropdownDefinition.Item { Label = "Line", _enumValue = MeanPlotSubTask.Styles.Line };
			}

			internal void Part81()
			{
				_60830 = new DropdownDefinition.Item { Label = "Errorbar", _enumValue = MeanPlotSubTask.Styles.Errorbar };
				_60834 = new DropdownDefinition.Item { Label = "Band", _enumValue = MeanPlotSubTask.Styles.Band };
				_60838 = new FormattedStringDefinition { StringOnly = "Style of mean plot." };
				_60820 = new DropdownDefinition
				{
					VariableId = 60820,
					ItemSize = DropdownDefinition.ItemSizes.Normal,
					Items = new[] { _60822, _60826, _60830, _60834 },
					Label = "Style",
					SuperTip = _60838,
					ValueBinding = "Style"
				};
				// Bound to "MeanPlot" like the check box _60790 and indented under it as the dot plot
				// (_60766) and box plot (_60846) groups are; it holds what its element _62518 (Part211)
				// holds.
				_60794 = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition[] { _60796, _60808, _60818, _60820 },
					ValueBinding = "MeanPlot",
					VariableId = 60794,
					LeftMargin = 80,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
			}

			internal void Part82()
			{
				_60840 = new SeparatorDefinition { VariableId = 60840, Size = SeparatorDefinition.Sizes.Extra_Small, Rule = false };
				_60844 = new FormattedStringDefinition { StringOnly = "Plot the 5-number summary of the distribution." };
				_60842 = new CheckBoxDefinition { Label = "Box plot", SuperTip = _60844, ValueBinding = "BoxPlot", VariableId = 60842 };
				// Box plot types; the skeletal box plot's whiskers run to the minimum and maximum, the
				// outlier box plot's to the last points within 1.5*IQR (the possible outliers beyond
				// them are what _60862 labels).
				_60852 = new FormattedStringDefinition { StringOnly = "Plot the median as a line, the 1st to 3rd quartiles as a box, and the minimum and maximum as whiskers with end caps." };
				_60850 = new DropdownDefinition.Item { Label = "Skeletal", SuperTip = _60852, _enumValue = BoxPlotTypes.Skeletal };
			}

			internal void Part83()
			{
				_60854 = new DropdownDefinition.Item { Label = "Outlier", _enumValue = BoxPlotTypes.Outlier };
				_60858 = new FormattedStringDefinition { StringOnly = "Type of box plot." };
				_60848 = new DropdownDefinition
				{
					VariableId = 60848,
					ItemSize = DropdownDefinition.ItemSizes.Normal,
					Items = new[] { _60850, _60854 },
					Label = "Plot",
					SuperTip = _60858,
					ValueBinding = "Type"
				};
			}

			internal void Part84()
			{
				_60860 = new SeparatorDefinition { VariableId = 60860, Size = SeparatorDefinition.Sizes.Small, Rule = false };
			}

			internal void Part93()
			{
				// The histogram group; the Distribution panel holds what its element _62452 (Part222)
				// holds.
				_60868 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { _60870, _60872 }, VariableId = 60868, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
				_60744 = new CollapsiblePanelDefinition
				{
					Caption = "Distribution",
					Controls = new ElementDefinition[] { _60746, _60758, _60760, _60866, _60868 },
					ValueBinding = "Distribution",
					VariableId = 60744,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				// The Normality panel's normal plot (Part99 lists it first), and the normal plot type
				// read by the Plot dropdown _60948 in Part94, named as in the Distribution dialog.
				_60944 = new CheckBoxDefinition { Label = "Normal plot", ValueBinding = "NormalPlot", VariableId = 60944 };
				_60952 = new FormattedStringDefinition { StringOnly = "Plot the data against the quantile of the theoretical normal distribution." };
				_60950 = new DropdownDefinition.Item { Label = "QQ", SuperTip = _60952, _enumValue = NormalityTask.NormalProbabilityPlotTask.Types.QQ };
			}

			internal void Part97()
			{
				// The normality tests of this analysis' report (TestId == ShapiroWilk / AndersonDarling),
				// named and explained as on the ribbon's normality test buttons; _60984 comes from
				// Part96.
				_60982 = new DropdownDefinition.Item { Label = "Shapiro-Wilk", SuperTip = _60984, _enumValue = NormalityTask.HypothesisTestTask.TestIds.ShapiroWilk };
				_60988 = new FormattedStringDefinition { StringOnly = "Test if the distribution is normal.\r\n\r\nA powerful test that detects most departures from normality." };
				_60986 = new DropdownDefinition.Item { Label = "Anderson-Darling", SuperTip = _60988, _enumValue = NormalityTask.HypothesisTestTask.TestIds.AndersonDarling };
				_60990 = new FormattedStringDefinition { StringOnly = "Hypothesis test to test if the distribution of the population the sample represents is normal." };
				_60980 = new DropdownDefinition
				{
					VariableId = 60980,
					ItemSize = DropdownDefinition.ItemSizes.Normal,
					Items = new[] { _60982, _60986 },
					Label = "Test",
					SuperTip = _60990,
					ValueBinding = "TestId"
				};
			}

			internal void Part164()
			{
				// Known process parameters of the Shewhart chart: constant or varying by phase (shown
				// while the parameters are known and the phases shown, _61859 of Part163), the constant
				// mean and SD, and the grid of one row per phase.
				_61866 = new RadioButtonElement(_60306, null, null, _61862, ProcessParameterTypes.Constant);
				_61868 = new RadioButtonElement(_60310, null, null, _61862, ProcessParameterTypes.Vary);
				_61856 = new HorizontalLayoutElement(_60304, _61859, null, _61862) { _ChildElements = new Element[] { _61866, _61868 } };
				_61876 = new ValueExpression(null, ProcessParameterTypes.Constant);
				_61873 = new BinaryOperatorExpression(_61487, Expression.Operators.Equal, _61862, _61876);
			}

			internal void Part166()
			{
				_61898 = new ValueExpression(null, ProcessParameterTypes.Vary);
				_61895 = new BinaryOperatorExpression(_61487, Expression.Operators.Equal, _61862, _61898);
				// The rows of the parameter grids of all three variable charts (Part167, Part180,
				// Part190).
				_61901 = new PropertyExpression(_61490, _61903);
				_61905 = new GridElement.ColumnDefinition(_60326, null, null);
				_61907 = new GridElement.ColumnDefinition(_60328, null, null);
			}

			internal void Part177()
			{
				// The same for the moving average chart; like its two check boxes (Part176) the known
				// parameters bind the settings of the control task, shared with the Shewhart chart.
				_62053 = new CheckBoxElement(_60438, null, null, null, _61850);
				_62055 = new SeparatorElement(_60442, null);
				_62060 = new BinaryOperatorExpression(_61914, Expression.Operators.And, _61850, _61278);
				_62062 = new RadioButtonElement(_60446, null, null, _61862, ProcessParameterTypes.Constant);
				_62064 = new RadioButtonElement(_60450, null, null, _61862, ProcessParameterTypes.Vary);
			}

			internal void Part178()
			{
				_62057 = new HorizontalLayoutElement(_60444, _62060, null, _61862) { _ChildElements = new Element[] { _62062, _62064 } };
				_62072 = new ValueExpression(null, ProcessParameterTypes.Constant);
				_62069 = new BinaryOperatorExpression(_61914, Expression.Operators.Equal, _61862, _62072);
				_62074 = new EditNumericElement(_60456, null, null, _61881, null);
				_62076 = new EditNumericElement(_60460, null, null, _61888, null);
			}

			internal void Part179()
			{
				_62066 = new HorizontalLayoutElement(_60454, _62069, null, _61914) { _ChildElements = new Element[] { _62074, _62076 } };
				_62084 = new ValueExpression(null, ProcessParameterTypes.Vary);
				_62081 = new BinaryOperatorExpression(_61914, Expression.Operators.Equal, _61862, _62084);
				_62086 = new GridElement.ColumnDefinition(_60466, null, null);
				_62088 = new GridElement.ColumnDefinition(_60468, null, null);
			}

			internal void Part188()
			{
				// The same for the CUSUM chart.
				_62207 = new BinaryOperatorExpression(_62095, Expression.Operators.And, _61850, _61278);
				_62209 = new RadioButtonElement(_60572, null, null, _61862, ProcessParameterTypes.Constant);
				_62211 = new RadioButtonElement(_60576, null, null, _61862, ProcessParameterTypes.Vary);
				_62204 = new HorizontalLayoutElement(_60570, _62207, null, _61862) { _ChildElements = new Element[] { _62209, _62211 } };
				_62219 = new ValueExpression(null, ProcessParameterTypes.Constant);
			}

			internal void Part189()
			{
				_62216 = new BinaryOperatorExpression(_62095, Expression.Operators.Equal, _61862, _62219);
				_62221 = new EditNumericElement(_60582, null, null, _61881, null);
				_62223 = new EditNumericElement(_60586, null, null, _61888, null);
				_62213 = new HorizontalLayoutElement(_60580, _62216, null, _62095) { _ChildElements = new Element[] { _62221, _62223 } };
				// The grid's condition (Part190) compares the parameter type with this.
				_62231 = new ValueExpression(null, ProcessParameterTypes.Vary);
			}

			internal void Part199()
			{
				// The transform and its base (for the logarithm).
				_62356 = new DropdownElement(_60674, null, null, _62359, null);
				_62369 = new ValueExpression(null, Transforms.Log);
				_62366 = new BinaryOperatorExpression(_62352, Expression.Operators.Equal, _62359, _62369);
				_62374 = new PropertyExpression(_62352, _62376);
				_62371 = new EditNumericElement(_60704, null, null, _62374, null);
			}

			internal void Part200()
			{
				_62363 = new VerticalLayoutElement(_60702, _62366, null, _62352) { _ChildElements = new Element[] { _62371 } };
				// The shift and lambda parameters show for the Box-Cox power transform, the gamma
				// parameter for the exponential one (Part202).
				_62387 = new ValueExpression(null, Transforms.Power);
				_62384 = new BinaryOperatorExpression(_62352, Expression.Operators.Equal, _62359, _62387);
				_62393 = new ValueExpression(null, Transforms.Exponential);
				_62390 = new BinaryOperatorExpression(_62352, Expression.Operators.Equal, _62359, _62393);
			}

			internal void Part203()
			{
				// Estimate unknown parameters: enabled once Y is set (_62426 of Part202 is the null it
				// is compared with), as the one of the exponential / modulus group (_62450, Part204).
				_62423 = new BinaryOperatorExpression(_62352, Expression.Operators.NotEqual, _61298, _62426);
				_62429 = new MethodExpression(_62352, _62431);
				_62420 = new ButtonElement(_60726, null, _62423, _62429, null, null);
				_62378 = new VerticalLayoutElement(_60708, _62381, null, _62352) { _ChildElements = new Element[] { _62395, _62411, _62420 } };
				// The gamma and kappa parameters (Part204) show for the 2-stage exponential / modulus
				// transform.
				_62439 = new ValueExpression(null, Transforms.ExponentialModulus);
			}

			internal void Part209()
			{
				// The mean plot: its check box, its Type, and the condition of the SDs dropdown (Type
				// is SD).
				_62511 = new CheckBoxElement(_60790, null, null, null, _62514);
				_62523 = new PropertyExpression(_62514, _62525);
				_62520 = new DropdownElement(_60796, null, null, _62523, null);
				_62533 = new ValueExpression(null, MeanPlotSubTask.Types.SD);
				_62530 = new BinaryOperatorExpression(_62514, Expression.Operators.Equal, _62523, _62533);
			}

			internal void Part212()
			{
				// The box plot's Type; possible outliers are labelled on the outlier box plot only, and
				// only while the dot plot is off (Part213 compares the dot plot with the null _62587).
				_62560 = new DropdownElement(_60848, null, null, _62563, null);
				_62567 = new SeparatorElement(_60860, null);
				_62573 = new ValueExpression(null, BoxPlotTypes.Outlier);
				_62570 = new BinaryOperatorExpression(_62554, Expression.Operators.Equal, _62563, _62573);
				_62587 = new ValueExpression(null, (System.Type)null);
			}

			internal void Part246()
			{
				// Known process parameters of the attribute chart, as those of the variable charts;
				// the proportion shows for np and p charts (Part248), the mean for c and u charts.
				_63077 = new PropertyExpression(_62818, _63079);
				_63074 = new BinaryOperatorExpression(_62815, Expression.Operators.And, _63065, _61278);
				_63081 = new RadioButtonElement(_61170, null, null, _63077, ProcessParameterTypes.Constant);
				_63083 = new RadioButtonElement(_61174, null, null, _63077, ProcessParameterTypes.Vary);
				_63071 = new HorizontalLayoutElement(_61168, _63074, null, _63077) { _ChildElements = new Element[] { _63081, _63083 } };
			}

			internal void Part247()
			{
				_63094 = new ValueExpression(null, ProcessParameterTypes.Constant);
				_63091 = new BinaryOperatorExpression(_62815, Expression.Operators.Equal, _63077, _63094);
				_63088 = new BinaryOperatorExpression(_62815, Expression.Operators.And, _63065, _63091);
				_63105 = new ValueExpression(null, ShewhartPlotTypes.P);
				_63102 = new BinaryOperatorExpression(_62815, Expression.Operators.Equal, _62829, _63105);
			}

			internal void Part250()
			{
				_63118 = new EditNumericElement(_61184, _63121, null, _63114, null);
				_63085 = new VerticalLayoutElement(_61178, _63088, null, _62815) { _ChildElements = new Element[] { _63096, _63118 } };
				_63144 = new ValueExpression(null, ProcessParameterTypes.Vary);
				_63141 = new BinaryOperatorExpression(_62815, Expression.Operators.Equal, _63077, _63144);
				_63138 = new BinaryOperatorExpression(_62815, Expression.Operators.And, _63065, _63141);
			}
		}
	}
}
