/*
 * Wraps one Excel chart series, running each COM property access inside an LCID.Set() scope
 * disposed after the call. Values can be bound to worksheet ranges or set from number lists. Gap
 * width and overlap are read and written on the chart group the series belongs to rather than on
 * the series itself. The axis group setter can bypass COM through ExcelExtensions, and
 * FixFillFor2007 briefly changes the chart type to set a fill.
 */
using System.Collections.Generic;
using IxmeRa.Stdlib.Collections;
using Microsoft.Office.Interop.Excel;

namespace IxmeRa.ExcelAddin.Excel 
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
            get { using (LCID.Set()) { return _series.Name; } }
            // A name starting with "=" gets a leading space, so "=Total" is stored as " =Total"
            // and Excel keeps it as text instead of reading it as a reference; null passes through
            // unchanged.
            set { using (LCID.Set()) { _series.Name = value != null && value.StartsWith("=") ? " " + value : value; } }
        }

        public XlChartType Type
        {
            get { using (LCID.Set()) { return _series.ChartType; } }
            set { using (LCID.Set()) { _series.ChartType = value; } }
        }

        public XlAxisGroup Group
        {
            get { using (LCID.Set()) { return _series.AxisGroup; } }
            set 
            { 
                // With Application.UseOptimisedNativeCalls on, ExcelExtensions sets the axis group
                // and the method returns before the LCID.Set() scope; the getter always reads the
                // COM property.
                if (Application.UseOptimisedNativeCalls)
                {
                    ExcelExtensions.SetSeriesAxisGroup(_series, value);
                    return;
                }
                using (LCID.Set()) 
                { 
                    _series.AxisGroup = value; 
                } 
            }
        }

        /// <summary>
        /// Gap width belongs to the chart group, so changing it here also changes every other
        /// series in the same group; Overlap below works the same way.
        /// </summary>
        public int BarGap 
        { 
            get { using (LCID.Set()) { return ChartGroup.GapWidth; } } 
            set { using (LCID.Set()) { ChartGroup.GapWidth = value; } } 
        }

        public int Overlap 
        { 
            get { using (LCID.Set()) { return ChartGroup.Overlap; } } 
            set { using (LCID.Set()) { ChartGroup.Overlap = value; } } 
        }

        private Microsoft.Office.Interop.Excel.ChartGroup ChartGroup
        {
            // The cast throws InvalidCastException if the series parent is not a ChartGroup.
            get { using (LCID.Set()) { return (Microsoft.Office.Interop.Excel.ChartGroup)_series.Parent; } }
        }

        public object XValues
        {
            get { using (LCID.Set()) { return _series.XValues; } }
            set { using (LCID.Set()) { _series.XValues = value; } }
        }

        public object YValues
        {
            get { using (LCID.Set()) { return _series.Values; } }
            set { using (LCID.Set()) { _series.Values = value; } }
        }

        public void SetValues(Range rgX, Range rgY)
        {
            using (LCID.Set())
            {
                // Passing the underlying COM range links the series to those cells rather than
                // copying their values.
                XValues = rgX.COMObject;
                YValues = rgY.COMObject;
            }
        }

        public void SetValues(Range rgY)
        {
            using (LCID.Set())
            {
                YValues = rgY.COMObject;
            }
        }

        public void SetValues(IEnumerable<double> x, IEnumerable<double> y)
        {
            using (LCID.Set())
            {
                // Copied into arrays, so the series holds literal numbers with no link to
                // worksheet cells.
                XValues = CollectionHelpers.ToArray(x);
                YValues = CollectionHelpers.ToArray(y);
            }
        }

        /// <summary>
        ///     Delete the series.  Returns <code>true</code> if series was deleted.
        /// </summary>
        public bool Delete()
        {
            using (LCID.Set())
            {
                object result = _series.Delete();
                // Excel's Delete returns an object; a bool is passed through, and any other result
                // counts as a successful delete.
                return (result is bool) ? (bool) result : true;
            }
        }

        public Microsoft.Office.Interop.Excel.Point Point(int i) 
        {
            using (LCID.Set()) { return (Microsoft.Office.Interop.Excel.Point)_series.Points(i); } 
        }

        public Microsoft.Office.Interop.Excel.Series COMObject { get { return _series; } }

        public bool Smooth 
        {
            get { using (LCID.Set()) { return _series.Smooth; } }
            set { using (LCID.Set()) { _series.Smooth = value; } }
        }

        public void FixFillFor2007() 
        {
            using (LCID.Set())
            {
                // The original type is saved here and restored last, so the caller's chart type is
                // unchanged once the fill is set while the series is a clustered column.
                XlChartType type = _series.ChartType;
                _series.ChartType = XlChartType.xlColumnClustered;

                FillFormat fill = _series.Format.Fill;
                fill.Solid();
                // RGB 0 is black, and Transparency .5 makes the fill half transparent.
                fill.ForeColor.RGB = 0;
                fill.Transparency = .5f;

                _series.ChartType = type;
            }
        }

        public void ApplyDataLabels(XlDataLabelsType xlDataLabelsShowLabel)
        {
            using (LCID.Set())
            {
                _series.ApplyDataLabels(xlDataLabelsShowLabel);
            }
        }

        public Microsoft.Office.Interop.Excel.DataLabels DataLabels()
        {
            using (LCID.Set())
            {
                return (Microsoft.Office.Interop.Excel.DataLabels)_series.DataLabels();
            }
        }
    }
}
