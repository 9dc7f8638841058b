namespace IxmeRa.Analyses
{
    /// <summary>
    /// A controller restored from an older format that is replaced by its converted form on
    /// restore.
    /// </summary>
    public interface IAnalysisControllerConversion
    {
        AnalysisController Convert();
    }
}
