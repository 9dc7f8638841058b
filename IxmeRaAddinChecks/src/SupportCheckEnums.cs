// Left out of the build: CheckSeverity is built from Report.cs, SessionKind from Log.cs.
namespace IxmeRa.AddinChecks {
  /// <summary>
  /// Fixed marks a finding that was repaired during the run, as opposed to only reported.
  /// </summary>
  public enum CheckSeverity {
    Info,
    Warning,
    Error,
    Fixed,
  }

  /// <summary>What launched the run.</summary>
  public enum SessionKind {
    AddIn,
    Loader,
    Utility,
    Launcher,
    Check,
    TroubleShooter,
  }
}
