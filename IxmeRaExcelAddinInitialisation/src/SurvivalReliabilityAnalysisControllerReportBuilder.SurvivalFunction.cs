/*
 * Assembles, in stages, the nested report definition for a survival/reliability analysis: each
 * Part method creates report blocks and stores them in fields, and later Parts wrap those fields
 * into larger blocks. Part13 builds the chart cell for the transformed survival plot, Part14 wraps
 * it into a chart section and the Kaplan-Meier section, Parts 14 to 17 define the full and
 * abbreviated survival-function tables, and Part18 nests everything under the root definition. The
 * Parts must run in ascending order, because an array initializer copies a field's value at that
 * moment, and a field that is still null then stays null inside the array.
 */
using System;
using System.Windows.Forms;
using IxmeRa.Stdlib;
using IxmeRa.Core;
using IxmeRa.Analyses;
using IxmeRa.Services;
using IxmeRa.Statistics;
using IxmeRa.ExcelAddin;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class SurvivalReliabilityAnalysisControllerReportBuilder
        {
            internal void Part13()
            {
                // The X and Y axes merge with ChartMergeAxisTypes.All, while the right-hand Y axis
                // keeps its default settings.
                _120144 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis { Merge = ChartMergeAxisTypes.All };
                _120146 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis { Merge = ChartMergeAxisTypes.All };
                _120148 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _120142 = new ReportDefinition.Chart.ChartCell.ChartCellPlot
                {
                    XAxis = _120144,
                    YAxis = _120146,
                    YAxisRight = _120148,
                    Legend = ReportDefinition.Chart.ShowLegend.Always
                };
                // The cell holds just the one plot built above, at a height of 300; _120142 must
                // already be assigned here because the array captures its reference now.
                _120140 = new ReportDefinition.Chart.ChartCell
                {
                    Value = "Plot",
                    Height = 300d,
                    Plots = new ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _120142 }
                };
            }

            internal void Part14()
            {
                _120138 = new ReportDefinition.Chart { Root = _120140 };
                _120136 = new ReportDefinition.Section
                {
                    All = new ReportDefinition.Block[] { _120138 },
                    Value = "TransformedSurvivalFunctionPlot"
                };
                // Lists six blocks in display order, with the transformed plot section last; the
                // first five fields must be assigned before this call, or the array will hold
                // nulls.
                _120004 = new ReportDefinition.Section
                {
                    All = new ReportDefinition.Block[] { _120006, _120018, _120032, _120046, _120064, _120136 },
                    Label = "Kaplan-Meier Survival Function",
                    Value = "SurvivalFunction"
                };
                _120156 = new ReportDefinition.Table.Column { Label = "{Model.Time.Quantity.FullNameWithUnits}", Value = "T" };
                _120158 = new ReportDefinition.Table.Column { Label = "Survival probability", Value = "S", Format = "SF4" };
            }

            internal void Part15()
            {
                // With Span set to 2, this single CI column covers two table columns, and it is
                // shown only when ConfidenceLevel.IsSpecified holds.
                _120160 = new ReportDefinition.Table.Column { Label = "Individual {ConfidenceLevel} CI", Value = "CI", Visible = "ConfidenceLevel.IsSpecified", Format = "SF4", Span = 2 };
                _120162 = new ReportDefinition.Table.Column { Label = "SE", Value = "SE", Format = "SF4" };
                _120164 = new ReportDefinition.Table.Column { Label = "At risk", Value = "n", Format = "DP0" };
                _120166 = new ReportDefinition.Table.Column { Label = "Event occurred", Value = "EventOccurred", Format = "DP0" };
                // Shown only when Censor is not null, and only the full table has this column.
                _120168 = new ReportDefinition.Table.Column { Label = "Censored", Value = "Censored", Visible = "Censor!=null", Format = "DP0" };
            }

            internal void Part16()
            {
                // The Visible expressions of this table and the abbreviated one differ only in
                // SurvivalFnTable==Full versus ==Abbreviated, so the setting picks which one shows
                // when ShowSurvivalFnTable is true.
                _120154 = new ReportDefinition.Table
                {
                    Columns = new ReportDefinition.Table.Column[] { _120156, _120158, _120160, _120162, _120164, _120166, _120168 },
                    Value = "Table",
                    Visible = "ShowSurvivalFnTable and SurvivalFnTable==Full"
                };
                // The abbreviated table repeats the full table's column definitions as separate
                // objects rather than sharing them, and leaves out the Censored column.
                _120172 = new ReportDefinition.Table.Column { Label = "{Model.Time.Quantity.FullNameWithUnits}", Value = "T" };
                _120174 = new ReportDefinition.Table.Column { Label = "Survival probability", Value = "S", Format = "SF4" };
                _120176 = new ReportDefinition.Table.Column { Label = "Individual {ConfidenceLevel} CI", Value = "CI", Visible = "ConfidenceLevel.IsSpecified", Format = "SF4", Span = 2 };
                _120178 = new ReportDefinition.Table.Column { Label = "SE", Value = "SE", Format = "SF4" };
            }

            internal void Part17()
            {
                _120180 = new ReportDefinition.Table.Column { Label = "At risk", Value = "n", Format = "DP0" };
                _120182 = new ReportDefinition.Table.Column { Label = "Event occurred", Value = "EventOccurred", Format = "DP0" };
                _120170 = new ReportDefinition.Table
                {
                    Columns = new ReportDefinition.Table.Column[] { _120172, _120174, _120176, _120178, _120180, _120182 },
                    Value = "TableAbbreviated",
                    Visible = "ShowSurvivalFnTable and SurvivalFnTable==Abbreviated"
                };
                // Both tables sit in one section labelled {Name}, and their visibility rules
                // choose between them.
                _120152 = new ReportDefinition.Section
                {
                    All = new ReportDefinition.Block[] { _120154, _120170 },
                    Label = "{Name}",
                    Value = "SurvivalFns"
                };
                // Its Value matches the Kaplan-Meier section's "SurvivalFunction"; the two differ
                // in label and in their child blocks.
                _120150 = new ReportDefinition.Section
                {
                    All = new ReportDefinition.Block[] { _120152 },
                    Label = "S(t)",
                    Value = "SurvivalFunction"
                };
            }

            internal void Part18()
            {
                // Needs Part14 and Part17 to have run first, since both child sections are
                // captured here.
                _120002 = new ReportDefinition.Section
                {
                    All = new ReportDefinition.Block[] { _120004, _120150 },
                    Value = "SurvivalReliabilityAnalysis"
                };
                _120000 = new ReportDefinition
                {
                    Sections = new ReportDefinition.Section[] { _120002 },
                    Title = "Survival/Reliability: {Model}",
                    Tab = "{Model}",
                    LastModified = 0L
                };
            }

            /// <summary>
            /// Does nothing itself; every field stays null until the Part methods run in order.
            /// </summary>
            public SurvivalReliabilityAnalysisControllerReportBuilder()
            {
            }
        }
    }
}
