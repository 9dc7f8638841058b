/*
 * Draws a mosaic plot of a contingency table as stacked bars in an Excel chart. The x extent, the
 * truncated x axis scale maximum, is cut into unit-wide bar positions. Each column takes a run of
 * positions sized by its share of the total. Each row is a stacked series whose bar heights are
 * that cell's proportion of its column, so a column's stack reaches 1. One thin white XY series
 * draws the cell boundaries and a second XY series holds centred data labels. When colouring by
 * value, legend swatches are added for keys stepped across ValueRange, and each cell's bars take
 * its value's colour.
 */
namespace IxmeRa.Excel
{
  using IxmeRa.Charts;
  using IxmeRa.Core.Plot;
  using IxmeRa.XML;
  using Stdlib.Numerical;
  using System;
  using System.Drawing;
  using System.Linq;
  using Microsoft.Office.Interop.Excel;
  using IxmeRa.Stdlib.Collections;
  using Common.Report.Chart;
  using Charts.Plot;
  using Core;

  [ExcelPlotRendererAttribute(typeof(MosaicPlot))]
  public class MosaicPlotRenderer : ExcelPlotRenderer
  {
    public readonly MosaicPlot MosaicPlot;

    public MosaicPlotRenderer(Microsoft.Office.Interop.Excel.Chart chart, MosaicPlot mosaicPlot)
      : base(chart, mosaicPlot)
    {
      this.MosaicPlot = mosaicPlot;
    }

