using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;

using MeanPlotSubTask = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.MeanPlotSubTask;
using BoxPlotTypes = IxmeRa.Statistics.Plots.UnivariatePlot.BoxPlot.Types;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		/// <summary>
		/// The parts of the Compare Groups dialog that GetUI calls and no other file holds: the mean
		/// plot and box plot options of the univariate plot, the layouts and panels that close the
		/// Descriptives, CDF and Normality sections, the CDF and normal plot types, the normality
		/// tests, and the elements of the mean and box plot options. Each field gets the object its
		/// readers (layout Controls arrays, element constructors) take; the layouts and panels hold
		/// the definitions their elements hold. Labels and tooltips come from the same option in the
		/// other analyses' dialogs and in the ribbon; where nothing names an item, the name of its
		/// enum value stands for its label and it has no tooltip.
		/// </summary>
		private sealed partial class CompareGroupsAnalysisControllerUIBuilder
		{
			internal void Part21()
			{
				// Mean plot types: the error bar / band shows SDs standard deviations, the standard
				// error or a confidence interval. The Mean plot check box _20216 comes from Part20.
				_20224 = new DropdownDefinition.Item { Label = "SD", _enumValue = MeanPlotSubTask.Types.SD };
				_20228 = new DropdownDefinition.Item { Label = "SE", _enumValue = MeanPlotSubTask.Types.SE };
				_20232 = new DropdownDefinition.Item { Label = "CI", _enumValue = MeanPlotSubTask.Types.CI };
			}

			internal void Part22()
			{
				_20236 = new FormattedStringDefinition { StringOnly = "Type of mean plot." };
				_20222 = new DropdownDefinition
				{
					VariableId = 20222,
					ItemSize = DropdownDefinition.ItemSizes.Normal,
					Items = new[] { _20224, _20228, _20232 },
					Label = "Plot",
					SuperTip = _20236,
					ValueBinding = "Type"
				};
				_20242 = new FormattedStringDefinition { StringOnly = "Optional. Plot a confidence interval for the mean as an error bar / band." };
				_20240 = new EditNumericDefinition
				{
					VariableId = 20240,
					NumberType = EditNumericDefinition.NumberTypes.Percentage,
					Label = "Confidence interval",
					SuperTip = _20242,
					Width = 50,
					ValueBinding = "ConfidenceLevel"
				};
				_20244 = new SeparatorDefinition { VariableId = 20244, Size = SeparatorDefinition.Sizes.Small, Rule = false };
			}

			internal void Part23()
			{
				// The number of standard deviations.
				_20248 = new DropdownDefinition.Item { Label = "1", _enumValue = 1 };
				_20250 = new DropdownDefinition.Item { Label = "2", _enumValue = 2 };
				_20252 = new DropdownDefinition.Item { Label = "3", _enumValue = 3 };
				_20254 = new FormattedStringDefinition { StringOnly = "Number of standard deviations for error bar / band." };
				_20246 = new DropdownDefinition
				{
					VariableId = 20246,
					ItemSize = DropdownDefinition.ItemSizes.Normal,
					Items = new[] { _20248, _20250, _20252 },
					Label = "SDs",
					SuperTip = _20254,
					ValueBinding = "SDs"
				};
				_20256 = new SeparatorDefinition { VariableId = 20256, Size = SeparatorDefinition.Sizes.Small, Rule = false };
			}

			internal void Part24()
			{
				// The confidence interval and SDs sit indented under the Plot dropdown, as the
				// element _21548 (Part140) holds them.
				_20238 = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition[] { _20240, _20244, _20246, _20256 },
					VariableId = 20238,
					LeftMargin = 205,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				_20262 = new FormattedStringDefinition { StringOnly = "Plot the mean as a dot." };
				_20260 = new DropdownDefinition.Item { Label = "Dot", SuperTip = _20262, _enumValue = MeanPlotSubTask.Styles.Dot };
				_20264 = new DropdownDefinition.Item { Label = "Line", _enumValue = MeanPlotSubTask.Styles.Line };
			}

			internal void Part25()
			{
				_20268 = new DropdownDefinition.Item { Label = "Diamond", _enumValue = MeanPlotSubTask.Styles.Diamond };
				_20272 = new DropdownDefinition.Item { Label = "Errorbar", _enumValue = MeanPlotSubTask.Styles.Errorbar };
				_20276 = new DropdownDefinition.Item { Label = "Band", _enumValue = MeanPlotSubTask.Styles.Band };
				_20280 = new DropdownDefinition.Item { Label = "BarSquare", _enumValue = MeanPlotSubTask.Styles.BarSquare };
				_20284 = new DropdownDefinition.Item { Label = "BarCapped", _enumValue = MeanPlotSubTask.Styles.BarCapped };
			}

			internal void Part26()
			{
				_20288 = new FormattedStringDefinition { StringOnly = "Style of mean plot." };
				_20258 = new DropdownDefinition
				{
					VariableId = 20258,
					ItemSize = DropdownDefinition.ItemSizes.Normal,
					Items = new[] { _20260, _20264, _20268, _20272, _20276, _20280, _20284 },
					Label = "Style",
					SuperTip = _20288,
					ValueBinding = "Style"
				};
				// Bound to "MeanPlot" like the check box _20216, indented under it as the dot plot
				// group is.
				_20220 = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition[] { _20222, _20238, _20258 },
					ValueBinding = "MeanPlot",
					VariableId = 20220,
					LeftMargin = 80,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
			}

			internal void Part27()
			{
				_20290 = new SeparatorDefinition { VariableId = 20290, Size = SeparatorDefinition.Sizes.Small, Rule = false };
				_20294 = new FormattedStringDefinition { StringOnly = "Plot the 5-number summary of the distribution." };
				_20292 = new CheckBoxDefinition
				{
					Label = "Box plot",
					SuperTip = _20294,
					ValueBinding = "BoxPlot",
					VariableId = 20292
				};
			}

			internal void Part28()
			{
				// Box plot types, read by the Plot dropdown _20298 in Part30. The skeletal box plot's
				// whiskers run to the minimum and maximum.
				_20302 = new FormattedStringDefinition { StringOnly = "Plot the median as a line, the 1st to 3rd quartiles as a box, and the minimum and maximum as whiskers with end caps." };
				_20300 = new DropdownDefinition.Item { Label = "Skeletal", SuperTip = _20302, _enumValue = BoxPlotTypes.Skeletal };
				_20304 = new DropdownDefinition.Item { Label = "Outlier", _enumValue = BoxPlotTypes.Outlier };
			}

			internal void Part29()
			{
				_20308 = new DropdownDefinition.Item { Label = "Quantile", _enumValue = BoxPlotTypes.Quantile };
				_20312 = new FormattedStringDefinition { StringOnly = "Type of box plot." };
			}

			internal void Part35()
			{
				// The connect-means/medians group (Part34) and the univariate plot layout hold what
				// their elements _21502 and _21500 (Part147) hold; the Descriptives panel holds
				// what _21264 holds.
				_20350 = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition[] { _20352, _20354, _20358 },
					VariableId = 20350,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				_20182 = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition[] { _20184, _20188, _20214, _20216, _20220, _20290, _20292, _20296, _20350 },
					ValueBinding = "UnivariatePlot",
					VariableId = 20182,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				_20030 = new CollapsiblePanelDefinition
				{
					Caption = "Descriptives",
					Controls = new ElementDefinition[] { _20032, _20180, _20182 },
					ValueBinding = "Descriptives",
					VariableId = 20030,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				// The CDF plot type, read by the Plot dropdown _20366 in Part36.
				_20370 = new FormattedStringDefinition { StringOnly = "Plot the empirical cumulative distribution function." };
				_20368 = new DropdownDefinition.Item { Label = "CDF", SuperTip = _20370, _enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.EmpericalCDFTask.CDFPlotTask.Types.CDF };
			}

			internal void Part37()
			{
				// The CDF plot layout and panel hold what their elements _21670 and _21663 (Part149)
				// hold.
				_20364 = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition[] { _20366, _20374 },
					ValueBinding = "CDFPlot",
					VariableId = 20364,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				_20362 = new CollapsiblePanelDefinition
				{
					Caption = "Cumulative Distribution Function",
					Controls = new ElementDefinition[] { _20364 },
					ValueBinding = "EmpericalCDF",
					VariableId = 20362,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				// The normal plot type and the tooltip of its Plot dropdown, both read by _20384 in
				// Part38.
				_20388 = new FormattedStringDefinition { StringOnly = "Plot the data against the quantile of the theoretical normal distribution." };
				_20386 = new DropdownDefinition.Item { Label = "QQ", SuperTip = _20388, _enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.NormalityTask.NormalProbabilityPlotTask.Types.QQ };
				_20390 = new FormattedStringDefinition { StringOnly = "Type of normal probability plot. " };
			}

			internal void Part40()
			{
				// The normal plot layout holds what its element _21700 (Part152) holds.
				_20382 = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition[] { _20384, _20392, _20404 },
					ValueBinding = "NormalPlot",
					VariableId = 20382,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				_20410 = new SeparatorDefinition { VariableId = 20410, Size = SeparatorDefinition.Sizes.Large, Rule = true };
				// Normality tests, named and explained as on the ribbon's normality test buttons.
				_20418 = new FormattedStringDefinition { StringOnly = "Test if the distribution is normal.\r\n\r\nA powerful test that detects most departures from normality when the sample size ≤ 5000." };
				_20416 = new DropdownDefinition.Item { Label = "Shapiro-Wilk", SuperTip = _20418, _enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.NormalityTask.HypothesisTestTask.TestIds.ShapiroWilk };
			}

			internal void Part41()
			{
				_20422 = new FormattedStringDefinition { StringOnly = "Test if the distribution is normal.\r\n\r\nA powerful test that detects most departures from normality." };
				_20420 = new DropdownDefinition.Item { Label = "Anderson-Darling", SuperTip = _20422, _enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.NormalityTask.HypothesisTestTask.TestIds.AndersonDarling };
				_20426 = new FormattedStringDefinition { StringOnly = "Test if the distribution is normal.\r\n\r\nMainly of historical interest and for educational use only." };
				_20424 = new DropdownDefinition.Item { Label = "Kolmogorov-Smirnov", SuperTip = _20426, _enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.NormalityTask.HypothesisTestTask.TestIds.KolmogorovSmirnov };
				_20428 = new FormattedStringDefinition { StringOnly = "Hypothesis test to test if the distribution of the population the sample represents is normal." };
				// Bound to the test's TestId; the layout _20412 in Part43 holds it.
				_20414 = new DropdownDefinition
				{
					VariableId = 20414,
					ItemSize = DropdownDefinition.ItemSizes.Percentage_100,
					Items = new[] { _20416, _20420, _20424 },
					Label = "Test",
					SuperTip = _20428,
					ValueBinding = "TestId"
				};
			}

			internal void Part139() {

// The mean plot's Plot dropdown, confidence interval and spacer; _21544 (its Type) comes from
// Part138. _21565 is the Type under which Part140 shows the SDs dropdown.
_21541 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20222, default, default, _21544, default(IxmeRa.Stdlib.Expression)) {
};
_21553 = new IxmeRa.Stdlib.PropertyExpression(_21535, _21555);
_21550 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_20240, default, default(IxmeRa.Stdlib.Expression), _21553, default(IxmeRa.Stdlib.Expression)) {
};
_21557 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_20244, default) {
};
_21565 = new IxmeRa.Stdlib.ValueExpression(default(IxmeRa.Stdlib.Expression), (object)MeanPlotSubTask.Types.SD);
}
			internal void Part143() {

// The box plot's spacer and quantiles dropdown, shown only for the quantile box plot. No builder
// has a Quantiles handle on the box plot sub-task: the dropdown edits the descriptives' Quantiles,
// the expression _21479 of the quantiles dropdown _20148.
_21608 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_20320, default) {
};
_21616 = new IxmeRa.Stdlib.ValueExpression(default(IxmeRa.Stdlib.Expression), (object)BoxPlotTypes.Quantile);
_21613 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21586, IxmeRa.Stdlib.Expression.Operators.Equal, _21595, _21616);
_21610 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20322, _21613, default, _21479, default(IxmeRa.Stdlib.Expression)) {
};
var _21598 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_20314, default, default, _21586) {
_ChildElements = new IxmeRa.UI.Windows.Element[]{_21601, _21608, _21610}
};
_21599 = _21598;
}
			internal void Part144() {

// The spacer and the outlier-label check box (Part145) show only for the outlier box plot; the
// check box is disabled while the dot plot labels every point (_21635 AND _21526).
_21624 = new IxmeRa.Stdlib.ValueExpression(default(IxmeRa.Stdlib.Expression), (object)BoxPlotTypes.Outlier);
_21621 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21586, IxmeRa.Stdlib.Expression.Operators.Equal, _21595, _21624);
_21618 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_20344, _21621) {
};
_21638 = new IxmeRa.Stdlib.ValueExpression(default(IxmeRa.Stdlib.Expression), (System.Type)null);
_21635 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21586, IxmeRa.Stdlib.Expression.Operators.NotEquals, _21508, _21638);
}
		}
	}
}
