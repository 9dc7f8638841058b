using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;

using MeanPlotSubTask = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.MeanPlotSubTask;
using BoxPlotTypes = IxmeRa.Statistics.Plots.UnivariatePlot.BoxPlot.Types;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		/// <summary>
		/// The parts of the Compare Pairs dialog that GetUI calls and no other file holds: the mean
		/// plot and box plot options of the univariate plot, the normality tests of the
		/// differences, and the elements of the mean and box plot options. Each field gets the
		/// object its readers (layout Controls arrays, element constructors) take. Labels and
		/// tooltips come from the same option in the other analyses' dialogs and in the ribbon;
		/// where nothing names an item, the name of its enum value stands for its label and it has
		/// no tooltip.
		/// </summary>
		private sealed partial class ComparePairsAnalysisControllerUIBuilder
		{
			internal void Part23()
			{
				// The tooltip _30240 comes from Part22.
				_30238 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
				{
					Label = "Mean plot",
					SuperTip = _30240,
					ValueBinding = "MeanPlot",
					VariableId = 30238
				};
				// Mean plot types: the error bar / band shows SDs standard deviations, the standard
				// error or a confidence interval.
				_30246 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "SD",
					_enumValue = MeanPlotSubTask.Types.SD
				};
				_30250 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "SE",
					_enumValue = MeanPlotSubTask.Types.SE
				};
				_30254 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "CI",
					_enumValue = MeanPlotSubTask.Types.CI
				};
			}

			internal void Part24()
			{
				_30258 = new IxmeRa.Stdlib.FormattedStringDefinition()
				{
					StringOnly = "Type of mean plot."
				};
				// Read by the mean plot layout _30242 in Part30.
				_30244 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
				{
					VariableId = 30244,
					ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal,
					Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
			_30246,
			_30250,
			_30254},
					Label = "Plot",
					SuperTip = _30258,
					ValueBinding = "Type"
				};
				_30264 = new IxmeRa.Stdlib.FormattedStringDefinition()
				{
					StringOnly = "Optional. Plot a confidence interval for the mean as an error bar / band."
				};
				_30262 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition()
				{
					VariableId = 30262,
					NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percentage,
					Label = "Confidence interval",
					SuperTip = _30264,
					Width = 50,
					ValueBinding = "ConfidenceLevel"
				};
			}

			internal void Part25()
			{
				_30266 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
				{
					VariableId = 30266,
					Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small,
					Rule = false
				};
				// The number of standard deviations, read by the SDs dropdown in Part26.
				_30270 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "1",
					_enumValue = 1
				};
				_30272 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "2",
					_enumValue = 2
				};
				_30274 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "3",
					_enumValue = 3
				};
			}

			internal void Part27()
			{
				// Mean plot styles; the tooltip of the first, _30284, comes from Part26.
				_30282 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Dot",
					SuperTip = _30284,
					_enumValue = MeanPlotSubTask.Styles.Dot
				};
				_30286 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Line",
					_enumValue = MeanPlotSubTask.Styles.Line
				};
				_30290 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Diamond",
					_enumValue = MeanPlotSubTask.Styles.Diamond
				};
			}

			internal void Part28()
			{
				_30294 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Errorbar",
					_enumValue = MeanPlotSubTask.Styles.Errorbar
				};
				_30298 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Band",
					_enumValue = MeanPlotSubTask.Styles.Band
				};
				_30302 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "BarSquare",
					_enumValue = MeanPlotSubTask.Styles.BarSquare
				};
				_30306 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "BarCapped",
					_enumValue = MeanPlotSubTask.Styles.BarCapped
				};
			}

			internal void Part29()
			{
				_30310 = new IxmeRa.Stdlib.FormattedStringDefinition()
				{
					StringOnly = "Style of mean plot."
				};
				// Read by the mean plot layout _30242 in Part30.
				_30280 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
				{
					VariableId = 30280,
					ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal,
					Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
			_30282,
			_30286,
			_30290,
			_30294,
			_30298,
			_30302,
			_30306},
					Label = "Style",
					SuperTip = _30310,
					ValueBinding = "Style"
				};
			}

			internal void Part31()
			{
				// Box plot types, read by the Plot dropdown _30320 in Part32. The tooltip _30324
				// (Part30) describes the skeletal box plot, whose whiskers run to the minimum and
				// maximum.
				_30322 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Skeletal",
					SuperTip = _30324,
					_enumValue = BoxPlotTypes.Skeletal
				};
				_30326 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Outlier",
					_enumValue = BoxPlotTypes.Outlier
				};
				_30330 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Quantile",
					_enumValue = BoxPlotTypes.Quantile
				};
			}

			internal void Part42()
			{
				// Normality tests of the differences, read by the Test dropdown _30428 in Part43;
				// named and explained as on the ribbon's normality test buttons. _30432 comes from
				// Part41.
				_30430 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Shapiro-Wilk",
					SuperTip = _30432,
					_enumValue = IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DifferencesTask.NormalHypothesisTestTask.TestIds.ShapiroWilk
				};
				_30436 = new IxmeRa.Stdlib.FormattedStringDefinition()
				{
					StringOnly = "Test if the distribution is normal.\r\n\r\nA powerful test that detects most departures from normality."
				};
				_30434 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Anderson-Darling",
					SuperTip = _30436,
					_enumValue = IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DifferencesTask.NormalHypothesisTestTask.TestIds.AndersonDarling
				};
				_30440 = new IxmeRa.Stdlib.FormattedStringDefinition()
				{
					StringOnly = "Test if the distribution is normal.\r\n\r\nMainly of historical interest and for educational use only."
				};
				_30438 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Kolmogorov-Smirnov",
					SuperTip = _30440,
					_enumValue = IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DifferencesTask.NormalHypothesisTestTask.TestIds.KolmogorovSmirnov
				};
			}

            internal void Part114() {
                // The mean plot's confidence interval and spacer, and the SDs dropdown's binding
                // and condition (shown only while the Type is SD), read in Part115. _31330 comes
                // from Part113.
                _31327 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_30262, null, null, _31330, null);
                _31334 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_30266, null);
                _31342 = new IxmeRa.Stdlib.ValueExpression(null, (object)MeanPlotSubTask.Types.SD);
                _31339 = new IxmeRa.Stdlib.BinaryOperatorExpression(_31312,IxmeRa.Stdlib.Expression.Operators.Equal,_31321,_31342);
                _31345 = new IxmeRa.Stdlib.PropertyExpression(_31312,_31347);
            }

            internal void Part117() {
                // The box plot's Plot dropdown (_31372 from Part116), confidence interval and
                // spacer.
                _31369 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30320, null, null, _31372, null);
                _31381 = new IxmeRa.Stdlib.PropertyExpression(_31363,_31383);
                _31378 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_30338, null, null, _31381, null);
                _31385 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_30342, null);
                // The quantiles dropdown shows only for the quantile box plot. No builder has a
                // Quantiles handle on the box plot sub-task: it edits the descriptives' Quantiles,
                // the expression _31249 of the quantiles dropdown.
                _31393 = new IxmeRa.Stdlib.ValueExpression(null, (object)BoxPlotTypes.Quantile);
                _31390 = new IxmeRa.Stdlib.BinaryOperatorExpression(_31363,IxmeRa.Stdlib.Expression.Operators.Equal,_31372,_31393);
                _31387 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30344, _31390, null, _31249, null);
            }

            internal void Part118() {
                _31376 = 	new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_30336, null, null, _31363)

				{
					_ChildElements = new IxmeRa.UI.Windows.Element[] 
				    { 	_31378, 	_31385, 	_31387
				}
				};
                // The spacer and the outlier-label check box (Part119, Part120) show only for the
                // outlier box plot.
                _31401 = new IxmeRa.Stdlib.ValueExpression(null, (object)BoxPlotTypes.Outlier);
                _31398 = new IxmeRa.Stdlib.BinaryOperatorExpression(_31363,IxmeRa.Stdlib.Expression.Operators.Equal,_31372,_31401);
            }
		}
	}
}
