namespace IxmeRa.AddinChecks {
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.IO;
  using System.Text;

  /// <summary>
  /// Appends a timestamped session block to Ixmera.log in the system temp folder. Best-effort; it never throws.
  /// </summary>
  public static class SessionLog {
    public static string LogPath {
      get { return Path.Combine(Path.GetTempPath(), "Ixmera.log"); }
    }

    public static void Append(string tool, string version, string directory, IEnumerable<string> lines) {
      Append(LogPath, tool, version, directory, lines);
    }

    /// <summary>Overload taking an explicit path so another file can be targeted.</summary>
    public static void Append(string path, string tool, string version, string directory, IEnumerable<string> lines) {
      try {
        // FileShare.ReadWrite lets several processes append to the same log at once.
        using (FileStream stream = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
        using (StreamWriter writer = new StreamWriter(stream, Encoding.Unicode)) {
          // en-GB is fixed so the header date has the same form on every machine, e.g. "5-Mar-2024
          // 14:07".
          writer.WriteLine("Start log {0}", DateTime.Now.ToString("d-MMM-yyyy HH:mm", CultureInfo.GetCultureInfo("en-GB")));
          writer.WriteLine("{0} {1}", tool, version);
          writer.WriteLine(directory ?? "");
          foreach (string line in lines) {
            // Line endings are normalised to CRLF; a null line becomes an empty line.
            writer.WriteLine((line ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n"));
          }
        }
      } catch {
        // Logging is best-effort diagnostics; never let it break the caller.
      }
    }
  }
}
