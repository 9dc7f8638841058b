using IxmeRa.Analyses.ReportDefinition;
using Axis = IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis;
using ChartCell = IxmeRa.Analyses.ReportDefinition.Chart.ChartCell;
using ChartCellPlot = IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot;
using Column = IxmeRa.Analyses.ReportDefinition.Table.Column;
using CrosstabCell = IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell;
using Note = IxmeRa.Analyses.ReportDefinition.Table.Note;
using Orientation = IxmeRa.Statistics.Orientation;
using Row = IxmeRa.Analyses.ReportDefinition.Table.Row;
using ShowLegend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class CompareGroupsAnalysisControllerReportBuilder
		{
			/// <summary>
			/// Each Part method fills fields that later Parts put into arrays, so the Parts must
			/// run in order. Part1 reads _20008 from this method, and Part7 gathers blocks from
			/// Parts 1 to 7. Running a Part early would store null references in those arrays.
			/// </summary>
			internal void Part0()
			{
				this._20012 = new Axis();
				this._20014 = new Axis();
				this._20016 = new Axis();
				this._20010 = new ChartCellPlot
				{
					XAxis = this._20012,
					YAxis = this._20014,
					YAxisRight = this._20016,
					Legend = ShowLegend.Auto,
					Orientation = Orientation.Horizontal,
					Value = "Plot"
				};
				// This chart is sized by Height alone, whereas the CDF and normal plots further
				// down are sized by Width.
				this._20008 = new ChartCell
				{
					Height = 240.0,
					Plots = new ChartCellPlot[]
					{
						this._20010
					}
				};
			}

			internal void Part1()
			{
				// Visible is an expression string, not a bool, so "true" keeps the univariate plot
				// always shown.
				this._20006 = new Chart
				{
					Root = this._20008,
					Value = "UnivariatePlot",
					Visible = "true"
				};
				this._20020 = new Column
				{
					Label = "N",
					Value = "N"
				};
				// This table carries only N. Its Visible condition is true whenever any of the
				// other descriptive outputs is requested, so the count appears whenever anything
				// else in the section does.
				this._20018 = new Table
				{
					Orientation = Table.Orientations.Vertical,
					Format = "Model.Y.Quantity.Format",
					Columns = new Table.Column[]
					{
						this._20020
					},
					Value = "Descriptives",
					Visible = "ShowMoments or ShowMedianQuartiles or Location != null or Dispersion != null"
				};
				this._20024 = new Row
				{
					Label = "{Name}",
					Value = "DescriptivesByGroup"
				};
				// The pooled row is marked as a total and appears only under pooled-SD standard
				// errors, the same condition that selects the starred CI and SE columns.
				this._20026 = new Row
				{
					Label = "Pooled",
					Value = "PooledSecondCentralMoment",
					Visible = "SEBasedOn == PooledSD",
					IsTotal = true
				};
			}

			internal void Part2()
			{
				// The header joins the Y and X quantity names with a literal "\n" escape, which
				// the renderer reads as a line break inside the label.
				this._20028 = new Column
				{
					Label = "{Model.Y.Quantity.FullNameWithUnits} \\n" + "by {Model.X.Quantity.FullNameWithUnits}",
					Value = "RowLabel"
				};
				this._20030 = new Column
				{
					Label = "N",
					Value = "Descriptives.N",
					Format = "DP0"
				};
				this._20032 = new Column
				{
					Label = "Mean",
					Value = "Descriptives.Mean",
					Visible = "ShowMean",
					Format = "VariablePlus1DP"
				};
				// There are two mean CI columns with the same Value. Their Visible conditions
				// differ only in SEBasedOn (IndividualSD here, PooledSD in _20036), so at most one
				// of them is shown. Keep the two conditions mutually exclusive, or both columns
				// will render.
				this._20034 = new Column
				{
					Label = "{MeanConfidenceLevel} CI",
					Value = "MeanEstimator.CI",
					Visible = "ShowMeanCI and SEBasedOn==IndividualSD",
					Format = "VariablePlus1DP",
					Span = 2
				};
				// This footnote is hidden when ShowMeanSE is on. In that case the starred SE
				// column _20042 carries its own copy of the same text through _20044, so the
				// footnote is not printed twice.
				this._20038 = new Note
				{
					Text = "@super@*@/super@ Standard error of the mean based on the pooled sample variance.",
					Visible = "!ShowMeanSE"
				};
			}

			internal void Part3()
			{
				// This is the pooled-SD variant of the CI. The @super@ markup in the label puts
				// the asterisk that links to note _20038 in superscript.
				this._20036 = new Column
				{
					Label = "{MeanConfidenceLevel} CI@super@*@/super@",
					Value = "MeanEstimator.CI",
					Visible = "ShowMeanCI and SEBasedOn==PooledSD",
					Format = "VariablePlus1DP",
					Span = 2,
					Notes = new Note[]
					{
						this._20038
					}
				};
				// The same individual-versus-pooled split as the CI columns applies here: _20040
				// and _20042 share Value "SE" and are told apart only by SEBasedOn.
				this._20040 = new Column
				{
					Label = "Mean SE",
					Value = "SE",
					Visible = "ShowMeanSE and SEBasedOn == IndividualSD",
					Format = "VariablePlus2DP"
				};
				this._20044 = new Note
				{
					Text = "@super@*@/super@ Standard error of the mean based on the pooled sample variance."
				};
				this._20042 = new Column
				{
					Label = "Mean SE@super@*@/super@",
					Value = "SE",
					Visible = "ShowMeanSE and SEBasedOn == PooledSD",
					Format = "VariablePlus2DP",
					Notes = new Note[]
					{
						this._20044
					}
				};
				this._20046 = new Column
				{
					Label = "Variance",
					Value = "Variance",
					Visible = "ShowVariance",
					Format = "VariablePlus1DP"
				};
			}

			internal void Part4()
			{
				this._20048 = new Column
				{
					Label = "SD",
					Value = "SD",
					Visible = "ShowSD",
					Format = "VariablePlus1DP"
				};
				this._20050 = new Column
				{
					Label = "CV",
					Value = "Descriptives.CV",
					Visible = "ShowCV",
					Format = "PercentDP1"
				};
				this._20052 = new Column
				{
					Label = "Skewness",
					Value = "Descriptives.Skewness",
					Visible = "ShowSkewness",
					Format = "DP1"
				};
				this._20054 = new Column
				{
					Label = "Kurtosis",
					Value = "Descriptives.Kurtosis",
					Visible = "ShowKurtosis",
					Format = "DP2"
				};
				// Column order here is display order. Both CI variants and both SE variants sit
				// side by side, so whichever one is visible lands in the same position.
				this._20022 = new Table
				{
					Format = "Model.Y.Quantity.Format",
					Rows = new Row[]
					{
						this._20024,
						this._20026
					},
					Columns = new Column[]
					{
						this._20028,
						this._20030,
						this._20032,
						this._20034,
						this._20036,
						this._20040,
						this._20042,
						this._20046,
						this._20048,
						this._20050,
						this._20052,
						this._20054
					},
					Visible = "ShowMoments"
				};
			}

			internal void Part5()
			{
				// This table binds to DescriptivesByGroup directly, so the label column reads
				// "Name", not the "RowLabel" used by the moments table.
				this._20058 = new Column
				{
					Label = "{Model.Y.Quantity.FullNameWithUnits} \\n" + "by {Model.X.Quantity.FullNameWithUnits}",
					Value = "Name"
				};
				this._20060 = new Column
				{
					Label = "Minimum",
					Value = "Descriptives.Minimum",
					Visible = "ShowMinimum",
					Format = "Variable"
				};
				this._20062 = new Column
				{
					Label = "1st Quartile",
					Value = "Descriptives.Q1",
					Visible = "ShowQ1",
					Format = "VariablePlus1DP"
				};
				this._20064 = new Column
				{
					Label = "Median",
					Value = "Descriptives.Median",
					Visible = "ShowMedian",
					Format = "VariablePlus1DP"
				};
				// Span 2 lets the confidence interval occupy two cells, presumably the lower and
				// upper bounds.
				this._20066 = new Column
				{
					Label = "{MedianConfidenceLevel} CI",
					Value = "MedianEstimator.CI",
					Visible = "ShowMedianCI",
					Format = "VariablePlus1DP",
					Span = 2
				};
			}

			internal void Part6()
			{
				this._20068 = new Column
				{
					Label = "3rd Quartile",
					Value = "Descriptives.Q3",
					Visible = "ShowQ3",
					Format = "VariablePlus1DP"
				};
				this._20070 = new Column
				{
					Label = "Maximum",
					Value = "Descriptives.Maximum",
					Visible = "ShowMaximum",
					Format = "Variable"
				};
				this._20072 = new Column
				{
					Label = "IQR",
					Value = "Descriptives.IQR",
					Visible = "ShowIQR",
					Format = "VariablePlus1DP"
				};
				this._20074 = new Column
				{
					Label = "Range",
					Value = "Descriptives.Range",
					Visible = "ShowRange",
					Format = "VariablePlus1DP"
				};
				this._20056 = new Table
				{
					Format = "Model.Y.Quantity.Format",
					Columns = new Column[]
					{
						this._20058,
						this._20060,
						this._20062,
						this._20064,
						this._20066,
						this._20068,
						this._20070,
						this._20072,
						this._20074
					},
					Value = "DescriptivesByGroup",
					Visible = "ShowMedianQuartiles"
				};
			}

			internal void Part7()
			{
				this._20078 = new CrosstabCell
				{
					Label = "Quantiles",
					Format = "VariablePlus1DP"
				};
				// Rows come from the group names and columns from the quantile names, which gives
				// one cell per group and quantile.
				this._20080 = new Crosstab.Dimension
				{
					Levels = "_model.Names"
				};
				this._20082 = new Crosstab.Dimension
				{
					Levels = "QuantileNames"
				};
				this._20076 = new Crosstab
				{
					Format = "Model.Y.Quantity.Format",
					Cells = new CrosstabCell[]
					{
						this._20078
					},
					Value = "QuantileMatrix",
					Visible = "ShowQuantiles",
					Rows = this._20080,
					Columns = this._20082
				};
				// Block order sets the order in the report: plot, N, moments, quartiles, then
				// quantiles.
				this._20004 = new Section
				{
					All = new Block[]
					{
						this._20006,
						this._20018,
						this._20022,
						this._20056,
						this._20076
					},
					Label = "Descriptives",
					Value = "Descriptives"
				};
			}

			internal void Part8()
			{
				this._20092 = new Axis();
				this._20094 = new Axis();
				this._20096 = new Axis();
				this._20090 = new ChartCellPlot
				{
					XAxis = this._20092,
					YAxis = this._20094,
					YAxisRight = this._20096,
					Legend = ShowLegend.Auto,
					Value = "Plot"
				};
				this._20088 = new ChartCell
				{
					AspectRatio = 1.5,
					Width = 300.0,
					Plots = new ChartCellPlot[]
					{
						this._20090
					}
				};
			}

			internal void Part9()
			{
				this._20086 = new Chart
				{
					Root = this._20088,
					Value = "CDFPlot",
					Visible = "true"
				};
				this._20084 = new Section
				{
					All = new Block[]
					{
						this._20086
					},
					Label = "Cumulative Distribution Function",
					Value = "EmpericalCDF"
				};
				this._20106 = new Axis();
				this._20108 = new Axis();
				this._20110 = new Axis();
			}

			internal void Part10()
			{
				this._20104 = new ChartCellPlot
				{
					XAxis = this._20106,
					YAxis = this._20108,
					YAxisRight = this._20110,
					Legend = ShowLegend.Auto,
					Value = "Plot"
				};
				this._20102 = new ChartCell
				{
					Width = 300.0,
					Plots = new ChartCellPlot[]
					{
						this._20104
					}
				};
				this._20100 = new Chart
				{
					Root = this._20102,
					Value = "NormalPlot"
				};
				// Each test row gets an extra "Name" value taken from _model.Names, which the
				// "Group" column then reads.
				this._20120 = new AdditionalValue
				{
					Name = "Name",
					Value = "_model.Names"
				};
				this._20118 = new Row
				{
					AdditionalValues = new AdditionalValue[]
					{
						this._20120
					}
				};
			}

			internal void Part11()
			{
				this._20122 = new Column
				{
					Label = "Group",
					Value = "Name"
				};
				this._20124 = new Column
				{
					Label = "W statistic",
					Value = "W",
					Format = "DP2"
				};
				this._20128 = new Note
				{
					Text = "{Hypotheses.H0H1Interleaved}"
				};
				// The two conclusion notes are picked by the IsSignificant selector. Index 1 holds
				// the reject wording and index 0 the do-not-reject wording, so swapping the
				// indices reverses the conclusion printed.
				this._20130 = new Note
				{
					Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 1
				};
				this._20132 = new Note
				{
					Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 0
				};
			}

			internal void Part12()
			{
				// The selector is applied only when p is a number and a significance level has
				// been given. Otherwise no reject or do-not-reject wording is chosen. The same
				// pattern repeats for every p-value column below.
				this._20126 = new Column
				{
					Label = "p-value",
					Value = "p",
					Notes = new Note[]
					{
						this._20128,
						this._20130,
						this._20132
					},
					StylesMapName = "Significance",
					Selector = "IsSignificant",
					SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				};
				// The Value casts Tests to an array of Shapiro-Wilk results, giving one row per
				// group.
				this._20116 = new Table
				{
					Rows = new Row[]
					{
						this._20118
					},
					Columns = new Column[]
					{
						this._20122,
						this._20124,
						this._20126
					},
					Value = "Tests as Normality.ShapiroWilkTest[]"
				};
				this._20114 = new Section
				{
					All = new Block[]
					{
						this._20116
					},
					Label = "Shapiro-Wilk test"
				};
				this._20140 = new AdditionalValue
				{
					Name = "Name",
					Value = "_model.Names"
				};
				this._20138 = new Row
				{
					AdditionalValues = new AdditionalValue[]
					{
						this._20140
					}
				};
			}

			internal void Part13()
			{
				this._20142 = new Column
				{
					Label = "Group",
					Value = "Name"
				};
				this._20144 = new Column
				{
					Label = "A² statistic",
					Value = "A2",
					Format = "DP2"
				};
				this._20148 = new Note
				{
					Text = "{Hypotheses.H0H1Interleaved}"
				};
				this._20150 = new Note
				{
					Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 1
				};
				this._20152 = new Note
				{
					Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 0
				};
			}

			internal void Part14()
			{
				this._20146 = new Column
				{
					Label = "p-value",
					Value = "p",
					Notes = new Note[]
					{
						this._20148,
						this._20150,
						this._20152
					},
					StylesMapName = "Significance",
					Selector = "IsSignificant",
					SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				};
				// This table is the same as the Shapiro-Wilk one except for the test type and the
				// A² statistic.
				this._20136 = new Table
				{
					Rows = new Row[]
					{
						this._20138
					},
					Columns = new Column[]
					{
						this._20142,
						this._20144,
						this._20146
					},
					Value = "Tests as Normality.AndersonDarlingTest[]"
				};
				this._20134 = new Section
				{
					All = new Block[]
					{
						this._20136
					},
					Label = "Anderson-Darling test"
				};
				this._20160 = new AdditionalValue
				{
					Name = "Name",
					Value = "_model.Names"
				};
				this._20158 = new Row
				{
					AdditionalValues = new AdditionalValue[]
					{
						this._20160
					}
				};
			}

			internal void Part15()
			{
				this._20162 = new Column
				{
					Label = "Group",
					Value = "Name"
				};
				this._20164 = new Column
				{
					Label = "D statistic",
					Value = "D",
					Format = "DP2"
				};
				this._20168 = new Note
				{
					Text = "{Hypotheses.H0H1Interleaved}"
				};
				this._20170 = new Note
				{
					Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 1
				};
				this._20172 = new Note
				{
					Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 0
				};
			}

			internal void Part16()
			{
				this._20166 = new Column
				{
					Label = "p-value",
					Value = "p",
					Notes = new Note[]
					{
						this._20168,
						this._20170,
						this._20172
					},
					StylesMapName = "Significance",
					Selector = "IsSignificant",
					SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				};
				// This table follows the same pattern, with the Kolmogorov-Smirnov D statistic.
				this._20156 = new Table
				{
					Rows = new Row[]
					{
						this._20158
					},
					Columns = new Column[]
					{
						this._20162,
						this._20164,
						this._20166
					},
					Value = "Tests as Normality.KolmogorovSmirnovTest[]"
				};
				this._20154 = new Section
				{
					All = new Block[]
					{
						this._20156
					},
					Label = "Kolmogorov-Smirnov test"
				};
				// The three normality test sections are grouped under HypothesisTest and follow
				// the normal plot in the Normality section.
				this._20112 = new Section
				{
					All = new Block[]
					{
						this._20114,
						this._20134,
						this._20154
					},
					Value = "HypothesisTest"
				};
				this._20098 = new Section
				{
					All = new Block[]
					{
						this._20100,
						this._20112
					},
					Label = "Normality",
					Value = "Normality"
				};
			}

			internal void Part17()
			{
				// The ratio puts group X0's variance over group X1's. For example, variances 4.0
				// and 2.0 give λ = 2.00 at DP2. Swapping the groups gives 0.50.
				this._20184 = new Note
				{
					Text = "λ = σ²@sub@{Comparison.X0}@/sub@ / σ²@sub@{Comparison.X1}@/sub@"
				};
				this._20182 = new Column
				{
					Label = "Variance ratio",
					Value = "Estimate",
					Format = "DP2",
					Notes = new Note[]
					{
						this._20184
					}
				};
				// ConfidenceBounds is written straight before "CI" with no space, so that value
				// must supply its own trailing space when it is not empty.
				this._20186 = new Column
				{
					Label = "{CI.ConfidenceLevel} {ConfidenceBounds}CI",
					Value = "CI",
					Format = "DP2",
					Span = 2
				};
				this._20180 = new Table
				{
					Orientation = Table.Orientations.Vertical,
					Format = "Model.Y.Quantity.Format",
					Columns = new Column[]
					{
						this._20182,
						this._20186
					},
					Value = "Estimate"
				};
				// This section shows only when Estimate is a variance-ratio estimator, so it stays
				// empty for other estimator types.
				this._20178 = new Section
				{
					All = new Block[]
					{
						this._20180
					},
					Visible = "Estimate is IndependentSamples.VarianceRatioEstimator"
				};
			}

			internal void Part18()
			{
				this._20176 = new Section
				{
					All = new Block[]
					{
						this._20178
					},
					Value = "ParameterEstimate"
				};
				this._20194 = new Column
				{
					Label = "Hypothesized ratio",
					Value = "HypothesizedValue"
				};
				// The hypothesized ratio table has no Value, so it binds to the same context as
				// its parent section.
				this._20192 = new Table
				{
					Orientation = Table.Orientations.Vertical,
					Columns = new Column[]
					{
						this._20194
					}
				};
				// The F statistic is reported with its two degrees of freedom, which are read from
				// FDistribution.
				this._20198 = new Column
				{
					Label = "F statistic",
					Value = "F",
					Format = "DP2"
				};
				this._20200 = new Column
				{
					Label = "Numerator DF",
					Value = "FDistribution.DF1"
				};
			}

			internal void Part19()
			{
				this._20202 = new Column
				{
					Label = "Denominator DF",
					Value = "FDistribution.DF2"
				};
				this._20206 = new Note
				{
					Text = "{Hypotheses.H0H1Interleaved}"
				};
				this._20208 = new Note
				{
					Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 1
				};
				this._20210 = new Note
				{
					Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 0
				};
				this._20204 = new Column
				{
					Label = "p-value",
					Value = "p",
					Notes = new Note[]
					{
						this._20206,
						this._20208,
						this._20210
					},
					StylesMapName = "Significance",
					Selector = "IsSignificant",
					SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				};
			}

			internal void Part20()
			{
				this._20196 = new Table
				{
					Orientation = Table.Orientations.Vertical,
					Columns = new Column[]
					{
						this._20198,
						this._20200,
						this._20202,
						this._20204
					},
					Value = "Test"
				};
				// This section appears only when Test is an F test. The chi-square columns that
				// follow belong to the other test type.
				this._20190 = new Section
				{
					All = new Block[]
					{
						this._20192,
						this._20196
					},
					Label = "Fisher F test",
					Visible = "Test is IndependentSamples.FTest"
				};
				this._20216 = new Column
				{
					Label = "X² statistic",
					Value = "X2",
					Format = "DP2"
				};
				this._20218 = new Column
				{
					Label = "DF",
					Value = "X2Distribution.DF"
				};
				this._20222 = new Note
				{
					Text = "{Hypotheses.H0H1Interleaved}"
				};
			}
		}
	}
}
