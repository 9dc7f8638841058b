/*
 * Draws a mosaic plot into an Excel chart as stacked bars. Each contingency-table row becomes one
 * stacked bar series. Each column fills a run of unit-wide slots whose count follows that column's
 * share of the total, and each bar's height is the cell's proportion of its column. Render sets
 * the chart orientation opposite to SplitDirection, adds a white outline series and a label
 * series, optionally adds a colour key, then fills bars row by row while drawing separators and
 * centred labels. Because progress restarts at 0 for every row, all row series share the same
 * slots and stack within each column block. RenderAxes sets the primary axes and hides the
 * secondary ones.
 */
using System.Drawing;

using static IxmeRa.Analyses.Report.Chart;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Maths;

using Microsoft.Office.Interop.Excel;

namespace IxmeRa.ExcelAddin.Excel
{
    public class MosaicPlotRenderer : ExcelPlotRenderer
    {
        public readonly MosaicPlot MosaicPlot;

        public MosaicPlotRenderer(Chart chart, MosaicPlot mosaicPlot)
            : base(chart, mosaicPlot)
        {
            MosaicPlot = mosaicPlot;
        }

        public override void Render()
        {
            // The orientation is the opposite of SplitDirection. Horizontal selects stacked column
            // charts and Vertical selects stacked bar charts throughout the method.
            Orientation = MosaicPlot.SplitDirection == Orientation.Horizontal
                              ? Orientation.Vertical
                              : Orientation.Horizontal;

            // Every bar height and separator or label Y coordinate is multiplied by a.
            const double a = 1; // Range is always 1 for Y.
            int columns = MosaicPlot.ContingencyTable.Columns;
            int rows = MosaicPlot.ContingencyTable.Rows;
            // Row series names get the legendIndent prefix only when LabelY is set.
            string i = !string.IsNullOrEmpty(MosaicPlot.LabelY) ? legendIndent : "";

            XYSeries blockOutline = Add(new XYSeries { LineStyle = LineStyle.ThinWhite });
            XYSeries values = Add(new XYSeries
            {
                ShowDataLabels = true,
                DataLabelPosition = Plot.LabelPositions.Center,
                DataLabelStyle = PlotStyle.Current.Labels.For(Color.White),
                RemoveIfUnused = true,
            });

            // The value-label heading is added here for Vertical and after all the bars for
            // Horizontal. This places its series before or after the key and row series in add
            // order.
            if (Orientation == Orientation.Vertical)
            {
                AddValueLabelLegend();
            }

            // Separate keys so we can ignore a legend about the colour generator.
            if (MosaicPlot.ColourBy == MosaicPlot.ColourBys.Value)
            {
                // Horizontal walks the key upward from Lower; Vertical walks downward from Upper.
                // Each step rounds to a multiple of ValueKeyStep so sums cannot drift, and the
                // loop ends once the value leaves the range: Lower -2, Upper 2 and step 1 give -2,
                // -1, 0, 1, 2.
                int direction = Orientation == Orientation.Horizontal ? 1 : -1;
                double value = direction < 0 ? MosaicPlot.ValueRange.Upper : MosaicPlot.ValueRange.Lower;
                while (value >= MosaicPlot.ValueRange.Lower
                       && value <= MosaicPlot.ValueRange.Upper)
                {
                    // Zero is labelled "   0", negatives "≤ v" and positives " ≥ v". Each key
                    // entry is a legend-only series with a solid fill in that value's cell colour.
                    Add(new BarSeries(
                            legendIndent + string.Format(value == 0 ? "   0" : (value < 0 ? "≤ {0}" : " ≥ {0}"), value),
                            1,
                            0,
                            -1)
                        {
                            Type = Orientation == Orientation.Horizontal ? XlChartType.xlColumnStacked : XlChartType.xlBarStacked,
                            LineStyle = LineStyle.None,
                            FillStyle = new FillStyle
                            {
                                Color = MosaicPlot.GetCellColour(value),
                                Fill = FillStyles.Solid
                            },
                            ShowInLegend = true,
                            RemoveIfUnused = false,
                        });

                    value = Maths.RoundNearest(value + (direction * MosaicPlot.ValueKeyStep), MosaicPlot.ValueKeyStep);
                }
            }

            // This is the total number of slots each row spans.
            var max = (int) MosaicPlot.XAxis.Scale.Max;
            foreach (var row in MosaicPlot.IterateRows())
            {
                // isLow is set through the out parameter of GetFillColor and later suppresses
                // labels for this row.
                int progress = 0;
                bool isLow;

                BarSeries barSeries = Add(new BarSeries(
                        i + MosaicPlot.ContingencyTable.Row(row).ToString(),
                        1,
                        0,
                        -1)
                    {
                        Type = Orientation == Orientation.Horizontal ? XlChartType.xlColumnStacked : XlChartType.xlBarStacked,
                        LineStyle = LineStyle.None,
                        FillStyle = PlotStyle.Current.FrequencyPlot.Fill.For(
                            PlotStyle.GetFillColor(
                                MosaicPlot.ContingencyTable.RowTotals.Totals.Dimension, row, PlotStyle.Current.FillNoneColor, out isLow)),
                        ShowInLegend = false
                    });

                // A row with N of zero still gets a series but no bars.
                if (MosaicPlot.ContingencyTable.Row(row).N > 0)
                {
                    int columnsLeft = columns;
                    foreach (var column in MosaicPlot.IterateColumns())
                    {
                        var proportionOfColumn = (double) MosaicPlot.ContingencyTable[row, column].ProportionOfColumn;
                        columnsLeft--;

                        // Adjust for rounding errors at end.
                        var length2 = columnsLeft == 0
                                          ? max - progress
                                          : (int) Maths.RoundUp(MosaicPlot.ContingencyTable.Column(column).ProportionOfTotal * 100);

                        var fromX = progress;

                        // When colouring by value, each bar gets its own solid fill from the cell
                        // value and overrides the row series fill. A null fillStyle leaves the row
                        // fill unchanged.
                        FillStyle fillStyle = MosaicPlot.ColourBy == MosaicPlot.ColourBys.Value
                                                  ? new FillStyle
                                                  {
                                                      Color = MosaicPlot.GetCellColour(MosaicPlot.GetCellValue(row, column)),
                                                      Fill = FillStyles.Solid
                                                  }
                                                  : null;

                        // add
                        var value = proportionOfColumn*a;

                        for (int i1 = 0; i1 < length2; i1++)
                        {
                            BarSeries.Bar bar = barSeries.AddBar(progress++, value);
                            if (fillStyle != null)
                            {
                                bar.FillStyle = fillStyle;
                            }
                        }

                        // intersect for x axis search
                        var intersect = Orientation == Orientation.Horizontal
                                            ? Maths.Sum(
                                                CollectionHelpers.For(row, rows),
                                                j => (double) MosaicPlot.ContingencyTable[j, column].ProportionOfColumn)
                                            : Maths.Sum(
                                                CollectionHelpers.For(0, row + 1),
                                                j => (double) MosaicPlot.ContingencyTable[j, column].ProportionOfColumn);

                        // intersect is a cumulative column proportion: Horizontal sums this row
                        // through the last row, and Vertical sums rows 0 through this row. With
                        // proportions 0.2, 0.5 and 0.3, Vertical row 1 gives 0.7. The separator is
                        // skipped at 0 and 1, where it would lie on the frame.
                        if (intersect > 0 && intersect < 1)
                        {
                            blockOutline.DrawLine(fromX, intersect*a, progress, intersect*a);
                        }

                        // Draw outline for row series
                        if (row == 0 && progress > 0 && progress < max)
                        {
                            // Lines between column blocks are drawn only while handling row 0, so
                            // each line appears once, and never at either edge of the chart.
                            blockOutline.DrawLine(progress, 0, progress, a);
                        }

                        // evaluate labels
                        if (MosaicPlot.ShowDataLabels && length2 > 0.03*max && proportionOfColumn > 0.03 && !isLow)
                        {
                            // A label needs a block wider than 3% of the slots, a proportion above
                            // 3%, and a row fill not flagged low. It sits at the block's
                            // horizontal centre and at intersect minus half the proportion: 0.7 -
                            // 0.5/2 = 0.45.
                            XYSeries.XYPoint point = values.AddPoint((progress + fromX)/2.0, (intersect - (proportionOfColumn/2))*a, -1);
                            point.Label = MosaicPlot.DataLabel(proportionOfColumn);
                        }
                    }
                }
            }

            if (Orientation == Orientation.Horizontal)
            {
                AddValueLabelLegend();
            }

            // Horizontal puts the custom X axis on top; Vertical puts the custom Y axis on top.
            if (Orientation == Orientation.Horizontal)
            {
                OutputXCustomAxisTop(MosaicPlot.XAxis);
                OutputYCustomAxis(MosaicPlot.YAxis);
            }
            else
            {
                OutputXCustomAxis(MosaicPlot.XAxis, topAxis: false);
                OutputYCustomAxisTop(MosaicPlot.YAxis);
            }
        }

