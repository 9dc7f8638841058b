/*
 * Builds the closing part of a quantitative method-comparison report definition: a TOST t-test
 * table ending the comparability section, a precision table with one row per method, and two
 * repeatability charts. Parts 63 to 70 assign fields that later parts read, so they must run in
 * ascending order. For example, Part64 wraps _80626 from Part63, and Part70 builds the root _80000
 * from these sections and from blocks set by earlier parts. Value and Visible are stored only as
 * expression strings, and nothing here evaluates them.
 */
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Analyses;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : IInitialisation
	{
		private sealed partial class MethodComparisonAnalysisControllerReportBuilder
		{
			internal void Part63()
			{
				_80640 = new ReportDefinition.Table.Column { Label = "Upper t statistic", Value = "Test.Hu.t", Format = "DP2" };
				_80642 = new ReportDefinition.Table.Column { Label = "DF", Value = "Test.Hl.TDistribution.DF", Format = "DP0" };
				_80644 = new ReportDefinition.Table.Column { Label = "Max p-value", Value = "Test.p" };

				// Five of the eight columns (_80630 to _80638) are not assigned here, so they must
				// be set before this runs or the array will hold nulls.
				_80628 = new ReportDefinition.Table
				{
					Format = "Quantity.Format",
					Columns = new[] { _80630, _80632, _80634, _80636, _80638, _80640, _80642, _80644 },
					Value = "PredictedYs"
				};

				// The first clause tests HypothesisTest for null, so detail and index are checked
				// only when a test exists; the section shows only when the test is at hypothesis
				// index 1.
				_80626 = new ReportDefinition.Section
				{
					All = new ReportDefinition.Block[] { _80628 },
					Label = "TOST Student's t-test",
					Visible = "HypothesisTest != null and HypothesisTest.ShowDetail == true and HypothesisTest.HypothesesIndex==1"
				};
			}

			internal void Part64()
			{
				// _80626 is the last of four blocks, so this section depends on Part63 having run.
				_80550 = new ReportDefinition.Section
				{
					All = new ReportDefinition.Block[] { _80552, _80566, _80608, _80626 },
					Label = "Comparability",
					Value = "PredictY"
				};

				// The Y0 row takes the X-side fit imprecision, and the Y1 row in Part65 takes the
				// Y-side one. The names FitImprecision and AssignedImprecision must match the
				// column Value strings below, or those columns find nothing per row.
				_80654 = new ReportDefinition.AdditionalValue { Name = "FitImprecision", Value = "YonXFit.FitImprecisionX" };
				_80656 = new ReportDefinition.AdditionalValue { Name = "AssignedImprecision", Value = "YonXFit.ImprecisionX" };

				_80652 = new ReportDefinition.Table.Row
				{
					Value = "Y0Descriptives",
					AdditionalValues = new[] { _80654, _80656 }
				};

				_80660 = new ReportDefinition.AdditionalValue { Name = "FitImprecision", Value = "YonXFit.FitImprecisionY" };
			}

			internal void Part65()
			{
				_80662 = new ReportDefinition.AdditionalValue { Name = "AssignedImprecision", Value = "YonXFit.ImprecisionY" };

				_80658 = new ReportDefinition.Table.Row
				{
					Value = "Y1Descriptives",
					AdditionalValues = new[] { _80660, _80662 }
				};

				_80664 = new ReportDefinition.Table.Column { Value = "Method" };
				// Shown only for a fixed-imprecision ordinary Deming fit without lambda, which
				// excludes the Fit SD column that needs IsLambdaSpecified.
				_80666 = new ReportDefinition.Table.Column
				{
					Label = "Assigned SD",
					Value = "AssignedImprecision",
					Visible = "YonXFit != null and YonXFit.FitType == OrdinaryDeming and YonXFit.ImprecisionSpecification==Fixed and !YonXFit.IsLambdaSpecified",
					Format = "VariablePlus1DP"
				};
				_80668 = new ReportDefinition.Table.Column
				{
					Label = "SD",
					Value = "SD",
					Visible = "ShowRepeatabilitySD or (YonXFit != null and YonXFit.FitType == OrdinaryDeming and HasReplicates)",
					Format = "VariablePlus1DP"
				};
			}

			internal void Part66()
			{
				_80670 = new ReportDefinition.Table.Column
				{
					Label = "{RepeatabilityCoefficient} CR",
					Value = "RepeatabilityCoefficientSD",
					Visible = "ShowRepeatabilitySD and RepeatabilityCoefficient.IsSpecified",
					Format = "VariablePlus1DP"
				};
				_80672 = new ReportDefinition.Table.Column
				{
					Label = "Fit SD",
					Value = "FitImprecision",
					Visible = "YonXFit != null and YonXFit.FitType == OrdinaryDeming and YonXFit.IsLambdaSpecified and !HasReplicates",
					Format = "VariablePlus1DP"
				};
				// The CV columns repeat the SD conditions for WeightedDeming, with percent
				// formatting in place of VariablePlus1DP.
				_80674 = new ReportDefinition.Table.Column
				{
					Label = "Assigned CV",
					Value = "AssignedImprecision",
					Visible = "YonXFit != null and YonXFit.FitType == WeightedDeming and YonXFit.ImprecisionSpecification==Fixed and !YonXFit.IsLambdaSpecified",
					Format = "PercentDP1"
				};
				_80676 = new ReportDefinition.Table.Column
				{
					Label = "CV",
					Value = "CV",
					Visible = "ShowRepeatabilityCV or (YonXFit != null and YonXFit.FitType == WeightedDeming and YonXFit.ImprecisionSpecification==Data)",
					Format = "PercentDP1"
				};
				_80678 = new ReportDefinition.Table.Column
				{
					Label = "{RepeatabilityCoefficient} CR",
					Value = "RepeatabilityCoefficientCV",
					Visible = "ShowRepeatabilityCV and RepeatabilityCoefficient.IsSpecified",
					Format = "PercentDP1"
				};
			}

			internal void Part67()
			{
				// Iterative CV needs HasReplicates and Fit CV needs !HasReplicates, so at most one
				// of these two FitImprecision columns appears.
				_80680 = new ReportDefinition.Table.Column
				{
					Label = "Iterative CV",
					Value = "FitImprecision",
					Visible = "YonXFit != null and YonXFit.FitType == WeightedDeming and HasReplicates",
					Format = "PercentDP1"
				};
				_80682 = new ReportDefinition.Table.Column
				{
					Label = "Fit CV",
					Value = "FitImprecision",
					Visible = "YonXFit != null and YonXFit.FitType == WeightedDeming and YonXFit.IsLambdaSpecified and !HasReplicates",
					Format = "PercentDP1"
				};

				// For an ordinary Deming fit with lambda specified and no replicates, the second
				// clause holds. Assigned SD fails on IsLambdaSpecified and SD fails on
				// HasReplicates unless ShowRepeatabilitySD is set, so Method and Fit SD show, plus
				// any repeatability columns the flags enable.
				_80650 = new ReportDefinition.Table
				{
					Format = "ParentModel.YValues.Quantity.Format",
					Rows = new[] { _80652, _80658 },
					Columns = new[] { _80664, _80666, _80668, _80670, _80672, _80674, _80676, _80678, _80680, _80682 },
					Visible = "(HasReplicates and ShowRepeatability and (ShowRepeatabilitySD or ShowRepeatabilityCV)) or (YonXFit != null and (YonXFit.FitType==OrdinaryDeming or YonXFit.FitType==WeightedDeming))"
				};

				// Axes are created with no properties set.
				_80692 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				_80694 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
			}

			internal void Part68()
			{
				_80696 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				// Each plot gets its own three axis objects, so the Y0 and Y1 cells share no axis
				// instances.
				_80690 = new ReportDefinition.Chart.ChartCell.ChartCellPlot { XAxis = _80692, YAxis = _80694, YAxisRight = _80696 };

				_80688 = new ReportDefinition.Chart.ChartCell
				{
					Value = "Y0RepeabilityPlot",
					Plots = new[] { _80690 }
				};

				_80702 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				_80704 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
			}

			internal void Part69()
			{
				_80706 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				_80700 = new ReportDefinition.Chart.ChartCell.ChartCellPlot { XAxis = _80702, YAxis = _80704, YAxisRight = _80706 };

				_80698 = new ReportDefinition.Chart.ChartCell
				{
					Value = "Y1RepeabilityPlot",
					Plots = new[] { _80700 }
				};

				// Both repeatability cells are listed in one layout with a Height of 150.
				_80686 = new ReportDefinition.Chart.ChartCellListLayout
				{
					Cells = new[] { _80688, _80698 },
					Height = 150d
				};

				_80684 = new ReportDefinition.Chart
				{
					Root = _80686,
					Value = "RepeatabilityPlot"
				};
			}

			internal void Part70()
			{
				_80648 = new ReportDefinition.Section
				{
					All = new ReportDefinition.Block[] { _80650, _80684 },
					Label = "Precision"
				};

				_80646 = new ReportDefinition.Section
				{
					All = new ReportDefinition.Block[] { _80648 },
					Value = "Descriptives"
				};

				// All seven blocks except _80550 and _80646 come from earlier parts, so every
				// earlier part must have run before this one.
				_80102 = new ReportDefinition.Section
				{
					All = new ReportDefinition.Block[] { _80104, _80186, _80190, _80304, _80526, _80550, _80646 },
					Value = "TasksQuantitative"
				};

				// Title and Tab hold braced placeholders as literal text, and LastModified is set
				// to zero.
				_80000 = new ReportDefinition
				{
					Sections = new[] { _80002, _80102 },
					Title = "Method comparison: {_Tasks.Model.FullDescription}",
					Tab = "{_Tasks.AbbreviatedModelDescription}",
					LastModified = 0L
				};
			}
		}
	}
}
