/*
 * Finds the InprocServer32 registration of one COM class in a chosen registry view and compares
 * its DLL with a given path. FindInUse tries HKCU before HKLM and keeps the first key that exists.
 * FindOtherBuild builds on that result, so an HKLM entry is never seen while an HKCU key exists.
 */
namespace IxmeRa.AddinChecks {
  using System;
  using Microsoft.Win32;

  public static class TaskPaneRegistration {
    public sealed class Registration {
      public RegistryHive Hive;
      public RegistryView View;
      public string Key;
      public string Server;
      public string CodeBase;

      /// <summary>
      /// For HKCU, Registry64, Server "C:\a.dll" and no CodeBase, this gives "HKCU Registry64
      /// &lt;key&gt;: C:\a.dll". Any hive other than CurrentUser prints as HKLM.
      /// </summary>
      public string Describe() {
        return string.Format("{0} {1} {2}: {3}{4}",
          Hive == RegistryHive.CurrentUser ? "HKCU" : "HKLM",
          View,
          Key,
          string.IsNullOrEmpty(Server) ? "(no DLL)" : Server,
          string.IsNullOrEmpty(CodeBase) ? "" : "; CodeBase=" + CodeBase);
      }
    }

    /// <summary>InprocServer32 of the Ixmera task pane COM class (HKCU, then HKLM, in the given view).</summary>
    public static Registration FindInUse(IRegistry registry, RegistryView view) {
      if (registry == null) {
        throw new ArgumentNullException("registry");
      }
      string key = "Software\\Classes\\CLSID\\{5E1A5957-ED7B-423b-9B02-F2084CE34F99}\\InprocServer32";
      return Read(registry, RegistryHive.CurrentUser, view, key)
        ?? Read(registry, RegistryHive.LocalMachine, view, key);
    }

    /// <summary>
    /// Task pane class pointing at a different loader DLL than runningLoaderPath. Null when only this build
    /// (or nothing) is registered.
    /// </summary>
    public static Registration FindOtherBuild(IRegistry registry, RegistryView view, string runningLoaderPath) {
      Registration winner = FindInUse(registry, view);
      // Without a server path or a running path to compare, it returns null instead of reporting a
      // mismatch.
      if (winner == null || string.IsNullOrEmpty(winner.Server) || string.IsNullOrEmpty(runningLoaderPath)) {
        return null;
      }
      if (!PathUtil.SameFilePath(winner.Server, runningLoaderPath)) {
        return winner;
      }
      return null;
    }

    /// <summary>
    /// The key existing is enough for a result. Server is the key's default value (name null), so a
    /// key without one still yields a Registration, with a null Server that Describe prints as "(no
    /// DLL)".
    /// </summary>
    private static Registration Read(IRegistry registry, RegistryHive hive, RegistryView view, string key) {
      if (!registry.KeyExists(hive, view, key)) {
        return null;
      }
      return new Registration {
        Hive = hive,
        View = view,
        Key = key,
        Server = registry.GetString(hive, view, key, null),
        CodeBase = registry.GetString(hive, view, key, "CodeBase"),
      };
    }
  }
}
