/*
 * Implements IRegistry on RegistryKey, opening the base key for the given hive and view on each
 * call and disposing it before returning. Every method catches all exceptions: reads fall back to
 * null or an empty array, and writes to false. A missing key and denied access therefore look the
 * same to callers.
 */
namespace IxmeRa.AddinChecks {
  using Microsoft.Win32;

  /// <summary>Production <see cref="IRegistry"/> backed by Microsoft.Win32.RegistryKey.</summary>
  public sealed class WindowsRegistry : IRegistry {
    public bool KeyExists(RegistryHive hive, RegistryView view, string key) {
      try {
        // OpenSubKey opens the key read-only and returns null when it is missing; that case and
        // any exception both give false.
        using (RegistryKey parent = RegistryKey.OpenBaseKey(hive, view))
        using (RegistryKey child = parent.OpenSubKey(key)) {
          return child != null;
        }
      } catch {
        return false;
      }
    }

    public object GetValue(RegistryHive hive, RegistryView view, string key, string name) {
      try {
        using (RegistryKey parent = RegistryKey.OpenBaseKey(hive, view))
        using (RegistryKey child = parent.OpenSubKey(key)) {
          // A missing key and a missing value both give null.
          return child == null ? null : child.GetValue(name);
        }
      } catch {
        return null;
      }
    }

    public string[] GetSubKeyNames(RegistryHive hive, RegistryView view, string key) {
      try {
        using (RegistryKey parent = RegistryKey.OpenBaseKey(hive, view))
        using (RegistryKey child = parent.OpenSubKey(key)) {
          return child == null ? new string[0] : child.GetSubKeyNames();
        }
      } catch {
        return new string[0];
      }
    }

    public string[] GetValueNames(RegistryHive hive, RegistryView view, string key) {
      try {
        using (RegistryKey parent = RegistryKey.OpenBaseKey(hive, view))
        using (RegistryKey child = parent.OpenSubKey(key)) {
          return child == null ? new string[0] : child.GetValueNames();
        }
      } catch {
        return new string[0];
      }
    }

    public bool SetDword(RegistryHive hive, RegistryView view, string key, string name, int value) {
      try {
        using (RegistryKey parent = RegistryKey.OpenBaseKey(hive, view))
        using (RegistryKey child = parent.CreateSubKey(key)) {
          if (child == null) {
            return false;
          }
          child.SetValue(name, value, RegistryValueKind.DWord);
          return true;
        }
      } catch {
        return false;
      }
    }

    public bool DeleteValue(RegistryHive hive, RegistryView view, string key, string name) {
      try {
        using (RegistryKey parent = RegistryKey.OpenBaseKey(hive, view))
        using (RegistryKey child = parent.OpenSubKey(key, true)) {
          if (child == null) {
            return false;
          }
          child.DeleteValue(name, false);
          return true;
        }
      } catch {
        return false;
      }
    }

    public bool DeleteSubKeyTree(RegistryHive hive, RegistryView view, string key) {
      try {
        using (RegistryKey parent = RegistryKey.OpenBaseKey(hive, view)) {
          // A missing subtree does not throw, so this returns true whether or not the key existed.
          parent.DeleteSubKeyTree(key, false);
          return true;
        }
      } catch {
        return false;
      }
    }
  }
}
