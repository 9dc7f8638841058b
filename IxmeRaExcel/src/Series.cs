/*
 * Wraps an Excel chart series, running each interop access inside a using scope from LCID.Set().
 * Values can be bound to worksheet ranges or passed as arrays of doubles. Gap width is read and
 * written on the series' parent chart group. Axis-group changes go through
 * ExcelAddin.ExcelExtensions when Application.UseOptimisedNativeCalls is set. FixFillFor2007
 * switches the chart type for a moment to recolour the fill, then restores it.
 */
using System.Collections.Generic;
using System.Reflection;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using Microsoft.Office.Interop.Excel;

namespace IxmeRa.Excel
{
    public class Series
    {
        private readonly Microsoft.Office.Interop.Excel.Series _series;

        public Series(Microsoft.Office.Interop.Excel.Series series)
        {
            _series = series;
        }

        public string Name
        {
            get
            {
                using (LCID.Set())
                    return _series.Name;
            }
            // The leading space stops Excel from taking a name such as "=Total" as a formula, so
            // it is stored as " =Total"; null and other strings pass through unchanged.
            set
            {
                using (LCID.Set())
                    if (value != null && value.StartsWith("="))
                        _series.Name = " " + value;
                    else
                        _series.Name = value;
            }
        }

        public XlChartType Type
        {
            get
            {
                using (LCID.Set())
                    return _series.ChartType;
            }
            set
            {
                using (LCID.Set())
                    _series.ChartType = value;
            }
        }

        public XlAxisGroup Group
        {
            get
            {
                using (LCID.Set())
                    return _series.AxisGroup;
            }
            // The native path runs outside the LCID.Set() scope that the COM path uses.
            set
            {
                if (Application.UseOptimisedNativeCalls)
                    ExcelAddin.ExcelExtensions.SetSeriesAxisGroup(_series, value);
                else
                    using (LCID.Set())
                        _series.AxisGroup = value;
            }
        }

        /// <summary>
        /// Gap width belongs to the ChartGroup that is the series' parent, so setting it changes
        /// every series in that group.
        /// </summary>
        public int BarGap
        {
            get
            {
                using (LCID.Set())
                    return ChartGroup.GapWidth;
            }
            set
            {
                using (LCID.Set())
                    ChartGroup.GapWidth = value;
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the series' Parent is not a ChartGroup.
        /// </summary>
        private ChartGroup ChartGroup
        {
            get
            {
                using (LCID.Set())
                    return (ChartGroup) _series.Parent;
            }
        }

        public object XValues
        {
            get
            {
                using (LCID.Set())
                    return _series.XValues;
            }
            set
            {
                using (LCID.Set())
                    _series.XValues = value;
            }
        }

        public object YValues
        {
            get
            {
                using (LCID.Set())
                    return _series.Values;
            }
            set
            {
                using (LCID.Set())
                    _series.Values = value;
            }
        }

        /// <summary>
        /// Passes the ranges' COM objects, so the series refers to the cells; X values are set
        /// before Y values.
        /// </summary>
        public void SetValues(Range rgX, Range rgY)
        {
            using (LCID.Set())
            {
                XValues = rgX.COMObject;
                YValues = rgY.COMObject;
            }
        }

        public void SetValues(Range rgY)
        {
            using (LCID.Set())
                YValues = rgY.COMObject;
        }

        /// <summary>
        /// The values are passed as arrays rather than ranges, so the series holds constants with
        /// no link to worksheet cells.
        /// </summary>
        public void SetValues(IEnumerable<double> x, IEnumerable<double> y)
        {
            using (LCID.Set())
            {
                XValues = x.ToArray();
                YValues = y.ToArray();
            }
        }

        /// <summary>
        /// Only an explicit false from Excel counts as failure; null or any non-bool result returns
        /// true.
        /// </summary>
        public bool Delete()
        {
            using (LCID.Set())
            {
                object o = _series.Delete();
                return !(o is bool) || (bool) o;
            }
        }

        /// <summary>
        /// The index goes straight to Points, so the first point is Point(1).
        /// </summary>
        public Point Point(int i)
        {
            using (LCID.Set())
                return (Point) _series.Points(i);
        }

        public Microsoft.Office.Interop.Excel.Series COMObject
        {
            get { return _series; }
        }

        public bool Smooth
        {
            get
            {
                using (LCID.Set())
                    return _series.Smooth;
            }
            set
            {
                using (LCID.Set())
                    _series.Smooth = value;
            }
        }

        public void FixFillFor2007()
        {
            // This is necessary to undo a cock-up by Excel 2007. Trend lines have a high degree of transparency.
            using (LCID.Set())
            {
                // The original type is kept so it can be restored after the temporary switch
                // below.
                XlChartType t = _series.ChartType;
                // Changing the chart type is the minimal change that will alter
                // the appearance of the series. Unfortunately, this causes the trendline
                // to be reset, which we must restore immediately.
                _series.ChartType = XlChartType.xlColumnClustered;
                FillFormat fillFormat = _series.Format.Fill;
                // Recolour the trendline.
                fillFormat.Solid();
                // An RGB value of 0 is black, and a Transparency of 0.5 makes the fill half
                // transparent.
                fillFormat.ForeColor.RGB = 0;
                fillFormat.Transparency = 0.5f;
                // Restore the chart type.
                _series.ChartType = t;
            }
        }

        /// <summary>
        /// Missing.Value fills the nine remaining optional arguments so that Excel applies its
        /// defaults.
        /// </summary>
        public void ApplyDataLabels(XlDataLabelsType xlDataLabelsShowLabel)
        {
            using (LCID.Set())
                _series.ApplyDataLabels(xlDataLabelsShowLabel, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
        }

        /// <summary>
        /// Passing Missing.Value as the index returns the whole DataLabels collection rather than a
        /// single label.
        /// </summary>
        public DataLabels DataLabels()
        {
            using (LCID.Set())
                return (DataLabels) _series.DataLabels(Missing.Value);
        }
    }
}
