namespace IxmeRa.AddinChecks {
  using System;
  using System.IO;
  using System.Runtime.InteropServices;
  using System.Text;

  public static class PathUtil {
    [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
    private static extern int GetLongPathName(string shortPath, StringBuilder longPath, int buffer);

    /// <summary>Returns the existing directory (trimmed of trailing separators), or null if not found.</summary>
    public static string ExistingDir(string path) {
      if (string.IsNullOrEmpty(path)) {
        return null;
      }
      try {
        // Only the platform separator is trimmed, so "C:\Tools\" becomes "C:\Tools"; a trailing
        // '/' is kept.
        path = path.Trim().TrimEnd(Path.DirectorySeparatorChar);
        return Directory.Exists(path) ? path : null;
      } catch {
        return null;
      }
    }

    public static bool SamePath(string a, string b) {
      // GetFullPath throws on null or invalid input; this method does not catch it, unlike
      // SameFilePath.
      return string.Equals(
        Path.GetFullPath(a).TrimEnd(Path.DirectorySeparatorChar),
        Path.GetFullPath(b).TrimEnd(Path.DirectorySeparatorChar),
        StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>"32-bit"/"64-bit" for a numeric bitness, "unknown" if null.</summary>
    public static string FormatBits(int? bits) {
      return bits == null ? "unknown" : bits.Value + "-bit";
    }

    /// <summary>Machine bitness of a PE file (32/64), or null if it cannot be determined.</summary>
    public static int? GetPeBitness(string path) {
      int? bits;
      string reason;
      TryGetPeBitness(path, out bits, out reason);
      return bits;
    }

    /// <summary>Like <see cref="GetPeBitness"/>, but explains a null result (missing file vs not a PE).</summary>
    public static bool TryGetPeBitness(string path, out int? bits, out string reason) {
      bits = null;
      reason = null;
      if (string.IsNullOrEmpty(path) || !File.Exists(path)) {
        reason = "file not found";
        return false;
      }
      try {
        using (FileStream stream = File.OpenRead(path))
        using (BinaryReader reader = new BinaryReader(stream)) {
          if (reader.ReadUInt16() != 0x5A4D) { // MZ
            reason = "not an MZ executable";
            return false;
          }
          // Offset 0x3C of the DOS header holds the file offset of the PE header.
          stream.Seek(0x3C, SeekOrigin.Begin);
          int peOffset = reader.ReadInt32();
          stream.Seek(peOffset, SeekOrigin.Begin);
          if (reader.ReadUInt32() != 0x00004550) { // PE\0\0
            reason = "no PE signature";
            return false;
          }
          // The machine field follows directly after the 4-byte PE signature.
          ushort machine = reader.ReadUInt16();
          if (machine == 0x8664 /*AMD64*/) {
            bits = 64;
            return true;
          }
          if (machine == 0x014C /*i386*/) {
            bits = 32;
            return true;
          }
          // Machine types other than AMD64 and i386 return false with the hex value, e.g.
          // "0xAA64".
          reason = string.Format("unrecognised PE machine type 0x{0:X4}", machine);
          return false;
        }
      } catch (Exception ex) {
        // Truncated files or a bad PE offset end here, with the exception type kept in the reason.
        reason = ex.GetType().Name + ": " + ex.Message;
        return false;
      }
    }

    /// <summary>Convert a COM CodeBase value (often a file:// URI) to a filesystem path.</summary>
    public static string FromCodeBase(string codeBase) {
      // Throws on a null codeBase.
      string path = codeBase.Trim();
      if (path.StartsWith("file:///", StringComparison.OrdinalIgnoreCase)) {
        path = path.Substring(8);
      } else if (path.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) {
        path = path.Substring(7);
      }
      // Unescaping turns "%20" into spaces; forward slashes become the platform separator.
      path = Uri.UnescapeDataString(path).Replace('/', Path.DirectorySeparatorChar);
      return path;
    }

    /// <summary>Compare paths ignoring case and 8.3 short/long name differences.</summary>
    public static bool SameFilePath(string a, string b) {
      try {
        return string.Equals(
          NormalizePath(a),
          NormalizePath(b),
          StringComparison.OrdinalIgnoreCase);
      } catch {
        return false;
      }
    }

    public static string NormalizePath(string path) {
      // Quotes and environment variables are removed before GetFullPath, e.g. "\"%TEMP%\\a.dll\"".
      path = Path.GetFullPath(Environment.ExpandEnvironmentVariables(path.Trim().Trim('"')));
      StringBuilder sb = new StringBuilder(520);
      // GetLongPathName returns 0 on failure, such as a missing file, so the expanded path is used
      // unchanged; a result longer than the buffer also leaves it unchanged.
      try {
        if (GetLongPathName(path, sb, sb.Capacity) > 0) {
          path = sb.ToString();
        }
      } catch (EntryPointNotFoundException) {
        // Mono outside Windows has no GetLongPathName, and no 8.3 names to expand.
      } catch (DllNotFoundException) {
      }
      return path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
    }
  }
}