        /// <summary>
        /// Adds a series named LabelValues that serves only as a legend heading, and does so only
        /// when colouring by value.
        /// </summary>
        private void AddValueLabelLegend()
        {
            if (MosaicPlot.ColourBy == MosaicPlot.ColourBys.Value)
            {
                Add(new BarSeries(MosaicPlot.LabelValues, 1, 0, -1)
                {
                    ShowInLegend = true,
                    RemoveIfUnused = false,
                    Type = Orientation == Orientation.Horizontal ? XlChartType.xlColumnStacked : XlChartType.xlBarStacked,
                });
            }
        }

        /// <summary>
        /// The secondary Y axis copies the plot's Y settings and is then hidden; the secondary X
        /// axis is only hidden.
        /// </summary>
        public override void RenderAxes(CellPlot cellPlot)
        {
            SetAxis(XAxis, MosaicPlot.XAxis, XlAxisCrosses.xlAxisCrossesAutomatic, true);
            SetAxis(YAxis, MosaicPlot.YAxis, XlAxisCrosses.xlAxisCrossesAutomatic, true);

            SetAxis(YSecondaryAxis, MosaicPlot.YAxis, XlAxisCrosses.xlAxisCrossesAutomatic, true);
            YSecondaryAxis.Hide();

            XSecondaryAxis.Hide();
        }
    }
}
