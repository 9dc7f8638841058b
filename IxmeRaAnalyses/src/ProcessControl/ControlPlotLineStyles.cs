/*
 * Enumerates how a control chart draws its series, with alias names that share a main member's
 * value.
 */
namespace IxmeRa.Analyses.ProcessControl
{
    public enum ControlPlotLineStyles
    {
        Points,
        Lines,
        PointsAndLines,
        Simple,
        Velocity,
        Velocity3d,
        Dotted,
        Dashed,
        Solid,
        /// <summary>
        /// Point, Line and the three point-with-line spellings are aliases; Default draws points
        /// joined by lines.
        /// </summary>
        Point = Points,
        Line = Lines,
        PointsWithLine = PointsAndLines,
        PointWithLine = PointsAndLines,
        PointAndLine = PointsAndLines,
        Default = PointsAndLines,
    }
}
