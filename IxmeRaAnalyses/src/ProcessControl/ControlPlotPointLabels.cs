/*
 * Enumerates how a control chart labels its points; IndexNumber equals Index.
 */
namespace IxmeRa.Analyses.ProcessControl
{
    public enum ControlPlotPointLabels
    {
        Index,
        Identifier,
        YearQuarter,
        Count,
        None,
        IndexNumber = Index,
    }
}