    public override void Render()
    {
      // The bar orientation is the opposite of the split direction.
      this.Orientation = this.MosaicPlot.SplitDirection == Orientation.Horizontal ? Orientation.Vertical : Orientation.Horizontal;
      // Scales every height; a full column stack is 1.
      const double percentage = 1;
      int columns = this.MosaicPlot.ContingencyTable.Columns;
      int rows = this.MosaicPlot.ContingencyTable.Rows;
      string labelYIndent = !string.IsNullOrEmpty(this.MosaicPlot.LabelY) ? legendIndent : "";

      XYSeries splits = this.Add(new XYSeries("", false) { LineStyle = LineStyle.ThinWhite });
      XYSeries labels = this.Add(new XYSeries("", false) { ShowDataLabels = true, DataLabelPosition = LabelPositions.Bottom, DataLabelStyle = PlotStyle.Current.Labels.For(Color.White), RemoveIfUnused = true });
      if (this.Orientation == Orientation.Vertical)
      {
        this.AddValueLabelLegend();
      }
      if (this.MosaicPlot.ColourBy == MosaicPlot.ColourBys.Value)
      {
        // Keys ascend from the lower bound for Horizontal and descend from the upper bound for
        // Vertical, each step rounded to the nearest multiple of ValueKeyStep, until a key leaves
        // the range. A range of -2..2 with step 1 ascending gives -2, -1, 0, 1 and 2, labelled "≤
        // -2", "≤ -1", "0", "≥ 1" and "≥ 2".
        int dir = this.Orientation == Orientation.Horizontal ? 1 : -1;
        double StartKeys;
        for (StartKeys = dir >= 0 ? this.MosaicPlot.ValueRange.Lower : this.MosaicPlot.ValueRange.Upper; StartKeys >= this.MosaicPlot.ValueRange.Lower && StartKeys <= this.MosaicPlot.ValueRange.Upper; StartKeys = Maths.RoundNearest(StartKeys + (dir * this.MosaicPlot.ValueKeyStep), this.MosaicPlot.ValueKeyStep))
        {
          this.Add(new BarSeries(this.legendIndent + String.Format(StartKeys == 0 ? "   0" : StartKeys < 0 ? "≤ {0}" : " ≥ {0}", StartKeys), 1, 0)
          {
            Type = this.Orientation == Orientation.Horizontal ? XlChartType.xlColumnStacked : XlChartType.xlBarStacked,
            LineStyle = LineStyle.None,
            FillStyle = new FillStyle { Color = this.MosaicPlot.GetCellColour(StartKeys), Fill = FillStyles.Solid },
            ShowInLegend = true,
            RemoveIfUnused = false
          });
        }
      }
      // The truncated scale maximum is the total number of bar positions shared by all columns.
      int maxLabelWidth = (int)this.MosaicPlot.XAxis.Scale.Max;

      foreach (int row in this.MosaicPlot.IterateRows())
      {
        // The next bar position; it is reset for each row, so every row's series covers the same
        // positions.
        int ySplit = 0;
        BarSeries rowSeries = this.Add(new BarSeries(labelYIndent + this.MosaicPlot.ContingencyTable.Row(row).ToString(), 1, 0)
        {
          Type = this.Orientation == Orientation.Horizontal ? XlChartType.xlColumnStacked : XlChartType.xlBarStacked,
          LineStyle = LineStyle.None,
          FillStyle = PlotStyle.Current.FrequencyPlot.Fill.For(ExcelPlotRenderer.GetFillColor(this.MosaicPlot.ContingencyTable.RowTotals.Totals.Dimension, row, PlotStyle.Current.FillNoneColor, out bool hidden)),
          ShowInLegend = false
        });
        ContingencyTableModel.MarginalTotal rowTotal = this.MosaicPlot.ContingencyTable.Row(row);
        // A row with a zero total still gets its series but adds no bars, no splits and no labels.
        if (rowTotal.N > 0)
        {
          int remainingSplits = columns;
          foreach (int column in this.MosaicPlot.IterateColumns())
          {
            ContingencyTableModel.Cell cellProportion = this.MosaicPlot.ContingencyTable[row, column].ProportionOfColumn;
            --remainingSplits;
            // The last column takes whatever positions remain, so rounding up cannot overrun the
            // width. With 100 positions and column shares 0.333, 0.333 and 0.334, the widths are
            // 34, 34 and then 100 - 68 = 32.
            int barSplits = remainingSplits == 0 ? (maxLabelWidth - ySplit) : (int)Maths.RoundUp(this.MosaicPlot.ContingencyTable.Column(column).ProportionOfTotal * 100);
            int thisStart = ySplit;
            FillStyle fs = this.MosaicPlot.ColourBy == MosaicPlot.ColourBys.Value ? new FillStyle { Color = this.MosaicPlot.GetCellColour(this.MosaicPlot.GetCellValue(row, column)), Fill = FillStyles.Solid } : null;
            // Returns row j's proportion of this column, summed below to find where the cell's
            // stack ends.
            Maths.FnGetValue<int> fnValue = delegate (int j)
            {
              return this.MosaicPlot.ContingencyTable[j, column].ProportionOfColumn;
            };
            double cellProp = (double)cellProportion;
            for (int k = 0; k < barSplits; k++)
            {
              BarSeries.Bar bar = rowSeries.AddBar(ySplit++, cellProp * percentage);
              if (fs != null)
              {
                bar.FillStyle = fs;
              }
            }
            // The sum covers rows row..rows-1 when Horizontal and rows 0..row when Vertical. For
            // Vertical, with column proportions 0.2, 0.5 and 0.3, row 1 gives 0.2 + 0.5 = 0.7.
            double fullStart = Maths.Sum(this.Orientation == Orientation.Horizontal ? CollectionHelpers.For(row, rows) : CollectionHelpers.For(0, row + 1), fnValue);
            // The horizontal boundary across the cell's bars is skipped at 0 and 1.
            if (fullStart > 0 && fullStart < 1)
            {
              splits.DrawLine(thisStart, fullStart * percentage, ySplit, fullStart * percentage);
            }
            // Vertical column boundaries are drawn once, during the first row, skipping both outer
            // edges.
            if (row == 0 && ySplit > 0 && ySplit < maxLabelWidth)
            {
              splits.DrawLine(ySplit, 0, ySplit, percentage);
            }
            // A label needs a cell wider than 3% of the positions, a proportion above 0.03 and a
            // visible row colour. It sits at the cell's horizontal middle and at its vertical
            // middle, fullStart minus half the proportion.
            if (this.MosaicPlot.ShowDataLabels && barSplits > (0.03 * maxLabelWidth) && (double)cellProportion > 0.03 && !hidden)
            {
              labels.AddPoint((ySplit + thisStart) / 2d, (fullStart - ((double)cellProportion / 2)) * percentage).Label = this.MosaicPlot.DataLabel((double)cellProportion);
            }
          }
        }
      }
      // For Horizontal the value legend title follows the keys; for Vertical it was added before
      // them.
      if (this.Orientation == Orientation.Horizontal)
      {
        this.AddValueLabelLegend();
      }
      if (this.Orientation == Orientation.Horizontal)
      {
        this.OutputXCustomAxisTop(this.MosaicPlot.XAxis);
        this.OutputYCustomAxis(this.MosaicPlot.YAxis);
      }
      else
      {
        this.OutputXCustomAxis(this.MosaicPlot.XAxis);
        this.OutputYCustomAxisTop(this.MosaicPlot.YAxis);
      }
    }

    private void AddValueLabelLegend()
    {
      if (this.MosaicPlot.ColourBy == MosaicPlot.ColourBys.Value)
      {
        // An empty bar series kept even unused, so LabelValues appears as the legend title for the
        // value keys.
        this.Add(new BarSeries(this.MosaicPlot.LabelValues, 1, 0)
        {
          ShowInLegend = true,
          RemoveIfUnused = false
        });
      }
    }

    public override void RenderAxes(CellPlot cellPlot)
    {
      this.SetAxis(this.XAxis, this.MosaicPlot.XAxis, XlAxisCrosses.xlAxisCrossesAutomatic);
      this.SetAxis(this.YAxis, this.MosaicPlot.YAxis, XlAxisCrosses.xlAxisCrossesAutomatic);
      // The secondary y axis gets the same settings as the primary y axis before both secondary
      // axes are hidden.
      this.SetAxis(this.YSecondaryAxis, this.MosaicPlot.YAxis, XlAxisCrosses.xlAxisCrossesAutomatic);
      this.YSecondaryAxis.Hide();
      this.XSecondaryAxis.Hide();
    }
  }
}
