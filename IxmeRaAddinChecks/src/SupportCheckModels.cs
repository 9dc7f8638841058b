/*
 * Sinks the checks write to: ICheckReport gathers coded findings with a severity, and ICheckLog
 * takes plain diagnostic lines.
 */
namespace IxmeRa.AddinChecks {
  using Microsoft.Win32;

  public interface ICheckReport {
    void Add(CheckSeverity severity, string code, string title, string detail);
    void Fixed(string code, string title, string detail);
  }

  /// <summary>Sink for plain diagnostic lines.</summary>
  public interface ICheckLog {
    void WriteLine(string text);
    void WriteLine(string format, params object[] args);
  }
}
