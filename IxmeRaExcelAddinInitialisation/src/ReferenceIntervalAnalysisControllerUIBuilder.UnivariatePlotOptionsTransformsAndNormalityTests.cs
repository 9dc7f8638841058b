using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.XML.Elements;

using Transforms = IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis>.Transforms;
using MeanPlotSubTask = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ReferenceInterval.Tasks.DescriptivesTask>.MeanPlotSubTask;
using BoxPlotTypes = IxmeRa.Statistics.Plots.UnivariatePlot.BoxPlot.Types;
using NormalityTask = IxmeRa.Analyses.ReferenceInterval.Tasks.NormalityTask;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		/// <summary>
		/// The parts of the Reference Interval dialog that GetUI calls and no other file holds: the mean
		/// and box plot options of the univariate plot, the Descriptives and Transform panels with the
		/// transforms, the normal plot and the normality tests, and the elements of the mean and box plot
		/// and of the transform. Each field gets the object its readers (layout Controls arrays, element
		/// constructors, later conditions) take, and each element the definition with its number's place
		/// in the definition tree. Labels and tooltips come from the same option elsewhere in this dialog,
		/// in the other analyses' dialogs and in this analysis' ribbon (the transforms, the normal plot,
		/// the normality tests); where nothing names an item, the name of its value stands for its label
		/// and it has no tooltip.
		/// </summary>
		private sealed partial class ReferenceIntervalAnalysisControllerUIBuilder
		{
			internal void Part7()
			{
				// Mean plot types: the error bar / band shows SDs standard deviations or the standard
				// error. The Mean plot check box _110076 comes from Part6.
				_110084 = new DropdownDefinition.Item { Label = "SD", _enumValue = MeanPlotSubTask.Types.SD };
				_110088 = new DropdownDefinition.Item { Label = "SE", _enumValue = MeanPlotSubTask.Types.SE };
				_110092 = new FormattedStringDefinition { StringOnly = "Type of mean plot." };
				_110082 = new DropdownDefinition
				{
					VariableId = 110082,
					ItemSize = DropdownDefinition.ItemSizes.Normal,
					Items = new[] { _110084, _110088 },
					Label = "Plot",
					SuperTip = _110092,
					ValueBinding = "Type"
				};
			}

			internal void Part8()
			{
				// The number of standard deviations; the element _110801 (Part73) shows it only while
				// the mean plot's Type is SD.
				_110098 = new DropdownDefinition.Item { Label = "1", _enumValue = 1 };
				_110100 = new DropdownDefinition.Item { Label = "2", _enumValue = 2 };
				_110102 = new DropdownDefinition.Item { Label = "3", _enumValue = 3 };
				_110104 = new FormattedStringDefinition { StringOnly = "Number of standard deviations for error bar / band." };
				_110096 = new DropdownDefinition
				{
					VariableId = 110096,
					ItemSize = DropdownDefinition.ItemSizes.Normal,
					Items = new[] { _110098, _110100, _110102 },
					Label = "SDs",
					SuperTip = _110104,
					ValueBinding = "SDs"
				};
			}

			internal void Part9()
			{
				_110106 = new SeparatorDefinition { VariableId = 110106, Size = SeparatorDefinition.Sizes.Small, Rule = false };
				// The SDs sit indented under the Plot dropdown, as in the other dialogs' mean plots.
				_110094 = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition[] { _110096, _110106 },
					VariableId = 110094,
					LeftMargin = 205,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				// Mean plot styles.
				_110112 = new FormattedStringDefinition { StringOnly = "Plot the mean as a dot." };
				_110110 = new DropdownDefinition.Item { Label = "Dot", SuperTip = _110112, _enumValue = MeanPlotSubTask.Styles.Dot };
				_110114 = new DropdownDefinition.Item { Label = "Line", _enumValue = MeanPlotSubTask.Styles.Line };
			}

			internal void Part10()
			{
				_110118 = new DropdownDefinition.Item { Label = "Errorbar", _enumValue = MeanPlotSubTask.Styles.Errorbar };
				_110122 = new DropdownDefinition.Item { Label = "Band", _enumValue = MeanPlotSubTask.Styles.Band };
				_110126 = new FormattedStringDefinition { StringOnly = "Style of mean plot." };
				_110108 = new DropdownDefinition
				{
					VariableId = 110108,
					ItemSize = DropdownDefinition.ItemSizes.Normal,
					Items = new[] { _110110, _110114, _110118, _110122 },
					Label = "Style",
					SuperTip = _110126,
					ValueBinding = "Style"
				};
				// Bound to "MeanPlot" like the check box _110076 and indented under it as the dot plot
				// (_110052) and box plot (_110134) groups are; it holds what its element _110790
				// (Part74) holds.
				_110080 = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition[] { _110082, _110094, _110108 },
					ValueBinding = "MeanPlot",
					VariableId = 110080,
					LeftMargin = 80,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
			}

			internal void Part11()
			{
				_110128 = new SeparatorDefinition { VariableId = 110128, Size = SeparatorDefinition.Sizes.Medium, Rule = false };
				_110132 = new FormattedStringDefinition { StringOnly = "Plot the 5-number summary of the distribution." };
				_110130 = new CheckBoxDefinition { Label = "Box plot", SuperTip = _110132, ValueBinding = "BoxPlot", VariableId = 110130 };
				// Box plot types; the skeletal box plot's whiskers run to the minimum and maximum, the
				// outlier box plot's to the last points within 1.5*IQR (the possible outliers beyond
				// them are what _110150 labels).
				_110140 = new FormattedStringDefinition { StringOnly = "Plot the median as a line, the 1st to 3rd quartiles as a box, and the minimum and maximum as whiskers with end caps." };
				_110138 = new DropdownDefinition.Item { Label = "Skeletal", SuperTip = _110140, _enumValue = BoxPlotTypes.Skeletal };
			}

			internal void Part12()
			{
				_110142 = new DropdownDefinition.Item { Label = "Outlier", _enumValue = BoxPlotTypes.Outlier };
				_110146 = new FormattedStringDefinition { StringOnly = "Type of box plot." };
				_110136 = new DropdownDefinition
				{
					VariableId = 110136,
					ItemSize = DropdownDefinition.ItemSizes.Normal,
					Items = new[] { _110138, _110142 },
					Label = "Plot",
					SuperTip = _110146,
					ValueBinding = "Type"
				};
			}

			internal void Part13()
			{
				_110148 = new SeparatorDefinition { VariableId = 110148, Size = SeparatorDefinition.Sizes.Small, Rule = false };
				// The tooltip of the possible outliers check box _110150 (Part14), as in the other
				// dialogs' box plots.
				_110152 = new FormattedStringDefinition { StringOnly = "Label the points more extreme than 1.5*IQR from each quartile using the case label, if set, otherwise the observed value." };
			}

			internal void Part24()
			{
				// The Descriptives panel holds what its element _110721 (Part87) holds.
				_110030 = new CollapsiblePanelDefinition
				{
					Caption = "Descriptives",
					Controls = new ElementDefinition[] { _110032, _110044, _110046, _110154, _110156 },
					ValueBinding = "Descriptives",
					VariableId = 110030,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				// The transforms, read by the Transform dropdown _110250 in Part27: the items of this
				// analysis' ribbon Transform menu, with its labels and tooltips.
				_110254 = new FormattedStringDefinition { StringOnly = "No transformation." };
				_110252 = new DropdownDefinition.Item { Label = "None", SuperTip = _110254, _enumValue = Transforms.None };
				_110258 = new FormattedStringDefinition { StringOnly = "Transform x to 1/x, a very strong transformation with a drastic effect on distribution shape. Note that the reciprocal reverses order among values of the same sign (largest becomes smallest).\r\n\r\nIt cannot be applied to zero values, and although it can be applied to negative values it is not useful unless all values are the same sign." };
				_110256 = new DropdownDefinition.Item { Label = "Reciprocal", SuperTip = _110258, _enumValue = Transforms.Reciprocal };
			}

			internal void Part25()
			{
				_110262 = new FormattedStringDefinition { StringOnly = "Transform x to log base of x, a strong transformation with a major effect on distribution shape used for reducing right skewness. One unit on a logarithmic scale means a multiplication by the base of logarithm being used.\r\n\r\nIt cannot be applied to zero or negative values." };
				_110260 = new DropdownDefinition.Item { Label = "Logarithm", SuperTip = _110262, _enumValue = Transforms.Log };
				_110266 = new FormattedStringDefinition { StringOnly = "Transform x to x^(1/3), a fairly strong transformation with a substantial effect on distribution shape (although it is weaker than the logarithm) used for reducing right skewness." };
				_110264 = new DropdownDefinition.Item { Label = "Cube root", SuperTip = _110266, _enumValue = Transforms.Cubert };
				_110270 = new FormattedStringDefinition { StringOnly = "Transform x to x^(1/2) = sqrt(x), a transformation with a moderate effect on distribution shape (it is weaker than the logarithm and the cube root) used for reducing right skewness.\r\n\r\nIt cannot be applied to negative values." };
				_110268 = new DropdownDefinition.Item { Label = "Square root", SuperTip = _110270, _enumValue = Transforms.Sqrt };
			}

			internal void Part26()
			{
				_110274 = new FormattedStringDefinition { StringOnly = "Transform x to x^lambda, a family of power transformations used for reducing left or right skewness with the effect on distribution shape dependent on the lambda parameter.\r\n\r\nIt cannot be applied to zero or negative values." };
				_110272 = new DropdownDefinition.Item { Label = "Box-Cox power function", SuperTip = _110274, _enumValue = Transforms.Power };
				_110278 = new FormattedStringDefinition { StringOnly = "Transform x to exp(x * gamma), a family of exponential transformations used for reducing left or right skewness with the effect on distribution shape dependent on the gamma parameter." };
				_110276 = new DropdownDefinition.Item { Label = "Manly exponential function", SuperTip = _110278, _enumValue = Transforms.Exponential };
				_110282 = new FormattedStringDefinition { StringOnly = "Transform to Normality using a 2-stage transformation of the exponential function to remove skewness and the modulus transform to remove kurtosis." };
				_110280 = new DropdownDefinition.Item { Label = "2-stage exponential / modulus", SuperTip = _110282, _enumValue = Transforms.ExponentialModulus };
			}

			internal void Part27()
			{
				_110284 = new FormattedStringDefinition { StringOnly = "Transform the reference distribution." };
				_110250 = new DropdownDefinition
				{
					VariableId = 110250,
					ItemSize = DropdownDefinition.ItemSizes.Standard,
					Items = new[] { _110252, _110256, _110260, _110264, _110268, _110272, _110276, _110280 },
					Label = "Transform",
					SuperTip = _110284,
					ValueBinding = "Transform"
				};
				// The tooltip of the Base field _110288 (Part28), as in the Process Control dialog.
				_110290 = new FormattedStringDefinition { StringOnly = "Base of the logarithm. An unspecified value indicates the natural logarithm." };
			}

			internal void Part32()
			{
				// The Transform panel holds what its element _111036 (Part94) holds.
				_110248 = new CollapsiblePanelDefinition
				{
					Caption = "Transform",
					Controls = new ElementDefinition[] { _110250, _110286, _110292, _110314 },
					ValueBinding = "Transform",
					VariableId = 110248,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				// The Normality panel's normal plot (its element _111146, Part95), explained as on this
				// analysis' ribbon Normal button, and the normal plot type read by the Plot dropdown
				// _110336 in Part33, named as in the Distribution dialog.
				_110332 = new FormattedStringDefinition { StringOnly = "Plot the observed values against the theoretical normal distribution to visualize the extent to which the variable is normally distributed. " };
				_110330 = new CheckBoxDefinition { Label = "Normal plot", SuperTip = _110332, ValueBinding = "NormalPlot", VariableId = 110330 };
				_110340 = new FormattedStringDefinition { StringOnly = "Plot the data against the quantile of the theoretical normal distribution." };
				_110338 = new DropdownDefinition.Item { Label = "QQ", SuperTip = _110340, _enumValue = NormalityTask.NormalProbabilityPlotTask.Types.QQ };
			}

			internal void Part36()
			{
				// The normality tests of this analysis' report (Shapiro-Wilk, Anderson-Darling), read by
				// the Test dropdown _110370 in Part37, named and explained as on the ribbon's normality
				// test buttons.
				_110374 = new FormattedStringDefinition { StringOnly = "Test if the distribution is normal.\r\n\r\nA powerful test that detects most departures from normality when the sample size ≤ 5000." };
				_110372 = new DropdownDefinition.Item { Label = "Shapiro-Wilk", SuperTip = _110374, _enumValue = NormalityTask.HypothesisTestTask.TestIds.ShapiroWilk };
				_110378 = new FormattedStringDefinition { StringOnly = "Test if the distribution is normal.\r\n\r\nA powerful test that detects most departures from normality." };
				_110376 = new DropdownDefinition.Item { Label = "Anderson-Darling", SuperTip = _110378, _enumValue = NormalityTask.HypothesisTestTask.TestIds.AndersonDarling };
				_110380 = new FormattedStringDefinition { StringOnly = "Hypothesis test to test if the distribution of the population the sample represents is normal." };
			}

			internal void Part72()
			{
				// The mean plot's Type, and the condition of the SDs dropdown (Type is SD).
				_110795 = new PropertyExpression(_110786, _110797);
				_110792 = new DropdownElement(_110082, null, null, _110795, null);
				_110807 = new ValueExpression(null, MeanPlotSubTask.Types.SD);
				_110804 = new BinaryOperatorExpression(_110786, Expression.Operators.Equal, _110795, _110807);
				_110810 = new PropertyExpression(_110786, _110812);
			}

			internal void Part75()
			{
				// The box plot's Type; possible outliers are labelled on the outlier box plot only, and
				// only while the dot plot is off (Part76 compares the dot plot with the null _110861).
				_110834 = new DropdownElement(_110136, null, null, _110837, null);
				_110841 = new SeparatorElement(_110148, null);
				_110847 = new ValueExpression(null, BoxPlotTypes.Outlier);
				_110844 = new BinaryOperatorExpression(_110828, Expression.Operators.Equal, _110837, _110847);
				_110861 = new ValueExpression(null, (System.Type)null);
			}

			internal void Part88()
			{
				// The transform task of the analysis, its transform, and the base for the logarithm.
				_111039 = new PropertyExpression(_110727, _111041);
				_111046 = new PropertyExpression(_111039, _111048);
				_111043 = new DropdownElement(_110250, null, null, _111046, null);
				_111056 = new ValueExpression(null, Transforms.Log);
				_111053 = new BinaryOperatorExpression(_111039, Expression.Operators.Equal, _111046, _111056);
			}

			internal void Part89()
			{
				_111061 = new PropertyExpression(_111039, _111063);
				_111058 = new EditNumericElement(_110288, null, null, _111061, null);
				_111050 = new VerticalLayoutElement(_110286, _111053, null, _111039) { _ChildElements = new Element[] { _111058 } };
				// The shift and lambda parameters show for the Box-Cox power transform (Part91), the
				// gamma parameter for the exponential one (Part92); their group (Part93) for either.
				_111074 = new ValueExpression(null, Transforms.Power);
				_111071 = new BinaryOperatorExpression(_111039, Expression.Operators.Equal, _111046, _111074);
			}

			internal void Part90()
			{
				_111080 = new ValueExpression(null, Transforms.Exponential);
				_111077 = new BinaryOperatorExpression(_111039, Expression.Operators.Equal, _111046, _111080);
				_111068 = new BinaryOperatorExpression(_111039, Expression.Operators.Or, _111071, _111077);
				_111087 = new PropertyExpression(_111039, _111089);
				_111084 = new EditNumericElement(_110296, null, null, _111087, null);
			}

			internal void Part93()
			{
				_111065 = new VerticalLayoutElement(_110292, _111068, null, _111039) { _ChildElements = new Element[] { _111082, _111098, _111107 } };
				// The gamma and kappa parameters (Part94) show for the 2-stage exponential / modulus
				// transform; its gamma edits the same Gamma as the exponential one (_111103, Part91).
				_111126 = new ValueExpression(null, Transforms.ExponentialModulus);
				_111123 = new BinaryOperatorExpression(_111039, Expression.Operators.Equal, _111046, _111126);
				_111128 = new EditNumericElement(_110316, null, null, _111103, null);
				_111133 = new PropertyExpression(_111039, _111135);
			}
		}
	}
}
